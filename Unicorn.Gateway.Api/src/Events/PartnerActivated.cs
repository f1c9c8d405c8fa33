/*
 * Protobuf event recording a partner activation, with its cooldown in hours as a float.
 */
using ProtoBuf;

namespace Unicorn.Gateway.Api.Events
{
    [ProtoContract]
    public class PartnerActivated : DomainEvent
    {
        [ProtoMember(1)]
        public string PartnerId { get; set; }

        [ProtoMember(2)]
        public float CooldownTimeHours { get; set; }
    }
}
