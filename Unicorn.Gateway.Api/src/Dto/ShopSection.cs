/*
 * Protobuf shop section holding an id plus separate lists of ExternalShopOffer and InGameShopOffer
 * entries; either list may be null after deserializing if it was empty.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Unicorn.Gateway.Api.Dto
{
    [ProtoContract]
    public class ShopSection
    {
        [ProtoMember(1)]
        public string Id { get; set; }

        [ProtoMember(2)]
        public List<ExternalShopOffer> ExternalOffers { get; set; }

        [ProtoMember(3)]
        public List<InGameShopOffer> InGameOffers { get; set; }
    }
}
