/*
 * Protobuf event carrying the Facebook ID that was force-linked to an account.
 */
using ProtoBuf;

namespace Unicorn.Gateway.Api.Events
{
    [ProtoContract]
    public class AccountForcelinkedWithFacebook : DomainEvent
    {
        [ProtoMember(1)]
        public string FacebookId { get; set; }
    }
}
