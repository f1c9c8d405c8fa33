/*
 * Protobuf record of one case element: its id, an optional start time and its state.
 */
using System;
using ProtoBuf;

namespace Unicorn.Gateway.Api.Dto
{
    [ProtoContract]
    public class CaseElement
    {
        [ProtoMember(1)]
        public string CaseElementId { get; set; }

        /// <summary>
        /// Nullable, so null means no start time is recorded.
        /// </summary>
        [ProtoMember(2)]
        public DateTime? TimeStarted { get; set; }

        [ProtoMember(3)]
        public CaseElementState State { get; set; }
    }

    public enum CaseElementState
    {
        InProgress = 1,
        Completed = 2,
        Skipped = 3,
        Reset = 4
    }
}
