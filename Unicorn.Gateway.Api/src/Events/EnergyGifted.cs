/*
 * Protobuf event recording an energy amount gifted to the recipient identified by RecipientGuid.
 */
using System;
using ProtoBuf;

namespace Unicorn.Gateway.Api.Events
{
    [ProtoContract]
    public class EnergyGifted : DomainEvent
    {
        [ProtoMember(1)]
        public int Amount { get; set; }
        [ProtoMember(2)]
        public Guid RecipientGuid { get; set; }
    }
}
