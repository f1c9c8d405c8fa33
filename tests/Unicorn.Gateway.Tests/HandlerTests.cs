/*
 * Unit tests fold domain events into UserProfileAggregateSnapshot instances through
 * UserProfileAggregateEventHandlers.Handle and assert on the resulting balances, collections and
 * timestamps. Both Apply helpers dispatch each event with a dynamic cast so the Handle overload
 * for its runtime type runs, and they mutate the snapshot passed in, so a test can keep applying
 * events to one instance while holding references to nested objects such as a case, quest or
 * board. Facts trace one area of the profile through a sequence of events; theories cover spend
 * caps, ignored inputs, gift routing and XP conversion over several inputs.
 */
using System;
using System.Collections.Generic;
using Unicorn.Gateway.Api;
using Unicorn.Gateway.Api.Dto;
using Unicorn.Gateway.Api.EventHandlers;
using Unicorn.Gateway.Api.Events;
using Unicorn.Gateway.Api.Events.Admin;
using Unicorn.Gateway.Api.Events.Server;
using Xunit;

namespace Unicorn.Gateway.Tests
{
    public class HandlerTests
    {
        /// <summary>
        /// A fixed UTC instant gives every timestamp assertion an exact, repeatable expected value.
        /// </summary>
        private static readonly DateTime T0 = new DateTime(2024, 3, 1, 12, 0, 0, DateTimeKind.Utc);

        /// <summary>
        /// Events are applied in array order against the same instance, so each handler sees the
        /// state left by the ones before it; the same snapshot is returned for chaining.
        /// </summary>
        private static UserProfileAggregateSnapshot Apply(UserProfileAggregateSnapshot snapshot, params DomainEvent[] events)
        {
            foreach (var ev in events)
            {
                UserProfileAggregateEventHandlers.Handle(snapshot, (dynamic)ev);
            }
            return snapshot;
        }

        /// <summary>
        /// Starts from a default snapshot; several assertions below depend on its collections such
        /// as Potions, Analytics and CurrentMonthlyLoginBoard starting as null.
        /// </summary>
        private static UserProfileAggregateSnapshot Apply(params DomainEvent[] events)
        {
            return Apply(new UserProfileAggregateSnapshot(), events);
        }

        [Fact]
        public void CurrenciesAndEnergy_BalancesMoveAsEventsSay()
        {
            var s = Apply(
                new UserInitialised { StartingEnergy = 10, StartingHardCurrency = 20, StartingSoftCurrency = 30, StartingLevelProgress = 1.5f, GatewayBuildNumber = 7, Timestamp = T0 });
            Assert.Equal(10, s.Energy);
            Assert.Equal(20, s.HardCurrency);
            Assert.Equal(30, s.SoftCurrency);
            Assert.Equal(1.5f, s.LevelProgress);
            // LastCheckedLevel is asserted as 1 even though UserInitialised carries no level
            // field.
            Assert.Equal(1, s.LastCheckedLevel);
            Assert.Equal(7, s.GatewayBuildNumber);
            Assert.Equal(T0, s.EnergyLastModified);

            Apply(s,
                new EnergyGranted { Quantity = 5 },
                new EnergyRecharged { EnergyDelta = 3 },
                new AdminEnergyRewarded { EnergyReward = 2 },
                new UserLevelledUp { NewLevel = 3, EnergyReward = 4, Timestamp = T0.AddHours(2) });
            // 10 starting energy + 5 granted + 3 recharged + 2 admin reward + 4 level-up reward =
            // 24.
            Assert.Equal(24, s.Energy);
            Assert.Equal(3, s.LastCheckedLevel);
            Assert.Equal(T0.AddHours(2), s.EnergyLastModified);

            Apply(s, new SceneStarted { EnergySpent = 6, Timestamp = T0.AddHours(3) });
            // The 6 spent on the scene takes 24 down to 18, and the spend's timestamp becomes
            // EnergyLastModified.
            Assert.Equal(18, s.Energy);
            Assert.Equal(T0.AddHours(3), s.EnergyLastModified);

            Apply(s,
                new SoftCurrencyGranted { Quantity = 10 },
                new AdminSoftCurrencyGranted { Amount = 5 });
            // 30 starting + 10 granted + 5 admin-granted = 45.
            Assert.Equal(45, s.SoftCurrency);

            Assert.False(s.HasMonetised);
            Apply(s,
                new HardCurrencyPurchased { Amount = 100 },
                new AdminHardCurrencyGranted { Amount = 10 },
                new CaseElementSkipped { CaseId = "c", ElementId = "e", HardCurrencySpent = 30 },
                new InGameStoreOfferPurchased { HardCurrencySpent = 40 },
                new InGameStoreOfferPurchasedV2 { HardCurrencySpent = 10, StoreOfferId = "o" });
            // 20 + 100 purchased + 10 admin - 30 skip - 40 offer - 10 offer V2 = 50.
            Assert.Equal(50, s.HardCurrency);
            Assert.True(s.HasMonetised);

            Apply(s,
                new CheatEnergyChanged { EnergyNewValue = 7 },
                new CheatHardCurrencyChanged { HardCurrencyNewValue = 1 },
                new CheatSoftCurrencyChanged { SoftCurrencyNewValue = 2 });
            Assert.Equal(7, s.Energy);
            Assert.Equal(1, s.HardCurrency);
            Assert.Equal(2, s.SoftCurrency);
            // A negative cheat value is clamped so energy lands at 0, not -3.
            Apply(s, new CheatEnergyChanged { EnergyNewValue = -3 });
            Assert.Equal(0, s.Energy);
        }

        [Fact]
        public void LevelProgress_AddedOrSetAndConverterTurnsXpIntoProgress()
        {
            var s = Apply(new UserProfileAggregateSnapshot { LevelProgress = 1f },
                new AdminXpGranted { Amount = 0.5f },
                new AdminLevelProgressChanged { Amount = 0.25f },
                new MinigameCompleted { CaseId = "c", Reward = new Rewards { LevelProgressReward = 0.25f } });
            // 1 + 0.5 admin XP + 0.25 admin change + 0.25 minigame reward = 2; the precision
            // argument compares to four decimal places to absorb float error.
            Assert.Equal(2f, s.LevelProgress, 4);

            Apply(s, new CheatLevelProgressChanged { LevelProgressNewValue = 3.5f });
            Assert.Equal(3.5f, s.LevelProgress);
            Apply(s, new CheatLevelProgressChanged { LevelProgressNewValue = -1f });
            Assert.Equal(0f, s.LevelProgress);

            // At progress 1.25 the current threshold is 200, so 50 XP is already earned and 100
            // more XP adds 100/200 = 0.5; Progress is the amount added, not the new total.
            var result = LevelProgressConverter.ConvertXpToLevelProgress(1.25f, 100, new[] { 100, 200 });
            Assert.Equal(0.5f, result.Progress, 4);
        }

        [Fact]
        public void CasesScenesMinigames_ElementsStatesRewardsAndScores()
        {
            var s = Apply(
                new CaseElementStarted { CaseId = "c1", ElementId = "e1", Timestamp = T0 },
                new CaseElementSkipped { CaseId = "c1", ElementId = "e2", Timestamp = T0.AddHours(1) });
            var c1 = s.Cases["c1"];
            // The case start time comes from the first element event at T0 and is not moved by the
            // later skip at T0 plus one hour.
            Assert.Equal(T0, c1.CaseStartTime);
            Assert.Equal(CaseElementState.InProgress, c1.CaseElementsIds["e1"].State);
            Assert.Equal(T0, c1.CaseElementsIds["e1"].TimeStarted);
            Assert.Equal(CaseElementState.Skipped, c1.CaseElementsIds["e2"].State);

            Apply(s, new CaseElementReset { CaseId = "c1", ElementId = "e1" });
            Assert.Equal(CaseElementState.Reset, c1.CaseElementsIds["e1"].State);

            Apply(s, new MinigameCompleted
            {
                CaseId = "c1",
                Reward = new Rewards
                {
                    CaseCurrencyReward = 10, EnergyReward = 2, SoftCurrencyReward = 5, LevelProgressReward = 0.5f,
                    ExperienceOverflowReward = 7, PotionIngredientsReward = new List<string> { "i1", "i1", "i2" }
                }
            });
            // Case currency, energy, soft currency, level progress and overflow each receive their
            // reward field, and the ingredient list is counted per entry, so the duplicated "i1"
            // gives 2.
            Assert.Equal(10, c1.CaseCurrency);
            Assert.Equal(2, s.Energy);
            Assert.Equal(5, s.SoftCurrency);
            Assert.Equal(0.5f, s.LevelProgress);
            Assert.Equal(7, s.ExperienceOverflow);
            Assert.Equal(2, s.PotionIngredients["i1"]);
            Assert.Equal(1, s.PotionIngredients["i2"]);

            Apply(s, new CaseElementCompleted
            {
                CaseId = "c1", ElementId = "e1", CaseCurrencySpent = 4, Reward = new Rewards { CaseCurrencyReward = 1 },
                CompletesCase = true, IsBeastIdentificationCaseElement = true
            });
            // 10 - 4 spent + 1 rewarded = 7; c1 is the same instance fetched earlier, which shows
            // the handlers mutate the existing CaseData in place.
            Assert.Equal(7, c1.CaseCurrency);
            Assert.Equal(CaseElementState.Completed, c1.CaseElementsIds["e1"].State);
            Assert.True(c1.AllCaseElementsComplete);
            Assert.Equal(1, s.TotalBeastsIdentified);

            Apply(s, new CheatCaseElementCompleted { CaseId = "c1", ElementId = "e2" });
            Assert.Equal(CaseElementState.Completed, c1.CaseElementsIds["e2"].State);

            Apply(s,
                new SceneCompleted
                {
                    CaseId = "c1", SceneId = "s1", ScenePoints = 500, StarProgressReward = 0.5f,
                    ItemsFound = new ItemFound[3], Reward = new Rewards { SoftCurrencyReward = 1 }
                },
                new SceneCompleted { CaseId = "c1", SceneId = "s1", ScenePoints = 300, StarProgressReward = 0.25f, ItemsFound = new ItemFound[2] },
                new InSceneBonusItemFound { CaseId = "c1", SceneId = "s1", Reward = new Rewards { CaseCurrencyReward = 3 } });
            var scene = c1.Scenes["s1"];
            // The high score keeps the larger of 500 and 300, while star progress sums 0.5 + 0.25
            // = 0.75.
            Assert.Equal(500, scene.HighScore);
            Assert.Equal(0.75f, scene.StarProgress);
            // 3 + 2 = 5 from the array lengths alone; the arrays hold only null entries, so the
            // count does not read the items.
            Assert.Equal(5, s.TotalSceneObjectsFound);
            // 5 from the minigame + 1 from the first scene reward = 6; the bonus item's 3 takes
            // case currency from 7 to 10.
            Assert.Equal(6, s.SoftCurrency);
            Assert.Equal(10, c1.CaseCurrency);
        }

        [Fact]
        public void BeastQuests_StatesCountsAndReward()
        {
            var s = Apply(new UserProfileAggregateSnapshot { HardCurrency = 5 },
                new BeastQuestStarted { CaseId = "c", QuestId = "q" });
            var quest = s.Cases["c"].BeastQuests["q"];
            Assert.Equal(BeastQuestState.InProgress, quest.State);

            Apply(s,
                new BeastQuestConditionMet { CaseId = "c", QuestId = "q", AmountIncreased = 2 },
                new BeastQuestConditionMet { CaseId = "c", QuestId = "q", AmountIncreased = 3 });
            // Increments add up, 2 + 3 = 5, on the quest instance held from before.
            Assert.Equal(5, quest.ConditionMetCount);

            Apply(s, new BeastQuestReset { CaseId = "c", QuestId = "q" });
            Assert.Equal(0, quest.ConditionMetCount);

            Apply(s, new BeastQuestCompleted { CaseId = "c", QuestId = "q" });
            Assert.Equal(BeastQuestState.Completed, quest.State);

            Apply(s, new BeastQuestRewardAccepted { CaseId = "c", QuestId = "q", HardCurrencyReward = 20 });
            Assert.Equal(BeastQuestState.RewardAccepted, quest.State);
            // 5 starting hard currency + 20 reward = 25.
            Assert.Equal(25, s.HardCurrency);
        }

        [Fact]
        public void PotionsAndUpgrades_GrantBrewConsumeUpgradeAndCheat()
        {
            var s = Apply(new UserProfileAggregateSnapshot { SoftCurrency = 50 },
                new PotionGranted { PotionId = "p1", Quantity = 2 },
                new PotionIngredientGranted { PotionIngredientId = "i1", Quantity = 3 },
                new PotionIngredientGranted { PotionIngredientId = "i2", Quantity = 0 });

            Apply(s,
                new PotionBrewed { PotionId = "p1", PotionIngredientIds = new[] { "i1", "i2", "i3" } },
                new PotionBrewed { PotionId = "unknown", PotionIngredientIds = new[] { "i1" } });
            // Brewing p1 raises it from 2 to 3, takes i1 from 3 to 2 and leaves i2 at 0; the
            // unknown potion is not added and its brew does not take i1 below 2.
            Assert.Equal(3, s.Potions["p1"]);
            Assert.Equal(2, s.PotionIngredients["i1"]);
            // The indexer would throw if the key were missing, so granting a quantity of 0 still
            // creates the "i2" entry.
            Assert.Equal(0, s.PotionIngredients["i2"]);
            Assert.False(s.PotionIngredients.ContainsKey("i3"));
            Assert.False(s.Potions.ContainsKey("unknown"));

            s.Potions["p2"] = 0;
            Apply(s, new PotionsConsumed { PotionIds = new[] { "p1", "p1", "p2" } });
            Assert.Equal(1, s.Potions["p1"]);
            // p1 is consumed twice, 3 to 1, while p2 already at 0 stays at 0.
            Assert.Equal(0, s.Potions["p2"]);

            Apply(s, new UpgradePurchased
            {
                UpgradeId = "u1", SoftCurrencyCost = 10, PotionUnlocked = "p1", InitialPotionCount = 5,
                PotionIngredientsUnlocked = new[] { "i1" }, InitialPotionIngredientCount = 4
            });
            // The first upgrade form sets counts outright: p1 goes from 1 to 5 and i1 from 2 to 4,
            // not adding to them.
            Assert.Equal(5, s.Potions["p1"]);
            Assert.Equal(4, s.PotionIngredients["i1"]);
            Assert.Equal(40, s.SoftCurrency);
            Assert.Equal(10, s.TotalSoftCurrencySpent);

            Apply(s, new UpgradePurchasedV2
            {
                UpgradeId = "u1", SoftCurrencyCost = 15, PotionUnlocked = "p1", PotionCountDelta = 2,
                PotionIngredientsUnlocked = new[] { "i1", "i4" }, PotionIngredientDelta = 3
            });
            // The V2 form adds deltas instead: 5 + 2 = 7 potions, 4 + 3 = 7 for i1, and the new i4
            // starts at 3.
            Assert.Equal(7, s.Potions["p1"]);
            Assert.Equal(7, s.PotionIngredients["i1"]);
            Assert.Equal(3, s.PotionIngredients["i4"]);
            // "u1" is listed once even though it was purchased by both events.
            Assert.Equal(new[] { "u1" }, s.Upgrades);
            Assert.Equal(25, s.SoftCurrency);
            // Soft currency falls 50 to 40 to 25, and the spent total accumulates 10 + 15 = 25.
            Assert.Equal(25, s.TotalSoftCurrencySpent);

            Apply(s,
                new CheatPotionCountChanged { PotionId = "p1", PotionCountNewValue = 9 },
                new CheatPotionIngredientCountChanged { PotionIngredientId = "i1", PotionIngredientCountNewValue = 1 },
                new CheatPotionKnowledgeChanged { PotionId = "p3", PotionKnowledgeNewValue = true, PotionIngredientIds = new[] { "i5" } });
            Assert.Equal(9, s.Potions["p1"]);
            Assert.Equal(1, s.PotionIngredients["i1"]);
            // Setting knowledge true adds the potion and its ingredients at a count of 0.
            Assert.Equal(0, s.Potions["p3"]);
            Assert.Equal(0, s.PotionIngredients["i5"]);

            Apply(s, new CheatPotionKnowledgeChanged { PotionId = "p3", PotionKnowledgeNewValue = false, PotionIngredientIds = new[] { "i5" } });
            // Setting knowledge false removes both keys again.
            Assert.False(s.Potions.ContainsKey("p3"));
            Assert.False(s.PotionIngredients.ContainsKey("i5"));
        }

        [Fact]
        public void Mailbox_ReceiveConsumeDiscard()
        {
            var m1 = new MailboxMessage { MessageGuid = Guid.NewGuid(), Gift = new Gift { Type = GiftType.SoftCurrency } };
            var m2 = new MailboxMessage { MessageGuid = Guid.NewGuid() };
            var s = Apply(
                new MailboxMessageReceived { Message = m1 },
                new MailboxMessageReceived { Message = m2 });
            Assert.Equal(new[] { m1, m2 }, s.MailboxMessages);

            Apply(s, new MailboxMessageConsumed { MessageGuid = m1.MessageGuid, Gift = m1.Gift, RewardQuantity = 5 });
            Assert.Equal(5, s.SoftCurrency);
            // Consuming removes the message by its guid and routes the soft currency gift, 5
            // units.
            Assert.Equal(new[] { m2 }, s.MailboxMessages);

            Apply(s, new MailboxMessageDiscarded { MessageGuid = m2.MessageGuid });
            Assert.Empty(s.MailboxMessages);
        }

        [Fact]
        public void Shop_OfferHistoryAndStarterPacks()
        {
            var s = Apply(new UserProfileAggregateSnapshot { HardCurrency = 100 },
                new InGameStoreOfferPurchasedV2 { StoreOfferId = "o1", HardCurrencySpent = 10, Timestamp = T0 },
                new InGameStoreOfferPurchasedV2 { StoreOfferId = "o1", HardCurrencySpent = 10, Timestamp = T0.AddHours(1) },
                new ExternalOfferPurchased { OfferId = "x1", ShopOfferType = ShopOfferType.StarterPack, Timestamp = T0.AddHours(2) },
                new ShopOfferDisplayed { StoreOfferType = (int)StoreOfferType.InGame, OfferId = "o1", Timestamp = T0.AddHours(3) });
            var inGame = s.InGameShopOffersHistory["o1"];
            Assert.Equal(2, inGame.NumberOfTimesPurchased);
            // Two purchases count 2 and keep the later timestamp; 100 - 10 - 10 = 80 hard
            // currency.
            Assert.Equal(T0.AddHours(1), inGame.LastPurchaseTime);
            Assert.Equal(T0.AddHours(3), inGame.FirstTimeDisplayedToUser);
            Assert.Equal(80, s.HardCurrency);

            var external = s.ExternalShopOffersHistory["x1"];
            Assert.Equal(1, external.NumberOfTimesPurchased);
            Assert.Equal(T0.AddHours(2), external.LastPurchaseTime);
            // The starter pack is listed and also counted in the external history.
            Assert.Equal(new[] { "x1" }, s.PurchasedStarterPacks);
        }

        [Fact]
        public void Logins_ConsecutiveDaysAndMonthlyBoard()
        {
            var s = Apply(
                new UserLoggedIn { DailyLoginType = DailyBonusLoginType.DailyConsecutive },
                new UserLoggedIn { DailyLoginType = DailyBonusLoginType.DailyConsecutive },
                new UserLoggedIn { DailyLoginType = DailyBonusLoginType.Normal, Timestamp = T0 });
            // Two consecutive logins count 2; the Normal login leaves the count but sets the last
            // login time.
            Assert.Equal(2, s.ConsecutiveDailyLogins);
            Assert.Equal(T0, s.LastLoginTimeStamp);
            Apply(s, new UserLoggedIn { DailyLoginType = DailyBonusLoginType.DailyReset });
            // A reset login restarts the count at 1.
            Assert.Equal(1, s.ConsecutiveDailyLogins);

            Apply(s,
                new MonthlyLoginBoardOpened { BoardName = "b", BoardLevel = 2 },
                new MonthlyLoginRewardCollected { Timestamp = T0 },
                new MonthlyLoginRewardCollected { IsMysteryReward = true, MysteryRewardIndex = 3, Timestamp = T0.AddDays(1) });
            var board = s.CurrentMonthlyLoginBoard;
            Assert.Equal("b", board.BoardName);
            Assert.Equal(2, board.BoardLevel);
            // Both collections count, only the mystery one records its index, and the last
            // collection time takes the later timestamp.
            Assert.Equal(2, board.CollectedRewards);
            Assert.Equal(T0, board.FirstRewardCollectionTime);
            Assert.Equal(T0.AddDays(1), s.LastRewardCollectionTime);
            Assert.Equal(new[] { 3 }, board.CollectedMysteryRewardsIndexes);

            Apply(s, new AdminCurrentLoginBoardAdvanced { Days = 3, CoolDownTime = 60, Timestamp = T0.AddDays(10) });
            // Advancing 3 days takes 2 collected rewards to 5; the expected times match the event
            // time minus 5 days for the first collection, and one hour earlier than the event time
            // for the last collection, with CoolDownTime 60.
            Assert.Equal(5, board.CollectedRewards);
            Assert.Equal(T0.AddDays(5), board.FirstRewardCollectionTime);
            Assert.Equal(T0.AddDays(10).AddHours(-1), s.LastRewardCollectionTime);

            Apply(s, new AdminCurrentLoginBoardReset());
            // The board object held from before stays in place, with its counter and times zeroed.
            Assert.Equal(0, board.CollectedRewards);
            Assert.Equal(default(DateTime), board.FirstRewardCollectionTime);
            Assert.Equal(default(DateTime), s.LastRewardCollectionTime);

            Apply(s, new MonthlyLoginBoardCompleted { BoardName = "b" });
            Assert.Null(s.CurrentMonthlyLoginBoard);

            // admin advance and reset after the board was completed
            Apply(s, new AdminCurrentLoginBoardAdvanced { Days = 2, CoolDownTime = 60, Timestamp = T0.AddDays(20) });
            Assert.Equal(2, s.CurrentMonthlyLoginBoard.CollectedRewards);
            Assert.Equal(T0.AddDays(18), s.CurrentMonthlyLoginBoard.FirstRewardCollectionTime);
            // Resetting with no board leaves the board null but still clears the last collection
            // time.
            Apply(s, new MonthlyLoginBoardCompleted(), new AdminCurrentLoginBoardReset());
            Assert.Null(s.CurrentMonthlyLoginBoard);
            Assert.Equal(default(DateTime), s.LastRewardCollectionTime);
        }

        [Fact]
        public void ProfileDetails_IdentityTutorialsPartnerAnalyticsVersions()
        {
            var s = Apply(
                new IdentityChanged { FirstNameId = "f", SecondNameId = "l", IdentityType = IdentityType.Wizard },
                new TutorialSequenceViewed { Id = "t1" },
                new TutorialSequenceViewed { Id = "t1" },
                new PartnerActivated { PartnerId = "p", CooldownTimeHours = 1.5f, Timestamp = T0 },
                new PartnerActivated { PartnerId = "p", CooldownTimeHours = 2.5f, Timestamp = T0.AddDays(1) },
                new AnalyticsSetFlag { FlagIndex = 0, Value = true },
                new AnalyticsSetFlag { FlagIndex = 5, Value = true },
                new AnalyticsSetFlag { FlagIndex = 0, Value = false },
                new AnalyticsSetString { Key = "k", Value = "v" },
                new GamefuelVersionChanged { NewGamefuelVersion = "1.2" },
                new GatewayVersionUpdated { NewBuildNumber = 42 });
            Assert.Equal("f", s.FirstNameId);
            Assert.Equal("l", s.SecondNameId);
            Assert.Equal(IdentityType.Wizard, s.IdentityType);
            // The repeated tutorial id is stored once.
            Assert.Equal(new[] { "t1" }, s.TutorialSequencesViewed);
            // The later activation wins: its timestamp plus 2.5 hours.
            Assert.Equal(T0.AddDays(1).AddHours(2.5), s.PartnerCooldowns["p"]);
            // Bit 0 is set and then cleared, leaving only bit 5, value 32.
            Assert.Equal(1UL << 5, s.Analytics.Flags);
            Assert.Equal("v", s.Analytics.Strings["k"]);
            Assert.Equal("1.2", s.GamefuelDataVersion);
            Assert.Equal(42, s.GatewayBuildNumber);
        }

        [Theory]
        [InlineData(10, 4, 6, 4)]
        [InlineData(3, 4, 0, 3)]
        [InlineData(3, 0, 3, 0)]
        public void Spends_AreCappedAtTheBalance(int balance, int cost, int expectedBalance, int expectedSoftSpent)
        {
            // Hard, soft, energy and case currency all start at the same balance so every spend
            // can be checked against one expected value.
            var s = new UserProfileAggregateSnapshot { HardCurrency = balance, SoftCurrency = balance, Energy = balance };
            s.Cases = new Dictionary<string, CaseData> { ["c"] = new CaseData { CaseCurrency = balance } };
            Apply(s,
                new InGameStoreOfferPurchased { HardCurrencySpent = cost },
                new UpgradePurchasedV2 { UpgradeId = "u", SoftCurrencyCost = cost },
                new SceneStarted { EnergySpent = cost, Timestamp = T0 },
                new CaseElementCompleted { CaseId = "c", ElementId = "e", CaseCurrencySpent = cost });
            // Each row shows the cap: 10 - 4 = 6; spending 4 from 3 stops at 0 with only 3 counted
            // as soft currency spent; a cost of 0 changes nothing.
            Assert.Equal(expectedBalance, s.HardCurrency);
            Assert.Equal(expectedBalance, s.SoftCurrency);
            Assert.Equal(expectedSoftSpent, s.TotalSoftCurrencySpent);
            Assert.Equal(expectedBalance, s.Energy);
            // A zero energy spend leaves EnergyLastModified at its default.
            Assert.Equal(cost > 0 ? T0 : default(DateTime), s.EnergyLastModified);
            Assert.Equal(expectedBalance, s.Cases["c"].CaseCurrency);
        }

        [Fact]
        public void NegativeRewards_AreIgnored()
        {
            var s = Apply(new UserProfileAggregateSnapshot { Energy = 1, SoftCurrency = 1, LevelProgress = 1f, ExperienceOverflow = 1 },
                new EnergyGranted { Quantity = -5 },
                new SoftCurrencyGranted { Quantity = -5 },
                new AdminXpGranted { Amount = -0.5f },
                new PotionGranted { PotionId = "p", Quantity = -1 },
                new PotionIngredientGranted { PotionIngredientId = "i", Quantity = -1 },
                new MinigameCompleted { CaseId = "c", Reward = new Rewards { EnergyReward = -1, SoftCurrencyReward = -1, LevelProgressReward = -1f, ExperienceOverflowReward = -1 } });
            Assert.Equal(1, s.Energy);
            Assert.Equal(default(DateTime), s.EnergyLastModified);
            Assert.Equal(1, s.SoftCurrency);
            Assert.Equal(1f, s.LevelProgress);
            Assert.Equal(1, s.ExperienceOverflow);
            // A negative potion or ingredient grant does not even create the collection.
            Assert.Null(s.Potions);
            Assert.Null(s.PotionIngredients);
        }

        [Fact]
        public void EmptyPotionOrIngredientId_IsIgnored()
        {
            var s = Apply(
                new PotionGranted { PotionId = "", Quantity = 1 },
                new PotionIngredientGranted { PotionIngredientId = null, Quantity = 1 },
                new MinigameCompleted { CaseId = "c", Reward = new Rewards { PotionIngredientsReward = new List<string> { "" } } });
            // Empty or null ids are skipped before any collection is created.
            Assert.Null(s.Potions);
            Assert.Null(s.PotionIngredients);
        }

        [Theory]
        [InlineData(GiftType.Energy, 2.5f, 2, 0, 0, 0f, 0, 0)]
        [InlineData(GiftType.HardCurrency, 2.5f, 0, 2, 0, 0f, 0, 0)]
        [InlineData(GiftType.SoftCurrency, 2.5f, 0, 0, 2, 0f, 0, 0)]
        [InlineData(GiftType.LevelProgress, 2.5f, 0, 0, 0, 2.5f, 0, 0)]
        [InlineData(GiftType.Potion, 2.5f, 0, 0, 0, 0f, 2, 0)]
        [InlineData(GiftType.PotionIngredient, 2.5f, 0, 0, 0, 0f, 0, 2)]
        [InlineData(GiftType.Unknown, 2.5f, 0, 0, 0, 0f, 0, 0)]
        [InlineData(GiftType.Energy, 0f, 0, 0, 0, 0f, 0, 0)]
        public void MailboxGift_IsRoutedByType(GiftType type, float quantity, int energy, int hard, int soft, float levelProgress, int potions, int ingredients)
        {
            var s = Apply(
                new MailboxMessageConsumed { Gift = new Gift { Type = type, Id = "g" }, RewardQuantity = quantity });
            // A quantity of 2.5 lands as 2 in integer balances but stays 2.5 for level progress,
            // and potion gifts are keyed by the gift's Id.
            Assert.Equal(energy, s.Energy);
            // Energy modification time is set only when energy actually rose, so the zero-quantity
            // row leaves it at its default.
            Assert.Equal(energy > 0, s.EnergyLastModified != default(DateTime));
            Assert.Equal(hard, s.HardCurrency);
            Assert.Equal(soft, s.SoftCurrency);
            Assert.Equal(levelProgress, s.LevelProgress);
            Assert.Equal(potions, s.Potions?.GetValueOrDefault("g") ?? 0);
            Assert.Equal(ingredients, s.PotionIngredients?.GetValueOrDefault("g") ?? 0);
        }

        [Fact]
        public void Analytics_FlagIndex64Ignored_NullStringRemovesKey()
        {
            var s = Apply( new AnalyticsSetFlag { FlagIndex = 64, Value = true });
            // Index 64 lies outside the 64-bit flag word, so it is ignored without creating
            // Analytics.
            Assert.Null(s.Analytics);

            Apply(s,
                new AnalyticsSetFlag { FlagIndex = 63, Value = true },
                new AnalyticsSetFlag { FlagIndex = 64, Value = true },
                new AnalyticsSetString { Key = "a", Value = "x" },
                new AnalyticsSetString { Key = "b", Value = "y" },
                new AnalyticsSetString { Key = "a", Value = null });
            // Index 63 sets the top bit, and 64 is still ignored once Analytics exists.
            Assert.Equal(1UL << 63, s.Analytics.Flags);
            // A null value removes the key instead of storing null.
            Assert.Equal(new Dictionary<string, string> { ["b"] = "y" }, s.Analytics.Strings);
        }

        [Fact]
        public void BeastQuestConditionMet_ZeroIncrementCountsAsOne()
        {
            var s = Apply(
                new BeastQuestConditionMet { CaseId = "c", QuestId = "q", AmountIncreased = 0 });
            // A zero increment still counts as one condition met.
            Assert.Equal(1, s.Cases["c"].BeastQuests["q"].ConditionMetCount);
        }

        [Fact]
        public void ShopOfferDisplayed_FirstDisplayTimeKeptOnceSet()
        {
            var s = Apply(
                new ShopOfferDisplayed { StoreOfferType = (int)StoreOfferType.External, OfferId = "x", Timestamp = T0 },
                new ShopOfferDisplayed { StoreOfferType = (int)StoreOfferType.External, OfferId = "x", Timestamp = T0.AddDays(1) },
                new ShopOfferDisplayed { StoreOfferType = 3, OfferId = "y", Timestamp = T0 });
            Assert.Equal(T0, s.ExternalShopOffersHistory["x"].FirstTimeDisplayedToUser);
            // The later display keeps the first time, and StoreOfferType 3 matches neither
            // history, so nothing is recorded for "y".
            Assert.Single(s.ExternalShopOffersHistory);
            Assert.Null(s.InGameShopOffersHistory);
        }

        [Theory]
        [InlineData(ShopOfferType.StarterPack, true)]
        [InlineData(ShopOfferType.Normal, false)]
        public void ExternalOfferPurchased_RecordsOnlyStarterPacks(ShopOfferType type, bool recorded)
        {
            var s = Apply(
                new ExternalOfferPurchased { OfferId = "x", ShopOfferType = type, Timestamp = T0 });
            Assert.Equal(recorded, s.PurchasedStarterPacks?.Contains("x") == true);
            // The purchase is counted in the history whatever the offer type.
            Assert.Equal(1, s.ExternalShopOffersHistory["x"].NumberOfTimesPurchased);
        }

        [Fact]
        public void MonthlyLoginRewardCollected_WithoutBoard_CreatesOne()
        {
            var s = Apply(
                new MonthlyLoginRewardCollected { IsMysteryReward = true, MysteryRewardIndex = 4, Timestamp = T0 });
            // Collecting without a board creates one with a single reward recorded.
            Assert.Equal(1, s.CurrentMonthlyLoginBoard.CollectedRewards);
            Assert.Equal(T0, s.CurrentMonthlyLoginBoard.FirstRewardCollectionTime);
            Assert.Equal(T0, s.LastRewardCollectionTime);
            Assert.Equal(new[] { 4 }, s.CurrentMonthlyLoginBoard.CollectedMysteryRewardsIndexes);
        }

        [Theory]
        [InlineData(0f, 350, 2.125f, 0)]
        [InlineData(0.5f, 60, 0.55f, 0)]
        [InlineData(0f, 800, 3f, 100)]
        [InlineData(2.5f, 300, 0.5f, 100)]
        public void ConvertXpToLevelProgress_AcrossThresholds(float current, int xp, float expectedProgress, int expectedOverflow)
        {
            // Thresholds 100, 200 and 400 give the XP needed per level, and the integer part of
            // current progress selects the level. Each expected value matches this reading, where
            // Progress is the amount added: 350 from 0 is 100 + 200 + 50/400 = 2.125. 60 from 0.5
            // is 50 to finish level 0 plus 10/200 = 0.55. 800 from 0 fills 700 with 100 overflow.
            // 300 from 2.5 fills the last 200 for 0.5 with 100 overflow.
            var result = LevelProgressConverter.ConvertXpToLevelProgress(current, xp, new[] { 100, 200, 400 });
            Assert.Equal(expectedProgress, result.Progress, 4);
            Assert.Equal(expectedOverflow, result.XpOverflow);
        }
    }
}
