using ProtoBuf;

namespace Unicorn.Gateway.Api.Events.Admin
{
    // EVENT VERSIONING:
    // DO NOT change or remove values from this class.
    // Since it is serialized, it is important to maintain backwards compatibility.

    [ProtoContract]
    public class AdminSoftCurrencyGranted : DomainEvent
    {
        [ProtoMember(1)]
        public int Amount { get; set; }
        [ProtoMember(2)]
        public int NewBalance { get; set; }
        [ProtoMember(3)]
        public string Reason { get; set; }
    }
}
