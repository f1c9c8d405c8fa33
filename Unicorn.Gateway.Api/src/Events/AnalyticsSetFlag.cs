/*
 * Protobuf event that sets the analytics flag at FlagIndex to Value.
 */
using ProtoBuf;

namespace Unicorn.Gateway.Api.Events
{
    [ProtoContract]
    public class AnalyticsSetFlag : DomainEvent
    {
        [ProtoMember(1)]
        public int FlagIndex { get; set; }

        [ProtoMember(2)]
        public bool Value { get; set; }
    }
}
