/*
 * Protobuf event recording the start of the tutorial sequence with this ID.
 */
using ProtoBuf;

namespace Unicorn.Gateway.Api.Events
{
    [ProtoContract]
    public class TutorialSequenceStarted : DomainEvent
    {
        [ProtoMember(1)]
        public string Id { get; set; }
    }
}
