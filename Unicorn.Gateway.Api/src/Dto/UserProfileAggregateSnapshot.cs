/*
 * Protobuf snapshot of one user profile: currencies, energy, potions, cases, mailbox, login and
 * shop history, plus stream info tying it to an event-stream version. Most collections are keyed
 * by gamefuel string ids. Lists, sets and dictionaries that held no entries come back null rather
 * than empty after deserializing, so readers must check for null. Tags are not contiguous, with 5
 * and 11 unassigned, so a new member needs a tag not used here.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace Unicorn.Gateway.Api.Dto
{
    /// <summary>
    /// After running all the provided events on the server this is the final result, although not all of
    /// this is returned to the client
    /// </summary>
    [ProtoContract]
    public class UserProfileAggregateSnapshot
    {
        /// <summary>
        /// A nested message, so it is null if the snapshot was serialized without stream info.
        /// </summary>
        [ProtoMember(1)]
        public AggregateStreamInfo Stream { get; set; }

        [ProtoMember(2)]
        public string GamefuelDataVersion { get; set; } // this can change under us

        /// <summary>
        /// Map from gamefuel case ID to Case record. There will only ever be one, but we might
        /// have multiple in the future, or backlog them for debugging purposes.
        /// </summary>
        [ProtoMember(3)]
        public Dictionary<string, CaseData> Cases { get; set; }
        
        [ProtoMember(4)]
        public int SoftCurrency { get; set; }

        [ProtoMember(6)]
        public int Energy { get; set; }

        [ProtoMember(7)]
        public DateTime EnergyLastModified { get; set; }

        [ProtoMember(8)]
        public int HardCurrency { get; set; }

        [ProtoMember(9)]
        public Dictionary<string, int> Potions { get; set; }
        
        [ProtoMember(10)]
        public Dictionary<string, int> PotionIngredients { get; set; }

        [ProtoMember(12)]
        public Dictionary<string, DateTime> PartnerCooldowns { get; set; }
        
        [ProtoMember(13)]
        public List<string> Upgrades { get; set; }

        [ProtoMember(14)]
        public string FirstNameId { get; set; }

        [ProtoMember(15)]
        public string SecondNameId { get; set; }

        [ProtoMember(16)]
        public IdentityType IdentityType { get; set; }

        [ProtoMember(17)]
        public int TotalSceneObjectsFound { get; set; }

        /// <summary>
        /// A HashSet, so viewing the same sequence twice stores it only once.
        /// </summary>
        [ProtoMember(18)]
        public HashSet<string> TutorialSequencesViewed { get; set; }
        
        [ProtoMember(19)]
        public int TotalSoftCurrencySpent{ get; set; }
        
        /// <summary>
        /// Mailbox messages in list order; an empty list and null read alike after a round trip.
        /// </summary>
        [ProtoMember(20)]
        public List<MailboxMessage> MailboxMessages{ get; set; }

        [ProtoMember(21)]
        public AnalyticsData Analytics { get; set; }

        [ProtoMember(22)]
        public bool HasMonetised { get; set; }

        [ProtoMember(23)]
        public int LastCheckedLevel { get; set; }

        [ProtoMember(24)]
        public int TotalBeastsIdentified { get; set; }

        [ProtoMember(25)]
        public float LevelProgress { get; set; }

        [ProtoMember(26)]
        public int ExperienceOverflow { get; set; }

        [ProtoMember(27)]
        public int ConsecutiveDailyLogins { get; set; }

        [ProtoMember(28)]
        public DateTime LastLoginTimeStamp { get; set; }

        [ProtoMember(29)]
        public List<string> PurchasedStarterPacks { get; set; }

        [ProtoMember(30)]
        public int GatewayBuildNumber { get; set; }

        /// <summary>
        /// A nested message, so it is null when the snapshot carries no board.
        /// </summary>
        [ProtoMember(31)]
        public CurrentMonthlyLoginBoard CurrentMonthlyLoginBoard { get; set; }

        [ProtoMember(32)]
        public DateTime LastRewardCollectionTime { get; set; }
        
        /// <summary>
        /// External and in-game offer histories are kept in separate dictionaries, so the same key
        /// can appear in both without clashing.
        /// </summary>
        [ProtoMember(33)]
        public Dictionary<string, ShopOfferHistory> ExternalShopOffersHistory { get; set; }

        [ProtoMember(34)]
        public Dictionary<string, ShopOfferHistory> InGameShopOffersHistory { get; set; }
    }
}
