/*
 * Protobuf reply to an energy request, carrying only a status code.
 */
using ProtoBuf;

namespace Unicorn.Gateway.Api.Dto
{

    [ProtoContract]
    public class AskForEnergyResponse
    {
        [ProtoMember(1)]
        public EnergyRequestResponseStatusCode StatusCode { get; set; }
    }
    public enum EnergyRequestResponseStatusCode
    {
        /// <summary>
        /// This is the enum's default value, so a status that was never set reads as Unknown.
        /// </summary>
        Unknown = 0,
        Ok = 1,
        FriendDoesNotExist = 2,
        UnexpectedError = 3
    }
}
