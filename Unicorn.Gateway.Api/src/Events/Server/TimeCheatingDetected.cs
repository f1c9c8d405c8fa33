using ProtoBuf;

namespace Unicorn.Gateway.Api.Events.Server
{
    // EVENT VERSIONING:
    // DO NOT change or remove values from this class.
    // Since it is serialized, it is important to maintain backwards compatibility.

    [ProtoContract]
    public class TimeCheatingDetected : DomainEvent
    {
        [ProtoMember(1)]
        public TimeCheatingType CheatType { get; set; }
        [ProtoMember(2)]
        public double DriftAmountSec { get; set; }
    }
}
