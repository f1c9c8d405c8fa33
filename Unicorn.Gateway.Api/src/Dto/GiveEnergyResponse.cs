/*
 * Protobuf reply to giving energy, carrying one status code; an unset code reads as Unknown, the 0
 * default.
 */
using ProtoBuf;

namespace Unicorn.Gateway.Api.Dto
{
    [ProtoContract]
    public class GiveEnergyResponse
    {
        [ProtoMember(1)]
        public GiveEnergyResponseStatusCode StatusCode { get; set; }
    }

    public enum GiveEnergyResponseStatusCode
    {
        Unknown = 0,
        Ok = 1,
        ErrorUpdatingFriendsEnergy = 2,
        ErrorRemovingEnergyFromUser = 3
    }
}
