using ProtoBuf;

namespace Unicorn.Gateway.Api.Dto
{
    [ProtoContract]
    public enum GlobalErrorCodes
    {
        Unknown = 0,

        ClientRequestedTooMuchData = 454,

        TransactionAlreadyProcessed = 460,

        UnknownAggregateEvent = 461,

        FacebookAuthExpired = 462,

        ContentRequiresClientUpgrade = 470, // 4xx where xx == RequestedNext 

        ContentUpdateRequired = 471, // near forward compatible for 47x, 4xx where xx == Initialised

        /// <summary>
        /// The client should back off for a bit and retry, it's sending too many commands.
        /// </summary>
        TransientError = 503
    }
}
