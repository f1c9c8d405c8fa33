/*
 * Two status codes; Ok is 0, the default, so an unset code reads as Ok.
 */
namespace Unicorn.Gateway.Api.Dto
{
    public enum FacebookUnlinkStatusCode
    {
        Ok = 0,
        NotLinked = 1
    }
}
