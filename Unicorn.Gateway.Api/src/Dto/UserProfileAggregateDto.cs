/*
 * Protobuf bundle of a profile snapshot, a list of domain events and an int server stream version.
 */
using System.Collections.Generic;
using Unicorn.Gateway.Api.Events;
using ProtoBuf;

namespace Unicorn.Gateway.Api.Dto
{
    [ProtoContract]
    public class UserProfileAggregateDto
    {
        [ProtoMember(1)]
        public UserProfileAggregateSnapshot Snapshot { get; set; }
        
        /// <summary>
        /// May be null after deserializing when the list was empty.
        /// </summary>
        [ProtoMember(2)]
        public List<DomainEvent> Events { get; set; }
        
        [ProtoMember(3)]
        public int ServerStreamVersion { get; set; }
    }
}
