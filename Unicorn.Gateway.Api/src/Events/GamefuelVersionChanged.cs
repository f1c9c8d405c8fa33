/*
 * Protobuf event for a change of gamefuel version, keeping both the new and the previous version
 * as strings.
 */
using Unicorn.Gateway.Api.Dto;
using ProtoBuf;

namespace Unicorn.Gateway.Api.Events
{
    [ProtoContract]
    public class GamefuelVersionChanged : DomainEvent
    {
        [ProtoMember(1)]
        public string NewGamefuelVersion { get; set; }
        [ProtoMember(2)]
        public string PreviousGamefuelVersion { get; set; }
    }
}
