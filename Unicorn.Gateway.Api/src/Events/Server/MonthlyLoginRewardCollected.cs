using ProtoBuf;

namespace Unicorn.Gateway.Api.Events.Server
{
    // EVENT VERSIONING:
    // DO NOT change or remove values from this class.
    // Since it is serialized, it is important to maintain backwards compatibility.

    [ProtoContract]
    public class MonthlyLoginRewardCollected : DomainEvent
    {
        [ProtoMember(1)]
        public string RewardItemId { get; set; }
        [ProtoMember(2)]
        public bool IsMysteryReward { get; set; }
        [ProtoMember(3)]
        public int MysteryRewardIndex { get; set; }
    }
}
