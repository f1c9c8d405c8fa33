/*
 * Enumerations used by gateway DTOs; three of the four reserve zero as Unknown, so an unset value
 * reads as Unknown.
 */
namespace Unicorn.Gateway.Api.Dto {
    public enum MonthlyLoginDeltasResponseStatusCode {
        Unknown = 0,
        Ok = 200,
        CurrentBoardExpired = 451,
        NoMonthlyBoardSetUpForUser = 452,
    }

    public enum PlatformType {
        Unknown = 0,
        Dev = 1,
        IOS = 2,
        Android = 3,
    }

    /// <summary>
    /// Numbering starts at 1, so a default zero value matches no member.
    /// </summary>
    public enum SceneType {
        HiddenObjectScene = 1,
        BonusScene = 2,
    }

    public enum StoreItemActionType {
        Unknown = 0,
        GrantPotion = 1,
        GrantPotionIngredient = 2,
        GrantEnergy = 3,
    }
}
