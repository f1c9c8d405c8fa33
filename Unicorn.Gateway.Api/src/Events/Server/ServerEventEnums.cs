/*
 * Enums for server events; only DailyBonusLoginType gives zero a real case, Normal, rather than
 * Unknown.
 */
namespace Unicorn.Gateway.Api.Events.Server {
    public enum DailyBonusLoginType {
        Normal = 0,
        DailyConsecutive = 1,
        DailyReset = 2,
    }

    public enum ShopOfferType {
        UnKnown = 0,
        StarterPack = 1,
        Normal = 2,
    }

    public enum TimeCheatingType {
        Unknown = 0,
        BackToTheFuture = 1,
        NonlinearTimeline = 2,
    }
}
