/*
 * Protobuf event for a completed scene: rewards, points, time and hint bonuses, star progress
 * gained and the resulting balance, mistap and hint counts, multiplier stats, items found, potions
 * used, time remaining and a local time.
 */
using System;
using ProtoBuf;
using Unicorn.Gateway.Api.Dto;

namespace Unicorn.Gateway.Api.Events
{
    [ProtoContract]
    public class SceneCompleted : DomainEvent
    {
        [ProtoMember(1)]
        public string CaseId { get; set; }
        [ProtoMember(2)]
        public string SceneId { get; set; }
        [ProtoMember(3)]
        public Rewards Reward { get; set; }
        [ProtoMember(5)]
        public int ScenePoints { get; set; }
        /// <summary>
        /// Tag 10 is declared before tag 6; the tag number, not the position, identifies a field on
        /// the wire, so existing numbers must stay fixed.
        /// </summary>
        [ProtoMember(10)]
        public int TimeBonus { get; set; }
        [ProtoMember(6)]
        public SceneType SceneType { get; set; }
        [ProtoMember(7)]
        public float StarProgressReward { get; set; }
        [ProtoMember(8)]
        public float StarProgressBalance { get; set; }
        [ProtoMember(11)]
        public int MultiplierDroppedCount { get; set; }
        [ProtoMember(12)]
        public int MistapCount { get; set; }
        [ProtoMember(13)]
        public int HintsUsed { get; set; }
        [ProtoMember(14)]
        public int HintsAllowed { get; set; }
        [ProtoMember(15)]
        public int MaxMultiplier { get; set; }
        [ProtoMember(16)]
        public float[] MaxSecondsInMultiplier { get; set; }
        [ProtoMember(17)]
        public ItemFound[] ItemsFound { get; set; }
        /// <summary>
        /// Stored alongside, and apart from, the UTC Timestamp that DomainEvent sets at
        /// construction.
        /// </summary>
        [ProtoMember(18)]
        public DateTime LocalTime { get; set; }
        [ProtoMember(19)]
        public string[] PotionsUsed { get; set; }
        [ProtoMember(20)]
        public float TimeRemainingSeconds { get; set; }
        [ProtoMember(21)]
        public int HintBonus { get; set; }
}
}
