/*
 * Protobuf event granting a quantity of soft currency.
 */
using ProtoBuf;

namespace Unicorn.Gateway.Api.Events
{
    [ProtoContract]
    public class SoftCurrencyGranted: DomainEvent
    {
        [ProtoMember(1)]
        public int Quantity { get; set; }
    }
}
