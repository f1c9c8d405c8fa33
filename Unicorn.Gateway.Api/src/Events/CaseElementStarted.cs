/*
 * Protobuf event marking that an element of a case was started.
 */
using ProtoBuf;
using Unicorn.Gateway.Api.Dto;
      
namespace Unicorn.Gateway.Api.Events
{
    [ProtoContract]
    public class CaseElementStarted : DomainEvent
    {
        [ProtoMember(1)]
        public string CaseId { get; set; }
        [ProtoMember(2)]
        public string ElementId { get; set; }
    }
}
