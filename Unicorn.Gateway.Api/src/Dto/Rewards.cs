/*
 * Protobuf summary where each nullable reward field sits beside a non-nullable balance under
 * consecutive tags (3/4, 5/6, 7/8, 10/11, 12/13); potion ingredients are a list with no balance.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Unicorn.Gateway.Api.Dto
{
    [ProtoContract]
    public class Rewards
    {
        /// <summary>
        /// Tags start at 3, and 1 and 2 are unassigned here.
        /// </summary>
        [ProtoMember(3)]
        public int? SoftCurrencyReward { get; set; }

        [ProtoMember(4)]
        public int SoftCurrencyBalance { get; set; }

        [ProtoMember(5)]
        public int? EnergyReward { get; set; }

        [ProtoMember(6)]
        public int EnergyBalance { get; set; }

        [ProtoMember(7)]
        public int? CaseCurrencyReward { get; set; }

        [ProtoMember(8)]
        public int CaseCurrencyBalance { get; set; }

        [ProtoMember(9)]
        public List<string> PotionIngredientsReward { get; set; }

        /// <summary>
        /// A float pair, unlike the int reward pairs above.
        /// </summary>
        [ProtoMember(10)]
        public float? LevelProgressReward { get; set; }

        [ProtoMember(11)]
        public float LevelProgressBalance { get; set; }

        [ProtoMember(12)]
        public int? ExperienceOverflowReward { get; set; }

        [ProtoMember(13)]
        public int ExperienceOverflowBalance { get; set; }
    }
}
