/*
 * Protobuf event recording a bonus item found in a scene of a case, with its Rewards payload.
 */
using ProtoBuf;
using Unicorn.Gateway.Api.Dto;

namespace Unicorn.Gateway.Api.Events
{
    [ProtoContract]
    public class InSceneBonusItemFound : DomainEvent
    {
        [ProtoMember(1)]
        public string CaseId { get; set; }
        [ProtoMember(2)]
        public string SceneId { get; set; }
        [ProtoMember(3)]
        public Rewards Reward { get; set; }
    }
}
