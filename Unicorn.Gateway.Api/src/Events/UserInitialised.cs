/*
 * Protobuf event recording a new user's starting energy, hard and soft currency, float level
 * progress and the gateway build number.
 */
using ProtoBuf;

namespace Unicorn.Gateway.Api.Events
{
    [ProtoContract]
    public class UserInitialised : DomainEvent
    {
        [ProtoMember(1)]
        public int StartingEnergy { get; set; }

        [ProtoMember(2)]
        public int StartingHardCurrency { get; set; }

        [ProtoMember(3)]
        public int StartingSoftCurrency { get; set; }
        
        [ProtoMember(4)]
        public float StartingLevelProgress { get; set; }
    
        [ProtoMember(5)]
        public int GatewayBuildNumber { get; set; }

    }
}
