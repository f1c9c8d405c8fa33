/*
 * Protobuf event for a purchased upgrade like UpgradePurchased, but with count deltas in place of
 * initial counts.
 */
using ProtoBuf;

namespace Unicorn.Gateway.Api.Events
{
    [ProtoContract]
    public class UpgradePurchasedV2 : DomainEvent
    {
        [ProtoMember(1)]
        public string UpgradeId { get; set; }
        [ProtoMember(2)]
        public int SoftCurrencyCost { get; set; }
        /// <summary>
        /// Declared before tag 3; declaration order does not matter on the wire, only the tag
        /// numbers do.
        /// </summary>
        [ProtoMember(4)]
        public string[] PotionIngredientsUnlocked { get; set; }
        [ProtoMember(3)]
        public string PotionUnlocked { get; set; }
        [ProtoMember(5)]
        public int PotionCountDelta { get; set; }
        [ProtoMember(6)]
        public int PotionIngredientDelta { get; set; }
    }
}
