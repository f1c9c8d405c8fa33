/*
 * Protobuf event granting a quantity of one potion, keyed by PotionId.
 */
using ProtoBuf;

namespace Unicorn.Gateway.Api.Events
{
    [ProtoContract]
    public class PotionGranted : DomainEvent
    {
        [ProtoMember(1)]
        public string PotionId { get; set; }
        [ProtoMember(2)]
        public int Quantity { get; set; }
    }
}
