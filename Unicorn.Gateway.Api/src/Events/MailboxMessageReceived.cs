/*
 * Protobuf event wrapping a received MailboxMessage as its single nested member.
 */
using ProtoBuf;
using Unicorn.Gateway.Api.Dto;

namespace Unicorn.Gateway.Api.Events
{
    [ProtoContract]
    public class MailboxMessageReceived : DomainEvent
    {
        [ProtoMember(1)]
        public MailboxMessage Message { get; set; }

    }
}
