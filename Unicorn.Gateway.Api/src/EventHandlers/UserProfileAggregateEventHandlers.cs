/*
 * Applies user-profile events to a UserProfileAggregateSnapshot by changing the snapshot in place,
 * with one Handle overload per event type. The events cover currencies, energy, level progress,
 * login boards, shop offer history, cases and their elements, scenes, beast quests, potions,
 * upgrades, mailbox messages and analytics values. The public overloads hand their work to private
 * helpers, which create any null collection or nested record (case, case element, scene, beast
 * quest, offer history) before writing to it, so a snapshot whose members are still null can take
 * any of these events. Most grant helpers ignore negative amounts and most spend helpers stop at
 * zero, while the Cheat handlers overwrite values directly. The class keeps no state of its own:
 * everything read or written lives on the snapshot that is passed in.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Unicorn.Gateway.Api.Dto;
using Unicorn.Gateway.Api.Events.Server;
using Unicorn.Gateway.Api.Events;
using Unicorn.Gateway.Api.Events.Admin;

namespace Unicorn.Gateway.Api.EventHandlers
{
    /// <summary>
    /// Some overloads are extension methods because their first parameter is marked with this. The
    /// Admin, login-board, login, purchase, version, level-up and recharge overloads lack that
    /// marker, so they must be called as Handle(snapshot, ev).
    /// </summary>
    public static class UserProfileAggregateEventHandlers
    {
        /// <summary>
        /// Sets or clears a single bit in the 64-bit Flags word. A FlagIndex of 64 or more is
        /// ignored, and in that case Analytics is not created.
        /// </summary>
        public static void Handle(this UserProfileAggregateSnapshot snapshot, AnalyticsSetFlag evnt)
        {
            const int maxFlags = 64;
            if (evnt.FlagIndex < maxFlags)
            {
                if (snapshot.Analytics == null) snapshot.Analytics = new AnalyticsData();
                // For example, FlagIndex 5 gives bit 32. With Value true it is ORed in; with Value
                // false, ANDing with the complement clears only that bit and keeps the other 63.
                ulong bit = 1UL << evnt.FlagIndex;
                if (evnt.Value) snapshot.Analytics.Flags |= bit;
                else snapshot.Analytics.Flags &= ~bit;
            }
        }
        /// <summary>
        /// A null Key is ignored. A non-null Value adds or overwrites the entry for that key, and a
        /// null Value removes it. Analytics and its dictionary are created even when the event only
        /// removes a key.
        /// </summary>
        public static void Handle(this UserProfileAggregateSnapshot snapshot, AnalyticsSetString evnt)
        {
            if (evnt.Key != null)
            {
                if (snapshot.Analytics == null) snapshot.Analytics = new AnalyticsData();
                if (snapshot.Analytics.Strings == null) snapshot.Analytics.Strings = new Dictionary<string, string>();
                if (evnt.Value != null) snapshot.Analytics.Strings[evnt.Key] = evnt.Value;
                else snapshot.Analytics.Strings.Remove(evnt.Key);
            }
        }
        public static void Handle(this UserProfileAggregateSnapshot snapshot, Events.EnergyGifted evnt) { }
        /// <summary>
        /// The gift is granted before the message is removed. The reward is therefore applied even
        /// when no message with that Guid is in the mailbox.
        /// </summary>
        public static void Handle(this UserProfileAggregateSnapshot snapshot, Events.MailboxMessageConsumed evnt)
        {
            RewardGift(snapshot, evnt.Gift, evnt.RewardQuantity, evnt.Timestamp);
            RemoveMailboxMessage(snapshot, evnt.MessageGuid);
        }
        /// <summary>
        /// Removes the message by Guid without granting its gift.
        /// </summary>
        public static void Handle(this UserProfileAggregateSnapshot snapshot, Events.MailboxMessageDiscarded evnt)
        {
            RemoveMailboxMessage(snapshot, evnt.MessageGuid);
        }
        /// <summary>
        /// The message is appended without checking its Guid. A repeated event stores a second
        /// copy, and a later removal by that Guid drops both copies.
        /// </summary>
        public static void Handle(this UserProfileAggregateSnapshot snapshot, Events.MailboxMessageReceived evnt)
        {
            AddMailboxMessage(snapshot, evnt.Message);
        }

        /// <summary>
        /// The reward goes through an int cast and then RewardEnergy, which drops negative values
        /// and stamps EnergyLastModified.
        /// </summary>
        public static void Handle(UserProfileAggregateSnapshot snapshot, AdminEnergyRewarded ev)
        {
            RewardEnergy(snapshot, (int) ev.EnergyReward, ev.Timestamp);
        }

        /// <summary>
        /// Adds Amount directly, without the sign check that RewardHardCurrency applies.
        /// </summary>
        public static void Handle(UserProfileAggregateSnapshot snapshot, AdminHardCurrencyGranted ev)
        {
            snapshot.HardCurrency += ev.Amount;
        }

        /// <summary>
        /// Adds Amount directly, without the sign check that RewardSoftCurrency applies.
        /// </summary>
        public static void Handle(UserProfileAggregateSnapshot snapshot, AdminSoftCurrencyGranted ev)
        {
            snapshot.SoftCurrency += ev.Amount;
        }

        /// <summary>
        /// Goes through RewardLevelProgress, so a negative Amount is dropped and a positive one is
        /// added to the current progress.
        /// </summary>
        public static void Handle(UserProfileAggregateSnapshot snapshot, AdminXpGranted ev)
        {
            RewardLevelProgress(snapshot, ev.Amount);
        }

        /// <summary>
        /// Also adds rather than sets: a progress change of 0.5 on top of 3.0 leaves 3.5, and a
        /// negative amount changes nothing.
        /// </summary>
        public static void Handle(UserProfileAggregateSnapshot snapshot, AdminLevelProgressChanged ev)
        {
            RewardLevelProgress(snapshot, ev.Amount);
        }

        /// <summary>
        /// Clears the count and first collection time on the current board when there is one.
        /// LastRewardCollectionTime is reset to default(DateTime) even when there is no board.
        /// </summary>
        public static void Handle(UserProfileAggregateSnapshot snapshot, AdminCurrentLoginBoardReset ev)
        {
            if (snapshot.CurrentMonthlyLoginBoard != null)
            {
                snapshot.CurrentMonthlyLoginBoard.CollectedRewards = 0;
                snapshot.CurrentMonthlyLoginBoard.FirstRewardCollectionTime = default (DateTime);
            }
            snapshot.LastRewardCollectionTime = default(DateTime);
        }

        /// <summary>
        /// Adds Days to the count and then back-dates both times from the event timestamp T. For
        /// example, 2 collected plus Days 3 gives 5, FirstRewardCollectionTime becomes T minus 5
        /// days, and a CoolDownTime of 1440 sets LastRewardCollectionTime to T minus 1440 minutes.
        /// </summary>
        public static void Handle(UserProfileAggregateSnapshot snapshot, AdminCurrentLoginBoardAdvanced ev)
        {
            if(snapshot.CurrentMonthlyLoginBoard == null) snapshot.CurrentMonthlyLoginBoard = new CurrentMonthlyLoginBoard();
            snapshot.CurrentMonthlyLoginBoard.CollectedRewards += ev.Days;
            snapshot.CurrentMonthlyLoginBoard.FirstRewardCollectionTime = ev.Timestamp.AddDays(-snapshot.CurrentMonthlyLoginBoard.CollectedRewards);
            snapshot.LastRewardCollectionTime = ev.Timestamp.AddMinutes(-ev.CoolDownTime);
        }

        /// <summary>
        /// HasMonetised is only ever set to true in this class, so one purchase keeps it true.
        /// </summary>
        public static void Handle(UserProfileAggregateSnapshot snapshot, HardCurrencyPurchased ev)
        {
            snapshot.HardCurrency += ev.Amount;
            snapshot.HasMonetised = true;
        }

        /// <summary>
        /// A consecutive login adds one to the streak and a reset restarts it at 1. Any other
        /// DailyLoginType leaves the streak as it is. The login timestamp is recorded for every
        /// type.
        /// </summary>
        public static void Handle(UserProfileAggregateSnapshot snapshot, UserLoggedIn loginEvent)
        {
            switch (loginEvent.DailyLoginType)
            {
                case DailyBonusLoginType.DailyConsecutive:
                    snapshot.ConsecutiveDailyLogins++;
                    break;
                case DailyBonusLoginType.DailyReset:
                    snapshot.ConsecutiveDailyLogins = 1;
                    break;
            }
            snapshot.LastLoginTimeStamp = loginEvent.Timestamp;
        }

        /// <summary>
        /// Replaces the current board with a new one, which discards any collected count and
        /// mystery indexes from the previous board.
        /// </summary>
        public static void Handle(UserProfileAggregateSnapshot snapshot, MonthlyLoginBoardOpened monthlyLoginBoardEvent)
        {
            snapshot.CurrentMonthlyLoginBoard = new CurrentMonthlyLoginBoard() { BoardName = monthlyLoginBoardEvent.BoardName, BoardLevel = monthlyLoginBoardEvent.BoardLevel };
        }

        /// <summary>
        /// Drops the board. A later reward collection would then create an unnamed board with level
        /// and name left at their defaults.
        /// </summary>
        public static void Handle(UserProfileAggregateSnapshot snapshot, MonthlyLoginBoardCompleted monthlyLoginBoardEvent)
        {
            snapshot.CurrentMonthlyLoginBoard = null;
        }

        /// <summary>
        /// The first collection time is set only when the count reaches exactly 1. After an admin
        /// reset to 0, the next collection therefore sets it again.
        /// </summary>
        public static void Handle(UserProfileAggregateSnapshot snapshot, MonthlyLoginRewardCollected monthlyLoginRewardCollected)
        {
            if(snapshot.CurrentMonthlyLoginBoard == null) snapshot.CurrentMonthlyLoginBoard = new CurrentMonthlyLoginBoard();
            
            snapshot.CurrentMonthlyLoginBoard.CollectedRewards += 1;
            if (snapshot.CurrentMonthlyLoginBoard.CollectedRewards == 1) snapshot.CurrentMonthlyLoginBoard.FirstRewardCollectionTime = monthlyLoginRewardCollected.Timestamp;
            snapshot.LastRewardCollectionTime = monthlyLoginRewardCollected.Timestamp;
            if (monthlyLoginRewardCollected.IsMysteryReward)
            {
                if (snapshot.CurrentMonthlyLoginBoard.CollectedMysteryRewardsIndexes == null) snapshot.CurrentMonthlyLoginBoard.CollectedMysteryRewardsIndexes = new List<int>();
                // Mystery indexes are appended without a duplicate check, so a repeated event
                // lists the same index twice.
                snapshot.CurrentMonthlyLoginBoard.CollectedMysteryRewardsIndexes.Add(monthlyLoginRewardCollected.MysteryRewardIndex);
            }
        }

        /// <summary>
        /// Takes the cost from hard currency, limited to the current balance, and records no offer
        /// history.
        /// </summary>
        public static void Handle(this UserProfileAggregateSnapshot snapshot, InGameStoreOfferPurchased evnt)
        {
            SpendHardCurrency(snapshot, evnt.HardCurrencySpent);
        }

        /// <summary>
        /// Unlike the first version, this also records how many times the offer was bought and
        /// when, keyed by StoreOfferId in the in-game history.
        /// </summary>
        public static void Handle(this UserProfileAggregateSnapshot snapshot, InGameStoreOfferPurchasedV2 evnt)
        {
            SpendHardCurrency(snapshot, evnt.HardCurrencySpent);
            var shopOfferHistory = GetOrCreateInGameShopOfferInfo(snapshot, evnt.StoreOfferId);
            shopOfferHistory.NumberOfTimesPurchased += 1;
            shopOfferHistory.LastPurchaseTime = evnt.Timestamp;
        }

        /// <summary>
        /// RewardPotion ignores a negative Quantity and a null or empty PotionId.
        /// </summary>
        public static void Handle(this UserProfileAggregateSnapshot snapshot, PotionGranted evnt)
        {
            RewardPotion(snapshot, evnt.PotionId, evnt.Quantity);
        }
        
        /// <summary>
        /// RewardPotionIngredient ignores a negative Quantity and a null or empty ingredient id.
        /// </summary>
        public static void Handle(this UserProfileAggregateSnapshot snapshot, PotionIngredientGranted evnt)
        {
            RewardPotionIngredient(snapshot, evnt.PotionIngredientId, evnt.Quantity);
        }
        
        /// <summary>
        /// A Quantity of zero adds nothing but still updates EnergyLastModified.
        /// </summary>
        public static void Handle(this UserProfileAggregateSnapshot snapshot, EnergyGranted evnt)
        {
            RewardEnergy(snapshot, evnt.Quantity, evnt.Timestamp);
        }
        
        public static void Handle(this UserProfileAggregateSnapshot snapshot, SoftCurrencyGranted evnt)
        {
            RewardSoftCurrency(snapshot, evnt.Quantity);
        }

        /// <summary>
        /// Every starter-pack purchase appends its id, so a repeated event lists the id twice. The
        /// purchase history below is updated for every offer type.
        /// </summary>
        public static void Handle(this UserProfileAggregateSnapshot snapshot, ExternalOfferPurchased evnt)
        {
            // Handle starter pack purchases to show user can only purchase it once
            if (evnt.ShopOfferType == ShopOfferType.StarterPack)
            {
                if (snapshot.PurchasedStarterPacks == null) snapshot.PurchasedStarterPacks = new List<string>();
                snapshot.PurchasedStarterPacks.Add(evnt.OfferId);
            }
            
            var shopOfferHistory = GetOrCreateExternalShopOfferInfo(snapshot, evnt.OfferId);
            shopOfferHistory.NumberOfTimesPurchased += 1;
            shopOfferHistory.LastPurchaseTime = evnt.Timestamp;
        }

        /// <summary>
        /// StoreOfferType arrives as an int and is compared with the enum values. Any other value
        /// records nothing. Displaying an offer creates its history entry even when it has never
        /// been bought.
        /// </summary>
        public static void Handle(this UserProfileAggregateSnapshot snapshot, ShopOfferDisplayed evnt)
        {
            ShopOfferHistory shopOfferHistory = null;
            if (evnt.StoreOfferType == (int)StoreOfferType.InGame)
            {
                shopOfferHistory = GetOrCreateInGameShopOfferInfo(snapshot, evnt.OfferId);
            }
            else if (evnt.StoreOfferType == (int)StoreOfferType.External)
            {
                shopOfferHistory = GetOrCreateExternalShopOfferInfo(snapshot, evnt.OfferId);
            }
            // The display time is written only while it is still default, so later displays keep
            // the first timestamp that was applied.
            if (shopOfferHistory != null && shopOfferHistory.FirstTimeDisplayedToUser == default(DateTime)) shopOfferHistory.FirstTimeDisplayedToUser = evnt.Timestamp;
        }

        /// <summary>
        /// Creates the dictionary and an empty history entry on first use and returns the stored
        /// instance, so callers change it in place. A null offerId makes Dictionary throw
        /// ArgumentNullException.
        /// </summary>
        private static ShopOfferHistory GetOrCreateExternalShopOfferInfo(UserProfileAggregateSnapshot snapshot, string offerId)
        {
            if(snapshot.ExternalShopOffersHistory == null) snapshot.ExternalShopOffersHistory = new Dictionary<string, ShopOfferHistory>();
            if(snapshot.ExternalShopOffersHistory.ContainsKey(offerId) == false) snapshot.ExternalShopOffersHistory.Add(offerId, new ShopOfferHistory());
            return snapshot.ExternalShopOffersHistory[offerId];
        }

        /// <summary>
        /// Kept in a dictionary separate from the external one, so the same id can have two
        /// independent histories.
        /// </summary>
        private static ShopOfferHistory GetOrCreateInGameShopOfferInfo(UserProfileAggregateSnapshot snapshot, string offerId)
        {
            if (snapshot.InGameShopOffersHistory == null) snapshot.InGameShopOffersHistory = new Dictionary<string, ShopOfferHistory>();
            if (snapshot.InGameShopOffersHistory.ContainsKey(offerId) == false) snapshot.InGameShopOffersHistory.Add(offerId, new ShopOfferHistory());
            return snapshot.InGameShopOffersHistory[offerId];
        }

        /// <summary>
        /// The rewards count toward the case named by CaseId, which is created if it is missing.
        /// </summary>
        public static void Handle(this UserProfileAggregateSnapshot snapshot, MinigameCompleted minigameCompleted)
        {
            if (minigameCompleted.Reward != null)
            {
                GiveRewards(snapshot,minigameCompleted.CaseId, minigameCompleted.Reward, minigameCompleted.Timestamp);
            }
        }

        /// <summary>
        /// No null check is needed here because GiveRewards returns at once on null rewards.
        /// </summary>
        public static void Handle(this UserProfileAggregateSnapshot snapshot, InSceneBonusItemFound inSceneBonusItemFound)
        {
            GiveRewards(snapshot, inSceneBonusItemFound.CaseId, inSceneBonusItemFound.Reward, inSceneBonusItemFound.Timestamp);
        }

        /// <summary>
        /// Starting an element again sets it back to InProgress and overwrites its TimeStarted with
        /// the later timestamp.
        /// </summary>
        public static void Handle(this UserProfileAggregateSnapshot snapshot, CaseElementStarted caseElementStarted)
        {
            StartCaseElement(snapshot, caseElementStarted.CaseId, caseElementStarted.ElementId, caseElementStarted.Timestamp );
        }

        public static void Handle(this UserProfileAggregateSnapshot snapshot, CaseElementSkipped caseElementSkipped)
        {
			// The optional cost is limited to the current hard currency balance, and the element
			// is marked Skipped whether or not a cost was given.
			if (caseElementSkipped.HardCurrencySpent.HasValue)
			{
				SpendHardCurrency(snapshot, caseElementSkipped.HardCurrencySpent.Value);
			}
			SkipCaseElement(snapshot, caseElementSkipped.CaseId, caseElementSkipped.ElementId, caseElementSkipped.Timestamp );
        }

		/// <summary>
		/// Changes only the state. TimeStarted and any rewards already granted are left as they
		/// are.
		/// </summary>
		public static void Handle(this UserProfileAggregateSnapshot snapshot, CaseElementReset caseElementReset)
        {
			ResetCaseElement(snapshot, caseElementReset.CaseId, caseElementReset.ElementId, caseElementReset.Timestamp );
        }

        /// <summary>
        /// The order of steps matters. Case currency is spent and held at zero before rewards add
        /// any, so with CaseCurrency 5, a spend of 8 and a case currency reward of 3, the result is
        /// 0 and then 3, not 0.
        /// </summary>
        public static void Handle(this UserProfileAggregateSnapshot snapshot, CaseElementCompleted caseElementCompleted)
        {
            if (caseElementCompleted.CaseCurrencySpent.HasValue)
            {
                SpendCaseCurrency(snapshot, caseElementCompleted.CaseId, caseElementCompleted.CaseCurrencySpent.Value, caseElementCompleted.Timestamp);
            }

            if (caseElementCompleted.Reward != null)
            {
                GiveRewards(snapshot, caseElementCompleted.CaseId, caseElementCompleted.Reward, caseElementCompleted.Timestamp);
            }

            // The case currency step and the rewards step create the case only when they run. This
            // call always creates the case and element when needed, so the Cases lookup below
            // finds its entry.
            CompleteCaseElement(snapshot, caseElementCompleted.CaseId, caseElementCompleted.ElementId, caseElementCompleted.Timestamp);

            if (caseElementCompleted.CompletesCase)
            {
                // The indexer finds the key because CompleteCaseElement went through
                // GetOrCreateCase for the same CaseId.
                snapshot.Cases[caseElementCompleted.CaseId].AllCaseElementsComplete = true;
            }

            if(caseElementCompleted.IsBeastIdentificationCaseElement)
            {
                // Each event adds one, so the same beast-identification element completed twice
                // counts twice.
                snapshot.TotalBeastsIdentified++;
            }
        }

        public static void Handle(this UserProfileAggregateSnapshot snapshot, SceneStarted sceneStarted)
        {
            // SpendEnergy ignores zero or negative costs and holds energy at zero. For example,
            // energy 3 with a cost of 5 leaves 0.
            SpendEnergy(snapshot, sceneStarted.EnergySpent, sceneStarted.Timestamp);
        }

        public static void Handle(this UserProfileAggregateSnapshot snapshot, SceneCompleted sceneCompleted)
        {
            // The high score keeps the best result, while star progress adds up on every
            // completion of the scene.
            CompleteScene(snapshot, sceneCompleted.CaseId, sceneCompleted.SceneId, sceneCompleted.ScenePoints, sceneCompleted.Timestamp);
            AddStarProgress(snapshot, sceneCompleted.CaseId, sceneCompleted.SceneId, sceneCompleted.StarProgressReward, sceneCompleted.Timestamp);
            
            if (sceneCompleted.Reward != null)
            {
                GiveRewards(snapshot, sceneCompleted.CaseId, sceneCompleted.Reward, sceneCompleted.Timestamp);
            }
            // ItemsFound adds its length to the lifetime total. Found items are not removed as
            // duplicates, either within one event or across repeated completions.
            if(sceneCompleted.ItemsFound != null)
            {
                snapshot.TotalSceneObjectsFound += sceneCompleted.ItemsFound.Length;
            }
        }

        /// <summary>
        /// Stores the time the cooldown ends rather than the activation time. For example, a 10:00
        /// activation with 4 cooldown hours stores 14:00.
        /// </summary>
        public static void Handle(this UserProfileAggregateSnapshot snapshot, PartnerActivated partnerActivated)
        {
            if(snapshot.PartnerCooldowns == null)
            {
                snapshot.PartnerCooldowns = new Dictionary<string, DateTime>();
            }

            //Add can throw an exception if we try twice, so just update instead.
            snapshot.PartnerCooldowns[partnerActivated.PartnerId] = partnerActivated.Timestamp + TimeSpan.FromHours(partnerActivated.CooldownTimeHours);
        }

        public static void Handle(this UserProfileAggregateSnapshot snapshot, BeastQuestStarted beastQuestStarted)
        {
            // An event for a quest not yet seen creates it inside its case, so events that arrive
            // out of order still land somewhere.
            var quest = GetOrCreateBeastQuest(snapshot, beastQuestStarted.CaseId, beastQuestStarted.QuestId,
                beastQuestStarted.Timestamp);
            quest.State = BeastQuestState.InProgress;
        }

        public static void Handle(this UserProfileAggregateSnapshot snapshot, BeastQuestConditionMet beastQuestConditionMet)
        {
            var quest = GetOrCreateBeastQuest(snapshot, beastQuestConditionMet.CaseId, beastQuestConditionMet.QuestId,
                beastQuestConditionMet.Timestamp);
            // At least one is always added. AmountIncreased 3 adds 3, while 0 or -2 each add 1.
            var incrementBy = Math.Max(1, beastQuestConditionMet.AmountIncreased);
            quest.ConditionMetCount += incrementBy;
        }

        public static void Handle(this UserProfileAggregateSnapshot snapshot, BeastQuestReset beastQuestReset)
        {
            // Only the counter is cleared. The quest state is left unchanged.
            var quest = GetOrCreateBeastQuest(snapshot, beastQuestReset.CaseId, beastQuestReset.QuestId,
                beastQuestReset.Timestamp);
            quest.ConditionMetCount = 0;
        }

        public static void Handle(this UserProfileAggregateSnapshot snapshot, BeastQuestCompleted beastQuestCompleted)
        {
            var quest = GetOrCreateBeastQuest(snapshot, beastQuestCompleted.CaseId, beastQuestCompleted.QuestId,
                beastQuestCompleted.Timestamp);
            quest.State = BeastQuestState.Completed;
        }

        /// <summary>
        /// The hard currency reward is added directly, without the negative check used by
        /// RewardHardCurrency.
        /// </summary>
        public static void Handle(this UserProfileAggregateSnapshot snapshot, BeastQuestRewardAccepted beastQuestRewardAccepted)
        {
            var quest = GetOrCreateBeastQuest(snapshot, beastQuestRewardAccepted.CaseId, beastQuestRewardAccepted.QuestId,
                beastQuestRewardAccepted.Timestamp);
            quest.State = BeastQuestState.RewardAccepted;
            snapshot.HardCurrency += beastQuestRewardAccepted.HardCurrencyReward;
        }

        /// <summary>
        /// Marks only the element state. No currency is spent, no rewards are given, and the case
        /// is not flagged as complete.
        /// </summary>
        public static void Handle(this UserProfileAggregateSnapshot snapshot, CheatCaseElementCompleted cheatElementCompleted)
        {
            CompleteCaseElement(snapshot, cheatElementCompleted.CaseId, cheatElementCompleted.ElementId, cheatElementCompleted.Timestamp);
        }

        /// <summary>
        /// SetEnergy turns a negative value into zero and stamps EnergyLastModified.
        /// </summary>
        public static void Handle(this UserProfileAggregateSnapshot snapshot, CheatEnergyChanged cheatEnergyChanged)
        {
            SetEnergy(snapshot, cheatEnergyChanged.EnergyNewValue, cheatEnergyChanged.Timestamp);
        }

        /// <summary>
        /// SetLevelProgress raises negative values to zero and sets no upper limit.
        /// </summary>
        public static void Handle(this UserProfileAggregateSnapshot snapshot, CheatLevelProgressChanged cheatLevelProgressChanged)
        {
            SetLevelProgress(snapshot, cheatLevelProgressChanged.LevelProgressNewValue);
        }

        /// <summary>
        /// Overwrites the balance as given, with no clamping.
        /// </summary>
        public static void Handle(this UserProfileAggregateSnapshot snapshot, CheatHardCurrencyChanged hardCurrencyChanged)
        {
            snapshot.HardCurrency = hardCurrencyChanged.HardCurrencyNewValue;
        }

        /// <summary>
        /// Overwrites the count, so a negative value is stored as it is.
        /// </summary>
        public static void Handle(this UserProfileAggregateSnapshot snapshot, CheatPotionCountChanged cheatPotionCountChanged)
        {
            if (snapshot.Potions == null) snapshot.Potions = new Dictionary<string, int>();
            snapshot.Potions[cheatPotionCountChanged.PotionId] = cheatPotionCountChanged.PotionCountNewValue;
        }

        /// <summary>
        /// Overwrites the ingredient count as given, with no clamping.
        /// </summary>
        public static void Handle(this UserProfileAggregateSnapshot snapshot, CheatPotionIngredientCountChanged cheatPotionIngredientCountChanged)
        {
            if (snapshot.PotionIngredients == null) snapshot.PotionIngredients = new Dictionary<string, int>();
            snapshot.PotionIngredients[cheatPotionIngredientCountChanged.PotionIngredientId] = cheatPotionIngredientCountChanged.PotionIngredientCountNewValue;
        }

        /// <summary>
        /// Learning sets the potion and each listed ingredient to a count of 0, overwriting any
        /// existing counts. Unlearning removes them from the dictionaries.
        /// </summary>
        public static void Handle(this UserProfileAggregateSnapshot snapshot, CheatPotionKnowledgeChanged cheatPotionKnowledgeChanged)
        {
            if(cheatPotionKnowledgeChanged.PotionKnowledgeNewValue)
            {
                LearnPotion(snapshot, cheatPotionKnowledgeChanged.PotionId, 0, cheatPotionKnowledgeChanged.PotionIngredientIds, 0);
            }
            else
            {
                UnlearnPotion(snapshot, cheatPotionKnowledgeChanged.PotionId, cheatPotionKnowledgeChanged.PotionIngredientIds);
            }
        }

        /// <summary>
        /// Overwrites the balance as given, with no clamping.
        /// </summary>
        public static void Handle(this UserProfileAggregateSnapshot snapshot, CheatSoftCurrencyChanged cheatSoftCurrencyChanged)
        {
            snapshot.SoftCurrency = cheatSoftCurrencyChanged.SoftCurrencyNewValue;
        }

        /// <summary>
        /// Subtracts the cost and then holds the result at zero. A case that did not exist yet is
        /// created with 0 and stays at 0.
        /// </summary>
        private static void SpendCaseCurrency(UserProfileAggregateSnapshot snapshot, string caseId, int value,
            DateTime timeStamp)
        {
			CaseData caseData = GetOrCreateCase(snapshot, caseId, timeStamp);
            caseData.CaseCurrency -= value;
            caseData.CaseCurrency = Math.Max(caseData.CaseCurrency, 0);
        }
        
        /// <summary>
        /// A zero or negative cost returns before EnergyLastModified is touched.
        /// </summary>
        private static void SpendEnergy(UserProfileAggregateSnapshot snapshot, int value, DateTime timestamp)
        {
            if (value <= 0) return;

            snapshot.Energy -= value;
            snapshot.Energy = Math.Max(snapshot.Energy, 0);
            snapshot.EnergyLastModified = timestamp;
        }

        /// <summary>
        /// Unlike SpendEnergy, this stamps EnergyLastModified on every call, including when the
        /// value is raised from negative to zero.
        /// </summary>
        private static void SetEnergy(UserProfileAggregateSnapshot snapshot, int value, DateTime timestamp)
        {
            if (value < 0)
            {
                value = 0;
            }

            snapshot.Energy = value;
            snapshot.EnergyLastModified = timestamp;
        }

        /// <summary>
        /// Only what is actually removed counts toward TotalSoftCurrencySpent. With a balance of 40
        /// and a cost of 100, the balance becomes 0 and the total rises by 40.
        /// </summary>
        private static void SpendSoftCurrency(UserProfileAggregateSnapshot snapshot, int value)
        {
            int spentSoftCurrency = Math.Min(snapshot.SoftCurrency, value);
            snapshot.SoftCurrency -= spentSoftCurrency;
            snapshot.TotalSoftCurrencySpent += spentSoftCurrency;
        }
        
        /// <summary>
        /// Takes no more than the balance holds. With 15 hard currency and a cost of 20, the
        /// balance becomes 0.
        /// </summary>
        private static void SpendHardCurrency(UserProfileAggregateSnapshot snapshot, int value)
        {
            int spent = Math.Min(snapshot.HardCurrency, value);
            snapshot.HardCurrency -= spent;            
        }

        /// <summary>
        /// Each optional part of the rewards is applied on its own and in this fixed order. Missing
        /// parts are skipped, and the sign checks live in the individual helpers.
        /// </summary>
        private static void GiveRewards(UserProfileAggregateSnapshot snapshot,string caseId, Rewards rewards, DateTime timestamp)
        {
            if (rewards == null) return;

            if (rewards.CaseCurrencyReward.HasValue)
            {
                RewardCaseCurrency(snapshot, caseId, rewards.CaseCurrencyReward.Value, timestamp);
            }
            if (rewards.EnergyReward.HasValue)
            {
                RewardEnergy(snapshot, rewards.EnergyReward.Value, timestamp);
            }
            if (rewards.LevelProgressReward.HasValue)
            {
                RewardLevelProgress(snapshot, rewards.LevelProgressReward.Value);
            }
            if (rewards.PotionIngredientsReward != null)
            {
                RewardPotionIngredients(snapshot, rewards.PotionIngredientsReward);
            }
            if (rewards.SoftCurrencyReward.HasValue)
            {
                RewardSoftCurrency(snapshot, rewards.SoftCurrencyReward.Value);
            }
            if (rewards.ExperienceOverflowReward.HasValue)
            {
                RewardExperienceOverflow(snapshot, rewards.ExperienceOverflowReward.Value);
            }
        }
        
        /// <summary>
        /// Adds the value as given, with no sign check or clamp, and creates the case if it is
        /// missing.
        /// </summary>
        private static void RewardCaseCurrency(UserProfileAggregateSnapshot snapshot, string caseId, int value,
            DateTime timeStamp)
        {
			CaseData caseData = GetOrCreateCase(snapshot, caseId, timeStamp);
            caseData.CaseCurrency += value;
        }

        /// <summary>
        /// Negative values return without any change. Zero still updates EnergyLastModified, and
        /// this helper sets no upper limit on energy.
        /// </summary>
        private static void RewardEnergy(UserProfileAggregateSnapshot snapshot, int value, DateTime timestamp)
        {
            if (value < 0) return;
            
            snapshot.Energy += value;
            snapshot.EnergyLastModified = timestamp;
        }

        /// <summary>
        /// Negative values are dropped. Otherwise the sum goes through SetLevelProgress, so 2.5
        /// plus 0.75 stores 3.25.
        /// </summary>
        private static void RewardLevelProgress(UserProfileAggregateSnapshot snapshot, float value)
        {
            if (value < 0) return;
            var newLevelProgress = snapshot.LevelProgress + value;
            SetLevelProgress(snapshot, newLevelProgress);
        }

        /// <summary>
        /// Only the lower bound is enforced. Values below zero become zero, and there is no
        /// maximum.
        /// </summary>
        private static void SetLevelProgress(UserProfileAggregateSnapshot snapshot, float value)
        {
            if (value < 0f) value = 0;
            snapshot.LevelProgress = value;
        }

        /// <summary>
        /// In this class the only caller is RewardGift.
        /// </summary>
        private static void RewardHardCurrency(UserProfileAggregateSnapshot snapshot, int value)
        {
            if (value < 0) return;

            snapshot.HardCurrency += value;
        }

        private static void RewardSoftCurrency(UserProfileAggregateSnapshot snapshot, int value)
        {
            if (value < 0) return;

            snapshot.SoftCurrency += value;
        }

        /// <summary>
        /// Each entry adds one. An id listed twice adds two, and null or empty entries are skipped
        /// by RewardPotionIngredient.
        /// </summary>
        private static void RewardPotionIngredients(UserProfileAggregateSnapshot snapshot, List<string> potionIngredientsReward)
        {
            if (potionIngredientsReward == null || potionIngredientsReward.Count == 0) return;
            for (var i=0; i < potionIngredientsReward.Count; i++)
            {
                var id = potionIngredientsReward[i];
                RewardPotionIngredient(snapshot, id);
            }
        }

        /// <summary>
        /// TryGetValue leaves the count at 0 for an unknown id, so a missing ingredient granted 3
        /// becomes 3, and an existing 2 granted 3 becomes 5.
        /// </summary>
        private static void RewardPotionIngredient(UserProfileAggregateSnapshot snapshot, string id, int count = 1)
        {
            if (count < 0) return;
            if (string.IsNullOrEmpty(id)) return;
            if (snapshot.PotionIngredients == null) snapshot.PotionIngredients = new Dictionary<string, int>();

            int ingredientCount;
            snapshot.PotionIngredients.TryGetValue(id, out ingredientCount);
            snapshot.PotionIngredients[id] = ingredientCount + count;
        }

        /// <summary>
        /// Uses the same pattern as the ingredients. A missing potion starts from 0, and the count
        /// is added to whatever is already stored.
        /// </summary>
        private static void RewardPotion(UserProfileAggregateSnapshot snapshot, string id, int count = 1)
        {
            if (count < 0) return;
            if (string.IsNullOrEmpty(id)) return;
            if (snapshot.Potions == null) snapshot.Potions = new Dictionary<string, int>();

            int potionCount;
            snapshot.Potions.TryGetValue( id, out potionCount );
            snapshot.Potions[id] = potionCount + count;
        }
        
        /// <summary>
        /// Negative values are ignored; otherwise the value adds to the running overflow total.
        /// </summary>
        private static void RewardExperienceOverflow(UserProfileAggregateSnapshot snapshot, int value)
        {
            if (value < 0) return;

            snapshot.ExperienceOverflow += value;
        }

        /// <summary>
        /// Both the creation time and TimeStarted come from the same event timestamp. TimeStarted
        /// is overwritten even when the element already exists.
        /// </summary>
        private static void StartCaseElement(UserProfileAggregateSnapshot snapshot, string caseId, string elementId, DateTime timeStarted)
        {
            CaseElement caseElement = GetOrCreateCaseElement(snapshot, caseId, elementId, timeStarted);
            caseElement.State = CaseElementState.InProgress;
            caseElement.TimeStarted = timeStarted;
        }

        /// <summary>
        /// A new case starts with zero currency and empty scene and element dictionaries, and its
        /// start time is the timestamp of whichever event first touched it, such as a reward or a
        /// scene. BeastQuests is left null until GetOrCreateBeastQuest creates it.
        /// </summary>
        private static CaseData GetOrCreateCase(UserProfileAggregateSnapshot snapshot, string caseId, DateTime timeStamp)
        {
            if (snapshot.Cases == null)
            {
                snapshot.Cases = new Dictionary<string, CaseData>();
            }

            if (!snapshot.Cases.ContainsKey(caseId))
            {
                snapshot.Cases[caseId] = new CaseData
                {
                    CaseId = caseId,
                    CaseCurrency = 0,
                    Scenes = new Dictionary<string, SceneData>(),
                    CaseElementsIds = new Dictionary<string, CaseElement>(),
                    CaseStartTime = timeStamp
                };
            }

            return snapshot.Cases[caseId];
        }

        /// <summary>
        /// A new element has only its id set, and callers then set its state. The timestamp is used
        /// only when the case itself has to be created.
        /// </summary>
        private static CaseElement GetOrCreateCaseElement(UserProfileAggregateSnapshot snapshot, string caseId, string caseElementId, DateTime startTime)
        {
            CaseData caseData = GetOrCreateCase(snapshot, caseId, startTime);

            if (caseData.CaseElementsIds == null)
            {
                caseData.CaseElementsIds = new Dictionary<string, CaseElement>();
            }

            CaseElement element;
            if (!caseData.CaseElementsIds.TryGetValue(caseElementId, out element))
            {
                element = new CaseElement();
                element.CaseElementId = caseElementId;
                caseData.CaseElementsIds.Add(caseElementId, element);
            }

            return element;
        }

        /// <summary>
        /// A new scene has only its id set. Its score and star progress start at their defaults,
        /// and the timestamp is used only when the case itself has to be created.
        /// </summary>
        private static SceneData GetOrCreateSceneData(UserProfileAggregateSnapshot snapshot, string caseId, string sceneId, DateTime timeStamp)
        {
            CaseData caseData = GetOrCreateCase(snapshot, caseId, timeStamp);

            if (caseData.Scenes == null)
            {
                caseData.Scenes = new Dictionary<string, SceneData>();
            }

            SceneData sceneData;
            if (!caseData.Scenes.TryGetValue(sceneId, out sceneData))
            {
                sceneData = new SceneData();
                sceneData.SceneId = sceneId;
                caseData.Scenes.Add(sceneId, sceneData);
            }

            return sceneData;
        }

        /// <summary>
        /// Returns the stored quest so callers can change its state or counter in place. The
        /// timestamp is used only when the case itself has to be created.
        /// </summary>
        private static BeastQuest GetOrCreateBeastQuest(UserProfileAggregateSnapshot snapshot, string caseId, string beastQuestId, DateTime timeStamp)
        {
            CaseData caseData = GetOrCreateCase(snapshot, caseId, timeStamp);

            if (caseData.BeastQuests == null)
            {
                caseData.BeastQuests = new Dictionary<string, BeastQuest>();
            }

            if (!caseData.BeastQuests.TryGetValue(beastQuestId, out var beastQuest))
            {
                beastQuest = new BeastQuest();
                beastQuest.BeastQuestId = beastQuestId;
                caseData.BeastQuests.Add(beastQuestId, beastQuest);
            }

            return beastQuest;
        }

        private static void SkipCaseElement(UserProfileAggregateSnapshot snapshot, string caseId, string elementId, DateTime timeStamp)
        {
            CaseElement element = GetOrCreateCaseElement(snapshot, caseId, elementId, timeStamp);
            element.State = CaseElementState.Skipped;
        }

        private static void ResetCaseElement(UserProfileAggregateSnapshot snapshot, string caseId, string elementId, DateTime timeStamp)
        {
            CaseElement element = GetOrCreateCaseElement(snapshot, caseId, elementId, timeStamp);
            element.State = CaseElementState.Reset;
        }

        private static void CompleteCaseElement(UserProfileAggregateSnapshot snapshot, string caseId, string elementId, DateTime timeStamp)
        {
            CaseElement element = GetOrCreateCaseElement(snapshot, caseId, elementId, timeStamp);
            element.State = CaseElementState.Completed;
        }

        /// <summary>
        /// The high score never drops. With an existing 1200 and a new 900, 1200 is kept.
        /// </summary>
        private static void CompleteScene(UserProfileAggregateSnapshot snapshot,string caseId, string sceneId, int scenePoints, DateTime timeStamp)
        {
            SceneData sceneData = GetOrCreateSceneData(snapshot, caseId, sceneId, timeStamp);

            sceneData.SceneId = sceneId;
            sceneData.HighScore = Math.Max(sceneData.HighScore, scenePoints);
        }

        /// <summary>
        /// Adds the reward as given, with no cap and no sign check.
        /// </summary>
        private static void AddStarProgress(UserProfileAggregateSnapshot snapshot, string caseId, string sceneId, float starProgressReward, DateTime timeStamp)
        {
            SceneData sceneData = GetOrCreateSceneData(snapshot, caseId, sceneId, timeStamp);

            sceneData.StarProgress += starProgressReward;
        }

        /// <summary>
        /// Unknown potions are ignored and counts stop at zero. When an id appears twice in
        /// PotionsConsumed, it is decremented twice.
        /// </summary>
        private static void SpendPotion(UserProfileAggregateSnapshot snapshot, string id)
        {
            if (snapshot.Potions != null && snapshot.Potions.ContainsKey(id))
            {
                snapshot.Potions[id] = Math.Max(snapshot.Potions[id] - 1, 0);
            }
        }

        /// <summary>
        /// Brews only a potion already present in the dictionary, even one with a count of 0. Each
        /// listed ingredient that is present loses one, held at zero, and the potion gains one
        /// whether or not the ingredients were present.
        /// </summary>
        private static void BrewPotion(UserProfileAggregateSnapshot snapshot, string id, string[] ingredientIds)
        {
            if (snapshot.Potions == null) snapshot.Potions = new Dictionary<string, int>();

            if (snapshot.Potions.ContainsKey(id))
            {
                if (snapshot.PotionIngredients == null) snapshot.PotionIngredients = new Dictionary<string, int>();
                for (int i = 0; i < ingredientIds.Length; ++i)
                {
                    var ingredientId = ingredientIds[i];
                    if (snapshot.PotionIngredients.ContainsKey(ingredientId))
                    {
                        snapshot.PotionIngredients[ingredientId] = Math.Max(snapshot.PotionIngredients[ingredientId] - 1, 0);
                    }
                }
                snapshot.Potions[id] = snapshot.Potions[id]+1;
            }
        }

        /// <summary>
        /// Sets counts to the given values instead of adding to them. The potion and the
        /// ingredients are handled independently, each skipped when null.
        /// </summary>
        private static void LearnPotion(UserProfileAggregateSnapshot snapshot, string potionId, int potionCount, string[] potionIngredientIds, int potionIngredientCount )
        {
            if (potionId != null)
            {
                if (snapshot.Potions == null) snapshot.Potions = new Dictionary<string, int>();
                snapshot.Potions[potionId] = potionCount;
            }
            
            if (potionIngredientIds != null)
            {
                if (snapshot.PotionIngredients == null) snapshot.PotionIngredients = new Dictionary<string, int>();

                for (int i = 0; i < potionIngredientIds.Length; ++i)
                {
                    snapshot.PotionIngredients[potionIngredientIds[i]] = potionIngredientCount;
                }
            }
        }

        /// <summary>
        /// Adds deltas through the reward helpers instead of overwriting. With 2 potions and a
        /// delta of 1 the result is 3, where LearnPotion would set 1. Negative deltas and empty ids
        /// are ignored.
        /// </summary>
        private static void LearnPotionV2(UserProfileAggregateSnapshot snapshot, string potionId, int potionCount, string[] potionIngredientIds, int potionIngredientCount)
        {
            if (potionId != null)
            {
                RewardPotion(snapshot, potionId, potionCount);
            }

            if (potionIngredientIds != null)
            {
                for (int i = 0; i < potionIngredientIds.Length; ++i)
                {
                    RewardPotionIngredient(snapshot, potionIngredientIds[i], potionIngredientCount);
                }
            }
        }

        /// <summary>
        /// Ingredients are removed only when the potion itself was present. An unknown potion
        /// leaves its ingredients untouched.
        /// </summary>
        private static void UnlearnPotion(UserProfileAggregateSnapshot snapshot, string potionId, string[] potionIngredientIds)
        {
            if (snapshot.Potions == null) return;
            if (snapshot.Potions.ContainsKey(potionId))
            {
                snapshot.Potions.Remove(potionId);
                if (potionIngredientIds == null || snapshot.PotionIngredients == null) return;

                for (int i = 0; i < potionIngredientIds.Length; ++i)
                {
                    snapshot.PotionIngredients.Remove(potionIngredientIds[i]);
                }
            }
        }

        /// <summary>
        /// Removes every message with a matching Guid, including duplicates.
        /// </summary>
        private static void RemoveMailboxMessage(UserProfileAggregateSnapshot snapshot, Guid guid)
        {
            if (snapshot.MailboxMessages == null) return;
            snapshot.MailboxMessages.RemoveAll(x => x.MessageGuid == guid);
        }

        /// <summary>
        /// Appends without checking for a duplicate Guid.
        /// </summary>
        private static void AddMailboxMessage(UserProfileAggregateSnapshot snapshot, MailboxMessage message)
        {
            if (snapshot.MailboxMessages == null) snapshot.MailboxMessages = new List<MailboxMessage>();
            snapshot.MailboxMessages.Add(message);
        }

        /// <summary>
        /// Every gift type except level progress truncates the float quantity to an int. A quantity
        /// of 2.9 energy grants 2, and 0.5 grants 0 but still stamps EnergyLastModified.
        /// </summary>
        private static void RewardGift(UserProfileAggregateSnapshot snapshot, Gift gift, float quantity, DateTime timestamp)
        {
            if (gift == null || quantity <= 0f) return;

            switch (gift.Type)
            {
                case GiftType.Energy:
                    RewardEnergy(snapshot, (int)quantity, timestamp);
                    break;
                case GiftType.HardCurrency:
                    RewardHardCurrency(snapshot, (int)quantity);
                    break;
                case GiftType.SoftCurrency:
                    RewardSoftCurrency(snapshot, (int)quantity);
                    break;
                case GiftType.LevelProgress:
                    RewardLevelProgress(snapshot, quantity);
                    break;
                case GiftType.PotionIngredient:
                    RewardPotionIngredient(snapshot, gift.Id, (int)quantity);
                    break;
                case GiftType.Potion:
                    RewardPotion(snapshot, gift.Id, (int)quantity);
                    break;
                case GiftType.Unknown:
                default:
                    break;
            }
        }

        /// <summary>
        /// Sets the starting balances. Energy goes through SetEnergy and is clamped, but level
        /// progress is stored without a clamp. Existing collections on the snapshot are left as
        /// they are.
        /// </summary>
        public static void Handle(this UserProfileAggregateSnapshot snapshot, UserInitialised userInitialised)
        {
            SetEnergy(snapshot, userInitialised.StartingEnergy, userInitialised.Timestamp);
            snapshot.HardCurrency = userInitialised.StartingHardCurrency;
            snapshot.SoftCurrency = userInitialised.StartingSoftCurrency;
            snapshot.LevelProgress = userInitialised.StartingLevelProgress;
            snapshot.LastCheckedLevel = 1;
            snapshot.GatewayBuildNumber = userInitialised.GatewayBuildNumber;
            
        }

        /// <summary>
        /// Each id in the array is spent once. Null or empty arrays change nothing.
        /// </summary>
        public static void Handle(this UserProfileAggregateSnapshot snapshot, PotionsConsumed potionsConsumed)
        {
            if (potionsConsumed.PotionIds != null && potionsConsumed.PotionIds.Length > 0)
            {
                for (int i = 0; i < potionsConsumed.PotionIds.Length; ++i)
                {
                    var id = potionsConsumed.PotionIds[i];
                    SpendPotion(snapshot, id);
                }
            }
        }

        /// <summary>
        /// The brew happens only for a potion already in the dictionary.
        /// </summary>
        public static void Handle(this UserProfileAggregateSnapshot snapshot, PotionBrewed potionBrewed)
        {
            BrewPotion(snapshot, potionBrewed.PotionId, potionBrewed.PotionIngredientIds);
        }

        /// <summary>
        /// An upgrade id is recorded once. LearnPotion then overwrites the unlocked counts, and the
        /// soft currency cost is limited to the balance.
        /// </summary>
        public static void Handle(this UserProfileAggregateSnapshot snapshot, UpgradePurchased upgradePurchased)
        {
            if (snapshot.Upgrades == null)
            {
                snapshot.Upgrades = new List<string>();
            }

            if (!snapshot.Upgrades.Contains(upgradePurchased.UpgradeId))
            {
                snapshot.Upgrades.Add(upgradePurchased.UpgradeId);
            }

            LearnPotion(snapshot,upgradePurchased.PotionUnlocked, upgradePurchased.InitialPotionCount, upgradePurchased.PotionIngredientsUnlocked, upgradePurchased.InitialPotionIngredientCount );
            SpendSoftCurrency(snapshot, upgradePurchased.SoftCurrencyCost);
        }

        /// <summary>
        /// Works like the first version, except that potion counts are added as deltas through
        /// LearnPotionV2 rather than overwritten.
        /// </summary>
        public static void Handle(this UserProfileAggregateSnapshot snapshot, UpgradePurchasedV2 upgradePurchasedV2)
        {
            if (snapshot.Upgrades == null)
            {
                snapshot.Upgrades = new List<string>();
            }

            if (!snapshot.Upgrades.Contains(upgradePurchasedV2.UpgradeId))
            {
                snapshot.Upgrades.Add(upgradePurchasedV2.UpgradeId);
            }

            LearnPotionV2(snapshot, upgradePurchasedV2.PotionUnlocked, upgradePurchasedV2.PotionCountDelta, upgradePurchasedV2.PotionIngredientsUnlocked, upgradePurchasedV2.PotionIngredientDelta);
            SpendSoftCurrency(snapshot, upgradePurchasedV2.SoftCurrencyCost);
        }

        /// <summary>
        /// Overwrites all three identity fields, even when the new values are null or default.
        /// </summary>
        public static void Handle(this UserProfileAggregateSnapshot snapshot, IdentityChanged identityChanged)
        {
            snapshot.FirstNameId = identityChanged.FirstNameId;
            snapshot.SecondNameId = identityChanged.SecondNameId;
            snapshot.IdentityType = identityChanged.IdentityType;
        }

        public static void Handle(this UserProfileAggregateSnapshot snapshot, TutorialSequenceViewed tutorialSequenceViewed)
        {
            if (snapshot.TutorialSequencesViewed == null)
            {
                snapshot.TutorialSequencesViewed = new HashSet<string>();
            }

            //HashSet ignores duplicates, no need to check
            snapshot.TutorialSequencesViewed.Add(tutorialSequenceViewed.Id);
        }

        /// <summary>
        /// Stores the version as given, with no comparison against the current one.
        /// </summary>
        public static void Handle(UserProfileAggregateSnapshot snapshot, GamefuelVersionChanged ev)
        {
            snapshot.GamefuelDataVersion = ev.NewGamefuelVersion;
        }
        
        /// <summary>
        /// LastCheckedLevel takes the event's level rather than being increased. Level progress is
        /// not changed here, and a negative energy reward is ignored.
        /// </summary>
        public static void Handle(UserProfileAggregateSnapshot snapshot, UserLevelledUp ev)
        {
            snapshot.LastCheckedLevel = ev.NewLevel;
            RewardEnergy(snapshot, ev.EnergyReward, ev.Timestamp);
        }
        
        /// <summary>
        /// A negative EnergyDelta is ignored by RewardEnergy, and the helper sets no upper limit on
        /// energy.
        /// </summary>
        public static void Handle(UserProfileAggregateSnapshot snapshot, EnergyRecharged ev)
        {
            RewardEnergy(snapshot, ev.EnergyDelta, ev.Timestamp);
        }
        
        /// <summary>
        /// Overwrites the build number that UserInitialised first recorded.
        /// </summary>
        public static void Handle(UserProfileAggregateSnapshot snapshot, GatewayVersionUpdated ev)
        {
            snapshot.GatewayBuildNumber = ev.NewBuildNumber;
        }
    }
}
