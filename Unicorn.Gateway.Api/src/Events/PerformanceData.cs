/*
 * Protobuf event carrying averaged performance figures: frame rate and memory as floats, a time
 * value, and an identifying string.
 */
using ProtoBuf;

namespace Unicorn.Gateway.Api.Events
{
    [ProtoContract]
    public class PerformanceData : DomainEvent
    {
        [ProtoMember(1)]
        public float AverageFPS { get; set; }  
        [ProtoMember(2)]
        public float AverageMem { get; set; }  
        [ProtoMember(3)]
        public float Time { get; set; }  
        [ProtoMember(4)]
        public string Id { get; set; }  
    } 
}
