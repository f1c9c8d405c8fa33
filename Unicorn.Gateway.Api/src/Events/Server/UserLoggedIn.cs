using ProtoBuf;

namespace Unicorn.Gateway.Api.Events.Server
{
    // EVENT VERSIONING:
    // DO NOT change or remove values from this class.
    // Since it is serialized, it is important to maintain backwards compatibility.

    [ProtoContract]
    public class UserLoggedIn : DomainEvent
    {
        [ProtoMember(1)]
        public DailyBonusLoginType DailyLoginType { get; set; }
    }
}
