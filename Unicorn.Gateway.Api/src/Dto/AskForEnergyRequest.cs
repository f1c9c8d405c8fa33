/*
 * Protobuf request naming, by user id, whom energy is asked from, and which mailbox template to
 * use.
 */
using Unicorn.Gateway.Api.Dto;
using Unicorn.Gateway.Api.Events;
using ProtoBuf;

namespace Unicorn.Gateway.Api.Dto
{
    [ProtoContract]
    public class AskForEnergyRequest
    {
        [ProtoMember(1)]
        public string RequestedFromUserId { get; set; }

        [ProtoMember(2)]
        public string MailboxTemplateId { get; set; }
    }
}
