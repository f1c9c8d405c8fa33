namespace Unicorn.Gateway.Api.Dto
{
    /// <summary>
    /// For now this is just an enum, but in the future we could tie it into bigger content and more options
    /// </summary>
    public enum IdentityType
    {
        Uninitialised = 0,

        Witch = 1,

        Wizard = 2
    }
}
