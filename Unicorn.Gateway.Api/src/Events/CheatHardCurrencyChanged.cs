/*
 * Protobuf event for hard currency set by cheat, with the new value and the resulting balance.
 */
using ProtoBuf;

namespace Unicorn.Gateway.Api.Events
{
    [ProtoContract]
    public class CheatHardCurrencyChanged : DomainEvent
    {
        [ProtoMember(1)]
        public int HardCurrencyNewValue { get; set; }
        [ProtoMember(2)]
        public int HardCurrencyBalance { get; set; }
    }
}
