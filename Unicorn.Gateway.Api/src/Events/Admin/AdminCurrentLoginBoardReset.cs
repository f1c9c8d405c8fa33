using ProtoBuf;

namespace Unicorn.Gateway.Api.Events.Admin
{
    // EVENT VERSIONING:
    // DO NOT change or remove values from this class.
    // Since it is serialized, it is important to maintain backwards compatibility.

    [ProtoContract]
    public class AdminCurrentLoginBoardReset : DomainEvent
    {
    }
}
