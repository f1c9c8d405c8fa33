using System;
using ProtoBuf;

namespace Unicorn.Gateway.Api.Dto
{
    /// <summary>
    /// Key data about an aggregates event stream, used to determine if a client and server are talking about the same aggregate
    /// </summary>
    [ProtoContract]
    public class AggregateStreamInfo
    {
        /// <summary>
        /// The <see cref="Aggregate.Version"/> of the stream at the time of the snapshot
        /// </summary>
        [ProtoMember(1)]
        public int Version { get; set; }

        [ProtoMember(2)]
        public DateTime Timestamp { get; set; }
    }
}
