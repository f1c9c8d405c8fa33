/*
 * Writes one gateway message object to a protobuf-net ProtoWriter. It turns an integer key into a
 * cast to the concrete message type and then calls the Write overload for that type. protobuf-net
 * passes the key together with the object, so key and type must agree. The key picks the case, the
 * cast recovers the static type, and overload resolution on that static type chooses the writer.
 * Keys run without gaps from 0 to 136 and are grouped as client events, server and admin events,
 * commands, data records, enums and keyed pairs. Any other key falls through to the default case,
 * which hands the runtime type to the base model's unexpected-type handler.
 */
using System;
using System.Collections.Generic;
using Unicorn.Gateway.Api;
using Unicorn.Gateway.Api.Events;
using Unicorn.Gateway.Api.Commands;
using Unicorn.Gateway.Api.Dto;

namespace Unicorn.Gateway.CompiledProtocol;

public sealed partial class GatewayProtocolSerializer : ProtoBuf.Meta.TypeModel {
    /// <summary>
    /// tag is the number of the object's type, input is the message as an object, and output is the
    /// writer that receives the bytes. Every matched case returns straight after its write, so at
    /// most one Write overload runs per call, and nothing after the switch runs for a known key.
    /// </summary>
    protected override void Serialize(int tag, object input, ProtoBuf.ProtoWriter output) {
        // The cast in each case gives the object the static type that its Write overload takes,
        // and without it the call would bind to no overload at all. For example, tag 0 with an
        // EnergyGranted object casts it and runs Write(EnergyGranted, ProtoWriter). If tag and
        // object disagree and the types are unrelated classes, the cast throws
        // InvalidCastException before anything reaches output.
        switch(tag) {
            // Keys 0 to 53 are client events in the Events namespace. They are not in name order,
            // so a type's place in this list means nothing beyond its key, and an existing key
            // must keep its type for the bytes to stay readable.
            case 0:
				Write((Unicorn.Gateway.Api.Events.EnergyGranted)input, output);
				return;
            case 1:
				Write((Unicorn.Gateway.Api.Events.GatewayVersionUpdated)input, output);
				return;
            case 2:
				Write((Unicorn.Gateway.Api.Events.GUIScreenChanged)input, output);
				return;
            // The V2 purchase event has key 3 and the earlier InGameStoreOfferPurchased has key
            // 14. They are distinct classes, so each key must keep pointing at its own type or the
            // cast fails.
            case 3:
				Write((Unicorn.Gateway.Api.Events.InGameStoreOfferPurchasedV2)input, output);
				return;
            case 4:
				Write((Unicorn.Gateway.Api.Events.PerformanceData)input, output);
				return;
            case 5:
				Write((Unicorn.Gateway.Api.Events.FacebookLinkRemoved)input, output);
				return;
            case 6:
				Write((Unicorn.Gateway.Api.Events.AnalyticsSetFlag)input, output);
				return;
            case 7:
				Write((Unicorn.Gateway.Api.Events.AnalyticsSetString)input, output);
				return;
            case 8:
				Write((Unicorn.Gateway.Api.Events.CaseElementReset)input, output);
				return;
            case 9:
				Write((Unicorn.Gateway.Api.Events.CaseElementSkipped)input, output);
				return;
            case 10:
				Write((Unicorn.Gateway.Api.Events.AccountForcelinkedWithFacebook)input, output);
				return;
            case 11:
				Write((Unicorn.Gateway.Api.Events.AccountLinkedWithFacebook)input, output);
				return;
            case 12:
				Write((Unicorn.Gateway.Api.Events.EnergyGifted)input, output);
				return;
            // Keys 54 to 60 name types in the Events.Server namespace, which no using directive
            // imports, so the full names here are what resolve them.
            case 13:
				Write((Unicorn.Gateway.Api.Events.HiddenObjectSceneStarted)input, output);
				return;
            case 14:
				Write((Unicorn.Gateway.Api.Events.InGameStoreOfferPurchased)input, output);
				return;
            case 15:
				// Keys 61 to 66 cover the Events.Admin namespace in the same way, again with fully
				// qualified names.
				Write((Unicorn.Gateway.Api.Events.MailboxMessageConsumed)input, output);
				return;
            case 16:
				Write((Unicorn.Gateway.Api.Events.MailboxMessageDiscarded)input, output);
				return;
            case 17:
				Write((Unicorn.Gateway.Api.Events.MailboxMessageReceived)input, output);
				// DomainEvent has its own key. An object arriving with key 68 is written through
				// the DomainEvent overload whatever its runtime type, as long as the cast to
				// DomainEvent succeeds.
				return;
            case 18:
				// Keys 70 to 77 are commands and their responses, with each request and each
				// response on a key of its own.
				Write((Unicorn.Gateway.Api.Events.PotionGranted)input, output);
				return;
            case 19:
				Write((Unicorn.Gateway.Api.Events.PotionIngredientGranted)input, output);
				return;
            case 20:
				Write((Unicorn.Gateway.Api.Events.EnergyRecharged)input, output);
				return;
            // Keys 78 to 111 are data records from the Dto namespace.
            case 21:
				Write((Unicorn.Gateway.Api.Events.ShopOfferDisplayed)input, output);
				return;
            case 22:
				Write((Unicorn.Gateway.Api.Events.SoftCurrencyGranted)input, output);
				return;
            case 23:
				Write((Unicorn.Gateway.Api.Events.TutorialSequenceStarted)input, output);
				return;
            case 24:
				Write((Unicorn.Gateway.Api.Events.UpgradePurchasedV2)input, output);
				return;
            case 25:
				Write((Unicorn.Gateway.Api.Events.UserLevelledUp)input, output);
				return;
            case 26:
				Write((Unicorn.Gateway.Api.Events.AdminEnergyRewarded)input, output);
				return;
            case 27:
				Write((Unicorn.Gateway.Api.Events.BeastQuestCompleted)input, output);
				return;
            case 28:
				Write((Unicorn.Gateway.Api.Events.BeastQuestConditionMet)input, output);
				return;
            case 29:
				Write((Unicorn.Gateway.Api.Events.BeastQuestRewardAccepted)input, output);
				return;
            case 30:
				Write((Unicorn.Gateway.Api.Events.BeastQuestReset)input, output);
				return;
            case 31:
				Write((Unicorn.Gateway.Api.Events.BeastQuestStarted)input, output);
				return;
            case 32:
				// From here on most cases are enums, and some are key-value pairs, so each cast
				// unboxes instead of casting a reference. A null input throws
				// NullReferenceException. A boxed enum unboxes here only if it is this enum or a
				// value of its underlying integer type.
				Write((Unicorn.Gateway.Api.Events.CaseElementCompleted)input, output);
				return;
            case 33:
				Write((Unicorn.Gateway.Api.Events.CaseElementStarted)input, output);
				return;
            case 34:
				Write((Unicorn.Gateway.Api.Events.CheatCaseElementCompleted)input, output);
				return;
            case 35:
				Write((Unicorn.Gateway.Api.Events.CheatEnergyChanged)input, output);
				// A KeyValuePair cast unboxes only when the boxed struct has exactly these type
				// arguments. For example, a boxed KeyValuePair<string, long> sent with key 122
				// throws InvalidCastException. Every pair in this table uses a string key, with an
				// int value here and a string value at key 125.
				return;
            case 36:
				Write((Unicorn.Gateway.Api.Events.CheatLevelProgressChanged)input, output);
				return;
            case 37:
				Write((Unicorn.Gateway.Api.Events.CheatHardCurrencyChanged)input, output);
				return;
            // SceneData, CaseElement, BeastQuest and CaseData are written here without a namespace
            // and resolve through the using directive for Unicorn.Gateway.Api.Dto. Without that
            // directive these pair cases and the ShopOfferHistory pair at 136 would no longer
            // resolve.
            case 38:
				Write((Unicorn.Gateway.Api.Events.CheatPotionCountChanged)input, output);
				return;
            case 39:
				Write((Unicorn.Gateway.Api.Events.CheatPotionIngredientCountChanged)input, output);
				return;
            // The pair's value type is System.DateTime, resolved through the using System
            // directive. For example, a boxed KeyValuePair<string, DateTime> sent with key 135 is
            // unboxed and handed to the matching Write overload.
            case 40:
				Write((Unicorn.Gateway.Api.Events.CheatPotionKnowledgeChanged)input, output);
				return;
            case 41:
				Write((Unicorn.Gateway.Api.Events.CheatSoftCurrencyChanged)input, output);
				return;
            case 42:
				Write((Unicorn.Gateway.Api.Events.GamefuelVersionChanged)input, output);
				return;
            case 43:
				Write((Unicorn.Gateway.Api.Events.IdentityChanged)input, output);
				return;
            case 44:
				Write((Unicorn.Gateway.Api.Events.InSceneBonusItemFound)input, output);
				return;
            case 45:
				Write((Unicorn.Gateway.Api.Events.MinigameCompleted)input, output);
				return;
            case 46:
				Write((Unicorn.Gateway.Api.Events.PartnerActivated)input, output);
				return;
            case 47:
				Write((Unicorn.Gateway.Api.Events.PotionBrewed)input, output);
				return;
            case 48:
				Write((Unicorn.Gateway.Api.Events.PotionsConsumed)input, output);
				return;
            case 49:
				Write((Unicorn.Gateway.Api.Events.SceneCompleted)input, output);
				return;
            case 50:
				Write((Unicorn.Gateway.Api.Events.SceneStarted)input, output);
				return;
            case 51:
				Write((Unicorn.Gateway.Api.Events.TutorialSequenceViewed)input, output);
				return;
            case 52:
				Write((Unicorn.Gateway.Api.Events.UpgradePurchased)input, output);
				return;
            case 53:
				Write((Unicorn.Gateway.Api.Events.UserInitialised)input, output);
				return;
            case 54:
				Write((Unicorn.Gateway.Api.Events.Server.ExternalOfferPurchased)input, output);
				return;
            case 55:
				Write((Unicorn.Gateway.Api.Events.Server.HardCurrencyPurchased)input, output);
				return;
            case 56:
				Write((Unicorn.Gateway.Api.Events.Server.MonthlyLoginBoardOpened)input, output);
				return;
            case 57:
				Write((Unicorn.Gateway.Api.Events.Server.MonthlyLoginBoardCompleted)input, output);
				return;
            case 58:
				Write((Unicorn.Gateway.Api.Events.Server.MonthlyLoginRewardCollected)input, output);
				return;
            case 59:
				Write((Unicorn.Gateway.Api.Events.Server.TimeCheatingDetected)input, output);
				return;
            case 60:
				Write((Unicorn.Gateway.Api.Events.Server.UserLoggedIn)input, output);
				return;
            case 61:
				Write((Unicorn.Gateway.Api.Events.Admin.AdminCurrentLoginBoardReset)input, output);
				return;
            case 62:
				Write((Unicorn.Gateway.Api.Events.Admin.AdminCurrentLoginBoardAdvanced)input, output);
				return;
            case 63:
				Write((Unicorn.Gateway.Api.Events.Admin.AdminLevelProgressChanged)input, output);
				return;
            case 64:
				Write((Unicorn.Gateway.Api.Events.Admin.AdminXpGranted)input, output);
				return;
            case 65:
				Write((Unicorn.Gateway.Api.Events.Admin.AdminSoftCurrencyGranted)input, output);
				return;
            case 66:
				Write((Unicorn.Gateway.Api.Events.Admin.AdminHardCurrencyGranted)input, output);
				return;
            case 67:
				Write((Unicorn.Gateway.Api.Events.ForceCommitHistoryReset)input, output);
				return;
            case 68:
				Write((Unicorn.Gateway.Api.Events.DomainEvent)input, output);
				return;
            case 69:
				Write((Unicorn.Gateway.Api.Events.ItemFound)input, output);
				return;
            case 70:
				Write((Unicorn.Gateway.Api.Commands.ForceLinkWithFacebook)input, output);
				return;
            case 71:
				Write((Unicorn.Gateway.Api.Commands.ForceCommitUserProfileChanges)input, output);
				return;
            case 72:
				Write((Unicorn.Gateway.Api.Commands.LinkWithFacebook)input, output);
				return;
            case 73:
				Write((Unicorn.Gateway.Api.Commands.RedeemExternalOfferPurchase)input, output);
				return;
            case 74:
				Write((Unicorn.Gateway.Api.Commands.RedeemExternalOfferPurchaseResponse)input, output);
				return;
            case 75:
				Write((Unicorn.Gateway.Api.Commands.LoginWithDeviceId)input, output);
				return;
            case 76:
				Write((Unicorn.Gateway.Api.Commands.CommitUserProfileChanges)input, output);
				return;
            case 77:
				Write((Unicorn.Gateway.Api.Commands.CommitUserProfileChangesResponse)input, output);
				return;
            case 78:
				Write((Unicorn.Gateway.Api.Dto.AskForEnergyRequest)input, output);
				return;
            case 79:
				Write((Unicorn.Gateway.Api.Dto.GiveEnergyRequest)input, output);
				return;
            case 80:
				Write((Unicorn.Gateway.Api.Dto.AskForEnergyResponse)input, output);
				return;
            case 81:
				Write((Unicorn.Gateway.Api.Dto.CurrentMonthlyLoginBoard)input, output);
				return;
            case 82:
				Write((Unicorn.Gateway.Api.Dto.FacebookFriendsResult)input, output);
				return;
            case 83:
				Write((Unicorn.Gateway.Api.Dto.FacebookFriendResult)input, output);
				return;
            case 84:
				Write((Unicorn.Gateway.Api.Dto.ForceLinkWithFacebookResult)input, output);
				return;
            case 85:
				Write((Unicorn.Gateway.Api.Dto.FacebookLinkResult)input, output);
				return;
            case 86:
				Write((Unicorn.Gateway.Api.Dto.AnalyticsData)input, output);
				return;
            case 87:
				Write((Unicorn.Gateway.Api.Dto.ClientUserProfileAggregate)input, output);
				return;
            case 88:
				Write((Unicorn.Gateway.Api.Dto.GameContentInfo)input, output);
				return;
            case 89:
				Write((Unicorn.Gateway.Api.Dto.GiveEnergyResponse)input, output);
				return;
            case 90:
				Write((Unicorn.Gateway.Api.Dto.GlobalErrorCodes)input, output);
				return;
            case 91:
				Write((Unicorn.Gateway.Api.Dto.LoginRewardsResponse)input, output);
				return;
            case 92:
				Write((Unicorn.Gateway.Api.Dto.MailboxMessage)input, output);
				return;
            case 93:
				Write((Unicorn.Gateway.Api.Dto.AndroidPurchaseReceipt)input, output);
				return;
            case 94:
				Write((Unicorn.Gateway.Api.Dto.MonthlyLoginDeltas)input, output);
				return;
            case 95:
				Write((Unicorn.Gateway.Api.Dto.ShopData)input, output);
				return;
            case 96:
				Write((Unicorn.Gateway.Api.Dto.ShopSection)input, output);
				return;
            case 97:
				Write((Unicorn.Gateway.Api.Dto.InGameShopOffer)input, output);
				return;
            case 98:
				Write((Unicorn.Gateway.Api.Dto.ExternalShopOffer)input, output);
				return;
            case 99:
				Write((Unicorn.Gateway.Api.Dto.UserProfileAggregateChanges)input, output);
				return;
            case 100:
				Write((Unicorn.Gateway.Api.Dto.Gift)input, output);
				return;
            case 101:
				Write((Unicorn.Gateway.Api.Dto.AggregateStreamInfo)input, output);
				return;
            case 102:
				Write((Unicorn.Gateway.Api.Dto.BeastQuest)input, output);
				return;
            case 103:
				Write((Unicorn.Gateway.Api.Dto.CaseData)input, output);
				return;
            case 104:
				Write((Unicorn.Gateway.Api.Dto.CaseElement)input, output);
				return;
            case 105:
				Write((Unicorn.Gateway.Api.Dto.UserProfileAggregateDto)input, output);
				return;
            case 106:
				Write((Unicorn.Gateway.Api.Dto.LoginResult)input, output);
				return;
            case 107:
				Write((Unicorn.Gateway.Api.Dto.GamefuelNetworkSettings)input, output);
				return;
            case 108:
				Write((Unicorn.Gateway.Api.Dto.Rewards)input, output);
				return;
            case 109:
				Write((Unicorn.Gateway.Api.Dto.SceneData)input, output);
				return;
            case 110:
				Write((Unicorn.Gateway.Api.Dto.UserProfileAggregateSnapshot)input, output);
				return;
            case 111:
				Write((Unicorn.Gateway.Api.Dto.ShopOfferHistory)input, output);
				return;
            case 112:
				Write((Unicorn.Gateway.Api.Dto.IdentityType)input, output);
				return;
            case 113:
				Write((Unicorn.Gateway.Api.Dto.SceneType)input, output);
				return;
            case 114:
				Write((Unicorn.Gateway.Api.Events.Server.ShopOfferType)input, output);
				return;
            case 115:
				Write((Unicorn.Gateway.Api.Events.Server.TimeCheatingType)input, output);
				return;
            case 116:
				Write((Unicorn.Gateway.Api.Events.Server.DailyBonusLoginType)input, output);
				return;
            case 117:
				Write((Unicorn.Gateway.Api.Commands.ForceLinkTarget)input, output);
				return;
            case 118:
				Write((Unicorn.Gateway.Api.Commands.RedeemExternalOfferPurchaseStatusCode)input, output);
				return;
            case 119:
				Write((Unicorn.Gateway.Api.Commands.CommitUserProfileChangesStatusCode)input, output);
				return;
            case 120:
				Write((Unicorn.Gateway.Api.Dto.EnergyRequestResponseStatusCode)input, output);
				return;
            case 121:
				Write((Unicorn.Gateway.Api.Dto.FacebookFriendsResponseStatusCode)input, output);
				return;
            case 122:
				Write((KeyValuePair<string, int>)input, output);
				return;
            case 123:
				Write((Unicorn.Gateway.Api.Dto.FacebookForceLinkStatusCode)input, output);
				return;
            case 124:
				Write((Unicorn.Gateway.Api.Dto.FacebookLinkStatusCode)input, output);
				return;
            case 125:
				Write((KeyValuePair<string, string>)input, output);
				return;
            case 126:
				Write((Unicorn.Gateway.Api.Dto.GiveEnergyResponseStatusCode)input, output);
				return;
            case 127:
				Write((Unicorn.Gateway.Api.Dto.GiftType)input, output);
				return;
            case 128:
				Write((Unicorn.Gateway.Api.Dto.BeastQuestState)input, output);
				return;
            case 129:
				Write((KeyValuePair<string, SceneData>)input, output);
				return;
            case 130:
				Write((KeyValuePair<string, CaseElement>)input, output);
				return;
            case 131:
				Write((KeyValuePair<string, BeastQuest>)input, output);
				return;
            case 132:
				Write((Unicorn.Gateway.Api.Dto.CaseElementState)input, output);
				return;
            case 133:
				Write((Unicorn.Gateway.Api.Dto.FacebookLinkStatus)input, output);
				return;
            case 134:
				Write((KeyValuePair<string, CaseData>)input, output);
				return;
            case 135:
				Write((KeyValuePair<string, DateTime>)input, output);
				return;
            case 136:
				Write((KeyValuePair<string, ShopOfferHistory>)input, output);
				return;
            // Reached only for a key outside 0 to 136, since every listed case returns.
            default:
                // GetType is called on input itself, so a null input with an unknown key throws
                // NullReferenceException here and never reaches the handler. The break after the
                // call is only there to satisfy the switch rules.
                ThrowUnexpectedType(input.GetType());
                break;
        }
    }

    /// <summary>
    /// The reading twin of Serialize: the key picks the case, the cast recovers the static type, and
    /// the Read overload for that type fills the object passed in or creates one.
    /// </summary>
    protected override object Deserialize(int tag, object input, ProtoBuf.ProtoReader source) {
        switch(tag) {
            case 0: return Read((Unicorn.Gateway.Api.Events.EnergyGranted)input, source);
            case 1: return Read((Unicorn.Gateway.Api.Events.GatewayVersionUpdated)input, source);
            case 2: return Read((Unicorn.Gateway.Api.Events.GUIScreenChanged)input, source);
            case 3: return Read((Unicorn.Gateway.Api.Events.InGameStoreOfferPurchasedV2)input, source);
            case 4: return Read((Unicorn.Gateway.Api.Events.PerformanceData)input, source);
            case 5: return Read((Unicorn.Gateway.Api.Events.FacebookLinkRemoved)input, source);
            case 6: return Read((Unicorn.Gateway.Api.Events.AnalyticsSetFlag)input, source);
            case 7: return Read((Unicorn.Gateway.Api.Events.AnalyticsSetString)input, source);
            case 8: return Read((Unicorn.Gateway.Api.Events.CaseElementReset)input, source);
            case 9: return Read((Unicorn.Gateway.Api.Events.CaseElementSkipped)input, source);
            case 10: return Read((Unicorn.Gateway.Api.Events.AccountForcelinkedWithFacebook)input, source);
            case 11: return Read((Unicorn.Gateway.Api.Events.AccountLinkedWithFacebook)input, source);
            case 12: return Read((Unicorn.Gateway.Api.Events.EnergyGifted)input, source);
            case 13: return Read((Unicorn.Gateway.Api.Events.HiddenObjectSceneStarted)input, source);
            case 14: return Read((Unicorn.Gateway.Api.Events.InGameStoreOfferPurchased)input, source);
            case 15: return Read((Unicorn.Gateway.Api.Events.MailboxMessageConsumed)input, source);
            case 16: return Read((Unicorn.Gateway.Api.Events.MailboxMessageDiscarded)input, source);
            case 17: return Read((Unicorn.Gateway.Api.Events.MailboxMessageReceived)input, source);
            case 18: return Read((Unicorn.Gateway.Api.Events.PotionGranted)input, source);
            case 19: return Read((Unicorn.Gateway.Api.Events.PotionIngredientGranted)input, source);
            case 20: return Read((Unicorn.Gateway.Api.Events.EnergyRecharged)input, source);
            case 21: return Read((Unicorn.Gateway.Api.Events.ShopOfferDisplayed)input, source);
            case 22: return Read((Unicorn.Gateway.Api.Events.SoftCurrencyGranted)input, source);
            case 23: return Read((Unicorn.Gateway.Api.Events.TutorialSequenceStarted)input, source);
            case 24: return Read((Unicorn.Gateway.Api.Events.UpgradePurchasedV2)input, source);
            case 25: return Read((Unicorn.Gateway.Api.Events.UserLevelledUp)input, source);
            case 26: return Read((Unicorn.Gateway.Api.Events.AdminEnergyRewarded)input, source);
            case 27: return Read((Unicorn.Gateway.Api.Events.BeastQuestCompleted)input, source);
            case 28: return Read((Unicorn.Gateway.Api.Events.BeastQuestConditionMet)input, source);
            case 29: return Read((Unicorn.Gateway.Api.Events.BeastQuestRewardAccepted)input, source);
            case 30: return Read((Unicorn.Gateway.Api.Events.BeastQuestReset)input, source);
            case 31: return Read((Unicorn.Gateway.Api.Events.BeastQuestStarted)input, source);
            case 32: return Read((Unicorn.Gateway.Api.Events.CaseElementCompleted)input, source);
            case 33: return Read((Unicorn.Gateway.Api.Events.CaseElementStarted)input, source);
            case 34: return Read((Unicorn.Gateway.Api.Events.CheatCaseElementCompleted)input, source);
            case 35: return Read((Unicorn.Gateway.Api.Events.CheatEnergyChanged)input, source);
            case 36: return Read((Unicorn.Gateway.Api.Events.CheatLevelProgressChanged)input, source);
            case 37: return Read((Unicorn.Gateway.Api.Events.CheatHardCurrencyChanged)input, source);
            case 38: return Read((Unicorn.Gateway.Api.Events.CheatPotionCountChanged)input, source);
            case 39: return Read((Unicorn.Gateway.Api.Events.CheatPotionIngredientCountChanged)input, source);
            case 40: return Read((Unicorn.Gateway.Api.Events.CheatPotionKnowledgeChanged)input, source);
            case 41: return Read((Unicorn.Gateway.Api.Events.CheatSoftCurrencyChanged)input, source);
            case 42: return Read((Unicorn.Gateway.Api.Events.GamefuelVersionChanged)input, source);
            case 43: return Read((Unicorn.Gateway.Api.Events.IdentityChanged)input, source);
            case 44: return Read((Unicorn.Gateway.Api.Events.InSceneBonusItemFound)input, source);
            case 45: return Read((Unicorn.Gateway.Api.Events.MinigameCompleted)input, source);
            case 46: return Read((Unicorn.Gateway.Api.Events.PartnerActivated)input, source);
            case 47: return Read((Unicorn.Gateway.Api.Events.PotionBrewed)input, source);
            case 48: return Read((Unicorn.Gateway.Api.Events.PotionsConsumed)input, source);
            case 49: return Read((Unicorn.Gateway.Api.Events.SceneCompleted)input, source);
            case 50: return Read((Unicorn.Gateway.Api.Events.SceneStarted)input, source);
            case 51: return Read((Unicorn.Gateway.Api.Events.TutorialSequenceViewed)input, source);
            case 52: return Read((Unicorn.Gateway.Api.Events.UpgradePurchased)input, source);
            case 53: return Read((Unicorn.Gateway.Api.Events.UserInitialised)input, source);
            case 54: return Read((Unicorn.Gateway.Api.Events.Server.ExternalOfferPurchased)input, source);
            case 55: return Read((Unicorn.Gateway.Api.Events.Server.HardCurrencyPurchased)input, source);
            case 56: return Read((Unicorn.Gateway.Api.Events.Server.MonthlyLoginBoardOpened)input, source);
            case 57: return Read((Unicorn.Gateway.Api.Events.Server.MonthlyLoginBoardCompleted)input, source);
            case 58: return Read((Unicorn.Gateway.Api.Events.Server.MonthlyLoginRewardCollected)input, source);
            case 59: return Read((Unicorn.Gateway.Api.Events.Server.TimeCheatingDetected)input, source);
            case 60: return Read((Unicorn.Gateway.Api.Events.Server.UserLoggedIn)input, source);
            case 61: return Read((Unicorn.Gateway.Api.Events.Admin.AdminCurrentLoginBoardReset)input, source);
            case 62: return Read((Unicorn.Gateway.Api.Events.Admin.AdminCurrentLoginBoardAdvanced)input, source);
            case 63: return Read((Unicorn.Gateway.Api.Events.Admin.AdminLevelProgressChanged)input, source);
            case 64: return Read((Unicorn.Gateway.Api.Events.Admin.AdminXpGranted)input, source);
            case 65: return Read((Unicorn.Gateway.Api.Events.Admin.AdminSoftCurrencyGranted)input, source);
            case 66: return Read((Unicorn.Gateway.Api.Events.Admin.AdminHardCurrencyGranted)input, source);
            case 67: return Read((Unicorn.Gateway.Api.Events.ForceCommitHistoryReset)input, source);
            case 68: return Read((Unicorn.Gateway.Api.Events.DomainEvent)input, source);
            case 69: return Read(input as Unicorn.Gateway.Api.Events.ItemFound? ?? default, source);
            case 70: return Read((Unicorn.Gateway.Api.Commands.ForceLinkWithFacebook)input, source);
            case 71: return Read((Unicorn.Gateway.Api.Commands.ForceCommitUserProfileChanges)input, source);
            case 72: return Read((Unicorn.Gateway.Api.Commands.LinkWithFacebook)input, source);
            case 73: return Read((Unicorn.Gateway.Api.Commands.RedeemExternalOfferPurchase)input, source);
            case 74: return Read((Unicorn.Gateway.Api.Commands.RedeemExternalOfferPurchaseResponse)input, source);
            case 75: return Read((Unicorn.Gateway.Api.Commands.LoginWithDeviceId)input, source);
            case 76: return Read((Unicorn.Gateway.Api.Commands.CommitUserProfileChanges)input, source);
            case 77: return Read((Unicorn.Gateway.Api.Commands.CommitUserProfileChangesResponse)input, source);
            case 78: return Read((Unicorn.Gateway.Api.Dto.AskForEnergyRequest)input, source);
            case 79: return Read((Unicorn.Gateway.Api.Dto.GiveEnergyRequest)input, source);
            case 80: return Read((Unicorn.Gateway.Api.Dto.AskForEnergyResponse)input, source);
            case 81: return Read((Unicorn.Gateway.Api.Dto.CurrentMonthlyLoginBoard)input, source);
            case 82: return Read((Unicorn.Gateway.Api.Dto.FacebookFriendsResult)input, source);
            case 83: return Read((Unicorn.Gateway.Api.Dto.FacebookFriendResult)input, source);
            case 84: return Read((Unicorn.Gateway.Api.Dto.ForceLinkWithFacebookResult)input, source);
            case 85: return Read((Unicorn.Gateway.Api.Dto.FacebookLinkResult)input, source);
            case 86: return Read((Unicorn.Gateway.Api.Dto.AnalyticsData)input, source);
            case 87: return Read((Unicorn.Gateway.Api.Dto.ClientUserProfileAggregate)input, source);
            case 88: return Read((Unicorn.Gateway.Api.Dto.GameContentInfo)input, source);
            case 89: return Read((Unicorn.Gateway.Api.Dto.GiveEnergyResponse)input, source);
            case 90: return Read(input as Unicorn.Gateway.Api.Dto.GlobalErrorCodes? ?? default, source);
            case 91: return Read((Unicorn.Gateway.Api.Dto.LoginRewardsResponse)input, source);
            case 92: return Read((Unicorn.Gateway.Api.Dto.MailboxMessage)input, source);
            case 93: return Read((Unicorn.Gateway.Api.Dto.AndroidPurchaseReceipt)input, source);
            case 94: return Read((Unicorn.Gateway.Api.Dto.MonthlyLoginDeltas)input, source);
            case 95: return Read((Unicorn.Gateway.Api.Dto.ShopData)input, source);
            case 96: return Read((Unicorn.Gateway.Api.Dto.ShopSection)input, source);
            case 97: return Read((Unicorn.Gateway.Api.Dto.InGameShopOffer)input, source);
            case 98: return Read((Unicorn.Gateway.Api.Dto.ExternalShopOffer)input, source);
            case 99: return Read((Unicorn.Gateway.Api.Dto.UserProfileAggregateChanges)input, source);
            case 100: return Read((Unicorn.Gateway.Api.Dto.Gift)input, source);
            case 101: return Read((Unicorn.Gateway.Api.Dto.AggregateStreamInfo)input, source);
            case 102: return Read((Unicorn.Gateway.Api.Dto.BeastQuest)input, source);
            case 103: return Read((Unicorn.Gateway.Api.Dto.CaseData)input, source);
            case 104: return Read((Unicorn.Gateway.Api.Dto.CaseElement)input, source);
            case 105: return Read((Unicorn.Gateway.Api.Dto.UserProfileAggregateDto)input, source);
            case 106: return Read((Unicorn.Gateway.Api.Dto.LoginResult)input, source);
            case 107: return Read((Unicorn.Gateway.Api.Dto.GamefuelNetworkSettings)input, source);
            case 108: return Read((Unicorn.Gateway.Api.Dto.Rewards)input, source);
            case 109: return Read((Unicorn.Gateway.Api.Dto.SceneData)input, source);
            case 110: return Read((Unicorn.Gateway.Api.Dto.UserProfileAggregateSnapshot)input, source);
            case 111: return Read((Unicorn.Gateway.Api.Dto.ShopOfferHistory)input, source);
            case 112: return Read(input as Unicorn.Gateway.Api.Dto.IdentityType? ?? default, source);
            case 113: return Read(input as Unicorn.Gateway.Api.Dto.SceneType? ?? default, source);
            case 114: return Read(input as Unicorn.Gateway.Api.Events.Server.ShopOfferType? ?? default, source);
            case 115: return Read(input as Unicorn.Gateway.Api.Events.Server.TimeCheatingType? ?? default, source);
            case 116: return Read(input as Unicorn.Gateway.Api.Events.Server.DailyBonusLoginType? ?? default, source);
            case 117: return Read(input as Unicorn.Gateway.Api.Commands.ForceLinkTarget? ?? default, source);
            case 118: return Read(input as Unicorn.Gateway.Api.Commands.RedeemExternalOfferPurchaseStatusCode? ?? default, source);
            case 119: return Read(input as Unicorn.Gateway.Api.Commands.CommitUserProfileChangesStatusCode? ?? default, source);
            case 120: return Read(input as Unicorn.Gateway.Api.Dto.EnergyRequestResponseStatusCode? ?? default, source);
            case 121: return Read(input as Unicorn.Gateway.Api.Dto.FacebookFriendsResponseStatusCode? ?? default, source);
            case 122: return Read(input as KeyValuePair<string, int>? ?? default, source);
            case 123: return Read(input as Unicorn.Gateway.Api.Dto.FacebookForceLinkStatusCode? ?? default, source);
            case 124: return Read(input as Unicorn.Gateway.Api.Dto.FacebookLinkStatusCode? ?? default, source);
            case 125: return Read(input as KeyValuePair<string, string>? ?? default, source);
            case 126: return Read(input as Unicorn.Gateway.Api.Dto.GiveEnergyResponseStatusCode? ?? default, source);
            case 127: return Read(input as Unicorn.Gateway.Api.Dto.GiftType? ?? default, source);
            case 128: return Read(input as Unicorn.Gateway.Api.Dto.BeastQuestState? ?? default, source);
            case 129: return Read(input as KeyValuePair<string, SceneData>? ?? default, source);
            case 130: return Read(input as KeyValuePair<string, CaseElement>? ?? default, source);
            case 131: return Read(input as KeyValuePair<string, BeastQuest>? ?? default, source);
            case 132: return Read(input as Unicorn.Gateway.Api.Dto.CaseElementState? ?? default, source);
            case 133: return Read(input as Unicorn.Gateway.Api.Dto.FacebookLinkStatus? ?? default, source);
            case 134: return Read(input as KeyValuePair<string, CaseData>? ?? default, source);
            case 135: return Read(input as KeyValuePair<string, DateTime>? ?? default, source);
            case 136: return Read(input as KeyValuePair<string, ShopOfferHistory>? ?? default, source);
            default:
                ThrowUnexpectedType(input?.GetType());
                return null;
        }
    }
}
