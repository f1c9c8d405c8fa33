namespace Unicorn.Gateway.Api.Dto
{
    using ProtoBuf;

    [ProtoContract]
    public class FacebookLinkResult
    {
        [ProtoMember(1)]
        public FacebookLinkStatusCode FacebookLinkStatusCode { get; set; }

        /// <summary>
        /// An existing user profile aggregate that is linked to the user's facebook account,
        /// but was not the signed in user. It should not be fully trusted, but is intended
        /// to be used for a flow where the "other" user profile is automatically loaded as
        /// the active profile after the link.
        /// </summary>
        [ProtoMember(2)]
        public UserProfileAggregateSnapshot ConflictedUserProfileAggregateSnapshot { get; set; }
    }

    public enum FacebookLinkStatusCode
    {
        /// <summary>
        /// Link completed successfully.
        /// </summary>
        Ok = 0,

        FacebookIdLinkedToDifferentDevice = 1,

        InvalidFacebookToken = 2
    }
}
