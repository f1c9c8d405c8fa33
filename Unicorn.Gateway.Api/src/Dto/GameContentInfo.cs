/*
 * Protobuf record of a gamefuel URL, its version and a resolved form of the URL.
 */
using ProtoBuf;

namespace Unicorn.Gateway.Api.Dto
{
    [ProtoContract]
    public class GameContentInfo
    {
        [ProtoMember(1)]
        public string GamefuelUrl { get; set; }

        [ProtoMember(2)]
        public string GamefuelVersion { get; set; }

        [ProtoMember(3)]
        public string ResolvedGamefuelUrl { get; set; }
    }
}
