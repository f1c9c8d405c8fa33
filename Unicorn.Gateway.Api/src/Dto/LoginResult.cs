using System;
using ProtoBuf;

namespace Unicorn.Gateway.Api.Dto
{
    [ProtoContract]
    public class LoginResult
    {
        [ProtoMember(1)]
        public string SessionToken { get; set; }

        [ProtoMember(2)]
        public string GamefuelUrl { get; set; }

        [ProtoMember(3)]
        public string GamefuelVersion { get; set; }

        [ProtoMember(4)]
        public string UserId { get; set; }

        [ProtoMember(5)]
        public int Bucket { get; set; }

        [ProtoMember(6)]
        public DateTime InstallDate { get; set; }

        [ProtoMember(7)]
        public FacebookLinkStatus FacebookLinkStatus { get; set; }
        
        [ProtoMember(8)]
        public string ResolvedGamefuelUrl { get; set; }

        /// <summary>
        /// Used for the fix of client own time, so client will calculate the time left from now.
        /// </summary>
        [ProtoMember(9)]
        public DateTime ServerUtcTime { get; set; }

        /// <summary>
        /// Used to determine how long a session is valid for from the point in the server-side
        /// when this object is created. If the session has expired (even while the client is
        /// running), the user will need to log back in. Not providing this value in the
        /// constructor should only happen in logout situations where sending a login result
        /// is pedantic.
        /// </summary>
        [ProtoMember(10)]
        public int SessionExpirySeconds { get; set; }

        [ProtoMember(11)]
        public GamefuelNetworkSettings GamefuelNetworkSettings { get; set; }
    }

    [ProtoContract]
    public class GamefuelNetworkSettings
    {
        /// <summary>
        /// We will wait x milliseconds for the initial gamefuel request and increment by x^2 for every retry
        /// </summary>
        [ProtoMember(1)]
        public int GamefuelRetryBaseMs { get; set; }

        /// <summary>
        /// Timeout of a single gamefuel request
        /// </summary>
        [ProtoMember(2)]
        public int GamefuelTimeoutMs { get; set; }

        /// <summary>
        /// we will retry Gamefuel requests up to X times.
        /// </summary>
        [ProtoMember(3)]
        public int GamefuelRetryCount { get; set; }
    }

    public enum FacebookLinkStatus
    {
        UnKnown = 0,

        NotLinked = 1,

        Linked = 2,

        LinkedAndTokenExpired = 3
    }
}
