/*
 * Protobuf reply listing a user's Facebook friends as a status code plus one FacebookFriendResult
 * per friend. Each entry joins a Facebook id and name to the game's user id and carries that
 * friend's progress figures.
 */
using ProtoBuf;

namespace Unicorn.Gateway.Api.Dto
{
    using System;
    using System.Collections.Generic;

    [ProtoContract]
    public class FacebookFriendsResult
    {
        [ProtoMember(1)]
        public FacebookFriendsResponseStatusCode StatusCode { get; set; }
        
        /// <summary>
        /// Empty and null lists look the same on the wire, so a reply with no friends can
        /// deserialize with Friends null rather than empty.
        /// </summary>
        [ProtoMember(2)]
        public List<FacebookFriendResult> Friends { get; set; }
    }

    [ProtoContract]
    public class FacebookFriendResult
    {
        [ProtoMember(1)]
        public string FacebookId { get; set; }
        
        [ProtoMember(2)]
        public string UserId { get; set; }
        
        [ProtoMember(3)]
        public string FacebookName { get; set; }

        [ProtoMember(4)]
        public int BeastsIdentified { get; set; }

        [ProtoMember(5)]
        public int TotalSceneObjectsFound { get; set; }

        [ProtoMember(6)]
        public int HighestScore { get; set; }

        [ProtoMember(7)]
        public List<string> BeastQuestsCompleted { get; set; }

        /// <summary>
        /// Tags jump from 7 to 9 and 8 is unassigned; a new member needs a tag not used here, since
        /// tags, not names, identify fields on the wire.
        /// </summary>
        [ProtoMember(9)]
        public Dictionary<string, int> SceneScores { get; set; }

        [ProtoMember(10)]
        public float LevelProgress { get; set; }

        [ProtoMember(11)]
        public IdentityType IdentityType { get; set; }

        [ProtoMember(12)]
        public DateTime LastLoginTimeUtc { get; set; }

        [ProtoMember(13)]
        public int LastConsecutivePlayingDays { get; set; }
    }

    public enum FacebookFriendsResponseStatusCode
    {
        Unknown = 0,
        Ok = 1,
        UserNotFound = 2,
        FriendsNotFound = 3,
        InvalidFacebookToken = 4,
        UserNotLinkedToFacebook = 5
    }
}
