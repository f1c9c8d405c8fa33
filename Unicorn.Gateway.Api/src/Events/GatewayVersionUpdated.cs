/*
 * Protobuf event carrying the gateway build number after an update.
 */
using ProtoBuf;

namespace Unicorn.Gateway.Api.Events
{
    [ProtoContract]
    public class GatewayVersionUpdated : DomainEvent
    {
        [ProtoMember(1)]
        public int NewBuildNumber { get; set; }
    }
}
