/*
 * Protobuf event that stores a string Value under an analytics Key.
 */
using ProtoBuf;

namespace Unicorn.Gateway.Api.Events
{
    [ProtoContract]
    public class AnalyticsSetString : DomainEvent
    {
        [ProtoMember(1)]
        public string Key { get; set; }

        [ProtoMember(2)]
        public string Value { get; set; }
    }
}
