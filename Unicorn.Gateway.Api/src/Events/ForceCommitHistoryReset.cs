/*
 * Event carrying a target stream version in ToStreamVersion; it declares no protobuf tags.
 */
namespace Unicorn.Gateway.Api.Events
{
    public class ForceCommitHistoryReset : DomainEvent
    {
        public int ToStreamVersion { get; set; }
    }
}
