using ProtoBuf;

namespace Unicorn.Gateway.Api.Events.Admin
{
    // EVENT VERSIONING:
    // DO NOT change or remove values from this class.
    // Since it is serialized, it is important to maintain backwards compatibility.

    [ProtoContract]
    public class AdminLevelProgressChanged : DomainEvent
    {
        [ProtoMember(1)]
        public float Amount { get; set; }
        [ProtoMember(2)]
        public float NewBalance { get; set; }
    }
}
