/*
 * Protobuf event for a completed monthly login board, recording whether all rewards were collected
 * and a CompletedTime separate from the base Timestamp.
 */
using System;
using ProtoBuf;

namespace Unicorn.Gateway.Api.Events.Server
{
    [ProtoContract]
    public class MonthlyLoginBoardCompleted : DomainEvent
    {
        [ProtoMember(1)]
        public string BoardName { get; set; }
        
        [ProtoMember(2)]
        public bool AllRewardsCollected { get; set; }

        [ProtoMember(3)]
        public DateTime CompletedTime { get; set; }
    }
}
