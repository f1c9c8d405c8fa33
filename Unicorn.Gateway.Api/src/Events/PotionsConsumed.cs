/*
 * Protobuf event listing the IDs of consumed potions.
 */
using ProtoBuf;

namespace Unicorn.Gateway.Api.Events
{
    [ProtoContract]
    public class PotionsConsumed: DomainEvent
    {
        [ProtoMember(1)]
        public string[] PotionIds { get; set; }
    }
}
