using System.Collections.Generic;
using ProtoBuf;

namespace Unicorn.Gateway.Api.Dto
{
    [ProtoContract]
    public class AnalyticsData
    {
        /// <summary>
        /// Index maps between client and gateway, rows== index
        /// </summary>
        [ProtoMember(1)]
        public ulong Flags { get; set; }

        /// <summary>
        /// Index maps between client and gateway, rows== index
        /// </summary>
        [ProtoMember(2)]
        public Dictionary<string, string> Strings { get; set; }
    }
}
