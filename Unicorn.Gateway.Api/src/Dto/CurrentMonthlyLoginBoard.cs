using System;
using System.Collections.Generic;
using System.Linq;
using ProtoBuf;

namespace Unicorn.Gateway.Api.Dto
{
    [ProtoContract]
    public class CurrentMonthlyLoginBoard
    {
        [ProtoMember(1)]
        public String BoardName { get; set; } // translates to the BoardTemplateID integer field in gamefuel

        [ProtoMember(2)]
        // time when the user collected their 1st reward from this, starts the countdown + reward delay. if we have to reset  the board for a new seaon for any reason, this goes back to DateTime.MaxValue
        public DateTime FirstRewardCollectionTime { get; set; }

        [ProtoMember(3)]
        public int CollectedRewards { get; set; }

        [ProtoMember(4)]
        public int BoardLevel { get; set; } // translates to the Level integer field in gamefuel

        [ProtoMember(6)]
        public List<int> CollectedMysteryRewardsIndexes { get; set; }
    }

    /// <summary>
    /// I know this sucks, but theres no real choice, we have to mirror gamefuel to make it easy.
    /// We can investigate something better in the future.
    /// </summary>	
    public enum MonthlyLoginBoardLevel
    {
        Unknown = 0,
        Basic = 1,
        Intermediate = 2,
        Elite = 3
    }
}
