/*
 * Protobuf event for starting a hidden-object scene, recording its ID, star progress, time to
 * complete, a numeric game mode and the items in the scene as strings.
 */
using ProtoBuf;

namespace Unicorn.Gateway.Api.Events
{
    [ProtoContract]
    public class HiddenObjectSceneStarted : DomainEvent
    {
        [ProtoMember(1)]
        public string Id { get; set; }
        [ProtoMember(2)]
        public float StarProgress { get; set; }
        [ProtoMember(3)]
        public float TimeToComplete { get; set; }
        [ProtoMember(4)]
        public int GameMode { get; set; }
        [ProtoMember(5)]
        public string[] ItemsinScene { get; set; }
    }
}
