/*
 * Protobuf shop offer priced in hard currency, with a nullable start and end time.
 */
using System;
using ProtoBuf;

namespace Unicorn.Gateway.Api.Dto
{
    [ProtoContract]
    public class InGameShopOffer
    {
        [ProtoMember(1)]
        public string Id { get; set; }

        [ProtoMember(2)]
        public string ShopItemId { get; set; }

        [ProtoMember(3)]
        public int HardCurrencyPrice { get; set; }

        /// <summary>
        /// Null means no bound is set on that side.
        /// </summary>
        [ProtoMember(4)]
        public DateTime? StartsFrom { get; set; }

        [ProtoMember(5)]
        public DateTime? EndsOn { get; set; }
    }
}
