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
using System.Linq;

using ProtoBuf;
using ProtoBuf.Meta;

using Unicorn.Gateway.Api.Commands;
using Unicorn.Gateway.Api.Dto;
using Unicorn.Gateway.Api.Events;
using Unicorn.Gateway.Api.Events.Admin;
using Unicorn.Gateway.Api.Events.Server;
using WireType = ProtoBuf.WireType;

namespace Unicorn.Gateway.CompiledProtocol;

public sealed partial class GatewayProtocolSerializer : TypeModel
{
	/// <summary>
	/// The field header is written before the value is checked, so an unmapped value throws after
	/// the header is already in the output.
	/// </summary>
	private static void Write(BeastQuestState value, ProtoWriter dest)
	{
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		     // Wire numbers start at 1 here, so InProgress goes out as 1 and RewardAccepted as 3.
		     if(value == BeastQuestState.InProgress    ) ProtoWriter.WriteInt32(1, dest);
		else if(value == BeastQuestState.Completed     ) ProtoWriter.WriteInt32(2, dest);
		else if(value == BeastQuestState.RewardAccepted) ProtoWriter.WriteInt32(3, dest);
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
		     if(num ==  1) result = BeastQuestState.InProgress    ;
		else if(num ==  2) result = BeastQuestState.Completed     ;
		else if(num ==  3) result = BeastQuestState.RewardAccepted;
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
				var token = ProtoReader.StartSubItem(source);
				var newVal = Read(val, source);
				ProtoReader.EndSubItem(token, source);
				// A null result from the nested read leaves the previous value in place.
				if(newVal is { }) val = newVal;
				break;
			}
			// Unknown field numbers are skipped, so entries that carry extra fields still read.
			default: source.SkipField(); break;
		}
		// KeyValuePair is immutable, so a new pair is built from the final key and value.
		return new(key, val);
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
				var token = ProtoReader.StartSubItem(source);
				var newVal = Read(val, source);
				ProtoReader.EndSubItem(token, source);
				if(newVal is { }) val = newVal;
				break;
			}
			default: source.SkipField(); break;
		}
		return new(key, val);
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
				var token = ProtoReader.StartSubItem(source);
				var newVal = Read(val, source);
				ProtoReader.EndSubItem(token, source);
				if(newVal is { }) val = newVal;
				break;
			}
			default: source.SkipField(); break;
		}
		return new(key, val);
	}


	/// <summary>
	/// Uses wire numbers 1 to 4; for example, Reset is written as 4.
	/// </summary>
	private static void Write(CaseElementState value, ProtoWriter dest)
	{
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		     if(value == CaseElementState.InProgress ) ProtoWriter.WriteInt32(1, dest);
		else if(value == CaseElementState.Completed  ) ProtoWriter.WriteInt32(2, dest);
		else if(value == CaseElementState.Skipped    ) ProtoWriter.WriteInt32(3, dest);
		else if(value == CaseElementState.Reset      ) ProtoWriter.WriteInt32(4, dest);
		else ProtoWriter.ThrowEnumException(dest, value);
	}

	/// <summary>
	/// Reading 5 or 0 throws, because only 1 to 4 map to a member.
	/// </summary>
	private static CaseElementState Read(CaseElementState value, ProtoReader source)
	{
		CaseElementState result = default;
		var num = source.ReadInt32();
		     if(num ==  1) result = CaseElementState.InProgress;
		else if(num ==  2) result = CaseElementState.Completed ;
		else if(num ==  3) result = CaseElementState.Skipped   ;
		else if(num ==  4) result = CaseElementState.Reset     ;
		else source.ThrowEnumException(typeof(CaseElementState), num);
		return result;
	}

	/// <summary>
	/// Unlike the two state enums, this table starts at 0, so UnKnown is written as 0.
	/// </summary>
	private static void Write(FacebookLinkStatus value, ProtoWriter dest)
	{
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		     if(value == FacebookLinkStatus.UnKnown              ) ProtoWriter.WriteInt32(0, dest);
		else if(value == FacebookLinkStatus.NotLinked            ) ProtoWriter.WriteInt32(1, dest);
		else if(value == FacebookLinkStatus.Linked               ) ProtoWriter.WriteInt32(2, dest);
		else if(value == FacebookLinkStatus.LinkedAndTokenExpired) ProtoWriter.WriteInt32(3, dest);
		else ProtoWriter.ThrowEnumException(dest, value);
	}

	/// <summary>
	/// Accepts only 0 to 3; any other number throws through ThrowEnumException.
	/// </summary>
	private static FacebookLinkStatus Read(FacebookLinkStatus value, ProtoReader source)
	{
		FacebookLinkStatus result = default;
		var num = source.ReadInt32();
		     if(num ==  0) result = FacebookLinkStatus.UnKnown              ;
		else if(num ==  1) result = FacebookLinkStatus.NotLinked            ;
		else if(num ==  2) result = FacebookLinkStatus.Linked               ;
		else if(num ==  3) result = FacebookLinkStatus.LinkedAndTokenExpired;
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
				var token = ProtoReader.StartSubItem(source);
				var newVal = Read(val, source);
				ProtoReader.EndSubItem(token, source);
				if(newVal is { }) val = newVal;
				break;
			}
			default: source.SkipField(); break;
		}
		return new(key, val);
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
		return new(key, val);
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
				var token = ProtoReader.StartSubItem(source);
				var newVal = Read(val, source);
				ProtoReader.EndSubItem(token, source);
				if(newVal is { }) val = newVal;
				break;
			}
			default: source.SkipField(); break;
		}
		return new(key, val);
	}

	/// <summary>
	/// Every type of the model in key order. An event's own key numbers its field inside DomainEvent
	/// (100 + key); at top level an event takes the DomainEvent key, as protobuf-net's model does.
	/// </summary>
	private static readonly Type[] types =
	{
		typeof(EnergyGranted),
		typeof(GatewayVersionUpdated),
		typeof(GUIScreenChanged),
		typeof(InGameStoreOfferPurchasedV2),
		typeof(PerformanceData),
		typeof(FacebookLinkRemoved),
		typeof(AnalyticsSetFlag),
		typeof(AnalyticsSetString),
		typeof(CaseElementReset),
		typeof(CaseElementSkipped),
		typeof(AccountForcelinkedWithFacebook),
		typeof(AccountLinkedWithFacebook),
		typeof(EnergyGifted),
		typeof(HiddenObjectSceneStarted),
		typeof(InGameStoreOfferPurchased),
		typeof(MailboxMessageConsumed),
		typeof(MailboxMessageDiscarded),
		typeof(MailboxMessageReceived),
		typeof(PotionGranted),
		typeof(PotionIngredientGranted),
		typeof(EnergyRecharged),
		typeof(ShopOfferDisplayed),
		typeof(SoftCurrencyGranted),
		typeof(TutorialSequenceStarted),
		typeof(UpgradePurchasedV2),
		typeof(UserLevelledUp),
		typeof(AdminEnergyRewarded),
		typeof(BeastQuestCompleted),
		typeof(BeastQuestConditionMet),
		typeof(BeastQuestRewardAccepted),
		typeof(BeastQuestReset),
		typeof(BeastQuestStarted),
		typeof(CaseElementCompleted),
		typeof(CaseElementStarted),
		typeof(CheatCaseElementCompleted),
		typeof(CheatEnergyChanged),
		typeof(CheatLevelProgressChanged),
		typeof(CheatHardCurrencyChanged),
		typeof(CheatPotionCountChanged),
		typeof(CheatPotionIngredientCountChanged),
		typeof(CheatPotionKnowledgeChanged),
		typeof(CheatSoftCurrencyChanged),
		typeof(GamefuelVersionChanged),
		typeof(IdentityChanged),
		typeof(InSceneBonusItemFound),
		typeof(MinigameCompleted),
		typeof(PartnerActivated),
		typeof(PotionBrewed),
		typeof(PotionsConsumed),
		typeof(SceneCompleted),
		typeof(SceneStarted),
		typeof(TutorialSequenceViewed),
		typeof(UpgradePurchased),
		typeof(UserInitialised),
		typeof(ExternalOfferPurchased),
		typeof(HardCurrencyPurchased),
		typeof(MonthlyLoginBoardOpened),
		typeof(MonthlyLoginBoardCompleted),
		typeof(MonthlyLoginRewardCollected),
		typeof(TimeCheatingDetected),
		typeof(UserLoggedIn),
		typeof(AdminCurrentLoginBoardReset),
		typeof(AdminCurrentLoginBoardAdvanced),
		typeof(AdminLevelProgressChanged),
		typeof(AdminXpGranted),
		typeof(AdminSoftCurrencyGranted),
		typeof(AdminHardCurrencyGranted),
		typeof(ForceCommitHistoryReset),
		typeof(DomainEvent),
		typeof(ItemFound),
		typeof(ForceLinkWithFacebook),
		typeof(ForceCommitUserProfileChanges),
		typeof(LinkWithFacebook),
		typeof(RedeemExternalOfferPurchase),
		typeof(RedeemExternalOfferPurchaseResponse),
		typeof(LoginWithDeviceId),
		typeof(CommitUserProfileChanges),
		typeof(CommitUserProfileChangesResponse),
		typeof(AskForEnergyRequest),
		typeof(GiveEnergyRequest),
		typeof(AskForEnergyResponse),
		typeof(CurrentMonthlyLoginBoard),
		typeof(FacebookFriendsResult),
		typeof(FacebookFriendResult),
		typeof(ForceLinkWithFacebookResult),
		typeof(FacebookLinkResult),
		typeof(AnalyticsData),
		typeof(ClientUserProfileAggregate),
		typeof(GameContentInfo),
		typeof(GiveEnergyResponse),
		typeof(GlobalErrorCodes),
		typeof(LoginRewardsResponse),
		typeof(MailboxMessage),
		typeof(AndroidPurchaseReceipt),
		typeof(MonthlyLoginDeltas),
		typeof(ShopData),
		typeof(ShopSection),
		typeof(InGameShopOffer),
		typeof(ExternalShopOffer),
		typeof(UserProfileAggregateChanges),
		typeof(Gift),
		typeof(AggregateStreamInfo),
		typeof(BeastQuest),
		typeof(CaseData),
		typeof(CaseElement),
		typeof(UserProfileAggregateDto),
		typeof(LoginResult),
		typeof(GamefuelNetworkSettings),
		typeof(Rewards),
		typeof(SceneData),
		typeof(UserProfileAggregateSnapshot),
		typeof(ShopOfferHistory),
		typeof(IdentityType),
		typeof(SceneType),
		typeof(ShopOfferType),
		typeof(TimeCheatingType),
		typeof(DailyBonusLoginType),
		typeof(ForceLinkTarget),
		typeof(RedeemExternalOfferPurchaseStatusCode),
		typeof(CommitUserProfileChangesStatusCode),
		typeof(EnergyRequestResponseStatusCode),
		typeof(FacebookFriendsResponseStatusCode),
		typeof(KeyValuePair<String, Int32>),
		typeof(FacebookForceLinkStatusCode),
		typeof(FacebookLinkStatusCode),
		typeof(KeyValuePair<String, String>),
		typeof(GiveEnergyResponseStatusCode),
		typeof(GiftType),
		typeof(BeastQuestState),
		typeof(KeyValuePair<String, SceneData>),
		typeof(KeyValuePair<String, CaseElement>),
		typeof(KeyValuePair<String, BeastQuest>),
		typeof(CaseElementState),
		typeof(FacebookLinkStatus),
		typeof(KeyValuePair<String, CaseData>),
		typeof(KeyValuePair<String, DateTime>),
		typeof(KeyValuePair<String, ShopOfferHistory>),
	};

	private static readonly Dictionary<Type, Int32> knownTypes = types.Select((type, key) => (type, key)).ToDictionary(pair => pair.type, pair => pair.key < 68 ? 68 : pair.key);

	/// <summary>
	/// Returns -1 for any type that is not in knownTypes.
	/// </summary>
	protected override Int32 GetKeyImpl(Type type) => knownTypes.TryGetValue(type, out var val) ? val : -1;

	/// <summary>
	/// Writes the concrete event as a sub-item at field 100 + its key, then Timestamp (1) and ActivityId (2).
	/// </summary>
	private static void Write(DomainEvent value, ProtoWriter dest)
	{
		var key = Array.IndexOf(types, value.GetType());
		if(key is >= 0 and < 68)
		{
			ProtoWriter.WriteFieldHeader(100 + key, WireType.String, dest);
			ProtoWriter.WriteObject(value, key, dest);
		}
		else if(key != 68) ThrowUnexpectedSubtype(typeof(DomainEvent), value.GetType());
		WriteField(1, value.Timestamp, dest);
		WriteField(2, value.ActivityId, dest);
	}

	/// <summary>
	/// Reads an event, building its concrete type from the field 100 + key that holds its own members.
	/// </summary>
	private static DomainEvent Read(DomainEvent value, ProtoReader source)
	{
		Int32 field; while((field = source.ReadFieldHeader()) > 0)
		switch(field)
		{
			case 1: (value ??= Create<DomainEvent>(source)).Timestamp = BclHelpers.ReadDateTime(source); break;
			case 2: (value ??= Create<DomainEvent>(source)).ActivityId = BclHelpers.ReadGuid(source); break;
			case >= 100 and < 168: value = (DomainEvent)ProtoReader.ReadObject(value, field - 100, source); break;
			default: source.SkipField(); break;
		}
		return value ?? Create<DomainEvent>(source);
	}

	/// <summary>
	/// Throws for a subclass, which the Write overload of its base would write without its own members.
	/// </summary>
	private static void CheckType<T>(T value) where T : class
	{
		if(value.GetType() != typeof(T)) ThrowUnexpectedSubtype(typeof(T), value.GetType());
	}

	/// <summary>
	/// Creates the instance that a Read fills and notes it with the reader.
	/// </summary>
	private static T Create<T>(ProtoReader source) where T : new()
	{
		var value = new T();
		ProtoReader.NoteObject(value, source);
		return value;
	}

	// A value type always goes out; a string or a Nullable only when it holds a value.
	private static void WriteField(Int32 field, String value, ProtoWriter dest) { if(value != null) { ProtoWriter.WriteFieldHeader(field, WireType.String, dest); ProtoWriter.WriteString(value, dest); } }
	private static void WriteField(Int32 field, Int32 value, ProtoWriter dest) { ProtoWriter.WriteFieldHeader(field, WireType.Variant, dest); ProtoWriter.WriteInt32(value, dest); }
	private static void WriteField(Int32 field, Int32? value, ProtoWriter dest) { if(value is { } val) WriteField(field, val, dest); }
	private static void WriteField(Int32 field, UInt32 value, ProtoWriter dest) { ProtoWriter.WriteFieldHeader(field, WireType.Variant, dest); ProtoWriter.WriteUInt32(value, dest); }
	private static void WriteField(Int32 field, UInt64 value, ProtoWriter dest) { ProtoWriter.WriteFieldHeader(field, WireType.Variant, dest); ProtoWriter.WriteUInt64(value, dest); }
	private static void WriteField(Int32 field, Boolean value, ProtoWriter dest) { ProtoWriter.WriteFieldHeader(field, WireType.Variant, dest); ProtoWriter.WriteBoolean(value, dest); }
	private static void WriteField(Int32 field, Single value, ProtoWriter dest) { ProtoWriter.WriteFieldHeader(field, WireType.Fixed32, dest); ProtoWriter.WriteSingle(value, dest); }
	private static void WriteField(Int32 field, Double value, ProtoWriter dest) { ProtoWriter.WriteFieldHeader(field, WireType.Fixed64, dest); ProtoWriter.WriteDouble(value, dest); }
	private static void WriteField(Int32 field, DateTime value, ProtoWriter dest) { ProtoWriter.WriteFieldHeader(field, WireType.String, dest); BclHelpers.WriteDateTime(value, dest); }
	private static void WriteField(Int32 field, DateTime? value, ProtoWriter dest) { if(value is { } val) WriteField(field, val, dest); }
	private static void WriteField(Int32 field, Guid value, ProtoWriter dest) { ProtoWriter.WriteFieldHeader(field, WireType.String, dest); BclHelpers.WriteGuid(value, dest); }

	/// <summary>
	/// Writes an enum value as its declared number; a value that is no member throws, as protobuf-net does.
	/// </summary>
	private static void WriteEnum<T>(Int32 field, T value, ProtoWriter dest) where T : struct, Enum
	{
		ProtoWriter.WriteFieldHeader(field, WireType.Variant, dest);
		if(Enum.IsDefined(value)) ProtoWriter.WriteInt32(Convert.ToInt32(value), dest);
		else ProtoWriter.ThrowEnumException(dest, value);
	}

	/// <summary>
	/// Reads an enum number; a number that is no member of T throws.
	/// </summary>
	private static T ReadEnum<T>(ProtoReader source) where T : struct, Enum
	{
		var num = source.ReadInt32();
		var value = (T)Enum.ToObject(typeof(T), num);
		if(!Enum.IsDefined(value) || Convert.ToInt32(value) != num) source.ThrowEnumException(typeof(T), num);
		return value;
	}

	/// <summary>
	/// Writes a nested message or dictionary entry as a sub-item; null writes nothing.
	/// </summary>
	private static void WriteSub<T>(Int32 field, T value, ProtoWriter dest, Action<T, ProtoWriter> write)
	{
		if(value == null) return;
		ProtoWriter.WriteFieldHeader(field, WireType.String, dest);
		var token = ProtoWriter.StartSubItem(value, dest);
		write(value, dest);
		ProtoWriter.EndSubItem(token, dest);
	}

	/// <summary>
	/// Reads a sub-item on top of the value passed in.
	/// </summary>
	private static T ReadSub<T>(T value, ProtoReader source, Func<T, ProtoReader, T> read)
	{
		var token = ProtoReader.StartSubItem(source);
		value = read(value, source);
		ProtoReader.EndSubItem(token, source);
		return value;
	}

	// Repeated fields append to the array or dictionary the object already holds.
	private static T[] Append<T>(T[] items, T item) => [.. items ?? [], item];
	private static void Add<TKey, TValue>(ICollection<KeyValuePair<TKey, TValue>> items, KeyValuePair<TKey, TValue> item) => items.Add(item);

	/// <summary>
	/// Writes an EnergyGranted: its own members; DomainEvent writes the rest.
	/// </summary>
	private static void Write(EnergyGranted value, ProtoWriter dest)
	{
		CheckType(value);
		WriteField(1, value.Quantity, dest);
	}

	/// <summary>
	/// Reads an EnergyGranted into the instance passed in, or a new one.
	/// </summary>
	private static EnergyGranted Read(EnergyGranted value, ProtoReader source)
	{
		value ??= Create<EnergyGranted>(source);
		Int32 field; while((field = source.ReadFieldHeader()) > 0)
		switch(field)
		{
			case 1: value.Quantity = source.ReadInt32(); break;
			default: source.SkipField(); break;
		}
		return value;
	}

	/// <summary>
	/// Writes a GatewayVersionUpdated: its own members; DomainEvent writes the rest.
	/// </summary>
	private static void Write(GatewayVersionUpdated value, ProtoWriter dest)
	{
		CheckType(value);
		WriteField(1, value.NewBuildNumber, dest);
	}

	/// <summary>
	/// Reads a GatewayVersionUpdated into the instance passed in, or a new one.
	/// </summary>
	private static GatewayVersionUpdated Read(GatewayVersionUpdated value, ProtoReader source)
	{
		value ??= Create<GatewayVersionUpdated>(source);
		Int32 field; while((field = source.ReadFieldHeader()) > 0)
		switch(field)
		{
			case 1: value.NewBuildNumber = source.ReadInt32(); break;
			default: source.SkipField(); break;
		}
		return value;
	}

	/// <summary>
	/// Writes a GUIScreenChanged: its own members; DomainEvent writes the rest.
	/// </summary>
	private static void Write(GUIScreenChanged value, ProtoWriter dest)
	{
		CheckType(value);
		WriteField(1, value.ScreenId, dest);
	}

	/// <summary>
	/// Reads a GUIScreenChanged into the instance passed in, or a new one.
	/// </summary>
	private static GUIScreenChanged Read(GUIScreenChanged value, ProtoReader source)
	{
		value ??= Create<GUIScreenChanged>(source);
		Int32 field; while((field = source.ReadFieldHeader()) > 0)
		switch(field)
		{
			case 1: value.ScreenId = source.ReadString(); break;
			default: source.SkipField(); break;
		}
		return value;
	}

	/// <summary>
	/// Writes an InGameStoreOfferPurchasedV2: its own members; DomainEvent writes the rest.
	/// </summary>
	private static void Write(InGameStoreOfferPurchasedV2 value, ProtoWriter dest)
	{
		CheckType(value);
		WriteField(1, value.HardCurrencySpent, dest);
		WriteField(2, value.HardCurrencyPreviousBalance, dest);
		WriteField(3, value.StoreOfferId, dest);
	}

	/// <summary>
	/// Reads an InGameStoreOfferPurchasedV2 into the instance passed in, or a new one.
	/// </summary>
	private static InGameStoreOfferPurchasedV2 Read(InGameStoreOfferPurchasedV2 value, ProtoReader source)
	{
		value ??= Create<InGameStoreOfferPurchasedV2>(source);
		Int32 field; while((field = source.ReadFieldHeader()) > 0)
		switch(field)
		{
			case 1: value.HardCurrencySpent = source.ReadInt32(); break;
			case 2: value.HardCurrencyPreviousBalance = source.ReadInt32(); break;
			case 3: value.StoreOfferId = source.ReadString(); break;
			default: source.SkipField(); break;
		}
		return value;
	}

	/// <summary>
	/// Writes a PerformanceData: its own members; DomainEvent writes the rest.
	/// </summary>
	private static void Write(PerformanceData value, ProtoWriter dest)
	{
		CheckType(value);
		WriteField(1, value.AverageFPS, dest);
		WriteField(2, value.AverageMem, dest);
		WriteField(3, value.Time, dest);
		WriteField(4, value.Id, dest);
	}

	/// <summary>
	/// Reads a PerformanceData into the instance passed in, or a new one.
	/// </summary>
	private static PerformanceData Read(PerformanceData value, ProtoReader source)
	{
		value ??= Create<PerformanceData>(source);
		Int32 field; while((field = source.ReadFieldHeader()) > 0)
		switch(field)
		{
			case 1: value.AverageFPS = source.ReadSingle(); break;
			case 2: value.AverageMem = source.ReadSingle(); break;
			case 3: value.Time = source.ReadSingle(); break;
			case 4: value.Id = source.ReadString(); break;
			default: source.SkipField(); break;
		}
		return value;
	}

	/// <summary>
	/// Writes a FacebookLinkRemoved: its own members; DomainEvent writes the rest.
	/// </summary>
	private static void Write(FacebookLinkRemoved value, ProtoWriter dest)
	{
		CheckType(value);
		WriteField(1, value.FacebookId, dest);
	}

	/// <summary>
	/// Reads a FacebookLinkRemoved into the instance passed in, or a new one.
	/// </summary>
	private static FacebookLinkRemoved Read(FacebookLinkRemoved value, ProtoReader source)
	{
		value ??= Create<FacebookLinkRemoved>(source);
		Int32 field; while((field = source.ReadFieldHeader()) > 0)
		switch(field)
		{
			case 1: value.FacebookId = source.ReadString(); break;
			default: source.SkipField(); break;
		}
		return value;
	}

	/// <summary>
	/// Writes an AnalyticsSetFlag: its own members; DomainEvent writes the rest.
	/// </summary>
	private static void Write(AnalyticsSetFlag value, ProtoWriter dest)
	{
		CheckType(value);
		WriteField(1, value.FlagIndex, dest);
		WriteField(2, value.Value, dest);
	}

	/// <summary>
	/// Reads an AnalyticsSetFlag into the instance passed in, or a new one.
	/// </summary>
	private static AnalyticsSetFlag Read(AnalyticsSetFlag value, ProtoReader source)
	{
		value ??= Create<AnalyticsSetFlag>(source);
		Int32 field; while((field = source.ReadFieldHeader()) > 0)
		switch(field)
		{
			case 1: value.FlagIndex = source.ReadInt32(); break;
			case 2: value.Value = source.ReadBoolean(); break;
			default: source.SkipField(); break;
		}
		return value;
	}

	/// <summary>
	/// Writes an AnalyticsSetString: its own members; DomainEvent writes the rest.
	/// </summary>
	private static void Write(AnalyticsSetString value, ProtoWriter dest)
	{
		CheckType(value);
		WriteField(1, value.Key, dest);
		WriteField(2, value.Value, dest);
	}

	/// <summary>
	/// Reads an AnalyticsSetString into the instance passed in, or a new one.
	/// </summary>
	private static AnalyticsSetString Read(AnalyticsSetString value, ProtoReader source)
	{
		value ??= Create<AnalyticsSetString>(source);
		Int32 field; while((field = source.ReadFieldHeader()) > 0)
		switch(field)
		{
			case 1: value.Key = source.ReadString(); break;
			case 2: value.Value = source.ReadString(); break;
			default: source.SkipField(); break;
		}
		return value;
	}

	/// <summary>
	/// Writes a CaseElementReset: its own members; DomainEvent writes the rest.
	/// </summary>
	private static void Write(CaseElementReset value, ProtoWriter dest)
	{
		CheckType(value);
		WriteField(1, value.CaseId, dest);
		WriteField(2, value.ElementId, dest);
	}

	/// <summary>
	/// Reads a CaseElementReset into the instance passed in, or a new one.
	/// </summary>
	private static CaseElementReset Read(CaseElementReset value, ProtoReader source)
	{
		value ??= Create<CaseElementReset>(source);
		Int32 field; while((field = source.ReadFieldHeader()) > 0)
		switch(field)
		{
			case 1: value.CaseId = source.ReadString(); break;
			case 2: value.ElementId = source.ReadString(); break;
			default: source.SkipField(); break;
		}
		return value;
	}

	/// <summary>
	/// Writes a CaseElementSkipped: its own members; DomainEvent writes the rest.
	/// </summary>
	private static void Write(CaseElementSkipped value, ProtoWriter dest)
	{
		CheckType(value);
		WriteField(1, value.CaseId, dest);
		WriteField(2, value.ElementId, dest);
		WriteField(3, value.HardCurrencySpent, dest);
		WriteField(4, value.HardCurrencyBalance, dest);
	}

	/// <summary>
	/// Reads a CaseElementSkipped into the instance passed in, or a new one.
	/// </summary>
	private static CaseElementSkipped Read(CaseElementSkipped value, ProtoReader source)
	{
		value ??= Create<CaseElementSkipped>(source);
		Int32 field; while((field = source.ReadFieldHeader()) > 0)
		switch(field)
		{
			case 1: value.CaseId = source.ReadString(); break;
			case 2: value.ElementId = source.ReadString(); break;
			case 3: value.HardCurrencySpent = source.ReadInt32(); break;
			case 4: value.HardCurrencyBalance = source.ReadInt32(); break;
			default: source.SkipField(); break;
		}
		return value;
	}

	/// <summary>
	/// Writes an AccountForcelinkedWithFacebook: its own members; DomainEvent writes the rest.
	/// </summary>
	private static void Write(AccountForcelinkedWithFacebook value, ProtoWriter dest)
	{
		CheckType(value);
		WriteField(1, value.FacebookId, dest);
	}

	/// <summary>
	/// Reads an AccountForcelinkedWithFacebook into the instance passed in, or a new one.
	/// </summary>
	private static AccountForcelinkedWithFacebook Read(AccountForcelinkedWithFacebook value, ProtoReader source)
	{
		value ??= Create<AccountForcelinkedWithFacebook>(source);
		Int32 field; while((field = source.ReadFieldHeader()) > 0)
		switch(field)
		{
			case 1: value.FacebookId = source.ReadString(); break;
			default: source.SkipField(); break;
		}
		return value;
	}

	/// <summary>
	/// Writes an AccountLinkedWithFacebook: its own members; DomainEvent writes the rest.
	/// </summary>
	private static void Write(AccountLinkedWithFacebook value, ProtoWriter dest)
	{
		CheckType(value);
		WriteField(1, value.FacebookId, dest);
	}

	/// <summary>
	/// Reads an AccountLinkedWithFacebook into the instance passed in, or a new one.
	/// </summary>
	private static AccountLinkedWithFacebook Read(AccountLinkedWithFacebook value, ProtoReader source)
	{
		value ??= Create<AccountLinkedWithFacebook>(source);
		Int32 field; while((field = source.ReadFieldHeader()) > 0)
		switch(field)
		{
			case 1: value.FacebookId = source.ReadString(); break;
			default: source.SkipField(); break;
		}
		return value;
	}

	/// <summary>
	/// Writes an EnergyGifted: its own members; DomainEvent writes the rest.
	/// </summary>
	private static void Write(EnergyGifted value, ProtoWriter dest)
	{
		CheckType(value);
		WriteField(1, value.Amount, dest);
		WriteField(2, value.RecipientGuid, dest);
	}

	/// <summary>
	/// Reads an EnergyGifted into the instance passed in, or a new one.
	/// </summary>
	private static EnergyGifted Read(EnergyGifted value, ProtoReader source)
	{
		value ??= Create<EnergyGifted>(source);
		Int32 field; while((field = source.ReadFieldHeader()) > 0)
		switch(field)
		{
			case 1: value.Amount = source.ReadInt32(); break;
			case 2: value.RecipientGuid = BclHelpers.ReadGuid(source); break;
			default: source.SkipField(); break;
		}
		return value;
	}

	/// <summary>
	/// Writes a HiddenObjectSceneStarted: its own members; DomainEvent writes the rest.
	/// </summary>
	private static void Write(HiddenObjectSceneStarted value, ProtoWriter dest)
	{
		CheckType(value);
		WriteField(1, value.Id, dest);
		WriteField(2, value.StarProgress, dest);
		WriteField(3, value.TimeToComplete, dest);
		WriteField(4, value.GameMode, dest);
		if(value.ItemsinScene != null) foreach(var item in value.ItemsinScene) WriteField(5, item, dest);
	}

	/// <summary>
	/// Reads a HiddenObjectSceneStarted into the instance passed in, or a new one.
	/// </summary>
	private static HiddenObjectSceneStarted Read(HiddenObjectSceneStarted value, ProtoReader source)
	{
		value ??= Create<HiddenObjectSceneStarted>(source);
		Int32 field; while((field = source.ReadFieldHeader()) > 0)
		switch(field)
		{
			case 1: value.Id = source.ReadString(); break;
			case 2: value.StarProgress = source.ReadSingle(); break;
			case 3: value.TimeToComplete = source.ReadSingle(); break;
			case 4: value.GameMode = source.ReadInt32(); break;
			case 5: value.ItemsinScene = Append(value.ItemsinScene, source.ReadString()); break;
			default: source.SkipField(); break;
		}
		return value;
	}

	/// <summary>
	/// Writes an InGameStoreOfferPurchased: its own members; DomainEvent writes the rest.
	/// </summary>
	private static void Write(InGameStoreOfferPurchased value, ProtoWriter dest)
	{
		CheckType(value);
		WriteField(1, value.HardCurrencySpent, dest);
		WriteField(2, value.HardCurrencyPreviousBalance, dest);
		WriteField(3, value.StoreOfferId, dest);
	}

	/// <summary>
	/// Reads an InGameStoreOfferPurchased into the instance passed in, or a new one.
	/// </summary>
	private static InGameStoreOfferPurchased Read(InGameStoreOfferPurchased value, ProtoReader source)
	{
		value ??= Create<InGameStoreOfferPurchased>(source);
		Int32 field; while((field = source.ReadFieldHeader()) > 0)
		switch(field)
		{
			case 1: value.HardCurrencySpent = source.ReadInt32(); break;
			case 2: value.HardCurrencyPreviousBalance = source.ReadInt32(); break;
			case 3: value.StoreOfferId = source.ReadString(); break;
			default: source.SkipField(); break;
		}
		return value;
	}

	/// <summary>
	/// Writes a MailboxMessageConsumed: its own members; DomainEvent writes the rest.
	/// </summary>
	private static void Write(MailboxMessageConsumed value, ProtoWriter dest)
	{
		CheckType(value);
		WriteField(1, value.MessageGuid, dest);
		WriteSub(2, value.Gift, dest, Write);
		WriteField(3, value.RewardQuantity, dest);
	}

	/// <summary>
	/// Reads a MailboxMessageConsumed into the instance passed in, or a new one.
	/// </summary>
	private static MailboxMessageConsumed Read(MailboxMessageConsumed value, ProtoReader source)
	{
		value ??= Create<MailboxMessageConsumed>(source);
		Int32 field; while((field = source.ReadFieldHeader()) > 0)
		switch(field)
		{
			case 1: value.MessageGuid = BclHelpers.ReadGuid(source); break;
			case 2: value.Gift = ReadSub(value.Gift, source, Read); break;
			case 3: value.RewardQuantity = source.ReadSingle(); break;
			default: source.SkipField(); break;
		}
		return value;
	}

	/// <summary>
	/// Writes a MailboxMessageDiscarded: its own members; DomainEvent writes the rest.
	/// </summary>
	private static void Write(MailboxMessageDiscarded value, ProtoWriter dest)
	{
		CheckType(value);
		WriteField(1, value.MessageGuid, dest);
	}

	/// <summary>
	/// Reads a MailboxMessageDiscarded into the instance passed in, or a new one.
	/// </summary>
	private static MailboxMessageDiscarded Read(MailboxMessageDiscarded value, ProtoReader source)
	{
		value ??= Create<MailboxMessageDiscarded>(source);
		Int32 field; while((field = source.ReadFieldHeader()) > 0)
		switch(field)
		{
			case 1: value.MessageGuid = BclHelpers.ReadGuid(source); break;
			default: source.SkipField(); break;
		}
		return value;
	}

	/// <summary>
	/// Writes a MailboxMessageReceived: its own members; DomainEvent writes the rest.
	/// </summary>
	private static void Write(MailboxMessageReceived value, ProtoWriter dest)
	{
		CheckType(value);
		WriteSub(1, value.Message, dest, Write);
	}

	/// <summary>
	/// Reads a MailboxMessageReceived into the instance passed in, or a new one.
	/// </summary>
	private static MailboxMessageReceived Read(MailboxMessageReceived value, ProtoReader source)
	{
		value ??= Create<MailboxMessageReceived>(source);
		Int32 field; while((field = source.ReadFieldHeader()) > 0)
		switch(field)
		{
			case 1: value.Message = ReadSub(value.Message, source, Read); break;
			default: source.SkipField(); break;
		}
		return value;
	}

	/// <summary>
	/// Writes a PotionGranted: its own members; DomainEvent writes the rest.
	/// </summary>
	private static void Write(PotionGranted value, ProtoWriter dest)
	{
		CheckType(value);
		WriteField(1, value.PotionId, dest);
		WriteField(2, value.Quantity, dest);
	}

	/// <summary>
	/// Reads a PotionGranted into the instance passed in, or a new one.
	/// </summary>
	private static PotionGranted Read(PotionGranted value, ProtoReader source)
	{
		value ??= Create<PotionGranted>(source);
		Int32 field; while((field = source.ReadFieldHeader()) > 0)
		switch(field)
		{
			case 1: value.PotionId = source.ReadString(); break;
			case 2: value.Quantity = source.ReadInt32(); break;
			default: source.SkipField(); break;
		}
		return value;
	}

	/// <summary>
	/// Writes a PotionIngredientGranted: its own members; DomainEvent writes the rest.
	/// </summary>
	private static void Write(PotionIngredientGranted value, ProtoWriter dest)
	{
		CheckType(value);
		WriteField(1, value.PotionIngredientId, dest);
		WriteField(2, value.Quantity, dest);
	}

	/// <summary>
	/// Reads a PotionIngredientGranted into the instance passed in, or a new one.
	/// </summary>
	private static PotionIngredientGranted Read(PotionIngredientGranted value, ProtoReader source)
	{
		value ??= Create<PotionIngredientGranted>(source);
		Int32 field; while((field = source.ReadFieldHeader()) > 0)
		switch(field)
		{
			case 1: value.PotionIngredientId = source.ReadString(); break;
			case 2: value.Quantity = source.ReadInt32(); break;
			default: source.SkipField(); break;
		}
		return value;
	}

	/// <summary>
	/// Writes an EnergyRecharged: its own members; DomainEvent writes the rest.
	/// </summary>
	private static void Write(EnergyRecharged value, ProtoWriter dest)
	{
		CheckType(value);
		WriteField(1, value.EnergyDelta, dest);
	}

	/// <summary>
	/// Reads an EnergyRecharged into the instance passed in, or a new one.
	/// </summary>
	private static EnergyRecharged Read(EnergyRecharged value, ProtoReader source)
	{
		value ??= Create<EnergyRecharged>(source);
		Int32 field; while((field = source.ReadFieldHeader()) > 0)
		switch(field)
		{
			case 1: value.EnergyDelta = source.ReadInt32(); break;
			default: source.SkipField(); break;
		}
		return value;
	}

	/// <summary>
	/// Writes a ShopOfferDisplayed: its own members; DomainEvent writes the rest.
	/// </summary>
	private static void Write(ShopOfferDisplayed value, ProtoWriter dest)
	{
		CheckType(value);
		WriteField(1, value.StoreOfferType, dest);
		WriteField(2, value.OfferId, dest);
	}

	/// <summary>
	/// Reads a ShopOfferDisplayed into the instance passed in, or a new one.
	/// </summary>
	private static ShopOfferDisplayed Read(ShopOfferDisplayed value, ProtoReader source)
	{
		value ??= Create<ShopOfferDisplayed>(source);
		Int32 field; while((field = source.ReadFieldHeader()) > 0)
		switch(field)
		{
			case 1: value.StoreOfferType = source.ReadInt32(); break;
			case 2: value.OfferId = source.ReadString(); break;
			default: source.SkipField(); break;
		}
		return value;
	}

	/// <summary>
	/// Writes a SoftCurrencyGranted: its own members; DomainEvent writes the rest.
	/// </summary>
	private static void Write(SoftCurrencyGranted value, ProtoWriter dest)
	{
		CheckType(value);
		WriteField(1, value.Quantity, dest);
	}

	/// <summary>
	/// Reads a SoftCurrencyGranted into the instance passed in, or a new one.
	/// </summary>
	private static SoftCurrencyGranted Read(SoftCurrencyGranted value, ProtoReader source)
	{
		value ??= Create<SoftCurrencyGranted>(source);
		Int32 field; while((field = source.ReadFieldHeader()) > 0)
		switch(field)
		{
			case 1: value.Quantity = source.ReadInt32(); break;
			default: source.SkipField(); break;
		}
		return value;
	}

	/// <summary>
	/// Writes a TutorialSequenceStarted: its own members; DomainEvent writes the rest.
	/// </summary>
	private static void Write(TutorialSequenceStarted value, ProtoWriter dest)
	{
		CheckType(value);
		WriteField(1, value.Id, dest);
	}

	/// <summary>
	/// Reads a TutorialSequenceStarted into the instance passed in, or a new one.
	/// </summary>
	private static TutorialSequenceStarted Read(TutorialSequenceStarted value, ProtoReader source)
	{
		value ??= Create<TutorialSequenceStarted>(source);
		Int32 field; while((field = source.ReadFieldHeader()) > 0)
		switch(field)
		{
			case 1: value.Id = source.ReadString(); break;
			default: source.SkipField(); break;
		}
		return value;
	}

	/// <summary>
	/// Writes an UpgradePurchasedV2: its own members; DomainEvent writes the rest.
	/// </summary>
	private static void Write(UpgradePurchasedV2 value, ProtoWriter dest)
	{
		CheckType(value);
		WriteField(1, value.UpgradeId, dest);
		WriteField(2, value.SoftCurrencyCost, dest);
		WriteField(3, value.PotionUnlocked, dest);
		if(value.PotionIngredientsUnlocked != null) foreach(var item in value.PotionIngredientsUnlocked) WriteField(4, item, dest);
		WriteField(5, value.PotionCountDelta, dest);
		WriteField(6, value.PotionIngredientDelta, dest);
	}

	/// <summary>
	/// Reads an UpgradePurchasedV2 into the instance passed in, or a new one.
	/// </summary>
	private static UpgradePurchasedV2 Read(UpgradePurchasedV2 value, ProtoReader source)
	{
		value ??= Create<UpgradePurchasedV2>(source);
		Int32 field; while((field = source.ReadFieldHeader()) > 0)
		switch(field)
		{
			case 1: value.UpgradeId = source.ReadString(); break;
			case 2: value.SoftCurrencyCost = source.ReadInt32(); break;
			case 3: value.PotionUnlocked = source.ReadString(); break;
			case 4: value.PotionIngredientsUnlocked = Append(value.PotionIngredientsUnlocked, source.ReadString()); break;
			case 5: value.PotionCountDelta = source.ReadInt32(); break;
			case 6: value.PotionIngredientDelta = source.ReadInt32(); break;
			default: source.SkipField(); break;
		}
		return value;
	}

	/// <summary>
	/// Writes an UserLevelledUp: its own members; DomainEvent writes the rest.
	/// </summary>
	private static void Write(UserLevelledUp value, ProtoWriter dest)
	{
		CheckType(value);
		WriteField(1, value.NewLevel, dest);
		WriteField(2, value.PreviousLevel, dest);
		WriteField(3, value.EnergyReward, dest);
	}

	/// <summary>
	/// Reads an UserLevelledUp into the instance passed in, or a new one.
	/// </summary>
	private static UserLevelledUp Read(UserLevelledUp value, ProtoReader source)
	{
		value ??= Create<UserLevelledUp>(source);
		Int32 field; while((field = source.ReadFieldHeader()) > 0)
		switch(field)
		{
			case 1: value.NewLevel = source.ReadInt32(); break;
			case 2: value.PreviousLevel = source.ReadInt32(); break;
			case 3: value.EnergyReward = source.ReadInt32(); break;
			default: source.SkipField(); break;
		}
		return value;
	}

	/// <summary>
	/// Writes an AdminEnergyRewarded: its own members; DomainEvent writes the rest.
	/// </summary>
	private static void Write(AdminEnergyRewarded value, ProtoWriter dest)
	{
		CheckType(value);
		WriteField(1, value.EnergyReward, dest);
		WriteField(2, value.Reason, dest);
		WriteField(3, value.NewBalance, dest);
	}

	/// <summary>
	/// Reads an AdminEnergyRewarded into the instance passed in, or a new one.
	/// </summary>
	private static AdminEnergyRewarded Read(AdminEnergyRewarded value, ProtoReader source)
	{
		value ??= Create<AdminEnergyRewarded>(source);
		Int32 field; while((field = source.ReadFieldHeader()) > 0)
		switch(field)
		{
			case 1: value.EnergyReward = source.ReadUInt32(); break;
			case 2: value.Reason = source.ReadString(); break;
			case 3: value.NewBalance = source.ReadInt32(); break;
			default: source.SkipField(); break;
		}
		return value;
	}

	/// <summary>
	/// Writes a BeastQuestCompleted: its own members; DomainEvent writes the rest.
	/// </summary>
	private static void Write(BeastQuestCompleted value, ProtoWriter dest)
	{
		CheckType(value);
		WriteField(1, value.CaseId, dest);
		WriteField(2, value.QuestId, dest);
	}

	/// <summary>
	/// Reads a BeastQuestCompleted into the instance passed in, or a new one.
	/// </summary>
	private static BeastQuestCompleted Read(BeastQuestCompleted value, ProtoReader source)
	{
		value ??= Create<BeastQuestCompleted>(source);
		Int32 field; while((field = source.ReadFieldHeader()) > 0)
		switch(field)
		{
			case 1: value.CaseId = source.ReadString(); break;
			case 2: value.QuestId = source.ReadString(); break;
			default: source.SkipField(); break;
		}
		return value;
	}

	/// <summary>
	/// Writes a BeastQuestConditionMet: its own members; DomainEvent writes the rest.
	/// </summary>
	private static void Write(BeastQuestConditionMet value, ProtoWriter dest)
	{
		CheckType(value);
		WriteField(1, value.CaseId, dest);
		WriteField(2, value.QuestId, dest);
		WriteField(3, value.AmountIncreased, dest);
	}

	/// <summary>
	/// Reads a BeastQuestConditionMet into the instance passed in, or a new one.
	/// </summary>
	private static BeastQuestConditionMet Read(BeastQuestConditionMet value, ProtoReader source)
	{
		value ??= Create<BeastQuestConditionMet>(source);
		Int32 field; while((field = source.ReadFieldHeader()) > 0)
		switch(field)
		{
			case 1: value.CaseId = source.ReadString(); break;
			case 2: value.QuestId = source.ReadString(); break;
			case 3: value.AmountIncreased = source.ReadInt32(); break;
			default: source.SkipField(); break;
		}
		return value;
	}

	/// <summary>
	/// Writes a BeastQuestRewardAccepted: its own members; DomainEvent writes the rest.
	/// </summary>
	private static void Write(BeastQuestRewardAccepted value, ProtoWriter dest)
	{
		CheckType(value);
		WriteField(1, value.CaseId, dest);
		WriteField(2, value.QuestId, dest);
		WriteField(3, value.HardCurrencyReward, dest);
	}

	/// <summary>
	/// Reads a BeastQuestRewardAccepted into the instance passed in, or a new one.
	/// </summary>
	private static BeastQuestRewardAccepted Read(BeastQuestRewardAccepted value, ProtoReader source)
	{
		value ??= Create<BeastQuestRewardAccepted>(source);
		Int32 field; while((field = source.ReadFieldHeader()) > 0)
		switch(field)
		{
			case 1: value.CaseId = source.ReadString(); break;
			case 2: value.QuestId = source.ReadString(); break;
			case 3: value.HardCurrencyReward = source.ReadInt32(); break;
			default: source.SkipField(); break;
		}
		return value;
	}

	/// <summary>
	/// Writes a BeastQuestReset: its own members; DomainEvent writes the rest.
	/// </summary>
	private static void Write(BeastQuestReset value, ProtoWriter dest)
	{
		CheckType(value);
		WriteField(1, value.CaseId, dest);
		WriteField(2, value.QuestId, dest);
	}

	/// <summary>
	/// Reads a BeastQuestReset into the instance passed in, or a new one.
	/// </summary>
	private static BeastQuestReset Read(BeastQuestReset value, ProtoReader source)
	{
		value ??= Create<BeastQuestReset>(source);
		Int32 field; while((field = source.ReadFieldHeader()) > 0)
		switch(field)
		{
			case 1: value.CaseId = source.ReadString(); break;
			case 2: value.QuestId = source.ReadString(); break;
			default: source.SkipField(); break;
		}
		return value;
	}

	/// <summary>
	/// Writes a BeastQuestStarted: its own members; DomainEvent writes the rest.
	/// </summary>
	private static void Write(BeastQuestStarted value, ProtoWriter dest)
	{
		CheckType(value);
		WriteField(1, value.CaseId, dest);
		WriteField(2, value.QuestId, dest);
	}

	/// <summary>
	/// Reads a BeastQuestStarted into the instance passed in, or a new one.
	/// </summary>
	private static BeastQuestStarted Read(BeastQuestStarted value, ProtoReader source)
	{
		value ??= Create<BeastQuestStarted>(source);
		Int32 field; while((field = source.ReadFieldHeader()) > 0)
		switch(field)
		{
			case 1: value.CaseId = source.ReadString(); break;
			case 2: value.QuestId = source.ReadString(); break;
			default: source.SkipField(); break;
		}
		return value;
	}

	/// <summary>
	/// Writes a CaseElementCompleted: its own members; DomainEvent writes the rest.
	/// </summary>
	private static void Write(CaseElementCompleted value, ProtoWriter dest)
	{
		CheckType(value);
		WriteField(1, value.CaseId, dest);
		WriteField(2, value.ElementId, dest);
		WriteSub(3, value.Reward, dest, Write);
		WriteField(4, value.CaseCurrencySpent, dest);
		WriteField(5, value.CaseCurrencyBalance, dest);
		WriteField(6, value.CompletesCase, dest);
		WriteField(9, value.IsBeastIdentificationCaseElement, dest);
	}

	/// <summary>
	/// Reads a CaseElementCompleted into the instance passed in, or a new one.
	/// </summary>
	private static CaseElementCompleted Read(CaseElementCompleted value, ProtoReader source)
	{
		value ??= Create<CaseElementCompleted>(source);
		Int32 field; while((field = source.ReadFieldHeader()) > 0)
		switch(field)
		{
			case 1: value.CaseId = source.ReadString(); break;
			case 2: value.ElementId = source.ReadString(); break;
			case 3: value.Reward = ReadSub(value.Reward, source, Read); break;
			case 4: value.CaseCurrencySpent = source.ReadInt32(); break;
			case 5: value.CaseCurrencyBalance = source.ReadInt32(); break;
			case 6: value.CompletesCase = source.ReadBoolean(); break;
			case 9: value.IsBeastIdentificationCaseElement = source.ReadBoolean(); break;
			default: source.SkipField(); break;
		}
		return value;
	}

	/// <summary>
	/// Writes a CaseElementStarted: its own members; DomainEvent writes the rest.
	/// </summary>
	private static void Write(CaseElementStarted value, ProtoWriter dest)
	{
		CheckType(value);
		WriteField(1, value.CaseId, dest);
		WriteField(2, value.ElementId, dest);
	}

	/// <summary>
	/// Reads a CaseElementStarted into the instance passed in, or a new one.
	/// </summary>
	private static CaseElementStarted Read(CaseElementStarted value, ProtoReader source)
	{
		value ??= Create<CaseElementStarted>(source);
		Int32 field; while((field = source.ReadFieldHeader()) > 0)
		switch(field)
		{
			case 1: value.CaseId = source.ReadString(); break;
			case 2: value.ElementId = source.ReadString(); break;
			default: source.SkipField(); break;
		}
		return value;
	}

	/// <summary>
	/// Writes a CheatCaseElementCompleted: its own members; DomainEvent writes the rest.
	/// </summary>
	private static void Write(CheatCaseElementCompleted value, ProtoWriter dest)
	{
		CheckType(value);
		WriteField(1, value.CaseId, dest);
		WriteField(2, value.ElementId, dest);
	}

	/// <summary>
	/// Reads a CheatCaseElementCompleted into the instance passed in, or a new one.
	/// </summary>
	private static CheatCaseElementCompleted Read(CheatCaseElementCompleted value, ProtoReader source)
	{
		value ??= Create<CheatCaseElementCompleted>(source);
		Int32 field; while((field = source.ReadFieldHeader()) > 0)
		switch(field)
		{
			case 1: value.CaseId = source.ReadString(); break;
			case 2: value.ElementId = source.ReadString(); break;
			default: source.SkipField(); break;
		}
		return value;
	}

	/// <summary>
	/// Writes a CheatEnergyChanged: its own members; DomainEvent writes the rest.
	/// </summary>
	private static void Write(CheatEnergyChanged value, ProtoWriter dest)
	{
		CheckType(value);
		WriteField(1, value.EnergyNewValue, dest);
		WriteField(2, value.EnergyBalance, dest);
	}

	/// <summary>
	/// Reads a CheatEnergyChanged into the instance passed in, or a new one.
	/// </summary>
	private static CheatEnergyChanged Read(CheatEnergyChanged value, ProtoReader source)
	{
		value ??= Create<CheatEnergyChanged>(source);
		Int32 field; while((field = source.ReadFieldHeader()) > 0)
		switch(field)
		{
			case 1: value.EnergyNewValue = source.ReadInt32(); break;
			case 2: value.EnergyBalance = source.ReadInt32(); break;
			default: source.SkipField(); break;
		}
		return value;
	}

	/// <summary>
	/// Writes a CheatLevelProgressChanged: its own members; DomainEvent writes the rest.
	/// </summary>
	private static void Write(CheatLevelProgressChanged value, ProtoWriter dest)
	{
		CheckType(value);
		WriteField(1, value.LevelProgressNewValue, dest);
		WriteField(2, value.LevelProgressBalance, dest);
	}

	/// <summary>
	/// Reads a CheatLevelProgressChanged into the instance passed in, or a new one.
	/// </summary>
	private static CheatLevelProgressChanged Read(CheatLevelProgressChanged value, ProtoReader source)
	{
		value ??= Create<CheatLevelProgressChanged>(source);
		Int32 field; while((field = source.ReadFieldHeader()) > 0)
		switch(field)
		{
			case 1: value.LevelProgressNewValue = source.ReadSingle(); break;
			case 2: value.LevelProgressBalance = source.ReadSingle(); break;
			default: source.SkipField(); break;
		}
		return value;
	}

	/// <summary>
	/// Writes a CheatHardCurrencyChanged: its own members; DomainEvent writes the rest.
	/// </summary>
	private static void Write(CheatHardCurrencyChanged value, ProtoWriter dest)
	{
		CheckType(value);
		WriteField(1, value.HardCurrencyNewValue, dest);
		WriteField(2, value.HardCurrencyBalance, dest);
	}

	/// <summary>
	/// Reads a CheatHardCurrencyChanged into the instance passed in, or a new one.
	/// </summary>
	private static CheatHardCurrencyChanged Read(CheatHardCurrencyChanged value, ProtoReader source)
	{
		value ??= Create<CheatHardCurrencyChanged>(source);
		Int32 field; while((field = source.ReadFieldHeader()) > 0)
		switch(field)
		{
			case 1: value.HardCurrencyNewValue = source.ReadInt32(); break;
			case 2: value.HardCurrencyBalance = source.ReadInt32(); break;
			default: source.SkipField(); break;
		}
		return value;
	}

	/// <summary>
	/// Writes a CheatPotionCountChanged: its own members; DomainEvent writes the rest.
	/// </summary>
	private static void Write(CheatPotionCountChanged value, ProtoWriter dest)
	{
		CheckType(value);
		WriteField(1, value.PotionId, dest);
		WriteField(2, value.PotionCountNewValue, dest);
		WriteField(3, value.PotionCountBalance, dest);
	}

	/// <summary>
	/// Reads a CheatPotionCountChanged into the instance passed in, or a new one.
	/// </summary>
	private static CheatPotionCountChanged Read(CheatPotionCountChanged value, ProtoReader source)
	{
		value ??= Create<CheatPotionCountChanged>(source);
		Int32 field; while((field = source.ReadFieldHeader()) > 0)
		switch(field)
		{
			case 1: value.PotionId = source.ReadString(); break;
			case 2: value.PotionCountNewValue = source.ReadInt32(); break;
			case 3: value.PotionCountBalance = source.ReadInt32(); break;
			default: source.SkipField(); break;
		}
		return value;
	}

	/// <summary>
	/// Writes a CheatPotionIngredientCountChanged: its own members; DomainEvent writes the rest.
	/// </summary>
	private static void Write(CheatPotionIngredientCountChanged value, ProtoWriter dest)
	{
		CheckType(value);
		WriteField(1, value.PotionIngredientId, dest);
		WriteField(2, value.PotionIngredientCountNewValue, dest);
		WriteField(3, value.PotionIngredientCountBalance, dest);
	}

	/// <summary>
	/// Reads a CheatPotionIngredientCountChanged into the instance passed in, or a new one.
	/// </summary>
	private static CheatPotionIngredientCountChanged Read(CheatPotionIngredientCountChanged value, ProtoReader source)
	{
		value ??= Create<CheatPotionIngredientCountChanged>(source);
		Int32 field; while((field = source.ReadFieldHeader()) > 0)
		switch(field)
		{
			case 1: value.PotionIngredientId = source.ReadString(); break;
			case 2: value.PotionIngredientCountNewValue = source.ReadInt32(); break;
			case 3: value.PotionIngredientCountBalance = source.ReadInt32(); break;
			default: source.SkipField(); break;
		}
		return value;
	}

	/// <summary>
	/// Writes a CheatPotionKnowledgeChanged: its own members; DomainEvent writes the rest.
	/// </summary>
	private static void Write(CheatPotionKnowledgeChanged value, ProtoWriter dest)
	{
		CheckType(value);
		WriteField(1, value.PotionId, dest);
		WriteField(2, value.PotionKnowledgeNewValue, dest);
		if(value.PotionIngredientIds != null) foreach(var item in value.PotionIngredientIds) WriteField(3, item, dest);
	}

	/// <summary>
	/// Reads a CheatPotionKnowledgeChanged into the instance passed in, or a new one.
	/// </summary>
	private static CheatPotionKnowledgeChanged Read(CheatPotionKnowledgeChanged value, ProtoReader source)
	{
		value ??= Create<CheatPotionKnowledgeChanged>(source);
		Int32 field; while((field = source.ReadFieldHeader()) > 0)
		switch(field)
		{
			case 1: value.PotionId = source.ReadString(); break;
			case 2: value.PotionKnowledgeNewValue = source.ReadBoolean(); break;
			case 3: value.PotionIngredientIds = Append(value.PotionIngredientIds, source.ReadString()); break;
			default: source.SkipField(); break;
		}
		return value;
	}

	/// <summary>
	/// Writes a CheatSoftCurrencyChanged: its own members; DomainEvent writes the rest.
	/// </summary>
	private static void Write(CheatSoftCurrencyChanged value, ProtoWriter dest)
	{
		CheckType(value);
		WriteField(1, value.SoftCurrencyNewValue, dest);
		WriteField(2, value.SoftCurrencyBalance, dest);
	}

	/// <summary>
	/// Reads a CheatSoftCurrencyChanged into the instance passed in, or a new one.
	/// </summary>
	private static CheatSoftCurrencyChanged Read(CheatSoftCurrencyChanged value, ProtoReader source)
	{
		value ??= Create<CheatSoftCurrencyChanged>(source);
		Int32 field; while((field = source.ReadFieldHeader()) > 0)
		switch(field)
		{
			case 1: value.SoftCurrencyNewValue = source.ReadInt32(); break;
			case 2: value.SoftCurrencyBalance = source.ReadInt32(); break;
			default: source.SkipField(); break;
		}
		return value;
	}

	/// <summary>
	/// Writes a GamefuelVersionChanged: its own members; DomainEvent writes the rest.
	/// </summary>
	private static void Write(GamefuelVersionChanged value, ProtoWriter dest)
	{
		CheckType(value);
		WriteField(1, value.NewGamefuelVersion, dest);
		WriteField(2, value.PreviousGamefuelVersion, dest);
	}

	/// <summary>
	/// Reads a GamefuelVersionChanged into the instance passed in, or a new one.
	/// </summary>
	private static GamefuelVersionChanged Read(GamefuelVersionChanged value, ProtoReader source)
	{
		value ??= Create<GamefuelVersionChanged>(source);
		Int32 field; while((field = source.ReadFieldHeader()) > 0)
		switch(field)
		{
			case 1: value.NewGamefuelVersion = source.ReadString(); break;
			case 2: value.PreviousGamefuelVersion = source.ReadString(); break;
			default: source.SkipField(); break;
		}
		return value;
	}

	/// <summary>
	/// Writes an IdentityChanged: its own members; DomainEvent writes the rest.
	/// </summary>
	private static void Write(IdentityChanged value, ProtoWriter dest)
	{
		CheckType(value);
		WriteField(1, value.FirstNameId, dest);
		WriteField(2, value.SecondNameId, dest);
		WriteEnum(3, value.IdentityType, dest);
	}

	/// <summary>
	/// Reads an IdentityChanged into the instance passed in, or a new one.
	/// </summary>
	private static IdentityChanged Read(IdentityChanged value, ProtoReader source)
	{
		value ??= Create<IdentityChanged>(source);
		Int32 field; while((field = source.ReadFieldHeader()) > 0)
		switch(field)
		{
			case 1: value.FirstNameId = source.ReadString(); break;
			case 2: value.SecondNameId = source.ReadString(); break;
			case 3: value.IdentityType = ReadEnum<IdentityType>(source); break;
			default: source.SkipField(); break;
		}
		return value;
	}

	/// <summary>
	/// Writes an InSceneBonusItemFound: its own members; DomainEvent writes the rest.
	/// </summary>
	private static void Write(InSceneBonusItemFound value, ProtoWriter dest)
	{
		CheckType(value);
		WriteField(1, value.CaseId, dest);
		WriteField(2, value.SceneId, dest);
		WriteSub(3, value.Reward, dest, Write);
	}

	/// <summary>
	/// Reads an InSceneBonusItemFound into the instance passed in, or a new one.
	/// </summary>
	private static InSceneBonusItemFound Read(InSceneBonusItemFound value, ProtoReader source)
	{
		value ??= Create<InSceneBonusItemFound>(source);
		Int32 field; while((field = source.ReadFieldHeader()) > 0)
		switch(field)
		{
			case 1: value.CaseId = source.ReadString(); break;
			case 2: value.SceneId = source.ReadString(); break;
			case 3: value.Reward = ReadSub(value.Reward, source, Read); break;
			default: source.SkipField(); break;
		}
		return value;
	}

	/// <summary>
	/// Writes a MinigameCompleted: its own members; DomainEvent writes the rest.
	/// </summary>
	private static void Write(MinigameCompleted value, ProtoWriter dest)
	{
		CheckType(value);
		WriteField(1, value.CaseId, dest);
		WriteField(2, value.CaseElementId, dest);
		WriteSub(3, value.Reward, dest, Write);
		WriteField(4, value.TimeScoreMs, dest);
	}

	/// <summary>
	/// Reads a MinigameCompleted into the instance passed in, or a new one.
	/// </summary>
	private static MinigameCompleted Read(MinigameCompleted value, ProtoReader source)
	{
		value ??= Create<MinigameCompleted>(source);
		Int32 field; while((field = source.ReadFieldHeader()) > 0)
		switch(field)
		{
			case 1: value.CaseId = source.ReadString(); break;
			case 2: value.CaseElementId = source.ReadString(); break;
			case 3: value.Reward = ReadSub(value.Reward, source, Read); break;
			case 4: value.TimeScoreMs = source.ReadInt32(); break;
			default: source.SkipField(); break;
		}
		return value;
	}

	/// <summary>
	/// Writes a PartnerActivated: its own members; DomainEvent writes the rest.
	/// </summary>
	private static void Write(PartnerActivated value, ProtoWriter dest)
	{
		CheckType(value);
		WriteField(1, value.PartnerId, dest);
		WriteField(2, value.CooldownTimeHours, dest);
	}

	/// <summary>
	/// Reads a PartnerActivated into the instance passed in, or a new one.
	/// </summary>
	private static PartnerActivated Read(PartnerActivated value, ProtoReader source)
	{
		value ??= Create<PartnerActivated>(source);
		Int32 field; while((field = source.ReadFieldHeader()) > 0)
		switch(field)
		{
			case 1: value.PartnerId = source.ReadString(); break;
			case 2: value.CooldownTimeHours = source.ReadSingle(); break;
			default: source.SkipField(); break;
		}
		return value;
	}

	/// <summary>
	/// Writes a PotionBrewed: its own members; DomainEvent writes the rest.
	/// </summary>
	private static void Write(PotionBrewed value, ProtoWriter dest)
	{
		CheckType(value);
		WriteField(1, value.PotionId, dest);
		if(value.PotionIngredientIds != null) foreach(var item in value.PotionIngredientIds) WriteField(2, item, dest);
	}

	/// <summary>
	/// Reads a PotionBrewed into the instance passed in, or a new one.
	/// </summary>
	private static PotionBrewed Read(PotionBrewed value, ProtoReader source)
	{
		value ??= Create<PotionBrewed>(source);
		Int32 field; while((field = source.ReadFieldHeader()) > 0)
		switch(field)
		{
			case 1: value.PotionId = source.ReadString(); break;
			case 2: value.PotionIngredientIds = Append(value.PotionIngredientIds, source.ReadString()); break;
			default: source.SkipField(); break;
		}
		return value;
	}

	/// <summary>
	/// Writes a PotionsConsumed: its own members; DomainEvent writes the rest.
	/// </summary>
	private static void Write(PotionsConsumed value, ProtoWriter dest)
	{
		CheckType(value);
		if(value.PotionIds != null) foreach(var item in value.PotionIds) WriteField(1, item, dest);
	}

	/// <summary>
	/// Reads a PotionsConsumed into the instance passed in, or a new one.
	/// </summary>
	private static PotionsConsumed Read(PotionsConsumed value, ProtoReader source)
	{
		value ??= Create<PotionsConsumed>(source);
		Int32 field; while((field = source.ReadFieldHeader()) > 0)
		switch(field)
		{
			case 1: value.PotionIds = Append(value.PotionIds, source.ReadString()); break;
			default: source.SkipField(); break;
		}
		return value;
	}

	/// <summary>
	/// Writes a SceneCompleted: its own members; DomainEvent writes the rest.
	/// </summary>
	private static void Write(SceneCompleted value, ProtoWriter dest)
	{
		CheckType(value);
		WriteField(1, value.CaseId, dest);
		WriteField(2, value.SceneId, dest);
		WriteSub(3, value.Reward, dest, Write);
		WriteField(5, value.ScenePoints, dest);
		WriteEnum(6, value.SceneType, dest);
		WriteField(7, value.StarProgressReward, dest);
		WriteField(8, value.StarProgressBalance, dest);
		WriteField(10, value.TimeBonus, dest);
		WriteField(11, value.MultiplierDroppedCount, dest);
		WriteField(12, value.MistapCount, dest);
		WriteField(13, value.HintsUsed, dest);
		WriteField(14, value.HintsAllowed, dest);
		WriteField(15, value.MaxMultiplier, dest);
		if(value.MaxSecondsInMultiplier != null) foreach(var item in value.MaxSecondsInMultiplier) WriteField(16, item, dest);
		if(value.ItemsFound != null) foreach(var item in value.ItemsFound) WriteSub(17, item, dest, Write);
		WriteField(18, value.LocalTime, dest);
		if(value.PotionsUsed != null) foreach(var item in value.PotionsUsed) WriteField(19, item, dest);
		WriteField(20, value.TimeRemainingSeconds, dest);
		WriteField(21, value.HintBonus, dest);
	}

	/// <summary>
	/// Reads a SceneCompleted into the instance passed in, or a new one.
	/// </summary>
	private static SceneCompleted Read(SceneCompleted value, ProtoReader source)
	{
		value ??= Create<SceneCompleted>(source);
		Int32 field; while((field = source.ReadFieldHeader()) > 0)
		switch(field)
		{
			case 1: value.CaseId = source.ReadString(); break;
			case 2: value.SceneId = source.ReadString(); break;
			case 3: value.Reward = ReadSub(value.Reward, source, Read); break;
			case 5: value.ScenePoints = source.ReadInt32(); break;
			case 6: value.SceneType = ReadEnum<SceneType>(source); break;
			case 7: value.StarProgressReward = source.ReadSingle(); break;
			case 8: value.StarProgressBalance = source.ReadSingle(); break;
			case 10: value.TimeBonus = source.ReadInt32(); break;
			case 11: value.MultiplierDroppedCount = source.ReadInt32(); break;
			case 12: value.MistapCount = source.ReadInt32(); break;
			case 13: value.HintsUsed = source.ReadInt32(); break;
			case 14: value.HintsAllowed = source.ReadInt32(); break;
			case 15: value.MaxMultiplier = source.ReadInt32(); break;
			case 16: value.MaxSecondsInMultiplier = Append(value.MaxSecondsInMultiplier, source.ReadSingle()); break;
			case 17: value.ItemsFound = Append(value.ItemsFound, ReadSub(default(ItemFound), source, Read)); break;
			case 18: value.LocalTime = BclHelpers.ReadDateTime(source); break;
			case 19: value.PotionsUsed = Append(value.PotionsUsed, source.ReadString()); break;
			case 20: value.TimeRemainingSeconds = source.ReadSingle(); break;
			case 21: value.HintBonus = source.ReadInt32(); break;
			default: source.SkipField(); break;
		}
		return value;
	}

	/// <summary>
	/// Writes a SceneStarted: its own members; DomainEvent writes the rest.
	/// </summary>
	private static void Write(SceneStarted value, ProtoWriter dest)
	{
		CheckType(value);
		WriteField(1, value.CaseId, dest);
		WriteField(2, value.SceneId, dest);
		WriteEnum(3, value.SceneType, dest);
		WriteField(4, value.EnergySpent, dest);
		WriteField(5, value.EnergyBalance, dest);
	}

	/// <summary>
	/// Reads a SceneStarted into the instance passed in, or a new one.
	/// </summary>
	private static SceneStarted Read(SceneStarted value, ProtoReader source)
	{
		value ??= Create<SceneStarted>(source);
		Int32 field; while((field = source.ReadFieldHeader()) > 0)
		switch(field)
		{
			case 1: value.CaseId = source.ReadString(); break;
			case 2: value.SceneId = source.ReadString(); break;
			case 3: value.SceneType = ReadEnum<SceneType>(source); break;
			case 4: value.EnergySpent = source.ReadInt32(); break;
			case 5: value.EnergyBalance = source.ReadInt32(); break;
			default: source.SkipField(); break;
		}
		return value;
	}

	/// <summary>
	/// Writes a TutorialSequenceViewed: its own members; DomainEvent writes the rest.
	/// </summary>
	private static void Write(TutorialSequenceViewed value, ProtoWriter dest)
	{
		CheckType(value);
		WriteField(1, value.Id, dest);
	}

	/// <summary>
	/// Reads a TutorialSequenceViewed into the instance passed in, or a new one.
	/// </summary>
	private static TutorialSequenceViewed Read(TutorialSequenceViewed value, ProtoReader source)
	{
		value ??= Create<TutorialSequenceViewed>(source);
		Int32 field; while((field = source.ReadFieldHeader()) > 0)
		switch(field)
		{
			case 1: value.Id = source.ReadString(); break;
			default: source.SkipField(); break;
		}
		return value;
	}

	/// <summary>
	/// Writes an UpgradePurchased: its own members; DomainEvent writes the rest.
	/// </summary>
	private static void Write(UpgradePurchased value, ProtoWriter dest)
	{
		CheckType(value);
		WriteField(1, value.UpgradeId, dest);
		WriteField(2, value.SoftCurrencyCost, dest);
		WriteField(3, value.PotionUnlocked, dest);
		if(value.PotionIngredientsUnlocked != null) foreach(var item in value.PotionIngredientsUnlocked) WriteField(4, item, dest);
		WriteField(5, value.InitialPotionCount, dest);
		WriteField(6, value.InitialPotionIngredientCount, dest);
	}

	/// <summary>
	/// Reads an UpgradePurchased into the instance passed in, or a new one.
	/// </summary>
	private static UpgradePurchased Read(UpgradePurchased value, ProtoReader source)
	{
		value ??= Create<UpgradePurchased>(source);
		Int32 field; while((field = source.ReadFieldHeader()) > 0)
		switch(field)
		{
			case 1: value.UpgradeId = source.ReadString(); break;
			case 2: value.SoftCurrencyCost = source.ReadInt32(); break;
			case 3: value.PotionUnlocked = source.ReadString(); break;
			case 4: value.PotionIngredientsUnlocked = Append(value.PotionIngredientsUnlocked, source.ReadString()); break;
			case 5: value.InitialPotionCount = source.ReadInt32(); break;
			case 6: value.InitialPotionIngredientCount = source.ReadInt32(); break;
			default: source.SkipField(); break;
		}
		return value;
	}

	/// <summary>
	/// Writes an UserInitialised: its own members; DomainEvent writes the rest.
	/// </summary>
	private static void Write(UserInitialised value, ProtoWriter dest)
	{
		CheckType(value);
		WriteField(1, value.StartingEnergy, dest);
		WriteField(2, value.StartingHardCurrency, dest);
		WriteField(3, value.StartingSoftCurrency, dest);
		WriteField(4, value.StartingLevelProgress, dest);
		WriteField(5, value.GatewayBuildNumber, dest);
	}

	/// <summary>
	/// Reads an UserInitialised into the instance passed in, or a new one.
	/// </summary>
	private static UserInitialised Read(UserInitialised value, ProtoReader source)
	{
		value ??= Create<UserInitialised>(source);
		Int32 field; while((field = source.ReadFieldHeader()) > 0)
		switch(field)
		{
			case 1: value.StartingEnergy = source.ReadInt32(); break;
			case 2: value.StartingHardCurrency = source.ReadInt32(); break;
			case 3: value.StartingSoftCurrency = source.ReadInt32(); break;
			case 4: value.StartingLevelProgress = source.ReadSingle(); break;
			case 5: value.GatewayBuildNumber = source.ReadInt32(); break;
			default: source.SkipField(); break;
		}
		return value;
	}

	/// <summary>
	/// Writes an ExternalOfferPurchased: its own members; DomainEvent writes the rest.
	/// </summary>
	private static void Write(ExternalOfferPurchased value, ProtoWriter dest)
	{
		CheckType(value);
		WriteField(1, value.TransactionId, dest);
		WriteField(2, value.ProductId, dest);
		WriteField(3, value.OfferId, dest);
		WriteField(4, value.Price, dest);
		WriteField(5, value.CurrencyCode, dest);
		WriteField(6, value.Receipt, dest);
		WriteEnum(7, value.ShopOfferType, dest);
		WriteField(8, value.IsSandbox, dest);
	}

	/// <summary>
	/// Reads an ExternalOfferPurchased into the instance passed in, or a new one.
	/// </summary>
	private static ExternalOfferPurchased Read(ExternalOfferPurchased value, ProtoReader source)
	{
		value ??= Create<ExternalOfferPurchased>(source);
		Int32 field; while((field = source.ReadFieldHeader()) > 0)
		switch(field)
		{
			case 1: value.TransactionId = source.ReadString(); break;
			case 2: value.ProductId = source.ReadString(); break;
			case 3: value.OfferId = source.ReadString(); break;
			case 4: value.Price = source.ReadString(); break;
			case 5: value.CurrencyCode = source.ReadString(); break;
			case 6: value.Receipt = source.ReadString(); break;
			case 7: value.ShopOfferType = ReadEnum<ShopOfferType>(source); break;
			case 8: value.IsSandbox = source.ReadBoolean(); break;
			default: source.SkipField(); break;
		}
		return value;
	}

	/// <summary>
	/// Writes a HardCurrencyPurchased: its own members; DomainEvent writes the rest.
	/// </summary>
	private static void Write(HardCurrencyPurchased value, ProtoWriter dest)
	{
		CheckType(value);
		WriteField(1, value.Amount, dest);
		WriteField(2, value.NewBalance, dest);
	}

	/// <summary>
	/// Reads a HardCurrencyPurchased into the instance passed in, or a new one.
	/// </summary>
	private static HardCurrencyPurchased Read(HardCurrencyPurchased value, ProtoReader source)
	{
		value ??= Create<HardCurrencyPurchased>(source);
		Int32 field; while((field = source.ReadFieldHeader()) > 0)
		switch(field)
		{
			case 1: value.Amount = source.ReadInt32(); break;
			case 2: value.NewBalance = source.ReadInt32(); break;
			default: source.SkipField(); break;
		}
		return value;
	}

	/// <summary>
	/// Writes a MonthlyLoginBoardOpened: its own members; DomainEvent writes the rest.
	/// </summary>
	private static void Write(MonthlyLoginBoardOpened value, ProtoWriter dest)
	{
		CheckType(value);
		WriteField(1, value.BoardName, dest);
		WriteField(2, value.BoardLevel, dest);
	}

	/// <summary>
	/// Reads a MonthlyLoginBoardOpened into the instance passed in, or a new one.
	/// </summary>
	private static MonthlyLoginBoardOpened Read(MonthlyLoginBoardOpened value, ProtoReader source)
	{
		value ??= Create<MonthlyLoginBoardOpened>(source);
		Int32 field; while((field = source.ReadFieldHeader()) > 0)
		switch(field)
		{
			case 1: value.BoardName = source.ReadString(); break;
			case 2: value.BoardLevel = source.ReadInt32(); break;
			default: source.SkipField(); break;
		}
		return value;
	}

	/// <summary>
	/// Writes a MonthlyLoginBoardCompleted: its own members; DomainEvent writes the rest.
	/// </summary>
	private static void Write(MonthlyLoginBoardCompleted value, ProtoWriter dest)
	{
		CheckType(value);
		WriteField(1, value.BoardName, dest);
		WriteField(2, value.AllRewardsCollected, dest);
		WriteField(3, value.CompletedTime, dest);
	}

	/// <summary>
	/// Reads a MonthlyLoginBoardCompleted into the instance passed in, or a new one.
	/// </summary>
	private static MonthlyLoginBoardCompleted Read(MonthlyLoginBoardCompleted value, ProtoReader source)
	{
		value ??= Create<MonthlyLoginBoardCompleted>(source);
		Int32 field; while((field = source.ReadFieldHeader()) > 0)
		switch(field)
		{
			case 1: value.BoardName = source.ReadString(); break;
			case 2: value.AllRewardsCollected = source.ReadBoolean(); break;
			case 3: value.CompletedTime = BclHelpers.ReadDateTime(source); break;
			default: source.SkipField(); break;
		}
		return value;
	}

	/// <summary>
	/// Writes a MonthlyLoginRewardCollected: its own members; DomainEvent writes the rest.
	/// </summary>
	private static void Write(MonthlyLoginRewardCollected value, ProtoWriter dest)
	{
		CheckType(value);
		WriteField(1, value.RewardItemId, dest);
		WriteField(2, value.IsMysteryReward, dest);
		WriteField(3, value.MysteryRewardIndex, dest);
	}

	/// <summary>
	/// Reads a MonthlyLoginRewardCollected into the instance passed in, or a new one.
	/// </summary>
	private static MonthlyLoginRewardCollected Read(MonthlyLoginRewardCollected value, ProtoReader source)
	{
		value ??= Create<MonthlyLoginRewardCollected>(source);
		Int32 field; while((field = source.ReadFieldHeader()) > 0)
		switch(field)
		{
			case 1: value.RewardItemId = source.ReadString(); break;
			case 2: value.IsMysteryReward = source.ReadBoolean(); break;
			case 3: value.MysteryRewardIndex = source.ReadInt32(); break;
			default: source.SkipField(); break;
		}
		return value;
	}

	/// <summary>
	/// Writes a TimeCheatingDetected: its own members; DomainEvent writes the rest.
	/// </summary>
	private static void Write(TimeCheatingDetected value, ProtoWriter dest)
	{
		CheckType(value);
		WriteEnum(1, value.CheatType, dest);
		WriteField(2, value.DriftAmountSec, dest);
	}

	/// <summary>
	/// Reads a TimeCheatingDetected into the instance passed in, or a new one.
	/// </summary>
	private static TimeCheatingDetected Read(TimeCheatingDetected value, ProtoReader source)
	{
		value ??= Create<TimeCheatingDetected>(source);
		Int32 field; while((field = source.ReadFieldHeader()) > 0)
		switch(field)
		{
			case 1: value.CheatType = ReadEnum<TimeCheatingType>(source); break;
			case 2: value.DriftAmountSec = source.ReadDouble(); break;
			default: source.SkipField(); break;
		}
		return value;
	}

	/// <summary>
	/// Writes an UserLoggedIn: its own members; DomainEvent writes the rest.
	/// </summary>
	private static void Write(UserLoggedIn value, ProtoWriter dest)
	{
		CheckType(value);
		WriteEnum(1, value.DailyLoginType, dest);
	}

	/// <summary>
	/// Reads an UserLoggedIn into the instance passed in, or a new one.
	/// </summary>
	private static UserLoggedIn Read(UserLoggedIn value, ProtoReader source)
	{
		value ??= Create<UserLoggedIn>(source);
		Int32 field; while((field = source.ReadFieldHeader()) > 0)
		switch(field)
		{
			case 1: value.DailyLoginType = ReadEnum<DailyBonusLoginType>(source); break;
			default: source.SkipField(); break;
		}
		return value;
	}

	/// <summary>
	/// Writes an AdminCurrentLoginBoardReset: nothing: it carries only the DomainEvent fields.
	/// </summary>
	private static void Write(AdminCurrentLoginBoardReset value, ProtoWriter dest)
	{
		CheckType(value);
	}

	/// <summary>
	/// Reads an AdminCurrentLoginBoardReset into the instance passed in, or a new one.
	/// </summary>
	private static AdminCurrentLoginBoardReset Read(AdminCurrentLoginBoardReset value, ProtoReader source)
	{
		value ??= Create<AdminCurrentLoginBoardReset>(source);
		Int32 field; while((field = source.ReadFieldHeader()) > 0)
		switch(field)
		{
			default: source.SkipField(); break;
		}
		return value;
	}

	/// <summary>
	/// Writes an AdminCurrentLoginBoardAdvanced: its own members; DomainEvent writes the rest.
	/// </summary>
	private static void Write(AdminCurrentLoginBoardAdvanced value, ProtoWriter dest)
	{
		CheckType(value);
		WriteField(1, value.Days, dest);
		WriteField(2, value.CoolDownTime, dest);
	}

	/// <summary>
	/// Reads an AdminCurrentLoginBoardAdvanced into the instance passed in, or a new one.
	/// </summary>
	private static AdminCurrentLoginBoardAdvanced Read(AdminCurrentLoginBoardAdvanced value, ProtoReader source)
	{
		value ??= Create<AdminCurrentLoginBoardAdvanced>(source);
		Int32 field; while((field = source.ReadFieldHeader()) > 0)
		switch(field)
		{
			case 1: value.Days = source.ReadInt32(); break;
			case 2: value.CoolDownTime = source.ReadInt32(); break;
			default: source.SkipField(); break;
		}
		return value;
	}

	/// <summary>
	/// Writes an AdminLevelProgressChanged: its own members; DomainEvent writes the rest.
	/// </summary>
	private static void Write(AdminLevelProgressChanged value, ProtoWriter dest)
	{
		CheckType(value);
		WriteField(1, value.Amount, dest);
		WriteField(2, value.NewBalance, dest);
	}

	/// <summary>
	/// Reads an AdminLevelProgressChanged into the instance passed in, or a new one.
	/// </summary>
	private static AdminLevelProgressChanged Read(AdminLevelProgressChanged value, ProtoReader source)
	{
		value ??= Create<AdminLevelProgressChanged>(source);
		Int32 field; while((field = source.ReadFieldHeader()) > 0)
		switch(field)
		{
			case 1: value.Amount = source.ReadSingle(); break;
			case 2: value.NewBalance = source.ReadSingle(); break;
			default: source.SkipField(); break;
		}
		return value;
	}

	/// <summary>
	/// Writes an AdminXpGranted: its own members; DomainEvent writes the rest.
	/// </summary>
	private static void Write(AdminXpGranted value, ProtoWriter dest)
	{
		CheckType(value);
		WriteField(1, value.Amount, dest);
		WriteField(2, value.NewBalance, dest);
		WriteField(3, value.Reason, dest);
	}

	/// <summary>
	/// Reads an AdminXpGranted into the instance passed in, or a new one.
	/// </summary>
	private static AdminXpGranted Read(AdminXpGranted value, ProtoReader source)
	{
		value ??= Create<AdminXpGranted>(source);
		Int32 field; while((field = source.ReadFieldHeader()) > 0)
		switch(field)
		{
			case 1: value.Amount = source.ReadSingle(); break;
			case 2: value.NewBalance = source.ReadSingle(); break;
			case 3: value.Reason = source.ReadString(); break;
			default: source.SkipField(); break;
		}
		return value;
	}

	/// <summary>
	/// Writes an AdminSoftCurrencyGranted: its own members; DomainEvent writes the rest.
	/// </summary>
	private static void Write(AdminSoftCurrencyGranted value, ProtoWriter dest)
	{
		CheckType(value);
		WriteField(1, value.Amount, dest);
		WriteField(2, value.NewBalance, dest);
		WriteField(3, value.Reason, dest);
	}

	/// <summary>
	/// Reads an AdminSoftCurrencyGranted into the instance passed in, or a new one.
	/// </summary>
	private static AdminSoftCurrencyGranted Read(AdminSoftCurrencyGranted value, ProtoReader source)
	{
		value ??= Create<AdminSoftCurrencyGranted>(source);
		Int32 field; while((field = source.ReadFieldHeader()) > 0)
		switch(field)
		{
			case 1: value.Amount = source.ReadInt32(); break;
			case 2: value.NewBalance = source.ReadInt32(); break;
			case 3: value.Reason = source.ReadString(); break;
			default: source.SkipField(); break;
		}
		return value;
	}

	/// <summary>
	/// Writes an AdminHardCurrencyGranted: its own members; DomainEvent writes the rest.
	/// </summary>
	private static void Write(AdminHardCurrencyGranted value, ProtoWriter dest)
	{
		CheckType(value);
		WriteField(1, value.Amount, dest);
		WriteField(2, value.NewBalance, dest);
		WriteField(3, value.Reason, dest);
	}

	/// <summary>
	/// Reads an AdminHardCurrencyGranted into the instance passed in, or a new one.
	/// </summary>
	private static AdminHardCurrencyGranted Read(AdminHardCurrencyGranted value, ProtoReader source)
	{
		value ??= Create<AdminHardCurrencyGranted>(source);
		Int32 field; while((field = source.ReadFieldHeader()) > 0)
		switch(field)
		{
			case 1: value.Amount = source.ReadInt32(); break;
			case 2: value.NewBalance = source.ReadInt32(); break;
			case 3: value.Reason = source.ReadString(); break;
			default: source.SkipField(); break;
		}
		return value;
	}

	/// <summary>
	/// Writes a ForceCommitHistoryReset: nothing: it carries only the DomainEvent fields.
	/// </summary>
	private static void Write(ForceCommitHistoryReset value, ProtoWriter dest)
	{
		CheckType(value);
	}

	/// <summary>
	/// Reads a ForceCommitHistoryReset into the instance passed in, or a new one.
	/// </summary>
	private static ForceCommitHistoryReset Read(ForceCommitHistoryReset value, ProtoReader source)
	{
		value ??= Create<ForceCommitHistoryReset>(source);
		Int32 field; while((field = source.ReadFieldHeader()) > 0)
		switch(field)
		{
			default: source.SkipField(); break;
		}
		return value;
	}

	/// <summary>
	/// Writes an ItemFound: its members in field order.
	/// </summary>
	private static void Write(ItemFound value, ProtoWriter dest)
	{
		WriteField(1, value.Id, dest);
		WriteField(2, value.TimeSeconds, dest);
	}

	/// <summary>
	/// Reads an ItemFound into the instance passed in, or a new one.
	/// </summary>
	private static ItemFound Read(ItemFound value, ProtoReader source)
	{
		Int32 field; while((field = source.ReadFieldHeader()) > 0)
		switch(field)
		{
			case 1: value.Id = source.ReadString(); break;
			case 2: value.TimeSeconds = source.ReadSingle(); break;
			default: source.SkipField(); break;
		}
		return value;
	}

	/// <summary>
	/// Writes a ForceLinkWithFacebook: its members in field order.
	/// </summary>
	private static void Write(ForceLinkWithFacebook value, ProtoWriter dest)
	{
		CheckType(value);
		WriteEnum(1, value.Target, dest);
		WriteField(2, value.FacebookAccessToken, dest);
		WriteField(3, value.DeviceId, dest);
	}

	/// <summary>
	/// Reads a ForceLinkWithFacebook into the instance passed in, or a new one.
	/// </summary>
	private static ForceLinkWithFacebook Read(ForceLinkWithFacebook value, ProtoReader source)
	{
		value ??= Create<ForceLinkWithFacebook>(source);
		Int32 field; while((field = source.ReadFieldHeader()) > 0)
		switch(field)
		{
			case 1: value.Target = ReadEnum<ForceLinkTarget>(source); break;
			case 2: value.FacebookAccessToken = source.ReadString(); break;
			case 3: value.DeviceId = source.ReadString(); break;
			default: source.SkipField(); break;
		}
		return value;
	}

	/// <summary>
	/// Writes a ForceCommitUserProfileChanges: its members in field order.
	/// </summary>
	private static void Write(ForceCommitUserProfileChanges value, ProtoWriter dest)
	{
		CheckType(value);
		WriteField(1, value.LastSyncStreamVersion, dest);
		if(value.NewEvents != null) foreach(var item in value.NewEvents) WriteSub(3, item, dest, Write);
	}

	/// <summary>
	/// Reads a ForceCommitUserProfileChanges into the instance passed in, or a new one.
	/// </summary>
	private static ForceCommitUserProfileChanges Read(ForceCommitUserProfileChanges value, ProtoReader source)
	{
		value ??= Create<ForceCommitUserProfileChanges>(source);
		Int32 field; while((field = source.ReadFieldHeader()) > 0)
		switch(field)
		{
			case 1: value.LastSyncStreamVersion = source.ReadInt32(); break;
			case 3: (value.NewEvents ??= new()).Add(ReadSub(default(DomainEvent), source, Read)); break;
			default: source.SkipField(); break;
		}
		return value;
	}

	/// <summary>
	/// Writes a LinkWithFacebook: its members in field order.
	/// </summary>
	private static void Write(LinkWithFacebook value, ProtoWriter dest)
	{
		CheckType(value);
		WriteField(1, value.FacebookAccessToken, dest);
		WriteField(2, value.DeviceId, dest);
	}

	/// <summary>
	/// Reads a LinkWithFacebook into the instance passed in, or a new one.
	/// </summary>
	private static LinkWithFacebook Read(LinkWithFacebook value, ProtoReader source)
	{
		value ??= Create<LinkWithFacebook>(source);
		Int32 field; while((field = source.ReadFieldHeader()) > 0)
		switch(field)
		{
			case 1: value.FacebookAccessToken = source.ReadString(); break;
			case 2: value.DeviceId = source.ReadString(); break;
			default: source.SkipField(); break;
		}
		return value;
	}

	/// <summary>
	/// Writes a RedeemExternalOfferPurchase: its members in field order.
	/// </summary>
	private static void Write(RedeemExternalOfferPurchase value, ProtoWriter dest)
	{
		CheckType(value);
		WriteField(1, value.Receipt, dest);
		WriteField(2, value.CurrencyCode, dest);
		WriteField(3, value.Price, dest);
		WriteField(4, value.IosTransactionId, dest);
	}

	/// <summary>
	/// Reads a RedeemExternalOfferPurchase into the instance passed in, or a new one.
	/// </summary>
	private static RedeemExternalOfferPurchase Read(RedeemExternalOfferPurchase value, ProtoReader source)
	{
		value ??= Create<RedeemExternalOfferPurchase>(source);
		Int32 field; while((field = source.ReadFieldHeader()) > 0)
		switch(field)
		{
			case 1: value.Receipt = source.ReadString(); break;
			case 2: value.CurrencyCode = source.ReadString(); break;
			case 3: value.Price = source.ReadString(); break;
			case 4: value.IosTransactionId = source.ReadString(); break;
			default: source.SkipField(); break;
		}
		return value;
	}

	/// <summary>
	/// Writes a RedeemExternalOfferPurchaseResponse: its members in field order.
	/// </summary>
	private static void Write(RedeemExternalOfferPurchaseResponse value, ProtoWriter dest)
	{
		CheckType(value);
		WriteEnum(1, value.StatusCode, dest);
		WriteSub(2, value.Changes, dest, Write);
	}

	/// <summary>
	/// Reads a RedeemExternalOfferPurchaseResponse into the instance passed in, or a new one.
	/// </summary>
	private static RedeemExternalOfferPurchaseResponse Read(RedeemExternalOfferPurchaseResponse value, ProtoReader source)
	{
		value ??= Create<RedeemExternalOfferPurchaseResponse>(source);
		Int32 field; while((field = source.ReadFieldHeader()) > 0)
		switch(field)
		{
			case 1: value.StatusCode = ReadEnum<RedeemExternalOfferPurchaseStatusCode>(source); break;
			case 2: value.Changes = ReadSub(value.Changes, source, Read); break;
			default: source.SkipField(); break;
		}
		return value;
	}

	/// <summary>
	/// Writes a LoginWithDeviceId: its members in field order.
	/// </summary>
	private static void Write(LoginWithDeviceId value, ProtoWriter dest)
	{
		CheckType(value);
		WriteField(1, value.DeviceId, dest);
		WriteField(2, value.ProtocolVersion, dest);
	}

	/// <summary>
	/// Reads a LoginWithDeviceId into the instance passed in, or a new one.
	/// </summary>
	private static LoginWithDeviceId Read(LoginWithDeviceId value, ProtoReader source)
	{
		value ??= Create<LoginWithDeviceId>(source);
		Int32 field; while((field = source.ReadFieldHeader()) > 0)
		switch(field)
		{
			case 1: value.DeviceId = source.ReadString(); break;
			case 2: value.ProtocolVersion = source.ReadString(); break;
			default: source.SkipField(); break;
		}
		return value;
	}

	/// <summary>
	/// Writes a CommitUserProfileChanges: its members in field order.
	/// </summary>
	private static void Write(CommitUserProfileChanges value, ProtoWriter dest)
	{
		CheckType(value);
		WriteField(1, value.LastSyncStreamVersion, dest);
		if(value.NewEvents != null) foreach(var item in value.NewEvents) WriteSub(2, item, dest, Write);
	}

	/// <summary>
	/// Reads a CommitUserProfileChanges into the instance passed in, or a new one.
	/// </summary>
	private static CommitUserProfileChanges Read(CommitUserProfileChanges value, ProtoReader source)
	{
		value ??= Create<CommitUserProfileChanges>(source);
		Int32 field; while((field = source.ReadFieldHeader()) > 0)
		switch(field)
		{
			case 1: value.LastSyncStreamVersion = source.ReadInt32(); break;
			case 2: (value.NewEvents ??= new()).Add(ReadSub(default(DomainEvent), source, Read)); break;
			default: source.SkipField(); break;
		}
		return value;
	}

	/// <summary>
	/// Writes a CommitUserProfileChangesResponse: its members in field order.
	/// </summary>
	private static void Write(CommitUserProfileChangesResponse value, ProtoWriter dest)
	{
		CheckType(value);
		WriteEnum(1, value.StatusCode, dest);
		WriteField(2, value.ServerStreamVersion, dest);
		if(value.NewEvents != null) foreach(var item in value.NewEvents) WriteSub(3, item, dest, Write);
		WriteSub(4, value.ServerSnapshot, dest, Write);
	}

	/// <summary>
	/// Reads a CommitUserProfileChangesResponse into the instance passed in, or a new one.
	/// </summary>
	private static CommitUserProfileChangesResponse Read(CommitUserProfileChangesResponse value, ProtoReader source)
	{
		value ??= Create<CommitUserProfileChangesResponse>(source);
		Int32 field; while((field = source.ReadFieldHeader()) > 0)
		switch(field)
		{
			case 1: value.StatusCode = ReadEnum<CommitUserProfileChangesStatusCode>(source); break;
			case 2: value.ServerStreamVersion = source.ReadInt32(); break;
			case 3: (value.NewEvents ??= new()).Add(ReadSub(default(DomainEvent), source, Read)); break;
			case 4: value.ServerSnapshot = ReadSub(value.ServerSnapshot, source, Read); break;
			default: source.SkipField(); break;
		}
		return value;
	}

	/// <summary>
	/// Writes an AskForEnergyRequest: its members in field order.
	/// </summary>
	private static void Write(AskForEnergyRequest value, ProtoWriter dest)
	{
		CheckType(value);
		WriteField(1, value.RequestedFromUserId, dest);
		WriteField(2, value.MailboxTemplateId, dest);
	}

	/// <summary>
	/// Reads an AskForEnergyRequest into the instance passed in, or a new one.
	/// </summary>
	private static AskForEnergyRequest Read(AskForEnergyRequest value, ProtoReader source)
	{
		value ??= Create<AskForEnergyRequest>(source);
		Int32 field; while((field = source.ReadFieldHeader()) > 0)
		switch(field)
		{
			case 1: value.RequestedFromUserId = source.ReadString(); break;
			case 2: value.MailboxTemplateId = source.ReadString(); break;
			default: source.SkipField(); break;
		}
		return value;
	}

	/// <summary>
	/// Writes a GiveEnergyRequest: its members in field order.
	/// </summary>
	private static void Write(GiveEnergyRequest value, ProtoWriter dest)
	{
		CheckType(value);
		WriteField(1, value.UserIdOfReceiver, dest);
		WriteField(2, value.MailboxTemplateId, dest);
		WriteField(3, value.Energy, dest);
	}

	/// <summary>
	/// Reads a GiveEnergyRequest into the instance passed in, or a new one.
	/// </summary>
	private static GiveEnergyRequest Read(GiveEnergyRequest value, ProtoReader source)
	{
		value ??= Create<GiveEnergyRequest>(source);
		Int32 field; while((field = source.ReadFieldHeader()) > 0)
		switch(field)
		{
			case 1: value.UserIdOfReceiver = source.ReadString(); break;
			case 2: value.MailboxTemplateId = source.ReadString(); break;
			case 3: value.Energy = source.ReadInt32(); break;
			default: source.SkipField(); break;
		}
		return value;
	}

	/// <summary>
	/// Writes an AskForEnergyResponse: its members in field order.
	/// </summary>
	private static void Write(AskForEnergyResponse value, ProtoWriter dest)
	{
		CheckType(value);
		WriteEnum(1, value.StatusCode, dest);
	}

	/// <summary>
	/// Reads an AskForEnergyResponse into the instance passed in, or a new one.
	/// </summary>
	private static AskForEnergyResponse Read(AskForEnergyResponse value, ProtoReader source)
	{
		value ??= Create<AskForEnergyResponse>(source);
		Int32 field; while((field = source.ReadFieldHeader()) > 0)
		switch(field)
		{
			case 1: value.StatusCode = ReadEnum<EnergyRequestResponseStatusCode>(source); break;
			default: source.SkipField(); break;
		}
		return value;
	}

	/// <summary>
	/// Writes a CurrentMonthlyLoginBoard: its members in field order.
	/// </summary>
	private static void Write(CurrentMonthlyLoginBoard value, ProtoWriter dest)
	{
		CheckType(value);
		WriteField(1, value.BoardName, dest);
		WriteField(2, value.FirstRewardCollectionTime, dest);
		WriteField(3, value.CollectedRewards, dest);
		WriteField(4, value.BoardLevel, dest);
		if(value.CollectedMysteryRewardsIndexes != null) foreach(var item in value.CollectedMysteryRewardsIndexes) WriteField(6, item, dest);
	}

	/// <summary>
	/// Reads a CurrentMonthlyLoginBoard into the instance passed in, or a new one.
	/// </summary>
	private static CurrentMonthlyLoginBoard Read(CurrentMonthlyLoginBoard value, ProtoReader source)
	{
		value ??= Create<CurrentMonthlyLoginBoard>(source);
		Int32 field; while((field = source.ReadFieldHeader()) > 0)
		switch(field)
		{
			case 1: value.BoardName = source.ReadString(); break;
			case 2: value.FirstRewardCollectionTime = BclHelpers.ReadDateTime(source); break;
			case 3: value.CollectedRewards = source.ReadInt32(); break;
			case 4: value.BoardLevel = source.ReadInt32(); break;
			case 6: (value.CollectedMysteryRewardsIndexes ??= new()).Add(source.ReadInt32()); break;
			default: source.SkipField(); break;
		}
		return value;
	}

	/// <summary>
	/// Writes a FacebookFriendsResult: its members in field order.
	/// </summary>
	private static void Write(FacebookFriendsResult value, ProtoWriter dest)
	{
		CheckType(value);
		WriteEnum(1, value.StatusCode, dest);
		if(value.Friends != null) foreach(var item in value.Friends) WriteSub(2, item, dest, Write);
	}

	/// <summary>
	/// Reads a FacebookFriendsResult into the instance passed in, or a new one.
	/// </summary>
	private static FacebookFriendsResult Read(FacebookFriendsResult value, ProtoReader source)
	{
		value ??= Create<FacebookFriendsResult>(source);
		Int32 field; while((field = source.ReadFieldHeader()) > 0)
		switch(field)
		{
			case 1: value.StatusCode = ReadEnum<FacebookFriendsResponseStatusCode>(source); break;
			case 2: (value.Friends ??= new()).Add(ReadSub(default(FacebookFriendResult), source, Read)); break;
			default: source.SkipField(); break;
		}
		return value;
	}

	/// <summary>
	/// Writes a FacebookFriendResult: its members in field order.
	/// </summary>
	private static void Write(FacebookFriendResult value, ProtoWriter dest)
	{
		CheckType(value);
		WriteField(1, value.FacebookId, dest);
		WriteField(2, value.UserId, dest);
		WriteField(3, value.FacebookName, dest);
		WriteField(4, value.BeastsIdentified, dest);
		WriteField(5, value.TotalSceneObjectsFound, dest);
		WriteField(6, value.HighestScore, dest);
		if(value.BeastQuestsCompleted != null) foreach(var item in value.BeastQuestsCompleted) WriteField(7, item, dest);
		if(value.SceneScores != null) foreach(var item in value.SceneScores) WriteSub(9, item, dest, Write);
		WriteField(10, value.LevelProgress, dest);
		WriteEnum(11, value.IdentityType, dest);
		WriteField(12, value.LastLoginTimeUtc, dest);
		WriteField(13, value.LastConsecutivePlayingDays, dest);
	}

	/// <summary>
	/// Reads a FacebookFriendResult into the instance passed in, or a new one.
	/// </summary>
	private static FacebookFriendResult Read(FacebookFriendResult value, ProtoReader source)
	{
		value ??= Create<FacebookFriendResult>(source);
		Int32 field; while((field = source.ReadFieldHeader()) > 0)
		switch(field)
		{
			case 1: value.FacebookId = source.ReadString(); break;
			case 2: value.UserId = source.ReadString(); break;
			case 3: value.FacebookName = source.ReadString(); break;
			case 4: value.BeastsIdentified = source.ReadInt32(); break;
			case 5: value.TotalSceneObjectsFound = source.ReadInt32(); break;
			case 6: value.HighestScore = source.ReadInt32(); break;
			case 7: (value.BeastQuestsCompleted ??= new()).Add(source.ReadString()); break;
			case 9: Add(value.SceneScores ??= new(), ReadSub(default(KeyValuePair<String, Int32>), source, Read)); break;
			case 10: value.LevelProgress = source.ReadSingle(); break;
			case 11: value.IdentityType = ReadEnum<IdentityType>(source); break;
			case 12: value.LastLoginTimeUtc = BclHelpers.ReadDateTime(source); break;
			case 13: value.LastConsecutivePlayingDays = source.ReadInt32(); break;
			default: source.SkipField(); break;
		}
		return value;
	}

	/// <summary>
	/// Writes a ForceLinkWithFacebookResult: its members in field order.
	/// </summary>
	private static void Write(ForceLinkWithFacebookResult value, ProtoWriter dest)
	{
		CheckType(value);
		WriteEnum(1, value.StatusCode, dest);
	}

	/// <summary>
	/// Reads a ForceLinkWithFacebookResult into the instance passed in, or a new one.
	/// </summary>
	private static ForceLinkWithFacebookResult Read(ForceLinkWithFacebookResult value, ProtoReader source)
	{
		value ??= Create<ForceLinkWithFacebookResult>(source);
		Int32 field; while((field = source.ReadFieldHeader()) > 0)
		switch(field)
		{
			case 1: value.StatusCode = ReadEnum<FacebookForceLinkStatusCode>(source); break;
			default: source.SkipField(); break;
		}
		return value;
	}

	/// <summary>
	/// Writes a FacebookLinkResult: its members in field order.
	/// </summary>
	private static void Write(FacebookLinkResult value, ProtoWriter dest)
	{
		CheckType(value);
		WriteEnum(1, value.FacebookLinkStatusCode, dest);
		WriteSub(2, value.ConflictedUserProfileAggregateSnapshot, dest, Write);
	}

	/// <summary>
	/// Reads a FacebookLinkResult into the instance passed in, or a new one.
	/// </summary>
	private static FacebookLinkResult Read(FacebookLinkResult value, ProtoReader source)
	{
		value ??= Create<FacebookLinkResult>(source);
		Int32 field; while((field = source.ReadFieldHeader()) > 0)
		switch(field)
		{
			case 1: value.FacebookLinkStatusCode = ReadEnum<FacebookLinkStatusCode>(source); break;
			case 2: value.ConflictedUserProfileAggregateSnapshot = ReadSub(value.ConflictedUserProfileAggregateSnapshot, source, Read); break;
			default: source.SkipField(); break;
		}
		return value;
	}

	/// <summary>
	/// Writes an AnalyticsData: its members in field order.
	/// </summary>
	private static void Write(AnalyticsData value, ProtoWriter dest)
	{
		CheckType(value);
		WriteField(1, value.Flags, dest);
		if(value.Strings != null) foreach(var item in value.Strings) WriteSub(2, item, dest, Write);
	}

	/// <summary>
	/// Reads an AnalyticsData into the instance passed in, or a new one.
	/// </summary>
	private static AnalyticsData Read(AnalyticsData value, ProtoReader source)
	{
		value ??= Create<AnalyticsData>(source);
		Int32 field; while((field = source.ReadFieldHeader()) > 0)
		switch(field)
		{
			case 1: value.Flags = source.ReadUInt64(); break;
			case 2: Add(value.Strings ??= new(), ReadSub(default(KeyValuePair<String, String>), source, Read)); break;
			default: source.SkipField(); break;
		}
		return value;
	}

	/// <summary>
	/// Writes a ClientUserProfileAggregate: its members in field order.
	/// </summary>
	private static void Write(ClientUserProfileAggregate value, ProtoWriter dest)
	{
		CheckType(value);
		WriteSub(1, value.Snapshot, dest, Write);
		if(value.UnsyncedEvents != null) foreach(var item in value.UnsyncedEvents) WriteSub(2, item, dest, Write);
		WriteField(3, value.LastSyncStreamVersion, dest);
	}

	/// <summary>
	/// Reads a ClientUserProfileAggregate into the instance passed in, or a new one.
	/// </summary>
	private static ClientUserProfileAggregate Read(ClientUserProfileAggregate value, ProtoReader source)
	{
		value ??= Create<ClientUserProfileAggregate>(source);
		Int32 field; while((field = source.ReadFieldHeader()) > 0)
		switch(field)
		{
			case 1: value.Snapshot = ReadSub(value.Snapshot, source, Read); break;
			case 2: (value.UnsyncedEvents ??= new()).Add(ReadSub(default(DomainEvent), source, Read)); break;
			case 3: value.LastSyncStreamVersion = source.ReadInt32(); break;
			default: source.SkipField(); break;
		}
		return value;
	}

	/// <summary>
	/// Writes a GameContentInfo: its members in field order.
	/// </summary>
	private static void Write(GameContentInfo value, ProtoWriter dest)
	{
		CheckType(value);
		WriteField(1, value.GamefuelUrl, dest);
		WriteField(2, value.GamefuelVersion, dest);
		WriteField(3, value.ResolvedGamefuelUrl, dest);
	}

	/// <summary>
	/// Reads a GameContentInfo into the instance passed in, or a new one.
	/// </summary>
	private static GameContentInfo Read(GameContentInfo value, ProtoReader source)
	{
		value ??= Create<GameContentInfo>(source);
		Int32 field; while((field = source.ReadFieldHeader()) > 0)
		switch(field)
		{
			case 1: value.GamefuelUrl = source.ReadString(); break;
			case 2: value.GamefuelVersion = source.ReadString(); break;
			case 3: value.ResolvedGamefuelUrl = source.ReadString(); break;
			default: source.SkipField(); break;
		}
		return value;
	}

	/// <summary>
	/// Writes a GiveEnergyResponse: its members in field order.
	/// </summary>
	private static void Write(GiveEnergyResponse value, ProtoWriter dest)
	{
		CheckType(value);
		WriteEnum(1, value.StatusCode, dest);
	}

	/// <summary>
	/// Reads a GiveEnergyResponse into the instance passed in, or a new one.
	/// </summary>
	private static GiveEnergyResponse Read(GiveEnergyResponse value, ProtoReader source)
	{
		value ??= Create<GiveEnergyResponse>(source);
		Int32 field; while((field = source.ReadFieldHeader()) > 0)
		switch(field)
		{
			case 1: value.StatusCode = ReadEnum<GiveEnergyResponseStatusCode>(source); break;
			default: source.SkipField(); break;
		}
		return value;
	}

	/// <summary>
	/// Writes and reads a GlobalErrorCodes as a top-level value in field 1.
	/// </summary>
	private static void Write(GlobalErrorCodes value, ProtoWriter dest) => WriteEnum(1, value, dest);
	private static GlobalErrorCodes Read(GlobalErrorCodes value, ProtoReader source) => ReadEnum<GlobalErrorCodes>(source);

	/// <summary>
	/// Writes a LoginRewardsResponse: its members in field order.
	/// </summary>
	private static void Write(LoginRewardsResponse value, ProtoWriter dest)
	{
		CheckType(value);
		WriteField(1, value.StatusCode, dest);
		WriteSub(2, value.Changes, dest, Write);
	}

	/// <summary>
	/// Reads a LoginRewardsResponse into the instance passed in, or a new one.
	/// </summary>
	private static LoginRewardsResponse Read(LoginRewardsResponse value, ProtoReader source)
	{
		value ??= Create<LoginRewardsResponse>(source);
		Int32 field; while((field = source.ReadFieldHeader()) > 0)
		switch(field)
		{
			case 1: value.StatusCode = source.ReadInt32(); break;
			case 2: value.Changes = ReadSub(value.Changes, source, Read); break;
			default: source.SkipField(); break;
		}
		return value;
	}

	/// <summary>
	/// Writes a MailboxMessage: its members in field order.
	/// </summary>
	private static void Write(MailboxMessage value, ProtoWriter dest)
	{
		CheckType(value);
		WriteField(1, value.MessageGuid, dest);
		WriteField(3, value.TemplateId, dest);
		WriteField(4, value.Timestamp, dest);
		WriteSub(5, value.Gift, dest, Write);
		WriteField(6, value.SenderUserId, dest);
		if(value.Parameters != null) foreach(var item in value.Parameters) WriteSub(7, item, dest, Write);
	}

	/// <summary>
	/// Reads a MailboxMessage into the instance passed in, or a new one.
	/// </summary>
	private static MailboxMessage Read(MailboxMessage value, ProtoReader source)
	{
		value ??= Create<MailboxMessage>(source);
		Int32 field; while((field = source.ReadFieldHeader()) > 0)
		switch(field)
		{
			case 1: value.MessageGuid = BclHelpers.ReadGuid(source); break;
			case 3: value.TemplateId = source.ReadString(); break;
			case 4: value.Timestamp = BclHelpers.ReadDateTime(source); break;
			case 5: value.Gift = ReadSub(value.Gift, source, Read); break;
			case 6: value.SenderUserId = source.ReadString(); break;
			case 7: Add(value.Parameters ??= new(), ReadSub(default(KeyValuePair<String, String>), source, Read)); break;
			default: source.SkipField(); break;
		}
		return value;
	}

	/// <summary>
	/// Writes an AndroidPurchaseReceipt: its members in field order.
	/// </summary>
	private static void Write(AndroidPurchaseReceipt value, ProtoWriter dest)
	{
		CheckType(value);
		WriteField(1, value.PurchaseData, dest);
		WriteField(2, value.Signature, dest);
	}

	/// <summary>
	/// Reads an AndroidPurchaseReceipt into the instance passed in, or a new one.
	/// </summary>
	private static AndroidPurchaseReceipt Read(AndroidPurchaseReceipt value, ProtoReader source)
	{
		value ??= Create<AndroidPurchaseReceipt>(source);
		Int32 field; while((field = source.ReadFieldHeader()) > 0)
		switch(field)
		{
			case 1: value.PurchaseData = source.ReadString(); break;
			case 2: value.Signature = source.ReadString(); break;
			default: source.SkipField(); break;
		}
		return value;
	}

	/// <summary>
	/// Writes a MonthlyLoginDeltas: its members in field order.
	/// </summary>
	private static void Write(MonthlyLoginDeltas value, ProtoWriter dest)
	{
		CheckType(value);
		WriteField(1, value.StatusCode, dest);
		WriteField(2, value.CurrentBoardExpiryDelta, dest);
		WriteField(3, value.NextAvailableGiftDelta, dest);
	}

	/// <summary>
	/// Reads a MonthlyLoginDeltas into the instance passed in, or a new one.
	/// </summary>
	private static MonthlyLoginDeltas Read(MonthlyLoginDeltas value, ProtoReader source)
	{
		value ??= Create<MonthlyLoginDeltas>(source);
		Int32 field; while((field = source.ReadFieldHeader()) > 0)
		switch(field)
		{
			case 1: value.StatusCode = source.ReadInt32(); break;
			case 2: value.CurrentBoardExpiryDelta = source.ReadDouble(); break;
			case 3: value.NextAvailableGiftDelta = source.ReadDouble(); break;
			default: source.SkipField(); break;
		}
		return value;
	}

	/// <summary>
	/// Writes a ShopData: its members in field order.
	/// </summary>
	private static void Write(ShopData value, ProtoWriter dest)
	{
		CheckType(value);
		if(value.Sections != null) foreach(var item in value.Sections) WriteSub(1, item, dest, Write);
	}

	/// <summary>
	/// Reads a ShopData into the instance passed in, or a new one.
	/// </summary>
	private static ShopData Read(ShopData value, ProtoReader source)
	{
		value ??= Create<ShopData>(source);
		Int32 field; while((field = source.ReadFieldHeader()) > 0)
		switch(field)
		{
			case 1: (value.Sections ??= new()).Add(ReadSub(default(ShopSection), source, Read)); break;
			default: source.SkipField(); break;
		}
		return value;
	}

	/// <summary>
	/// Writes a ShopSection: its members in field order.
	/// </summary>
	private static void Write(ShopSection value, ProtoWriter dest)
	{
		CheckType(value);
		WriteField(1, value.Id, dest);
		if(value.ExternalOffers != null) foreach(var item in value.ExternalOffers) WriteSub(2, item, dest, Write);
		if(value.InGameOffers != null) foreach(var item in value.InGameOffers) WriteSub(3, item, dest, Write);
	}

	/// <summary>
	/// Reads a ShopSection into the instance passed in, or a new one.
	/// </summary>
	private static ShopSection Read(ShopSection value, ProtoReader source)
	{
		value ??= Create<ShopSection>(source);
		Int32 field; while((field = source.ReadFieldHeader()) > 0)
		switch(field)
		{
			case 1: value.Id = source.ReadString(); break;
			case 2: (value.ExternalOffers ??= new()).Add(ReadSub(default(ExternalShopOffer), source, Read)); break;
			case 3: (value.InGameOffers ??= new()).Add(ReadSub(default(InGameShopOffer), source, Read)); break;
			default: source.SkipField(); break;
		}
		return value;
	}

	/// <summary>
	/// Writes an InGameShopOffer: its members in field order.
	/// </summary>
	private static void Write(InGameShopOffer value, ProtoWriter dest)
	{
		CheckType(value);
		WriteField(1, value.Id, dest);
		WriteField(2, value.ShopItemId, dest);
		WriteField(3, value.HardCurrencyPrice, dest);
		WriteField(4, value.StartsFrom, dest);
		WriteField(5, value.EndsOn, dest);
	}

	/// <summary>
	/// Reads an InGameShopOffer into the instance passed in, or a new one.
	/// </summary>
	private static InGameShopOffer Read(InGameShopOffer value, ProtoReader source)
	{
		value ??= Create<InGameShopOffer>(source);
		Int32 field; while((field = source.ReadFieldHeader()) > 0)
		switch(field)
		{
			case 1: value.Id = source.ReadString(); break;
			case 2: value.ShopItemId = source.ReadString(); break;
			case 3: value.HardCurrencyPrice = source.ReadInt32(); break;
			case 4: value.StartsFrom = BclHelpers.ReadDateTime(source); break;
			case 5: value.EndsOn = BclHelpers.ReadDateTime(source); break;
			default: source.SkipField(); break;
		}
		return value;
	}

	/// <summary>
	/// Writes an ExternalShopOffer: its members in field order.
	/// </summary>
	private static void Write(ExternalShopOffer value, ProtoWriter dest)
	{
		CheckType(value);
		WriteField(1, value.Id, dest);
		WriteField(2, value.ShopItemId, dest);
		WriteField(3, value.PlatformProductId, dest);
	}

	/// <summary>
	/// Reads an ExternalShopOffer into the instance passed in, or a new one.
	/// </summary>
	private static ExternalShopOffer Read(ExternalShopOffer value, ProtoReader source)
	{
		value ??= Create<ExternalShopOffer>(source);
		Int32 field; while((field = source.ReadFieldHeader()) > 0)
		switch(field)
		{
			case 1: value.Id = source.ReadString(); break;
			case 2: value.ShopItemId = source.ReadString(); break;
			case 3: value.PlatformProductId = source.ReadString(); break;
			default: source.SkipField(); break;
		}
		return value;
	}

	/// <summary>
	/// Writes an UserProfileAggregateChanges: its members in field order.
	/// </summary>
	private static void Write(UserProfileAggregateChanges value, ProtoWriter dest)
	{
		CheckType(value);
		WriteField(1, value.ServerStreamVersion, dest);
		if(value.Events != null) foreach(var item in value.Events) WriteSub(2, item, dest, Write);
	}

	/// <summary>
	/// Writes a SceneData: its members in field order.
	/// </summary>
	private static void Write(SceneData value, ProtoWriter dest)
	{
		CheckType(value);
		WriteField(1, value.SceneId, dest);
		WriteField(2, value.HighScore, dest);
		WriteField(3, value.StarProgress, dest);
	}

	/// <summary>
	/// Reads a SceneData into the instance passed in, or a new one.
	/// </summary>
	private static SceneData Read(SceneData value, ProtoReader source)
	{
		value ??= Create<SceneData>(source);
		Int32 field; while((field = source.ReadFieldHeader()) > 0)
		switch(field)
		{
			case 1: value.SceneId = source.ReadString(); break;
			case 2: value.HighScore = source.ReadInt32(); break;
			case 3: value.StarProgress = source.ReadSingle(); break;
			default: source.SkipField(); break;
		}
		return value;
	}

	/// <summary>
	/// Writes an UserProfileAggregateSnapshot: its members in field order.
	/// </summary>
	private static void Write(UserProfileAggregateSnapshot value, ProtoWriter dest)
	{
		CheckType(value);
		WriteSub(1, value.Stream, dest, Write);
		WriteField(2, value.GamefuelDataVersion, dest);
		if(value.Cases != null) foreach(var item in value.Cases) WriteSub(3, item, dest, Write);
		WriteField(4, value.SoftCurrency, dest);
		WriteField(6, value.Energy, dest);
		WriteField(7, value.EnergyLastModified, dest);
		WriteField(8, value.HardCurrency, dest);
		if(value.Potions != null) foreach(var item in value.Potions) WriteSub(9, item, dest, Write);
		if(value.PotionIngredients != null) foreach(var item in value.PotionIngredients) WriteSub(10, item, dest, Write);
		if(value.PartnerCooldowns != null) foreach(var item in value.PartnerCooldowns) WriteSub(12, item, dest, Write);
		if(value.Upgrades != null) foreach(var item in value.Upgrades) WriteField(13, item, dest);
		WriteField(14, value.FirstNameId, dest);
		WriteField(15, value.SecondNameId, dest);
		WriteEnum(16, value.IdentityType, dest);
		WriteField(17, value.TotalSceneObjectsFound, dest);
		if(value.TutorialSequencesViewed != null) foreach(var item in value.TutorialSequencesViewed) WriteField(18, item, dest);
		WriteField(19, value.TotalSoftCurrencySpent, dest);
		if(value.MailboxMessages != null) foreach(var item in value.MailboxMessages) WriteSub(20, item, dest, Write);
		WriteSub(21, value.Analytics, dest, Write);
		WriteField(22, value.HasMonetised, dest);
		WriteField(23, value.LastCheckedLevel, dest);
		WriteField(24, value.TotalBeastsIdentified, dest);
		WriteField(25, value.LevelProgress, dest);
		WriteField(26, value.ExperienceOverflow, dest);
		WriteField(27, value.ConsecutiveDailyLogins, dest);
		WriteField(28, value.LastLoginTimeStamp, dest);
		if(value.PurchasedStarterPacks != null) foreach(var item in value.PurchasedStarterPacks) WriteField(29, item, dest);
		WriteField(30, value.GatewayBuildNumber, dest);
		WriteSub(31, value.CurrentMonthlyLoginBoard, dest, Write);
		WriteField(32, value.LastRewardCollectionTime, dest);
		if(value.ExternalShopOffersHistory != null) foreach(var item in value.ExternalShopOffersHistory) WriteSub(33, item, dest, Write);
		if(value.InGameShopOffersHistory != null) foreach(var item in value.InGameShopOffersHistory) WriteSub(34, item, dest, Write);
	}

	/// <summary>
	/// Reads an UserProfileAggregateSnapshot into the instance passed in, or a new one.
	/// </summary>
	private static UserProfileAggregateSnapshot Read(UserProfileAggregateSnapshot value, ProtoReader source)
	{
		value ??= Create<UserProfileAggregateSnapshot>(source);
		Int32 field; while((field = source.ReadFieldHeader()) > 0)
		switch(field)
		{
			case 1: value.Stream = ReadSub(value.Stream, source, Read); break;
			case 2: value.GamefuelDataVersion = source.ReadString(); break;
			case 3: Add(value.Cases ??= new(), ReadSub(default(KeyValuePair<String, CaseData>), source, Read)); break;
			case 4: value.SoftCurrency = source.ReadInt32(); break;
			case 6: value.Energy = source.ReadInt32(); break;
			case 7: value.EnergyLastModified = BclHelpers.ReadDateTime(source); break;
			case 8: value.HardCurrency = source.ReadInt32(); break;
			case 9: Add(value.Potions ??= new(), ReadSub(default(KeyValuePair<String, Int32>), source, Read)); break;
			case 10: Add(value.PotionIngredients ??= new(), ReadSub(default(KeyValuePair<String, Int32>), source, Read)); break;
			case 12: Add(value.PartnerCooldowns ??= new(), ReadSub(default(KeyValuePair<String, DateTime>), source, Read)); break;
			case 13: (value.Upgrades ??= new()).Add(source.ReadString()); break;
			case 14: value.FirstNameId = source.ReadString(); break;
			case 15: value.SecondNameId = source.ReadString(); break;
			case 16: value.IdentityType = ReadEnum<IdentityType>(source); break;
			case 17: value.TotalSceneObjectsFound = source.ReadInt32(); break;
			case 18: (value.TutorialSequencesViewed ??= new()).Add(source.ReadString()); break;
			case 19: value.TotalSoftCurrencySpent = source.ReadInt32(); break;
			case 20: (value.MailboxMessages ??= new()).Add(ReadSub(default(MailboxMessage), source, Read)); break;
			case 21: value.Analytics = ReadSub(value.Analytics, source, Read); break;
			case 22: value.HasMonetised = source.ReadBoolean(); break;
			case 23: value.LastCheckedLevel = source.ReadInt32(); break;
			case 24: value.TotalBeastsIdentified = source.ReadInt32(); break;
			case 25: value.LevelProgress = source.ReadSingle(); break;
			case 26: value.ExperienceOverflow = source.ReadInt32(); break;
			case 27: value.ConsecutiveDailyLogins = source.ReadInt32(); break;
			case 28: value.LastLoginTimeStamp = BclHelpers.ReadDateTime(source); break;
			case 29: (value.PurchasedStarterPacks ??= new()).Add(source.ReadString()); break;
			case 30: value.GatewayBuildNumber = source.ReadInt32(); break;
			case 31: value.CurrentMonthlyLoginBoard = ReadSub(value.CurrentMonthlyLoginBoard, source, Read); break;
			case 32: value.LastRewardCollectionTime = BclHelpers.ReadDateTime(source); break;
			case 33: Add(value.ExternalShopOffersHistory ??= new(), ReadSub(default(KeyValuePair<String, ShopOfferHistory>), source, Read)); break;
			case 34: Add(value.InGameShopOffersHistory ??= new(), ReadSub(default(KeyValuePair<String, ShopOfferHistory>), source, Read)); break;
			default: source.SkipField(); break;
		}
		return value;
	}

	/// <summary>
	/// Writes a ShopOfferHistory: its members in field order.
	/// </summary>
	private static void Write(ShopOfferHistory value, ProtoWriter dest)
	{
		CheckType(value);
		WriteField(1, value.NumberOfTimesPurchased, dest);
		WriteField(2, value.FirstTimeDisplayedToUser, dest);
		WriteField(3, value.LastPurchaseTime, dest);
	}

	/// <summary>
	/// Reads a ShopOfferHistory into the instance passed in, or a new one.
	/// </summary>
	private static ShopOfferHistory Read(ShopOfferHistory value, ProtoReader source)
	{
		value ??= Create<ShopOfferHistory>(source);
		Int32 field; while((field = source.ReadFieldHeader()) > 0)
		switch(field)
		{
			case 1: value.NumberOfTimesPurchased = source.ReadInt32(); break;
			case 2: value.FirstTimeDisplayedToUser = BclHelpers.ReadDateTime(source); break;
			case 3: value.LastPurchaseTime = BclHelpers.ReadDateTime(source); break;
			default: source.SkipField(); break;
		}
		return value;
	}

	/// <summary>
	/// Writes and reads an IdentityType as a top-level value in field 1.
	/// </summary>
	private static void Write(IdentityType value, ProtoWriter dest) => WriteEnum(1, value, dest);
	private static IdentityType Read(IdentityType value, ProtoReader source) => ReadEnum<IdentityType>(source);

	/// <summary>
	/// Writes and reads a SceneType as a top-level value in field 1.
	/// </summary>
	private static void Write(SceneType value, ProtoWriter dest) => WriteEnum(1, value, dest);
	private static SceneType Read(SceneType value, ProtoReader source) => ReadEnum<SceneType>(source);

	/// <summary>
	/// Writes and reads a ShopOfferType as a top-level value in field 1.
	/// </summary>
	private static void Write(ShopOfferType value, ProtoWriter dest) => WriteEnum(1, value, dest);
	private static ShopOfferType Read(ShopOfferType value, ProtoReader source) => ReadEnum<ShopOfferType>(source);

	/// <summary>
	/// Writes and reads a TimeCheatingType as a top-level value in field 1.
	/// </summary>
	private static void Write(TimeCheatingType value, ProtoWriter dest) => WriteEnum(1, value, dest);
	private static TimeCheatingType Read(TimeCheatingType value, ProtoReader source) => ReadEnum<TimeCheatingType>(source);

	/// <summary>
	/// Writes and reads a DailyBonusLoginType as a top-level value in field 1.
	/// </summary>
	private static void Write(DailyBonusLoginType value, ProtoWriter dest) => WriteEnum(1, value, dest);
	private static DailyBonusLoginType Read(DailyBonusLoginType value, ProtoReader source) => ReadEnum<DailyBonusLoginType>(source);

	/// <summary>
	/// Writes and reads a ForceLinkTarget as a top-level value in field 1.
	/// </summary>
	private static void Write(ForceLinkTarget value, ProtoWriter dest) => WriteEnum(1, value, dest);
	private static ForceLinkTarget Read(ForceLinkTarget value, ProtoReader source) => ReadEnum<ForceLinkTarget>(source);

	/// <summary>
	/// Writes and reads a RedeemExternalOfferPurchaseStatusCode as a top-level value in field 1.
	/// </summary>
	private static void Write(RedeemExternalOfferPurchaseStatusCode value, ProtoWriter dest) => WriteEnum(1, value, dest);
	private static RedeemExternalOfferPurchaseStatusCode Read(RedeemExternalOfferPurchaseStatusCode value, ProtoReader source) => ReadEnum<RedeemExternalOfferPurchaseStatusCode>(source);

	/// <summary>
	/// Writes and reads a CommitUserProfileChangesStatusCode as a top-level value in field 1.
	/// </summary>
	private static void Write(CommitUserProfileChangesStatusCode value, ProtoWriter dest) => WriteEnum(1, value, dest);
	private static CommitUserProfileChangesStatusCode Read(CommitUserProfileChangesStatusCode value, ProtoReader source) => ReadEnum<CommitUserProfileChangesStatusCode>(source);

	/// <summary>
	/// Writes and reads an EnergyRequestResponseStatusCode as a top-level value in field 1.
	/// </summary>
	private static void Write(EnergyRequestResponseStatusCode value, ProtoWriter dest) => WriteEnum(1, value, dest);
	private static EnergyRequestResponseStatusCode Read(EnergyRequestResponseStatusCode value, ProtoReader source) => ReadEnum<EnergyRequestResponseStatusCode>(source);

	/// <summary>
	/// Writes and reads a FacebookFriendsResponseStatusCode as a top-level value in field 1.
	/// </summary>
	private static void Write(FacebookFriendsResponseStatusCode value, ProtoWriter dest) => WriteEnum(1, value, dest);
	private static FacebookFriendsResponseStatusCode Read(FacebookFriendsResponseStatusCode value, ProtoReader source) => ReadEnum<FacebookFriendsResponseStatusCode>(source);

	/// <summary>
	/// Writes a string-to-int entry: key in field 1, value in field 2.
	/// </summary>
	private static void Write(KeyValuePair<String, Int32> item, ProtoWriter dest)
	{
		WriteField(1, item.Key, dest);
		WriteField(2, item.Value, dest);
	}

	/// <summary>
	/// Reads the entry, keeping the incoming key or value when its field is absent.
	/// </summary>
	private static KeyValuePair<String, Int32> Read(KeyValuePair<String, Int32> item, ProtoReader source)
	{
		var key = item.Key;
		var val = item.Value;
		Int32 field; while((field = source.ReadFieldHeader()) > 0)
		switch(field)
		{
			case 1: key = source.ReadString(); break;
			case 2: val = source.ReadInt32(); break;
			default: source.SkipField(); break;
		}
		return new(key, val);
	}

	/// <summary>
	/// Writes and reads a FacebookForceLinkStatusCode as a top-level value in field 1.
	/// </summary>
	private static void Write(FacebookForceLinkStatusCode value, ProtoWriter dest) => WriteEnum(1, value, dest);
	private static FacebookForceLinkStatusCode Read(FacebookForceLinkStatusCode value, ProtoReader source) => ReadEnum<FacebookForceLinkStatusCode>(source);

	/// <summary>
	/// Writes and reads a FacebookLinkStatusCode as a top-level value in field 1.
	/// </summary>
	private static void Write(FacebookLinkStatusCode value, ProtoWriter dest) => WriteEnum(1, value, dest);
	private static FacebookLinkStatusCode Read(FacebookLinkStatusCode value, ProtoReader source) => ReadEnum<FacebookLinkStatusCode>(source);

	/// <summary>
	/// Writes a string-to-string entry: key in field 1, value in field 2.
	/// </summary>
	private static void Write(KeyValuePair<String, String> item, ProtoWriter dest)
	{
		WriteField(1, item.Key, dest);
		WriteField(2, item.Value, dest);
	}

	/// <summary>
	/// Reads the entry, keeping the incoming key or value when its field is absent.
	/// </summary>
	private static KeyValuePair<String, String> Read(KeyValuePair<String, String> item, ProtoReader source)
	{
		var key = item.Key;
		var val = item.Value;
		Int32 field; while((field = source.ReadFieldHeader()) > 0)
		switch(field)
		{
			case 1: key = source.ReadString(); break;
			case 2: val = source.ReadString(); break;
			default: source.SkipField(); break;
		}
		return new(key, val);
	}

	/// <summary>
	/// Writes and reads a GiveEnergyResponseStatusCode as a top-level value in field 1.
	/// </summary>
	private static void Write(GiveEnergyResponseStatusCode value, ProtoWriter dest) => WriteEnum(1, value, dest);
	private static GiveEnergyResponseStatusCode Read(GiveEnergyResponseStatusCode value, ProtoReader source) => ReadEnum<GiveEnergyResponseStatusCode>(source);

	/// <summary>
	/// Writes and reads a GiftType as a top-level value in field 1.
	/// </summary>
	private static void Write(GiftType value, ProtoWriter dest) => WriteEnum(1, value, dest);
	private static GiftType Read(GiftType value, ProtoReader source) => ReadEnum<GiftType>(source);
}
