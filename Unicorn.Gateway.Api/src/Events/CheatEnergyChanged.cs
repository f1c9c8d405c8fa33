/*
 * Protobuf event for an energy value set by cheat, with the new value and the resulting balance.
 */
using ProtoBuf;

namespace Unicorn.Gateway.Api.Events
{
    [ProtoContract]
    public class CheatEnergyChanged : DomainEvent
    {
        [ProtoMember(1)]
        public int EnergyNewValue { get; set; }
        [ProtoMember(2)]
        public int EnergyBalance { get; set; }
    }
}
