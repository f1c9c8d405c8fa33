/*
 * Protobuf event setting knowledge of a potion by cheat, with the ingredient IDs that go with that
 * potion.
 */
using ProtoBuf;

namespace Unicorn.Gateway.Api.Events
{
    [ProtoContract]
    public class CheatPotionKnowledgeChanged : DomainEvent
    {
        [ProtoMember(1)]
        public string PotionId { get; set; }
        [ProtoMember(2)]
        public bool PotionKnowledgeNewValue { get; set; }
        [ProtoMember(3)]
        public string[] PotionIngredientIds { get; set; }
    }
}
