/*
 * Protobuf event for a cheat change to the count of one potion ingredient, keyed by its ID, with
 * the new value and the balance.
 */
using ProtoBuf;

namespace Unicorn.Gateway.Api.Events
{
    [ProtoContract]
    public class CheatPotionIngredientCountChanged : DomainEvent
    {
        [ProtoMember(1)]
        public string PotionIngredientId { get; set; }
        [ProtoMember(2)]
        public int PotionIngredientCountNewValue { get; set; }
        [ProtoMember(3)]
        public int PotionIngredientCountBalance { get; set; }
    }
}
