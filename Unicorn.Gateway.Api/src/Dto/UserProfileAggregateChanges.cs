using System.Collections.Generic;
using Unicorn.Gateway.Api.Events;
using ProtoBuf;

namespace Unicorn.Gateway.Api.Dto
{
    /// <summary>
    /// Client{cmd_name} to gateway {cmd_name}. Look up all the undispatched events, run the aggregate
    /// the calculate the result, send it through and dispatch those events into the aggregate stream
    /// </summary>
    [ProtoContract]
    public class UserProfileAggregateChanges
    {
        [ProtoMember(1)]
        public int ServerStreamVersion { get; set; }

        [ProtoMember(2)]
        public List<DomainEvent> Events { get; set; }
    }
}
