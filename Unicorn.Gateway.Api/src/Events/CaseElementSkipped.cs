/*
 * Protobuf event for a skipped case element; the hard currency spent and the resulting balance are
 * nullable, so either may be absent.
 */
using ProtoBuf;

namespace Unicorn.Gateway.Api.Events
{
    [ProtoContract]
    public class CaseElementSkipped : DomainEvent
    {
        [ProtoMember(1)]
        public string CaseId { get; set; }
        [ProtoMember(2)]
        public string ElementId { get; set; }
        [ProtoMember(3)]
        public int? HardCurrencySpent { get; set; }
        [ProtoMember(4)]
        public int? HardCurrencyBalance { get; set; }
    }
}
