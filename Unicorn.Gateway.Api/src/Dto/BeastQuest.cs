using ProtoBuf;

namespace Unicorn.Gateway.Api.Dto
{
    [ProtoContract]
    public class BeastQuest
    {
        /// <summary>
        /// Gamefill id of the beast quest
        /// </summary>
        [ProtoMember(1)]
        public string BeastQuestId { get; set; }

        [ProtoMember(2)]
        public BeastQuestState State { get; set; }

        /// <summary>
        /// The number of times the (inprogress) beast quest has met its conditions, this
        /// can go past the quantity of a gamefill quest in recurring quests
        /// </summary>
        [ProtoMember(3)]
        public int ConditionMetCount { get; set; }
    }

    public enum BeastQuestState
    {
        InProgress = 1,
        Completed = 2,
        RewardAccepted = 3
    }
}
