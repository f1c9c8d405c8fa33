/*
 * Protobuf mailbox entry: a message GUID, template id, timestamp, optional gift, sender id and
 * free-form string parameters.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace Unicorn.Gateway.Api.Dto
{
    [ProtoContract]
    public class MailboxMessage
    {
        [ProtoMember(1)]
        public Guid MessageGuid { get; set; }

        /// <summary>
        /// Tags run 1, 3, 4 and onward, with 2 unassigned; a new member must take a tag not used in
        /// this contract.
        /// </summary>
        [ProtoMember(3)]
        public String TemplateId { get; set; }

        [ProtoMember(4)]
        public DateTime Timestamp { get; set; }

        [ProtoMember(5)]
        public Gift Gift { get; set; }

        [ProtoMember(6)]
        public String SenderUserId { get; set; }

        [ProtoMember(7)]
        public Dictionary<string, string> Parameters { get; set; }
    }

    public enum MailboxMessageType
    {
        Unknown = 0,
        UserGift = 1,
        AdminGift = 2,
        RequestForEnergy = 3, 
        BroadcastMessage = 4,
        DailyBonusReward = 5,
        MonthlyBonusReward = 6
    }
}
