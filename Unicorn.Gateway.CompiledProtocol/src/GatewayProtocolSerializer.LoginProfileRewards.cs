/*
 * Converts game gateway messages to and from the tagged binary wire format through paired static
 * Write and Read overloads, one pair per message type. A Write overload first checks that the
 * object is exactly its declared type. It then emits each field as a header plus a value, nesting
 * child messages between StartSubItem and EndSubItem so that the child's Write runs inside a
 * length-framed region. A Read overload loops over field headers until the reader returns 0 and
 * dispatches on the field number. Unknown numbers are skipped, and an existing instance passed in
 * is filled in place, so a read can merge into an object the caller already holds.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

namespace Unicorn.Gateway.CompiledProtocol;

public sealed partial class GatewayProtocolSerializer : TypeModel
{
	/// <summary>
	/// Fills a CaseElement from field 1 (id), field 2 (start time) and field 3 (state). The
	/// instance is created on the first field, or after the loop if no field was seen, so the
	/// result is never null even for an empty message.
	/// </summary>
	private static global::Unicorn.Gateway.Api.Dto.CaseElement Read(global::Unicorn.Gateway.Api.Dto.CaseElement value, ProtoReader reader)
	{
		// Holds the most recently decoded state and feeds the State assignment in the field 3
		// branch.
		global::Unicorn.Gateway.Api.Dto.CaseElementState readState = default(global::Unicorn.Gateway.Api.Dto.CaseElementState);
		int field;
		// ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends the
		// loop.
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			// The nested ifs route field 1 to the id, field 2 to the start time, field 3 to the
			// state, and every other number to SkipField.
			if (field != 1)
			{
				if (field == 2)
				{
					// Creating the instance here and registering it with NoteObject before any
					// value is applied lets a caller-supplied instance be updated rather than
					// replaced.
					if (value == null)
					{
						global::Unicorn.Gateway.Api.Dto.CaseElement created = new global::Unicorn.Gateway.Api.Dto.CaseElement();
						ProtoReader.NoteObject(created, reader);
						value = created;
					}
					// ReadDateTime yields a plain DateTime, so once field 2 is present TimeStarted
					// always gets a value; it stays as it was only when field 2 is absent.
					value.TimeStarted = ProtoBuf.BclHelpers.ReadDateTime(reader);
				}
				else if (field != 3)
				{
					if (value == null)
					{
						global::Unicorn.Gateway.Api.Dto.CaseElement created = new global::Unicorn.Gateway.Api.Dto.CaseElement();
						ProtoReader.NoteObject(created, reader);
						value = created;
					}
					// Unknown fields are consumed and dropped, so messages that carry extra field
					// numbers still read without error.
					reader.SkipField();
				}
				else
				{
					if (value == null)
					{
						global::Unicorn.Gateway.Api.Dto.CaseElement created = new global::Unicorn.Gateway.Api.Dto.CaseElement();
						ProtoReader.NoteObject(created, reader);
						value = created;
					}
					// The wire numbers are 1 to 4 with nothing at 0. For example, raw 3 becomes
					// Skipped, while raw 0 or 5 reaches the default branch and raises an enum
					// error through the reader.
					int rawState = reader.ReadInt32();
					switch (rawState)
					{
					case 1:
						readState = global::Unicorn.Gateway.Api.Dto.CaseElementState.InProgress;
						break;
					case 2:
						readState = global::Unicorn.Gateway.Api.Dto.CaseElementState.Completed;
						break;
					case 3:
						readState = global::Unicorn.Gateway.Api.Dto.CaseElementState.Skipped;
						break;
					case 4:
						readState = global::Unicorn.Gateway.Api.Dto.CaseElementState.Reset;
						break;
					default:
						reader.ThrowEnumException(typeof(global::Unicorn.Gateway.Api.Dto.CaseElementState), rawState);
						break;
					}
					value.State = readState;
				}
			}
			else
			{
				if (value == null)
				{
					global::Unicorn.Gateway.Api.Dto.CaseElement created = new global::Unicorn.Gateway.Api.Dto.CaseElement();
					ProtoReader.NoteObject(created, reader);
					value = created;
				}
				// A null string from the reader leaves any id already on the instance unchanged.
				string caseElementId = reader.ReadString();
				if (caseElementId != null)
				{
					value.CaseElementId = caseElementId;
				}
			}
		}
		// Covers a message with no fields at all, such as an empty sub-item, which still produces
		// a fresh instance.
		if (value == null)
		{
			global::Unicorn.Gateway.Api.Dto.CaseElement created = new global::Unicorn.Gateway.Api.Dto.CaseElement();
			ProtoReader.NoteObject(created, reader);
			value = created;
		}
		return value;
	}

	/// <summary>
	/// Writes the snapshot as field 1, each event as a repeated field 2, and the stream version as
	/// field 3, in that order.
	/// </summary>
	private static void Write(global::Unicorn.Gateway.Api.Dto.UserProfileAggregateDto value, ProtoWriter writer)
	{
		// Only the exact DTO type is accepted; a subclass instance raises an unexpected-subtype
		// error instead of being written with only the base fields.
		if (value.GetType() != typeof(global::Unicorn.Gateway.Api.Dto.UserProfileAggregateDto))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(global::Unicorn.Gateway.Api.Dto.UserProfileAggregateDto), value.GetType());
		}
		global::Unicorn.Gateway.Api.Dto.UserProfileAggregateSnapshot snapshot = value.Snapshot;
		// A null snapshot writes nothing at all for field 1, so a reader merging into an existing
		// DTO keeps its current snapshot.
		if (snapshot != null)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
			// The token from StartSubItem must be passed to the matching EndSubItem after the
			// child's Write returns, so the nested message gets its length frame.
			SubItemToken token = ProtoWriter.StartSubItem(snapshot, writer);
			Write(snapshot, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
		List<global::Unicorn.Gateway.Api.Events.DomainEvent> events = value.Events;
		if (events != null)
		{
			// Each event gets its own field 2 header and framed sub-item. An empty or null list
			// emits no field 2 at all, so the two cases cannot be told apart on read.
			foreach (global::Unicorn.Gateway.Api.Events.DomainEvent @event in events)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
				SubItemToken token = ProtoWriter.StartSubItem(@event, writer);
				Write(@event, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}
		// Written unconditionally, even when 0. A negative version still encodes as an int32
		// varint but takes ten bytes on the wire.
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
		ProtoWriter.WriteInt32(value.ServerStreamVersion, writer);
	}

	/// <summary>
	/// Reads the three fields of the aggregate DTO into a new or supplied instance. Events are
	/// appended to any list the instance already holds, and a snapshot is merged into the existing
	/// one.
	/// </summary>
	private static global::Unicorn.Gateway.Api.Dto.UserProfileAggregateDto Read(global::Unicorn.Gateway.Api.Dto.UserProfileAggregateDto value, ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			if (field != 1)
			{
				if (field != 2)
				{
					if (field == 3)
					{
						if (value == null)
						{
							global::Unicorn.Gateway.Api.Dto.UserProfileAggregateDto created = new global::Unicorn.Gateway.Api.Dto.UserProfileAggregateDto();
							ProtoReader.NoteObject(created, reader);
							value = created;
						}
						value.ServerStreamVersion = reader.ReadInt32();
					}
					else
					{
						if (value == null)
						{
							global::Unicorn.Gateway.Api.Dto.UserProfileAggregateDto created = new global::Unicorn.Gateway.Api.Dto.UserProfileAggregateDto();
							ProtoReader.NoteObject(created, reader);
							value = created;
						}
						reader.SkipField();
					}
				}
				else
				{
					if (value == null)
					{
						global::Unicorn.Gateway.Api.Dto.UserProfileAggregateDto created = new global::Unicorn.Gateway.Api.Dto.UserProfileAggregateDto();
						ProtoReader.NoteObject(created, reader);
						value = created;
					}
					List<global::Unicorn.Gateway.Api.Events.DomainEvent> events;
					// The current list is reused when present, so events already on the instance
					// stay in front of the newly read ones.
					List<global::Unicorn.Gateway.Api.Events.DomainEvent> originalEvents = (events = value.Events);
					if (events == null)
					{
						events = new List<global::Unicorn.Gateway.Api.Events.DomainEvent>();
					}
					// Captures the repeated field number so the loop below can keep consuming
					// entries that carry the same number.
					int fieldNumber = reader.FieldNumber;
					// Reads consecutive field 2 entries in one pass. A field 2 that appears after
					// some other field re-enters this branch and appends to the same list, because
					// value.Events now refers to it.
					do
					{
						SubItemToken token = ProtoReader.StartSubItem(reader);
						// Each event is read from default rather than from an existing object, so
						// every entry yields a separate item.
						global::Unicorn.Gateway.Api.Events.DomainEvent domainEvent = Read(default(global::Unicorn.Gateway.Api.Events.DomainEvent), reader);
						ProtoReader.EndSubItem(token, reader);
						events.Add(domainEvent);
					}
					while (reader.TryReadFieldHeader(fieldNumber));
					// The property is assigned only when a new list was created; an existing list
					// has already been filled in place.
					if (originalEvents != events)
					{
						value.Events = events;
					}
				}
			}
			else
			{
				if (value == null)
				{
					global::Unicorn.Gateway.Api.Dto.UserProfileAggregateDto created = new global::Unicorn.Gateway.Api.Dto.UserProfileAggregateDto();
					ProtoReader.NoteObject(created, reader);
					value = created;
				}
				// The current snapshot is handed to Read so that the nested fields merge into it
				// rather than starting from nothing.
				SubItemToken token = ProtoReader.StartSubItem(reader);
				global::Unicorn.Gateway.Api.Dto.UserProfileAggregateSnapshot snapshot = Read(value.Snapshot, reader);
				ProtoReader.EndSubItem(token, reader);
				// The snapshot property is replaced only by a non-null result.
				if (snapshot != null)
				{
					value.Snapshot = snapshot;
				}
			}
		}
		if (value == null)
		{
			global::Unicorn.Gateway.Api.Dto.UserProfileAggregateDto created = new global::Unicorn.Gateway.Api.Dto.UserProfileAggregateDto();
			ProtoReader.NoteObject(created, reader);
			value = created;
		}
		return value;
	}

	/// <summary>
	/// Writes the login response in field order 1 to 11. Strings and the nested settings are
	/// skipped when null, while numbers, dates and the link status are always present.
	/// </summary>
	private static void Write(global::Unicorn.Gateway.Api.Dto.LoginResult value, ProtoWriter writer)
	{
		if (value.GetType() != typeof(global::Unicorn.Gateway.Api.Dto.LoginResult))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(global::Unicorn.Gateway.Api.Dto.LoginResult), value.GetType());
		}
		// A null string omits its field entirely, which the reader treats the same as a field that
		// never appeared.
		string sessionToken = value.SessionToken;
		if (sessionToken != null)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
			ProtoWriter.WriteString(sessionToken, writer);
		}
		string gamefuelUrl = value.GamefuelUrl;
		if (gamefuelUrl != null)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
			ProtoWriter.WriteString(gamefuelUrl, writer);
		}
		string gamefuelVersion = value.GamefuelVersion;
		if (gamefuelVersion != null)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
			ProtoWriter.WriteString(gamefuelVersion, writer);
		}
		string userId = value.UserId;
		if (userId != null)
		{
			ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
			ProtoWriter.WriteString(userId, writer);
		}
		// Always written, so a bucket of 0 still costs a header byte plus a one-byte varint.
		ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
		ProtoWriter.WriteInt32(value.Bucket, writer);
		// DateTime values travel as framed sub-messages through BclHelpers, which is why the
		// header uses WireType.String.
		ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
		ProtoBuf.BclHelpers.WriteDateTime(value.InstallDate, writer);
		global::Unicorn.Gateway.Api.Dto.FacebookLinkStatus facebookLinkStatus = value.FacebookLinkStatus;
		ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
		// The enum is mapped member by member to wire numbers 0 to 3, each the value the member
		// declares, as protobuf-net writes an enum.
		switch (facebookLinkStatus)
		{
		case global::Unicorn.Gateway.Api.Dto.FacebookLinkStatus.UnKnown:
			ProtoWriter.WriteInt32(0, writer);
			break;
		case global::Unicorn.Gateway.Api.Dto.FacebookLinkStatus.NotLinked:
			ProtoWriter.WriteInt32(1, writer);
			break;
		case global::Unicorn.Gateway.Api.Dto.FacebookLinkStatus.Linked:
			ProtoWriter.WriteInt32(2, writer);
			break;
		case global::Unicorn.Gateway.Api.Dto.FacebookLinkStatus.LinkedAndTokenExpired:
			ProtoWriter.WriteInt32(3, writer);
			break;
		default:
			// An enum value outside the four listed members raises an error instead of writing an
			// undefined number.
			ProtoWriter.ThrowEnumException(writer, facebookLinkStatus);
			break;
		}
		string resolvedGamefuelUrl = value.ResolvedGamefuelUrl;
		if (resolvedGamefuelUrl != null)
		{
			ProtoWriter.WriteFieldHeader(8, WireType.String, writer);
			ProtoWriter.WriteString(resolvedGamefuelUrl, writer);
		}
		ProtoWriter.WriteFieldHeader(9, WireType.String, writer);
		ProtoBuf.BclHelpers.WriteDateTime(value.ServerUtcTime, writer);
		ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
		ProtoWriter.WriteInt32(value.SessionExpirySeconds, writer);
		// The nested settings object is written as field 11 inside its own sub-item frame, using
		// the GamefuelNetworkSettings overload.
		global::Unicorn.Gateway.Api.Dto.GamefuelNetworkSettings gamefuelNetworkSettings = value.GamefuelNetworkSettings;
		if (gamefuelNetworkSettings != null)
		{
			ProtoWriter.WriteFieldHeader(11, WireType.String, writer);
			SubItemToken token = ProtoWriter.StartSubItem(gamefuelNetworkSettings, writer);
			Write(gamefuelNetworkSettings, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
	}

	/// <summary>
	/// Reads the login response field by field into a new or supplied LoginResult. Fields absent
	/// from the stream keep whatever the instance already held.
	/// </summary>
	private static global::Unicorn.Gateway.Api.Dto.LoginResult Read(global::Unicorn.Gateway.Api.Dto.LoginResult value, ProtoReader reader)
	{
		// Carries the decoded link status from the inner switch to the property assignment in the
		// case 7 branch.
		global::Unicorn.Gateway.Api.Dto.FacebookLinkStatus readStatus = default(global::Unicorn.Gateway.Api.Dto.FacebookLinkStatus);
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
			case 1:
			{
				if (value == null)
				{
					global::Unicorn.Gateway.Api.Dto.LoginResult created = new global::Unicorn.Gateway.Api.Dto.LoginResult();
					ProtoReader.NoteObject(created, reader);
					value = created;
				}
				string sessionToken = reader.ReadString();
				if (sessionToken != null)
				{
					value.SessionToken = sessionToken;
				}
				break;
			}
			case 2:
			{
				if (value == null)
				{
					global::Unicorn.Gateway.Api.Dto.LoginResult created = new global::Unicorn.Gateway.Api.Dto.LoginResult();
					ProtoReader.NoteObject(created, reader);
					value = created;
				}
				string gamefuelUrl = reader.ReadString();
				if (gamefuelUrl != null)
				{
					value.GamefuelUrl = gamefuelUrl;
				}
				break;
			}
			case 3:
			{
				if (value == null)
				{
					global::Unicorn.Gateway.Api.Dto.LoginResult created = new global::Unicorn.Gateway.Api.Dto.LoginResult();
					ProtoReader.NoteObject(created, reader);
					value = created;
				}
				string gamefuelVersion = reader.ReadString();
				if (gamefuelVersion != null)
				{
					value.GamefuelVersion = gamefuelVersion;
				}
				break;
			}
			case 4:
			{
				if (value == null)
				{
					global::Unicorn.Gateway.Api.Dto.LoginResult created = new global::Unicorn.Gateway.Api.Dto.LoginResult();
					ProtoReader.NoteObject(created, reader);
					value = created;
				}
				string userId = reader.ReadString();
				if (userId != null)
				{
					value.UserId = userId;
				}
				break;
			}
			case 5:
			{
				if (value == null)
				{
					global::Unicorn.Gateway.Api.Dto.LoginResult created = new global::Unicorn.Gateway.Api.Dto.LoginResult();
					ProtoReader.NoteObject(created, reader);
					value = created;
				}
				value.Bucket = reader.ReadInt32();
				break;
			}
			case 6:
			{
				if (value == null)
				{
					global::Unicorn.Gateway.Api.Dto.LoginResult created = new global::Unicorn.Gateway.Api.Dto.LoginResult();
					ProtoReader.NoteObject(created, reader);
					value = created;
				}
				value.InstallDate = ProtoBuf.BclHelpers.ReadDateTime(reader);
				break;
			}
			case 7:
			{
				if (value == null)
				{
					global::Unicorn.Gateway.Api.Dto.LoginResult created = new global::Unicorn.Gateway.Api.Dto.LoginResult();
					ProtoReader.NoteObject(created, reader);
					value = created;
				}
				// Wire numbers 0 to 3 mirror the Write mapping; any other number raises an enum
				// error.
				int rawStatus = reader.ReadInt32();
				switch (rawStatus)
				{
				case 0:
					readStatus = global::Unicorn.Gateway.Api.Dto.FacebookLinkStatus.UnKnown;
					break;
				case 1:
					readStatus = global::Unicorn.Gateway.Api.Dto.FacebookLinkStatus.NotLinked;
					break;
				case 2:
					readStatus = global::Unicorn.Gateway.Api.Dto.FacebookLinkStatus.Linked;
					break;
				case 3:
					readStatus = global::Unicorn.Gateway.Api.Dto.FacebookLinkStatus.LinkedAndTokenExpired;
					break;
				default:
					reader.ThrowEnumException(typeof(global::Unicorn.Gateway.Api.Dto.FacebookLinkStatus), rawStatus);
					break;
				}
				value.FacebookLinkStatus = readStatus;
				break;
			}
			case 8:
			{
				if (value == null)
				{
					global::Unicorn.Gateway.Api.Dto.LoginResult created = new global::Unicorn.Gateway.Api.Dto.LoginResult();
					ProtoReader.NoteObject(created, reader);
					value = created;
				}
				string resolvedGamefuelUrl = reader.ReadString();
				if (resolvedGamefuelUrl != null)
				{
					value.ResolvedGamefuelUrl = resolvedGamefuelUrl;
				}
				break;
			}
			case 9:
			{
				if (value == null)
				{
					global::Unicorn.Gateway.Api.Dto.LoginResult created = new global::Unicorn.Gateway.Api.Dto.LoginResult();
					ProtoReader.NoteObject(created, reader);
					value = created;
				}
				value.ServerUtcTime = ProtoBuf.BclHelpers.ReadDateTime(reader);
				break;
			}
			case 10:
			{
				if (value == null)
				{
					global::Unicorn.Gateway.Api.Dto.LoginResult created = new global::Unicorn.Gateway.Api.Dto.LoginResult();
					ProtoReader.NoteObject(created, reader);
					value = created;
				}
				value.SessionExpirySeconds = reader.ReadInt32();
				break;
			}
			case 11:
			{
				if (value == null)
				{
					global::Unicorn.Gateway.Api.Dto.LoginResult created = new global::Unicorn.Gateway.Api.Dto.LoginResult();
					ProtoReader.NoteObject(created, reader);
					value = created;
				}
				// The existing settings object is passed in, so the retry values from the stream
				// overwrite only the fields they contain.
				SubItemToken token = ProtoReader.StartSubItem(reader);
				global::Unicorn.Gateway.Api.Dto.GamefuelNetworkSettings gamefuelNetworkSettings = Read(value.GamefuelNetworkSettings, reader);
				ProtoReader.EndSubItem(token, reader);
				if (gamefuelNetworkSettings != null)
				{
					value.GamefuelNetworkSettings = gamefuelNetworkSettings;
				}
				break;
			}
			// Unrecognized field numbers are skipped, so a response carrying additional fields
			// still reads.
			default:
			{
				if (value == null)
				{
					global::Unicorn.Gateway.Api.Dto.LoginResult created = new global::Unicorn.Gateway.Api.Dto.LoginResult();
					ProtoReader.NoteObject(created, reader);
					value = created;
				}
				reader.SkipField();
				break;
			}
			}
		}
		// Guarantees a non-null LoginResult when the message has no fields.
		if (value == null)
		{
			global::Unicorn.Gateway.Api.Dto.LoginResult created = new global::Unicorn.Gateway.Api.Dto.LoginResult();
			ProtoReader.NoteObject(created, reader);
			value = created;
		}
		return value;
	}

	/// <summary>
	/// All three settings are always written, even when they are 0, because they are plain ints
	/// with no null check. For example, a retry base of 200 ms, a timeout of 5000 ms and a count of
	/// 3 produce headers 1, 2 and 3 with their varints.
	/// </summary>
	private static void Write(global::Unicorn.Gateway.Api.Dto.GamefuelNetworkSettings value, ProtoWriter writer)
	{
		if (value.GetType() != typeof(global::Unicorn.Gateway.Api.Dto.GamefuelNetworkSettings))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(global::Unicorn.Gateway.Api.Dto.GamefuelNetworkSettings), value.GetType());
		}
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(value.GamefuelRetryBaseMs, writer);
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteInt32(value.GamefuelTimeoutMs, writer);
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
		ProtoWriter.WriteInt32(value.GamefuelRetryCount, writer);
	}

	/// <summary>
	/// Reads the three retry settings; any field not present keeps its prior value on a supplied
	/// instance.
	/// </summary>
	private static global::Unicorn.Gateway.Api.Dto.GamefuelNetworkSettings Read(global::Unicorn.Gateway.Api.Dto.GamefuelNetworkSettings value, ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
			case 1:
			{
				if (value == null)
				{
					global::Unicorn.Gateway.Api.Dto.GamefuelNetworkSettings created = new global::Unicorn.Gateway.Api.Dto.GamefuelNetworkSettings();
					ProtoReader.NoteObject(created, reader);
					value = created;
				}
				value.GamefuelRetryBaseMs = reader.ReadInt32();
				break;
			}
			case 2:
			{
				if (value == null)
				{
					global::Unicorn.Gateway.Api.Dto.GamefuelNetworkSettings created = new global::Unicorn.Gateway.Api.Dto.GamefuelNetworkSettings();
					ProtoReader.NoteObject(created, reader);
					value = created;
				}
				value.GamefuelTimeoutMs = reader.ReadInt32();
				break;
			}
			case 3:
			{
				if (value == null)
				{
					global::Unicorn.Gateway.Api.Dto.GamefuelNetworkSettings created = new global::Unicorn.Gateway.Api.Dto.GamefuelNetworkSettings();
					ProtoReader.NoteObject(created, reader);
					value = created;
				}
				value.GamefuelRetryCount = reader.ReadInt32();
				break;
			}
			default:
			{
				if (value == null)
				{
					global::Unicorn.Gateway.Api.Dto.GamefuelNetworkSettings created = new global::Unicorn.Gateway.Api.Dto.GamefuelNetworkSettings();
					ProtoReader.NoteObject(created, reader);
					value = created;
				}
				// Extra fields are discarded, so a message with more settings than these three
				// still reads.
				reader.SkipField();
				break;
			}
			}
		}
		if (value == null)
		{
			global::Unicorn.Gateway.Api.Dto.GamefuelNetworkSettings created = new global::Unicorn.Gateway.Api.Dto.GamefuelNetworkSettings();
			ProtoReader.NoteObject(created, reader);
			value = created;
		}
		return value;
	}

	/// <summary>
	/// Field numbers start at 3, so 1 and 2 are never written. Each reward is an optional nullable
	/// value written only when it has one, while each balance is always written.
	/// </summary>
	private static void Write(global::Unicorn.Gateway.Api.Dto.Rewards value, ProtoWriter writer)
	{
		if (value.GetType() != typeof(global::Unicorn.Gateway.Api.Dto.Rewards))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(global::Unicorn.Gateway.Api.Dto.Rewards), value.GetType());
		}
		// A null reward omits field 3 completely. For example, a null reward with a balance of 120
		// yields only field 4, with header byte 32 (4 shifted left 3 bits, wire type 0) followed
		// by 120.
		int? softCurrencyReward = value.SoftCurrencyReward;
		if (softCurrencyReward.HasValue)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
			ProtoWriter.WriteInt32(softCurrencyReward.Value, writer);
		}
		// Balances are written even when 0, so the reader always receives them.
		ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
		ProtoWriter.WriteInt32(value.SoftCurrencyBalance, writer);
		int? energyReward = value.EnergyReward;
		if (energyReward.HasValue)
		{
			ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
			ProtoWriter.WriteInt32(energyReward.Value, writer);
		}
		ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
		ProtoWriter.WriteInt32(value.EnergyBalance, writer);
		int? caseCurrencyReward = value.CaseCurrencyReward;
		if (caseCurrencyReward.HasValue)
		{
			ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
			ProtoWriter.WriteInt32(caseCurrencyReward.Value, writer);
		}
		ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
		ProtoWriter.WriteInt32(value.CaseCurrencyBalance, writer);
		// Each ingredient is written as its own field 9 string, and the repeated entries keep the
		// list order.
		List<string> potionIngredientsReward = value.PotionIngredientsReward;
		if (potionIngredientsReward != null)
		{
			foreach (string item in potionIngredientsReward)
			{
				ProtoWriter.WriteFieldHeader(9, WireType.String, writer);
				ProtoWriter.WriteString(item, writer);
			}
		}
		// Float fields use Fixed32, taking 4 bytes after the header whatever the value. Field 10
		// therefore has header byte 85 (10 shifted left 3 bits, plus wire type 5).
		float? levelProgressReward = value.LevelProgressReward;
		if (levelProgressReward.HasValue)
		{
			ProtoWriter.WriteFieldHeader(10, WireType.Fixed32, writer);
			ProtoWriter.WriteSingle(levelProgressReward.Value, writer);
		}
		// The progress balance is written unconditionally as a 4-byte float under field 11, even
		// when it is 0.
		ProtoWriter.WriteFieldHeader(11, WireType.Fixed32, writer);
		ProtoWriter.WriteSingle(value.LevelProgressBalance, writer);
		int? experienceOverflowReward = value.ExperienceOverflowReward;
		if (experienceOverflowReward.HasValue)
		{
			ProtoWriter.WriteFieldHeader(12, WireType.Variant, writer);
			ProtoWriter.WriteInt32(experienceOverflowReward.Value, writer);
		}
		ProtoWriter.WriteFieldHeader(13, WireType.Variant, writer);
		ProtoWriter.WriteInt32(value.ExperienceOverflowBalance, writer);
	}

	/// <summary>
	/// Reads rewards and balances into a new or supplied instance. Fields 1 and 2 are not mapped
	/// here, so they fall through to the default branch and are skipped.
	/// </summary>
	private static global::Unicorn.Gateway.Api.Dto.Rewards Read(global::Unicorn.Gateway.Api.Dto.Rewards value, ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
			case 3:
			{
				if (value == null)
				{
					global::Unicorn.Gateway.Api.Dto.Rewards created = new global::Unicorn.Gateway.Api.Dto.Rewards();
					ProtoReader.NoteObject(created, reader);
					value = created;
				}
				// The int is lifted to int? on assignment, so a field that is present always
				// yields a non-null reward. A reward stays null only when the field is absent and
				// the instance already held null.
				value.SoftCurrencyReward = reader.ReadInt32();
				break;
			}
			case 4:
			{
				if (value == null)
				{
					global::Unicorn.Gateway.Api.Dto.Rewards created = new global::Unicorn.Gateway.Api.Dto.Rewards();
					ProtoReader.NoteObject(created, reader);
					value = created;
				}
				value.SoftCurrencyBalance = reader.ReadInt32();
				break;
			}
			case 5:
			{
				if (value == null)
				{
					global::Unicorn.Gateway.Api.Dto.Rewards created = new global::Unicorn.Gateway.Api.Dto.Rewards();
					ProtoReader.NoteObject(created, reader);
					value = created;
				}
				value.EnergyReward = reader.ReadInt32();
				break;
			}
			case 6:
			{
				if (value == null)
				{
					global::Unicorn.Gateway.Api.Dto.Rewards created = new global::Unicorn.Gateway.Api.Dto.Rewards();
					ProtoReader.NoteObject(created, reader);
					value = created;
				}
				value.EnergyBalance = reader.ReadInt32();
				break;
			}
			case 7:
			{
				if (value == null)
				{
					global::Unicorn.Gateway.Api.Dto.Rewards created = new global::Unicorn.Gateway.Api.Dto.Rewards();
					ProtoReader.NoteObject(created, reader);
					value = created;
				}
				value.CaseCurrencyReward = reader.ReadInt32();
				break;
			}
			case 8:
			{
				if (value == null)
				{
					global::Unicorn.Gateway.Api.Dto.Rewards created = new global::Unicorn.Gateway.Api.Dto.Rewards();
					ProtoReader.NoteObject(created, reader);
					value = created;
				}
				value.CaseCurrencyBalance = reader.ReadInt32();
				break;
			}
			case 9:
			{
				if (value == null)
				{
					global::Unicorn.Gateway.Api.Dto.Rewards created = new global::Unicorn.Gateway.Api.Dto.Rewards();
					ProtoReader.NoteObject(created, reader);
					value = created;
				}
				List<string> potionIngredientsReward;
				// Ingredients are appended to any list already on the instance rather than
				// replacing it.
				List<string> originalIngredients = (potionIngredientsReward = value.PotionIngredientsReward);
				if (potionIngredientsReward == null)
				{
					potionIngredientsReward = new List<string>();
				}
				int fieldNumber = reader.FieldNumber;
				// Consumes consecutive field 9 strings in one pass; TryReadFieldHeader stops at
				// the first header with a different number.
				do
				{
					potionIngredientsReward.Add(reader.ReadString());
				}
				while (reader.TryReadFieldHeader(fieldNumber));
				if (originalIngredients != potionIngredientsReward)
				{
					value.PotionIngredientsReward = potionIngredientsReward;
				}
				break;
			}
			case 10:
			{
				if (value == null)
				{
					global::Unicorn.Gateway.Api.Dto.Rewards created = new global::Unicorn.Gateway.Api.Dto.Rewards();
					ProtoReader.NoteObject(created, reader);
					value = created;
				}
				// The reader takes a 4-byte float here, matching the Fixed32 encoding used by
				// Write.
				value.LevelProgressReward = reader.ReadSingle();
				break;
			}
			case 11:
			{
				if (value == null)
				{
					global::Unicorn.Gateway.Api.Dto.Rewards created = new global::Unicorn.Gateway.Api.Dto.Rewards();
					ProtoReader.NoteObject(created, reader);
					value = created;
				}
				value.LevelProgressBalance = reader.ReadSingle();
				break;
			}
			case 12:
			{
				if (value == null)
				{
					global::Unicorn.Gateway.Api.Dto.Rewards created = new global::Unicorn.Gateway.Api.Dto.Rewards();
					ProtoReader.NoteObject(created, reader);
					value = created;
				}
				value.ExperienceOverflowReward = reader.ReadInt32();
				break;
			}
			case 13:
			{
				if (value == null)
				{
					global::Unicorn.Gateway.Api.Dto.Rewards created = new global::Unicorn.Gateway.Api.Dto.Rewards();
					ProtoReader.NoteObject(created, reader);
					value = created;
				}
				value.ExperienceOverflowBalance = reader.ReadInt32();
				break;
			}
			// Any unhandled field number, including 1, 2 or numbers above 13, is consumed and
			// ignored.
			default:
			{
				if (value == null)
				{
					global::Unicorn.Gateway.Api.Dto.Rewards created = new global::Unicorn.Gateway.Api.Dto.Rewards();
					ProtoReader.NoteObject(created, reader);
					value = created;
				}
				reader.SkipField();
				break;
			}
			}
		}
		// Returns a fresh Rewards when the message carried no fields, so callers never receive
		// null.
		if (value == null)
		{
			global::Unicorn.Gateway.Api.Dto.Rewards created = new global::Unicorn.Gateway.Api.Dto.Rewards();
			ProtoReader.NoteObject(created, reader);
			value = created;
		}
		return value;
	}
}
