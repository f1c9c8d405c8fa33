/*
 * Protobuf event for starting a scene of a case, with its SceneType, the energy spent to start it
 * and the energy balance afterwards.
 */
using Unicorn.Gateway.Api.Dto;
using ProtoBuf;

namespace Unicorn.Gateway.Api.Events
{
    [ProtoContract]
    public class SceneStarted : DomainEvent
    {
        [ProtoMember(1)]
        public string CaseId { get; set; }
        [ProtoMember(2)]
        public string SceneId { get; set; }
        [ProtoMember(3)]
        public SceneType SceneType { get; set; }  
        [ProtoMember(4)]
        public int EnergySpent { get; set; }
   
        [ProtoMember(5)]
        public int EnergyBalance { get; set; }
    }
}
