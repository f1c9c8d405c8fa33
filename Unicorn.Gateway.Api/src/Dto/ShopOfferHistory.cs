/*
 * Protobuf per-offer history: purchase count, time first shown to the user and time of the last
 * purchase.
 */
using System;
using ProtoBuf;

namespace Unicorn.Gateway.Api.Dto
{
    [ProtoContract]
    public class ShopOfferHistory
    {
        [ProtoMember(1)]
        public int NumberOfTimesPurchased { get; set; }

        [ProtoMember(2)]
        public DateTime FirstTimeDisplayedToUser { get; set; }

        [ProtoMember(3)]
        public DateTime LastPurchaseTime { get; set; }
    }
}
