/*
 * Protobuf event for a cheat change to the count of one potion, keyed by PotionId, with the new
 * value and the balance.
 */
using ProtoBuf;

namespace Unicorn.Gateway.Api.Events
{
    [ProtoContract]
    public class CheatPotionCountChanged : DomainEvent
    {
        [ProtoMember(1)]
        public string PotionId { get; set; }
        [ProtoMember(2)]
        public int PotionCountNewValue { get; set; }
        [ProtoMember(3)]
        public int PotionCountBalance { get; set; }
    }
}
