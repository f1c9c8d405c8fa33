/*
 * Protobuf event with the same fields and tag numbers as InGameStoreOfferPurchased but a separate
 * type name.
 */
using ProtoBuf;

namespace Unicorn.Gateway.Api.Events
{
    [ProtoContract]
    public class InGameStoreOfferPurchasedV2 : DomainEvent
    {
        [ProtoMember(1)]
        public int HardCurrencySpent { get; set; }
        [ProtoMember(2)]
        public int HardCurrencyPreviousBalance { get; set; }
        [ProtoMember(3)]
        public string StoreOfferId { get; set; }
    }
}
