/*
 * Protobuf event recording a displayed shop offer, with its type as a plain int and its offer ID.
 */
using ProtoBuf;

namespace Unicorn.Gateway.Api.Events
{
    [ProtoContract]
    public class ShopOfferDisplayed : DomainEvent
    {
        [ProtoMember(1)]
        public int StoreOfferType { get; set; }
        [ProtoMember(2)]
        public string OfferId { get; set; }
    }
}
