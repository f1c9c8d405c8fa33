/*
 * Checks that GatewayProtocolSerializer writes the same protobuf bytes as a reference
 * RuntimeTypeModel, and that each side reads the other's bytes back. The reference model learns
 * every DomainEvent subtype from EventTypes, so the order of that array fixes the subtype field
 * numbers. Fill builds sample objects through reflection, setting every [ProtoMember] to a
 * non-default value, and AssertSameWire compares both serializers on each sample. Further tests
 * cover events, commands, profile state, records, enums and key/value pairs. They also cover
 * failure cases: enum values outside the declared members, unknown fields, and types or subclasses
 * neither model registers.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using ProtoBuf;
using ProtoBuf.Meta;
using Unicorn.Gateway.Api.Commands;
using Unicorn.Gateway.Api.Dto;
using Unicorn.Gateway.Api.Events;
using Unicorn.Gateway.Api.Events.Admin;
using Unicorn.Gateway.Api.Events.Server;
using Unicorn.Gateway.CompiledProtocol;
using Xunit;

namespace Unicorn.Gateway.Tests
{
    public class SerializerTests
    {
        // The event types in the order of their keys; DomainEvent holds each at field 100 + key.
        private static readonly Type[] EventTypes =
        {
            typeof(EnergyGranted), typeof(GatewayVersionUpdated), typeof(GUIScreenChanged), typeof(InGameStoreOfferPurchasedV2),
            typeof(PerformanceData), typeof(FacebookLinkRemoved), typeof(AnalyticsSetFlag), typeof(AnalyticsSetString),
            typeof(CaseElementReset), typeof(CaseElementSkipped), typeof(AccountForcelinkedWithFacebook),
            typeof(AccountLinkedWithFacebook), typeof(EnergyGifted), typeof(HiddenObjectSceneStarted),
            typeof(InGameStoreOfferPurchased), typeof(MailboxMessageConsumed), typeof(MailboxMessageDiscarded),
            typeof(MailboxMessageReceived), typeof(PotionGranted), typeof(PotionIngredientGranted), typeof(EnergyRecharged),
            typeof(ShopOfferDisplayed), typeof(SoftCurrencyGranted), typeof(TutorialSequenceStarted), typeof(UpgradePurchasedV2),
            typeof(UserLevelledUp), typeof(AdminEnergyRewarded), typeof(BeastQuestCompleted), typeof(BeastQuestConditionMet),
            typeof(BeastQuestRewardAccepted), typeof(BeastQuestReset), typeof(BeastQuestStarted), typeof(CaseElementCompleted),
            typeof(CaseElementStarted), typeof(CheatCaseElementCompleted), typeof(CheatEnergyChanged),
            typeof(CheatLevelProgressChanged), typeof(CheatHardCurrencyChanged), typeof(CheatPotionCountChanged),
            typeof(CheatPotionIngredientCountChanged), typeof(CheatPotionKnowledgeChanged), typeof(CheatSoftCurrencyChanged),
            typeof(GamefuelVersionChanged), typeof(IdentityChanged), typeof(InSceneBonusItemFound), typeof(MinigameCompleted),
            typeof(PartnerActivated), typeof(PotionBrewed), typeof(PotionsConsumed), typeof(SceneCompleted), typeof(SceneStarted),
            typeof(TutorialSequenceViewed), typeof(UpgradePurchased), typeof(UserInitialised), typeof(ExternalOfferPurchased),
            typeof(HardCurrencyPurchased), typeof(MonthlyLoginBoardOpened), typeof(MonthlyLoginBoardCompleted),
            typeof(MonthlyLoginRewardCollected), typeof(TimeCheatingDetected), typeof(UserLoggedIn),
            typeof(AdminCurrentLoginBoardReset), typeof(AdminCurrentLoginBoardAdvanced), typeof(AdminLevelProgressChanged),
            typeof(AdminXpGranted), typeof(AdminSoftCurrencyGranted), typeof(AdminHardCurrencyGranted),
            typeof(ForceCommitHistoryReset),
        };

        /// <summary>
        /// Shared by all tests as one static instance; no test changes it, so sharing is harmless.
        /// </summary>
        private static readonly GatewayProtocolSerializer Compiled = new GatewayProtocolSerializer();
        /// <summary>
        /// Static initializers run in textual order, so EventTypes is already filled when
        /// CreateReference reads it; declaring this field above EventTypes would hand
        /// CreateReference a null array.
        /// </summary>
        private static readonly RuntimeTypeModel Reference = CreateReference();

        private static RuntimeTypeModel CreateReference()
        {
            var model = RuntimeTypeModel.Create();
            // With this off, the reference stops treating zero as an implied default, so members
            // that hold zero are still written; the serializer under test must write them too for
            // the byte comparisons to pass.
            model.UseImplicitZeroDefaults = false;
            // For example, EnergyGranted at index 0 gets field 100 and ForceCommitHistoryReset at
            // index 67 gets field 167; inserting or reordering entries shifts every later field
            // number.
            for (var key = 0; key < EventTypes.Length; key++) model[typeof(DomainEvent)].AddSubType(100 + key, EventTypes[key]);
            return model;
        }

        private static byte[] Bytes(TypeModel model, object value)
        {
            // The stream is disposed only when the method returns, after ToArray has copied the
            // bytes out.
            using var stream = new MemoryStream();
            model.Serialize(stream, value);
            return stream.ToArray();
        }

        /// <summary>
        /// Passing null as the existing value makes the model create a fresh instance of the
        /// requested type.
        /// </summary>
        private static object Parse(TypeModel model, byte[] bytes, Type type) => model.Deserialize(new MemoryStream(bytes), null, type);

        // Same bytes as the reference, and each side reads the other's bytes back to an object that writes them again.
        private static void AssertSameWire(object value)
        {
            var type = value.GetType();
            var expected = Bytes(Reference, value);
            // The byte arrays are compared rather than the objects, so the DTOs need no Equals of
            // their own.
            Assert.Equal(expected, Bytes(Compiled, value));
            // The serializer under test reads the reference bytes; writing the result again with
            // the reference must reproduce them exactly, which proves no member was lost or
            // altered.
            var back = Parse(Compiled, expected, type);
            Assert.IsType(type, back);
            Assert.Equal(expected, Bytes(Reference, back));
            // Runs the opposite direction: the reference reads its own bytes, and the serializer
            // under test must write that object back identically.
            Assert.Equal(expected, Bytes(Compiled, Parse(Reference, expected, type)));
        }

        // Builds an object whose every [ProtoMember] holds a value other than its default.
        private static object Fill(Type type, int seed)
        {
            // A boxed value of the underlying type can be assigned to a Nullable property, so
            // nullable members are filled like their plain type.
            if (Nullable.GetUnderlyingType(type) is { } inner) return Fill(inner, seed);
            if (type == typeof(string)) return "s" + seed;
            // 300 and 1 << 40 both need multi-byte varints, and the seed keeps sibling values
            // distinct.
            if (type == typeof(int)) return 300 + seed;
            if (type == typeof(uint)) return 400u + (uint)seed;
            if (type == typeof(ulong)) return (1UL << 40) + (ulong)seed;
            if (type == typeof(bool)) return true;
            if (type == typeof(float)) return seed + 0.5f;
            if (type == typeof(double)) return seed + 0.25;
            if (type == typeof(DateTime)) return new DateTime(2026, 1, 2, 3, 4, 5, DateTimeKind.Utc).AddMinutes(seed);
            if (type == typeof(Guid)) return new Guid(seed, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10);
            // Enum.GetValues sorts values by unsigned magnitude, so this picks the largest
            // declared value.
            if (type.IsEnum) return Enum.GetValues(type).Cast<object>().Last();
            // DomainEvent is replaced by a concrete event chosen by seed: seed 3 gives
            // InGameStoreOfferPurchasedV2, and seed 70 wraps to 70 % 68 = 2, giving
            // GUIScreenChanged.
            if (type == typeof(DomainEvent)) type = EventTypes[seed % EventTypes.Length];
            if (type.IsArray)
            {
                // Arrays always get two elements, filled with seeds seed and seed + 1.
                var array = Array.CreateInstance(type.GetElementType(), 2);
                for (var i = 0; i < 2; i++) array.SetValue(Fill(type.GetElementType(), seed + i), i);
                return array;
            }
            var value = Activator.CreateInstance(type);
            if (value is IDictionary dictionary)
            {
                // Keys are strings, so only string-keyed dictionaries can be filled; seed 3 yields
                // the keys "k3" and "k4".
                for (var i = 0; i < 2; i++) dictionary.Add("k" + (seed + i), Fill(type.GetGenericArguments()[1], seed + i));
            }
            else if (type.IsGenericType)
            {
                // Any other generic type, such as a list, receives two elements through its Add
                // method found by reflection.
                var add = type.GetMethod("Add");
                for (var i = 0; i < 2; i++) add.Invoke(value, new[] { Fill(type.GetGenericArguments()[0], seed + i) });
            }
            // Dictionaries and lists fall through to this loop too, but usually carry no
            // [ProtoMember], so it only affects DTO classes.
            foreach (var member in type.GetMembers().Where(m => m.IsDefined(typeof(ProtoMemberAttribute))))
            {
                var tag = member.GetCustomAttribute<ProtoMemberAttribute>().Tag;
                // Nested seeds are seed * 7 + tag; with seed 1, the member with tag 2 gets seed 9,
                // so members of different tags get different values.
                if (member is PropertyInfo property) property.SetValue(value, Fill(property.PropertyType, seed * 7 + tag));
                else ((FieldInfo)member).SetValue(value, Fill(((FieldInfo)member).FieldType, seed * 7 + tag));
            }
            return value;
        }

        private static T Fill<T>(int seed = 1) => (T)Fill(typeof(T), seed);

        [Fact]
        public void EachEventAloneAndInsideCommandsKeepsItsTypeMembersTimestampAndActivityId()
        {
            // Each event's seed is its own key, so every subtype carries distinct member values.
            var events = EventTypes.Select((type, key) => (DomainEvent)Fill(type, key)).ToList();
            foreach (var evnt in events)
            {
                AssertSameWire(evnt);
                // Timestamp and ActivityId belong to DomainEvent itself; this checks that base
                // members survive next to the subtype's own members.
                var back = (DomainEvent)Parse(Compiled, Bytes(Compiled, evnt), evnt.GetType());
                Assert.Equal((evnt.Timestamp, evnt.ActivityId), (back.Timestamp, back.ActivityId));
            }

            var commit = new CommitUserProfileChanges { LastSyncStreamVersion = 9, NewEvents = events };
            AssertSameWire(commit);
            // DeepClone must keep all 68 events in order and restore each concrete type.
            var read = (CommitUserProfileChanges)Compiled.DeepClone(commit);
            Assert.Equal(EventTypes, read.NewEvents.Select(e => e.GetType()));
            AssertSameWire(new UserProfileAggregateChanges { ServerStreamVersion = 3, Events = events });
        }

        [Fact]
        public void CommandsAndResponsesRoundTrip()
        {
            foreach (var type in new[] { typeof(ForceLinkWithFacebook), typeof(ForceCommitUserProfileChanges), typeof(LinkWithFacebook),
                typeof(RedeemExternalOfferPurchase), typeof(RedeemExternalOfferPurchaseResponse), typeof(LoginWithDeviceId),
                typeof(CommitUserProfileChanges), typeof(CommitUserProfileChangesResponse) })
            {
                // All of these share seed 2; each type's own members still differ through their
                // tags.
                AssertSameWire(Fill(type, 2));
            }
        }

        [Fact]
        public void ProfileStateRoundTripsWithEveryMemberFilled()
        {
            var snapshot = Fill<UserProfileAggregateSnapshot>();
            // Confirms that Fill reached down into case data and its beast quests, so the round
            // trip below covers nested collections rather than empty ones.
            Assert.NotEmpty(snapshot.Cases.Values.First().BeastQuests);
            AssertSameWire(snapshot);
            // A deep clone must write exactly what the reference writes for the original.
            Assert.Equal(Bytes(Reference, snapshot), Bytes(Compiled, Compiled.DeepClone(snapshot)));
            AssertSameWire(Fill<UserProfileAggregateDto>());
            AssertSameWire(Fill<ClientUserProfileAggregate>());
        }

        [Fact]
        public void LoginShopSocialAndMailboxRecordsRoundTrip()
        {
            foreach (var type in new[] { typeof(AskForEnergyRequest), typeof(GiveEnergyRequest), typeof(AskForEnergyResponse),
                typeof(CurrentMonthlyLoginBoard), typeof(FacebookFriendsResult), typeof(FacebookFriendResult),
                typeof(ForceLinkWithFacebookResult), typeof(FacebookLinkResult), typeof(AnalyticsData), typeof(GameContentInfo),
                typeof(GiveEnergyResponse), typeof(LoginRewardsResponse), typeof(MailboxMessage), typeof(AndroidPurchaseReceipt),
                typeof(MonthlyLoginDeltas), typeof(ShopData), typeof(ShopSection), typeof(InGameShopOffer), typeof(ExternalShopOffer),
                typeof(Gift), typeof(AggregateStreamInfo), typeof(BeastQuest), typeof(CaseData), typeof(CaseElement),
                typeof(LoginResult), typeof(GamefuelNetworkSettings), typeof(Rewards), typeof(SceneData), typeof(ShopOfferHistory),
                typeof(ItemFound) })
            {
                // All of these share seed 3.
                AssertSameWire(Fill(type, 3));
            }
        }

        [Fact]
        public void EnumsAndKeyedPairsAtTopLevel()
        {
            foreach (var type in new[] { typeof(IdentityType), typeof(SceneType), typeof(ShopOfferType), typeof(TimeCheatingType),
                typeof(DailyBonusLoginType), typeof(ForceLinkTarget), typeof(RedeemExternalOfferPurchaseStatusCode),
                typeof(CommitUserProfileChangesStatusCode), typeof(EnergyRequestResponseStatusCode),
                typeof(FacebookFriendsResponseStatusCode), typeof(FacebookForceLinkStatusCode), typeof(FacebookLinkStatusCode),
                typeof(GiveEnergyResponseStatusCode), typeof(GiftType), typeof(BeastQuestState), typeof(CaseElementState),
                typeof(FacebookLinkStatus), typeof(GlobalErrorCodes) })
            {
                // Every declared value is checked, zero included, as a top-level message.
                foreach (var value in Enum.GetValues(type)) AssertSameWire(value);
            }
            // Key/value pairs at top level are checked with primitive, DateTime and message
            // values.
            AssertSameWire(new KeyValuePair<string, int>("a", 5));
            AssertSameWire(new KeyValuePair<string, string>("b", "c"));
            AssertSameWire(new KeyValuePair<string, DateTime>("d", new DateTime(2026, 5, 6)));
            AssertSameWire(new KeyValuePair<string, ShopOfferHistory>("e", Fill<ShopOfferHistory>()));
        }

        [Fact]
        public void EnumValueThatIsNoMemberThrowsOnWriteAndRead()
        {
            // Values outside an enum's declared members must fail when written, whether nested in
            // a message or at top level.
            Assert.Throws<ProtoException>(() => Bytes(Compiled, new AskForEnergyResponse { StatusCode = (EnergyRequestResponseStatusCode)99 }));
            Assert.Throws<ProtoException>(() => Bytes(Compiled, new UserLoggedIn { DailyLoginType = (DailyBonusLoginType)7 }));
            Assert.Throws<ProtoException>(() => Bytes(Compiled, new SceneStarted()));
            Assert.Throws<ProtoException>(() => Bytes(Compiled, (IdentityType)5));
            // Under the protobuf encoding, 0x08 is field 1 as a varint, so this feeds the value 99
            // and reading must fail as well.
            Assert.Throws<ProtoException>(() => Parse(Compiled, new byte[] { 0x08, 99 }, typeof(AskForEnergyResponse)));
            Assert.Throws<ProtoException>(() => Parse(Compiled, new byte[] { 0x08, 99 }, typeof(IdentityType)));
        }

        [Fact]
        public void UnknownFieldsAreSkipped()
        {
            var offer = Fill<InGameShopOffer>();
            var bytes = Bytes(Compiled, offer);
            // Under the protobuf encoding, these are field 63 as a varint holding 7, then field 64
            // length-delimited holding "hi"; the test holds only while InGameShopOffer declares
            // neither field.
            var unknown = new byte[] { 0xF8, 0x03, 7, 0x82, 0x04, 2, (byte)'h', (byte)'i' };
            // The unknown fields are placed both before and after the real ones, so skipping is
            // checked on either side.
            var back = Parse(Compiled, unknown.Concat(bytes).Concat(unknown).ToArray(), typeof(InGameShopOffer));
            // Rewriting yields the original bytes, so skipped fields are dropped, not kept.
            Assert.Equal(bytes, Bytes(Compiled, back));
        }

        /// <summary>
        /// These types are registered in neither model.
        /// </summary>
        private class DerivedSceneData : SceneData { }
        private class DerivedEnergyGranted : EnergyGranted { }
        private class NotInModel { }

        [Fact]
        public void SubclassOfAWrittenTypeAndTypesTheModelDoesNotKnowThrow()
        {
            var caseData = new CaseData { Scenes = new Dictionary<string, SceneData> { ["s"] = new DerivedSceneData() } };
            // A subclass nested as a dictionary value must fail rather than be written as its base
            // type.
            Assert.Throws<InvalidOperationException>(() => Bytes(Compiled, caseData));
            var commit = new CommitUserProfileChanges { NewEvents = new List<DomainEvent> { new DerivedEnergyGranted() } };
            // The same holds for an unregistered subclass inside the event list.
            Assert.Throws<InvalidOperationException>(() => Bytes(Compiled, commit));
            // At top level, both an unrelated type and an unregistered event subclass fail as
            // well.
            Assert.Throws<InvalidOperationException>(() => Bytes(Compiled, new NotInModel()));
            Assert.Throws<InvalidOperationException>(() => Bytes(Compiled, new DerivedEnergyGranted()));
        }
    }
}
