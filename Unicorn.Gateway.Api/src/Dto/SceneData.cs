/*
 * Protobuf per-scene progress: scene id, integer high score and float star progress.
 */
using Unicorn.Gateway.Api.Events;
using ProtoBuf;

namespace Unicorn.Gateway.Api.Dto
{
    [ProtoContract]
    public class SceneData
    {
        [ProtoMember(1)]
        public string SceneId { get; set; }

        [ProtoMember(2)]
        public int HighScore { get; set; }

        [ProtoMember(3)]
        public float StarProgress { get; set; }
    }
}
