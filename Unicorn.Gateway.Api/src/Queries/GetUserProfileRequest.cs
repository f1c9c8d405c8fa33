/*
 * Query input whose FromVersion is optional; null leaves the starting version unspecified.
 */
namespace Unicorn.Gateway.Api.Queries
{
    public class GetUserProfileRequest
    {
        public int? FromVersion { get; set; }
    }
}
