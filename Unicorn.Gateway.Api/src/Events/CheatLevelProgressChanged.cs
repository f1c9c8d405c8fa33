/*
 * Protobuf event for level progress set by cheat; both the new value and the balance are floats.
 */
using ProtoBuf;

namespace Unicorn.Gateway.Api.Events
{
    [ProtoContract]
    public class CheatLevelProgressChanged : DomainEvent
    {
        [ProtoMember(1)]
        public float LevelProgressNewValue { get; set; }
        [ProtoMember(2)]
        public float LevelProgressBalance { get; set; }
    }
}
