/*
 * Protobuf event recording a change of identity, given by two name IDs and an IdentityType value.
 */
using Unicorn.Gateway.Api.Dto;
using ProtoBuf;

namespace Unicorn.Gateway.Api.Events
{
    [ProtoContract]
    public class IdentityChanged : DomainEvent
    {
        [ProtoMember(1)]
        public string FirstNameId { get; set; }
        [ProtoMember(2)]
        public string SecondNameId { get; set; }
        [ProtoMember(3)]
        public IdentityType IdentityType { get; set; }
    }
}
