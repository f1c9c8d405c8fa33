/*
 * Protobuf event for a consumed mailbox message, identified by GUID, with its Gift and the reward
 * quantity as a float.
 */
using System;
using ProtoBuf;
using Unicorn.Gateway.Api.Dto;

namespace Unicorn.Gateway.Api.Events
{
    [ProtoContract]
    public class MailboxMessageConsumed : DomainEvent
    {
        [ProtoMember(1)]
        public Guid MessageGuid { get; set; }
        [ProtoMember(2)]
        public Gift Gift { get; set; }
        [ProtoMember(3)]
        public float RewardQuantity { get; set; }
    }
}
