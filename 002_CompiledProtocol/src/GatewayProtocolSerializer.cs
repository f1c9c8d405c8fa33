/*
 * Converts game state values to and from the protobuf wire format for the serializer's TypeModel.
 * The Write/Read pairs for quest state, case-element state and link status map each enum member to
 * a fixed wire number and throw on anything unmapped. The KeyValuePair pairs encode one dictionary
 * entry as a nested message with the string key in field 1 and the value in field 2, and pass the
 * value to the matching Write or Read overload for its type. GetKeyImpl maps a type to the key the
 * TypeModel uses to dispatch to these methods.
 */
using System;
using System.Collections.Generic;

using ProtoBuf;
using ProtoBuf.Meta;

using Unicorn.Gateway.Api.Dto;
using WireType = ProtoBuf.WireType;

public sealed partial class GatewayProtocolSerializer : TypeModel
{
	/// <summary>
	/// The field header is written before the value is checked, so an unmapped value throws after
	/// the header is already in the output.
	/// </summary>
	private static void Write(BeastQuestState value, ProtoWriter dest)
	{
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		     // Wire numbers start at 1 here, so Unknown goes out as 1 and InProgress as 3.
		     if(value == BeastQuestState.Unknown    ) ProtoWriter.WriteInt32(1, dest);
		else if(value == BeastQuestState.Resting    ) ProtoWriter.WriteInt32(2, dest);
		else if(value == BeastQuestState.InProgress ) ProtoWriter.WriteInt32(3, dest);
		else ProtoWriter.ThrowEnumException(dest, value);
	}

	/// <summary>
	/// Reads the number that follows the header written by the matching Write; only 1 to 3 are
	/// accepted.
	/// </summary>
	private static BeastQuestState Read(BeastQuestState value, ProtoReader source)
	{
		BeastQuestState result = default;
		var num = source.ReadInt32();
		     // A number outside the table, such as 0 or 4, reaches ThrowEnumException, so the
		     // default result is never returned for bad input.
		     if(num ==  1) result = BeastQuestState.Unknown   ;
		else if(num ==  2) result = BeastQuestState.Resting   ;
		else if(num ==  3) result = BeastQuestState.InProgress;
		else source.ThrowEnumException(typeof(BeastQuestState), num);
		return result;
	}

	/// <summary>
	/// Either field may be left out: a null key writes no field 1 and a null value writes no field
	/// 2.
	/// </summary>
	private static void Write(KeyValuePair<String, SceneData> item, ProtoWriter dest)
	{
		if(item.Key is { } key)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
			ProtoWriter.WriteString(key, dest);
		}
		if(item.Value is { } val)
		{
			// WireType.String marks the value as length-delimited, which the sub-item token
			// provides.
			ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
			// StartSubItem and EndSubItem must bracket the nested Write so the value's length
			// prefix is filled in correctly.
			var token = ProtoWriter.StartSubItem(val, dest);
			Write(val, dest);
			ProtoWriter.EndSubItem(token, dest);
		}
	}


	/// <summary>
	/// Starts from the key and value already in the incoming pair, so a field missing from the
	/// stream keeps its earlier content.
	/// </summary>
	private static KeyValuePair<String, SceneData> Read(KeyValuePair<String, SceneData> item, ProtoReader source)
	{
		var key = item.Key;
		var val = item.Value;
		// Loops until ReadFieldHeader returns 0, which marks the end of this entry's nested
		// message.
		Int32 field; while((field = source.ReadFieldHeader()) > 0)
		switch(field)
		{
			// If the key field is repeated, the last non-null string wins.
			case 1: if(source.ReadString() is { } newKey) key = newKey; break;
			case 2:
			{
				// The nested read gets the current value, so a repeated field 2 is read on top of
				// the value built so far and does not start from empty.
				var subValue  = val;
				var token = ProtoReader.StartSubItem(source);
				var newVal = Read(subValue, source);
				ProtoReader.EndSubItem(token, source);
				// A null result from the nested read leaves the previous value in place.
				if(newVal is { }) val = newVal;
				break;
			}
			// Unknown field numbers are skipped, so entries that carry extra fields still read.
			default: source.SkipField(); break;
		}
		// KeyValuePair is immutable, so a new pair is built from the final key and value.
		item = new(key, val);
		return item;
	}

	/// <summary>
	/// Same entry layout as the scene entry: key in field 1, nested value in field 2.
	/// </summary>
	private static void Write(KeyValuePair<String, CaseElement> item, ProtoWriter dest)
	{
		if(item.Key is { } key)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
			ProtoWriter.WriteString(key, dest);
		}
		if(item.Value is { } val)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
			var token = ProtoWriter.StartSubItem(val, dest);
			Write(val, dest);
			ProtoWriter.EndSubItem(token, dest);
		}
	}


	/// <summary>
	/// Follows the same merge rules as the scene-entry Read, with CaseElement values.
	/// </summary>
	private static KeyValuePair<String, CaseElement> Read(KeyValuePair<String, CaseElement> item, ProtoReader source)
	{
		var key = item.Key;
		var val = item.Value;
		Int32 field; while((field = source.ReadFieldHeader()) > 0)
		switch(field)
		{
			case 1: if(source.ReadString() is { } newKey) key = newKey; break;
			case 2:
			{
				var subValue  = val;
				var token = ProtoReader.StartSubItem(source);
				var newVal = Read(subValue, source);
				ProtoReader.EndSubItem(token, source);
				if(newVal is { }) val = newVal;
				break;
			}
			default: source.SkipField(); break;
		}
		item = new(key, val);
		return item;
	}

	/// <summary>
	/// Writes a quest entry with the same key and nested-value layout.
	/// </summary>
	private static void Write(KeyValuePair<String, BeastQuest> item, ProtoWriter dest)
	{
		if(item.Key is { } key)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
			ProtoWriter.WriteString(key, dest);
		}
		if(item.Value is { } val)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
			var token = ProtoWriter.StartSubItem(val, dest);
			Write(val, dest);
			ProtoWriter.EndSubItem(token, dest);
		}
	}


	/// <summary>
	/// Reads a quest entry, keeping the earlier key and value when a field is absent.
	/// </summary>
	private static KeyValuePair<String, BeastQuest> Read(KeyValuePair<String, BeastQuest> item, ProtoReader source)
	{
		var key = item.Key;
		var val = item.Value;
		Int32 field; while((field = source.ReadFieldHeader()) > 0)
		switch(field)
		{
			case 1: if(source.ReadString() is { } newKey) key = newKey; break;
			case 2:
			{
				var subValue  = val;
				var token = ProtoReader.StartSubItem(source);
				var newVal = Read(subValue, source);
				ProtoReader.EndSubItem(token, source);
				if(newVal is { }) val = newVal;
				break;
			}
			default: source.SkipField(); break;
		}
		item = new(key, val);
		return item;
	}


	/// <summary>
	/// Uses wire numbers 1 to 4; for example, Pending is written as 4.
	/// </summary>
	private static void Write(CaseElementState value, ProtoWriter dest)
	{
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		     if(value == CaseElementState.Unknown    ) ProtoWriter.WriteInt32(1, dest);
		else if(value == CaseElementState.Waiting    ) ProtoWriter.WriteInt32(2, dest);
		else if(value == CaseElementState.Running    ) ProtoWriter.WriteInt32(3, dest);
		else if(value == CaseElementState.Pending    ) ProtoWriter.WriteInt32(4, dest);
		else ProtoWriter.ThrowEnumException(dest, value);
	}

	/// <summary>
	/// Reading 5 or 0 throws, because only 1 to 4 map to a member.
	/// </summary>
	private static CaseElementState Read(CaseElementState value, ProtoReader source)
	{
		CaseElementState result = default;
		var num = source.ReadInt32();
		     if(num ==  1) result = CaseElementState.Unknown ;
		else if(num ==  2) result = CaseElementState.Waiting ;
		else if(num ==  3) result = CaseElementState.Running ;
		else if(num ==  4) result = CaseElementState.Pending ;
		else source.ThrowEnumException(typeof(CaseElementState), num);
		return result;
	}

	/// <summary>
	/// Unlike the two state enums, this table starts at 0, so NotLinked is written as 0.
	/// </summary>
	private static void Write(FacebookLinkStatus value, ProtoWriter dest)
	{
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		     if(value == FacebookLinkStatus.NotLinked            ) ProtoWriter.WriteInt32(0, dest);
		else if(value == FacebookLinkStatus.Linked               ) ProtoWriter.WriteInt32(1, dest);
		else if(value == FacebookLinkStatus.FriendshipPending    ) ProtoWriter.WriteInt32(2, dest);
		else if(value == FacebookLinkStatus.FriendShipRequested  ) ProtoWriter.WriteInt32(3, dest);
		else ProtoWriter.ThrowEnumException(dest, value);
	}

	/// <summary>
	/// Accepts only 0 to 3; any other number throws through ThrowEnumException.
	/// </summary>
	private static FacebookLinkStatus Read(FacebookLinkStatus value, ProtoReader source)
	{
		FacebookLinkStatus result = default;
		var num = source.ReadInt32();
		     if(num ==  0) result = FacebookLinkStatus.NotLinked          ;
		else if(num ==  1) result = FacebookLinkStatus.Linked             ;
		else if(num ==  2) result = FacebookLinkStatus.FriendshipPending  ;
		else if(num ==  3) result = FacebookLinkStatus.FriendShipRequested;
		else source.ThrowEnumException(typeof(FacebookLinkStatus), num);
		return result;
	}


	/// <summary>
	/// Uses the fully qualified CaseData name; the entry layout matches the other keyed entries.
	/// </summary>
	private static void Write(KeyValuePair<String, global::Unicorn.Gateway.Api.Dto.CaseData> item, ProtoWriter dest)
	{
		if(item.Key is { } key)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
			ProtoWriter.WriteString(key, dest);
		}
		if(item.Value is { } val)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
			var token = ProtoWriter.StartSubItem(val, dest);
			Write(val, dest);
			ProtoWriter.EndSubItem(token, dest);
		}
	}


	/// <summary>
	/// Reads a case entry with the same merge and skip rules as the other entries.
	/// </summary>
	private static KeyValuePair<String, global::Unicorn.Gateway.Api.Dto.CaseData> Read(KeyValuePair<String, global::Unicorn.Gateway.Api.Dto.CaseData> item, ProtoReader source)
	{
		var key = item.Key;
		var val = item.Value;
		Int32 field; while((field = source.ReadFieldHeader()) > 0)
		switch(field)
		{
			case 1: if(source.ReadString() is { } newKey) key = newKey; break;
			case 2:
			{
				var subValue  = val;
				var token = ProtoReader.StartSubItem(source);
				var newVal = Read(subValue, source);
				ProtoReader.EndSubItem(token, source);
				if(newVal is { }) val = newVal;
				break;
			}
			default: source.SkipField(); break;
		}
		item = new(key, val);
		return item;
	}


	/// <summary>
	/// DateTime is a value type, so field 2 is always written, even for default(DateTime).
	/// </summary>
	private static void Write(KeyValuePair<String, DateTime> item, ProtoWriter dest)
	{
		if(item.Key is { } key)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
			ProtoWriter.WriteString(key, dest);
		}
		var val = item.Value;
		// With the String wire type, BclHelpers writes the timestamp as its own length-prefixed
		// message, so no sub-item token is opened here.
		ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
		BclHelpers.WriteDateTime(val, dest);
	}


	/// <summary>
	/// A missing field 2 leaves the incoming pair's timestamp unchanged.
	/// </summary>
	private static KeyValuePair<String, DateTime> Read(KeyValuePair<String, DateTime> item, ProtoReader source)
	{
		var key = item.Key;
		var val = item.Value;
		Int32 field; while((field = source.ReadFieldHeader()) > 0)
		switch(field)
		{
			case 1:  if(source.ReadString() is { } newKey) key = newKey; break;
			// Unlike the object entries, a repeated field 2 replaces the timestamp outright
			// instead of merging into it.
			case 2:  val = BclHelpers.ReadDateTime(source); break;
			default: source.SkipField(); break;
		}
		item = new(key, val);
		return item;
	}


	/// <summary>
	/// Writes a shop offer history entry; a null history writes only the key.
	/// </summary>
	private static void Write(KeyValuePair<String, ShopOfferHistory> item, ProtoWriter dest)
	{
		if(item.Key is { } key)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
			ProtoWriter.WriteString(key, dest);
		}
		if(item.Value is { } val)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
			var token = ProtoWriter.StartSubItem(val, dest);
			Write(val, dest);
			ProtoWriter.EndSubItem(token, dest);
		}
	}


	/// <summary>
	/// Reads a shop offer history entry with the same merge and skip rules as the other entries.
	/// </summary>
	private static KeyValuePair<String, ShopOfferHistory> Read(KeyValuePair<String, ShopOfferHistory> item, ProtoReader source)
	{
		var key = item.Key;
		var val = item.Value;
		Int32 field; while((field = source.ReadFieldHeader()) > 0)
		switch(field)
		{
			case 1: if(source.ReadString() is { } newKey) key = newKey; break;
			case 2:
			{
				var subValue  = val;
				var token = ProtoReader.StartSubItem(source);
				var newVal = Read(subValue, source);
				ProtoReader.EndSubItem(token, source);
				if(newVal is { }) val = newVal;
				break;
			}
			default: source.SkipField(); break;
		}
		item = new(key, val);
		return item;
	}

	/// <summary>
	/// Returns -1 for any type that is not in knownTypes.
	/// </summary>
	protected override Int32 GetKeyImpl(Type type) => knownTypes.TryGetValue(type, out var val) ? val : -1;
}
