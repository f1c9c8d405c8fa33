/*
 * Protobuf event recording that a quest condition in a case was met, with AmountIncreased as the
 * increment.
 */
using ProtoBuf;

namespace Unicorn.Gateway.Api.Events
{
    [ProtoContract]
    public class BeastQuestConditionMet : DomainEvent
    {
        [ProtoMember(1)]
        public string CaseId { get; set; }
        [ProtoMember(2)]
        public string QuestId { get; set; }
        [ProtoMember(3)]
        public int AmountIncreased { get; set; }
    }
}
