/*
 * Protobuf event for soft currency set by cheat, with the new value and the resulting balance.
 */
using ProtoBuf;

namespace Unicorn.Gateway.Api.Events
{
    [ProtoContract]
    public class CheatSoftCurrencyChanged : DomainEvent
    {
        [ProtoMember(1)]
        public int SoftCurrencyNewValue { get; set; }
        [ProtoMember(2)]
        public int SoftCurrencyBalance { get; set; }
    }
}
