/*
 * Protobuf event for a finished minigame in a case element, with its Rewards and the time score in
 * milliseconds as an int.
 */
using Unicorn.Gateway.Api.Dto;
using ProtoBuf;

namespace Unicorn.Gateway.Api.Events
{
    [ProtoContract]
    public class MinigameCompleted : DomainEvent
    {
        [ProtoMember(1)]
        public string CaseId { get; set; }
        [ProtoMember(2)]
        public string CaseElementId { get; set; }
        [ProtoMember(3)]
        public Rewards Reward { get; set; }
        [ProtoMember(4)]
        public int TimeScoreMs { get; set; }
    }
}
