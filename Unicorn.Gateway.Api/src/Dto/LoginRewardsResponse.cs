/*
 * Protobuf reply with an int status code and profile changes; compare the int to
 * LoginRewardsResponseStatusCode through a cast, e.g. (int)LoginRewardsResponseStatusCode.Ok is
 * 200.
 */
using ProtoBuf;

namespace Unicorn.Gateway.Api.Dto
{
    [ProtoContract]
    public class LoginRewardsResponse
    {
        [ProtoMember(1)]
        public int StatusCode { get; set; }

        [ProtoMember(2)]
        public UserProfileAggregateChanges Changes { get; set; }
    }

    public enum LoginRewardsResponseStatusCode
    {
        Unknown = 0,
        Ok = 200,
        CurrentBoardExpired = 451,
        NoRewardsAvailable = 452
    }
}
