/*
 * Protobuf event granting a quantity of one potion ingredient, keyed by its ID.
 */
using ProtoBuf;

namespace Unicorn.Gateway.Api.Events
{
    [ProtoContract]
    public class PotionIngredientGranted : DomainEvent
    {
        [ProtoMember(1)]
        public string PotionIngredientId { get; set; }

        [ProtoMember(2)]
        public int Quantity { get; set; }
    }
}
