/*
 * Protobuf reply to a forced Facebook link holding one status code; Ok is 0, the enum default, so
 * an unset status reads as Ok.
 */
using ProtoBuf;

namespace Unicorn.Gateway.Api.Dto
{
    [ProtoContract]
    public class ForceLinkWithFacebookResult
    {
        [ProtoMember(1)]
        public FacebookForceLinkStatusCode StatusCode { get; set; }
    }

    public enum FacebookForceLinkStatusCode
    {
        /// <summary>
        /// Force link completed successfully.
        /// </summary>
        Ok = 0,

        InvalidFacebookToken = 2
    }
}
