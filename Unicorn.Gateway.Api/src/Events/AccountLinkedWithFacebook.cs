/*
 * Protobuf event carrying the Facebook ID newly linked to an account.
 */
using ProtoBuf;

namespace Unicorn.Gateway.Api.Events
{
    [ProtoContract]
    public class AccountLinkedWithFacebook : DomainEvent
    {
        [ProtoMember(1)]
        public string FacebookId { get; set; }
    }
}
