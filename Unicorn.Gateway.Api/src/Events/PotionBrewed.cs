/*
 * Protobuf event recording a brewed potion and the IDs of its ingredients.
 */
using ProtoBuf;

namespace Unicorn.Gateway.Api.Events
{
    [ProtoContract]
    public class PotionBrewed : DomainEvent
    {
        [ProtoMember(1)]
        public string PotionId { get; set; }
        [ProtoMember(2)]
        public string[] PotionIngredientIds { get; set; }
    }
}
