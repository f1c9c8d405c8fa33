/*
 * Base class for every event here: each new instance is stamped with the current UTC time and a
 * fresh random ActivityId, serialized as tags 1 and 2.
 */
using System;
using ProtoBuf;

namespace Unicorn.Gateway.Api.Events
{
    [ProtoContract]
    public class DomainEvent
    {
        [ProtoMember(1)]
        public DateTime Timestamp { get; set; }
        
        [ProtoMember(2)]
        public Guid ActivityId { get; set; }
        
        public DomainEvent()
        {
            Timestamp = DateTime.UtcNow;
            ActivityId = Guid.NewGuid();
        }
    }
}
