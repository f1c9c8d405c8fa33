/*
 * Protobuf event for purchased hard currency, with the amount and the new balance.
 */
using ProtoBuf;

namespace Unicorn.Gateway.Api.Events.Server
{
	[ProtoContract]
	public class HardCurrencyPurchased : DomainEvent
	{
		[ProtoMember(1)]
		public int Amount { get; set; }

		[ProtoMember(2)]
		public int NewBalance { get; set; }
	}
}
