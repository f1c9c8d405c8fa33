/*
 * Protobuf message with an int status code and two double values, one for board expiry and one for
 * the next gift.
 */
using ProtoBuf;

namespace Unicorn.Gateway.Api.Dto
{
    [ProtoContract]
    public class MonthlyLoginDeltas
    {
        [ProtoMember(1)]
        public int StatusCode { get; set; }

        [ProtoMember(2)]
        public double CurrentBoardExpiryDelta { get; set; }

        [ProtoMember(3)]
        public double NextAvailableGiftDelta { get; set; }
    }
}
