using System.Collections.Generic;
using ProtoBuf;

namespace Unicorn.Gateway.Api.Commands
{
    [ProtoContract]
    public class ForceLinkWithFacebook
    {
        [ProtoMember(1)]
        public ForceLinkTarget Target { get; set; }

        [ProtoMember(2)]
        public string FacebookAccessToken { get; set; }

        [ProtoMember(3)]
        public string DeviceId { get; set; }
    }

    [ProtoContract]
    public class ForceCommitUserProfileChanges
    {
        [ProtoMember(1)]
        public int LastSyncStreamVersion { get; set; }
        
        [ProtoMember(3)]
        public List<Events.DomainEvent> NewEvents { get; set; }
    }

    [ProtoContract]
    public class LinkWithFacebook
    {
        [ProtoMember(1)]
        public string FacebookAccessToken { get; set; }

        [ProtoMember(2)]
        public string DeviceId { get; set; }
    }

    [ProtoContract]
    public class RedeemExternalOfferPurchase
    {
        [ProtoMember(1)]
        public string Receipt { get; set; }

        [ProtoMember(2)]
        public string CurrencyCode { get; set; }

        [ProtoMember(3)]
        public string Price { get; set; }

        [ProtoMember(4)]
        public string IosTransactionId { get; set; }
    }
    
    [ProtoContract]
    public class RedeemExternalOfferPurchaseResponse
    {
        [ProtoMember(1)]
        public RedeemExternalOfferPurchaseStatusCode StatusCode { get; set; }

        [ProtoMember(2)]
        public Dto.UserProfileAggregateChanges Changes { get; set; }
    }

    [ProtoContract]
    public class LoginWithDeviceId
    {
        [ProtoMember(1)]
        public string DeviceId { get; set; }

        [ProtoMember(2)]
        public string ProtocolVersion { get; set; }
    }

    [ProtoContract]
    public class CommitUserProfileChanges
    {
        [ProtoMember(1)]
        public int LastSyncStreamVersion { get; set; }

        [ProtoMember(2)]
        public List<Events.DomainEvent> NewEvents { get; set; }
    }

    [ProtoContract]
    public class CommitUserProfileChangesResponse
    {
        [ProtoMember(1)]
        public CommitUserProfileChangesStatusCode StatusCode { get; set; }

        [ProtoMember(2)]
        public int ServerStreamVersion { get; set; }

        [ProtoMember(3)]
        public List<Events.DomainEvent> NewEvents { get; set; }

        [ProtoMember(4)]
        public Dto.UserProfileAggregateSnapshot ServerSnapshot { get; set; }
    }

    /// <summary>
    /// The various status codes that can be used in <see cref="CommitUserProfileChangesResponse"/>
    /// </summary>
    public enum CommitUserProfileChangesStatusCode
    {
        /// <summary>
        /// All local events have been applied without conflict on to the server copy.
        /// No response parameters are set, other than the status code
        /// </summary>
        Ok = 201,

        /// <summary>
        /// The local uncommitted events changed a dataversion in the gamefuel data that the gateway uses to compute its
        /// response. The gateway has tried to take the resulting changed states, and recompute the user's progress as
        /// though the events occurred after the gamefuel change.
        ///
        /// The <see cref="CommitUserProfileChangesResponse.ServerSnapshot"/> response parameter contains the resulting
        /// snapshot of this re-computation, client should reset their user profile file to this response snapshot, and
        /// replay their local events on top of it excluding any that conlict with the server.
        /// </summary>
        AutoMerged = 202,

        /// <summary>
        /// The local unconfirmed changes could not be applied to the server copy, resulting in a conflict.
        /// The user merge code needs to be run and the response param <see cref="CommitUserProfileChangesResponse.ServerSnapshot"/>
        /// contains the user profile state at the time of conflict
        /// </summary>
        Conflict = 451,

        /// <summary>
        /// The <see cref="ForceCommitUserProfileChanges.LastSyncStreamVersion"/> is bad in some way, this should never happen
        /// a user will be spontaneously logged out of the client as though no local data ever existed.
        /// </summary>
        InvalidHistory = 452,
        
        /// <summary>
        /// The service is temporarily unavailable. The client will retry with exponential backoff.
        /// </summary>
        Retry = 503
    }

    public enum ForceLinkTarget
    {
        /// <summary>
        /// Forces a link to the current users gamecentre identity
        /// </summary>
        Current = 1,

        /// <summary>
        /// Forces a link to a different user ID other than the current user
        /// </summary>
        Other = 2
    }

    public enum RedeemExternalOfferPurchaseStatusCode : ushort
    {
        /// <summary>
        /// Offer redeemed successfully and the user has the part of the offer in his profile.
        /// </summary>
        Ok = 200,

        /// <summary>
        /// The offer has already been redeemed, useful for replays/retry debugging use cases where the offer sequence is different.
        /// </summary>
        AlreadyRedeemed = 451,

        /// <summary>
        /// The receipt is invalid.
        /// </summary>
        InvalidReceipt = 452,

        /// <summary>
        /// The external Offer id that is passed from the user is not part of the user's shop transfers.
        /// </summary>
        OfferNotFound = 453,

        /// <summary>
        /// According to Apple requirements, we only accept Consume type products for any IOS client.
        /// So in the case of an Non-Consumable product, iOSTransactionId is sent from the client in order to 
        /// be able to restore previous purchases.
        /// </summary>
        IosTransactionIdNotFound = 454,

        /// <summary>
        /// The iOS transactionId was empty in the client request.
        /// </summary>
        IosTransactionIdIsEmpty = 455

    }
}
