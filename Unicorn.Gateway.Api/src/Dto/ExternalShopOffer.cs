/*
 * Protobuf offer linking its own id, a shop item id and a platform product id.
 */
using ProtoBuf;

namespace Unicorn.Gateway.Api.Dto
{
    [ProtoContract]
    public class ExternalShopOffer
    {
        [ProtoMember(1)]
        public string Id { get; set; }

        [ProtoMember(2)]
        public string ShopItemId { get; set; }

        [ProtoMember(3)]
        public string PlatformProductId { get; set; }
    }
}
