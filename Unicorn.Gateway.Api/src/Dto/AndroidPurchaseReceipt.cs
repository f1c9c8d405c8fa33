/*
 * Protobuf message pairing Android purchase data (tag 1) with its signature (tag 2).
 */
using ProtoBuf;

namespace Unicorn.Gateway.Api.Dto
{
    [ProtoContract]
    public class AndroidPurchaseReceipt
    {
        [ProtoMember(1)]
        public string PurchaseData { get; set; }

        [ProtoMember(2)]
        public string Signature { get; set; }
    }
}
