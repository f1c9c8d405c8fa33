/*
 * Protobuf event for a level-up, with the new and previous levels and the energy reward.
 */
using ProtoBuf;

namespace Unicorn.Gateway.Api.Events
{
    [ProtoContract]
    public class UserLevelledUp : DomainEvent
    {
        [ProtoMember(1)]
        public int NewLevel { get; set; }
        
        [ProtoMember(2)]
        public int PreviousLevel { get; set; }
        
        [ProtoMember(3)]
        public int EnergyReward { get; set; }
    }
}
