/*
 * Protobuf event recording that the mailbox message with this GUID was discarded.
 */
using System;
using ProtoBuf;

namespace Unicorn.Gateway.Api.Events
{
    [ProtoContract]
    public class MailboxMessageDiscarded : DomainEvent
    {
        [ProtoMember(1)]
        public Guid MessageGuid { get; set; }
    }
}
