/*
 * Protobuf event for a completed case element, with its Rewards payload, optional case currency
 * figures and whether it finishes the case.
 */
using ProtoBuf;
using Unicorn.Gateway.Api.Dto;

namespace Unicorn.Gateway.Api.Events
{
    [ProtoContract]
    public class CaseElementCompleted : DomainEvent
    {
        [ProtoMember(1)]
        public string CaseId { get; set; }
        [ProtoMember(2)]
        public string ElementId { get; set; }
        [ProtoMember(3)]
        public Rewards Reward { get; set; }
        /// <summary>
        /// Nullable, so a missing value stays distinct from 0; the same holds for
        /// CaseCurrencyBalance.
        /// </summary>
        [ProtoMember(4)] 
        public int? CaseCurrencySpent { get; set; }
        [ProtoMember(5)] 
        public int? CaseCurrencyBalance { get; set; }
        [ProtoMember(6)] 
        public bool CompletesCase { get; set; }
        /// <summary>
        /// Tag 9 follows tag 6, so any new field must take a number not already used in this
        /// contract.
        /// </summary>
        [ProtoMember(9)] 
        public bool IsBeastIdentificationCaseElement { get; set; }
    }
}
