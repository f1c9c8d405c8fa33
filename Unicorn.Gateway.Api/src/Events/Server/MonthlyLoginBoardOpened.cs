/*
 * Protobuf event for an opened monthly login board, identified by name, with its level.
 */
using ProtoBuf;

namespace Unicorn.Gateway.Api.Events.Server
{
    [ProtoContract]
    public class MonthlyLoginBoardOpened : DomainEvent
    {
	    [ProtoMember(1)]
	    public string BoardName { get; set; }

	    [ProtoMember(2)]
	    public int BoardLevel { get; set; }
    }
}
