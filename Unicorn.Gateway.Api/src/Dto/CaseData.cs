using System;
using System.Collections.Generic;
using Unicorn.Gateway.Api.Events;
using ProtoBuf;

namespace Unicorn.Gateway.Api.Dto
{
    /// <summary>
    /// The id of any dependencies are named [obj name lowercased]+'_id' as gamefuel swallows any field not explicitly named 'id'
    /// </summary>
    [ProtoContract]
    public class CaseData
    {
        /// <summary>
        /// Maps from Gamefuel Case Id. I have no idea why we'd ever have two active cases as the
        /// UI canot support it.
        /// </summary>
        [ProtoMember(1)]
        public string CaseId { get; set; }

        /// <summary>
        /// Maps from Gamefuel Case.Currency. Capped at the value of <see cref="Case.Currency"/> at run time
        /// </summary>
        [ProtoMember(2)]
        public int CaseCurrency { get; set; }

        /// <summary>
        /// Dictionary of the scenes belonging to the case that are visible, keyed on the Gamefuel Scene ID
        /// </summary>
        [ProtoMember(3)]
        public Dictionary<string, SceneData> Scenes { get; set; }

        /// <summary>
        /// A map of the case elements that are inside the case, and the state they are currently in.
        /// </summary>
        [ProtoMember(4)]
        public Dictionary<string, CaseElement> CaseElementsIds { get; set; }

        /// <summary>
        /// A list of the beast quests the user has found in this case. This should reflect the BeastQuestState in gamefuel.
        /// 
        /// Optimisation: The first item of this is the one that will be returned in a profile run by the client,
        /// the expectation being that most of the time you only process one of these at a time.
        /// 
        /// Usability: We should maintain a quests completed page and a list of current quests page that
        /// we can query on.
        /// </summary>
        [ProtoMember(5)]
        public Dictionary<string, BeastQuest> BeastQuests { get; set; }

        [ProtoMember(6)]
        public bool AllCaseElementsComplete { get; set; }

        [ProtoMember(7)]
        public DateTime CaseStartTime { get; set; }
    }
}
