/*
 * Protobuf event for an external store purchase: transaction, product and offer IDs, price and
 * currency code as strings, the receipt, the offer type and a sandbox flag.
 */
using ProtoBuf;

namespace Unicorn.Gateway.Api.Events.Server
{
    [ProtoContract]
    public class ExternalOfferPurchased : DomainEvent
    {
        [ProtoMember(1)]
        public string TransactionId { get; set; }

        [ProtoMember(2)]
        public string ProductId { get; set; }

        [ProtoMember(3)]
        public string OfferId { get; set; }

        /// <summary>
        /// Price is a string, so any numeric parsing happens outside this type.
        /// </summary>
        [ProtoMember(4)]
        public string Price { get; set; }

        [ProtoMember(5)]
        public string CurrencyCode { get; set; }

        [ProtoMember(6)]
        public string Receipt { get; set; }

        [ProtoMember(7)]
        public ShopOfferType ShopOfferType { get; set; }
        
        [ProtoMember(8)]
        public bool IsSandbox { get; set; }
    }
}
