/*
 * Protobuf request sending an integer energy amount to a receiver's user id, with a mailbox
 * template id.
 */
using ProtoBuf;

namespace Unicorn.Gateway.Api.Dto
{
    [ProtoContract]
    public class GiveEnergyRequest
    {
        [ProtoMember(1)]
        public string UserIdOfReceiver { get; set; }

        [ProtoMember(2)]
        public string MailboxTemplateId { get; set; }

        [ProtoMember(3)]
        public int Energy { get; set; }
    }
}
