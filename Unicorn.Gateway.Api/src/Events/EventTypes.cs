/*
 * Defines a protobuf-serialized found-item record, whose fields are keyed by tags 1 and 2, and the
 * store offer kinds.
 */
using ProtoBuf;

namespace Unicorn.Gateway.Api.Events {
    [ProtoContract]
    public struct ItemFound {
        [ProtoMember(1)]
        public System.String Id;
        [ProtoMember(2)]
        public System.Single TimeSeconds;
    }

    public enum StoreOfferType {
        InGame = 1,
        External = 2,
    }
}
