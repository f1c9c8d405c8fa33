/*
 * Protobuf event recording the screen ID the GUI changed to.
 */
using ProtoBuf;

namespace Unicorn.Gateway.Api.Events
{
    [ProtoContract]
    public class GUIScreenChanged: DomainEvent
    {
        [ProtoMember(1)]
        public string ScreenId { get; set; }
    }
}
