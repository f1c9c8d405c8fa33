/*
 * Protobuf event carrying the energy change from a recharge as EnergyDelta.
 */
using ProtoBuf;

namespace Unicorn.Gateway.Api.Events
{
    [ProtoContract]
    public class EnergyRecharged: DomainEvent
    {
        [ProtoMember(1)]
        public int EnergyDelta { get; set; }
    }
}
