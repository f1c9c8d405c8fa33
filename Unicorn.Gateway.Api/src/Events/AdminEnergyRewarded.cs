/*
 * Protobuf event for an admin energy reward with its reason; the reward is an unsigned uint while
 * NewBalance is a signed int.
 */
using ProtoBuf;

namespace Unicorn.Gateway.Api.Events
{
    [ProtoContract]
    public class AdminEnergyRewarded : DomainEvent
    {
        [ProtoMember(1)]
        public uint EnergyReward { get; set; }
        
        [ProtoMember(2)]
        public string Reason { get; set; }
        
        [ProtoMember(3)]
        public int NewBalance { get; set; }
    }
}
