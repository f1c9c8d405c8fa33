/*
 * Protobuf gift made of a type, a quantity and an id.
 */
using ProtoBuf;

namespace Unicorn.Gateway.Api.Dto
{
    [ProtoContract]
    public class Gift
    {
        [ProtoMember(1)]
        public GiftType Type { get; set; }

        /// <summary>
        /// A float, so every gift type shares one field and fractional amounts such as 0.5 fit.
        /// </summary>
        [ProtoMember(2)]
        public float Quantity { get; set; }

        [ProtoMember(3)]
        public string Id { get; set; }
    }

    public enum GiftType
    {
        Unknown = 0,
        Energy = 1,
        HardCurrency = 2,
        SoftCurrency = 3,
        LevelProgress = 4,
        PotionIngredient = 5,
        Potion = 6
    }
}
