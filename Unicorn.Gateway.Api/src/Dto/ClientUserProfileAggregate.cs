using System.Collections.Generic;
using Unicorn.Gateway.Api.Events;
using ProtoBuf;

namespace Unicorn.Gateway.Api.Dto
{
    /// <summary>
    /// At the moment the client has no way to store the event streams on the iphone, so as part of this we stop reporting that
    /// information to the client, however the client still stores it but never receives any updates to it from the gateway
    /// so that it can be restored in a future version
    /// </summary>
    [ProtoContract]
    public class ClientUserProfileAggregate
    {
        [ProtoMember(1)]
        public UserProfileAggregateSnapshot Snapshot { get; set; }
        
        [ProtoMember(2)]
        public List<DomainEvent> UnsyncedEvents { get; set; }
        
        [ProtoMember(3)]
        public int LastSyncStreamVersion { get; set; }
    }
}
