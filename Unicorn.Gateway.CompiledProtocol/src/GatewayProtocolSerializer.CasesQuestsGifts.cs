/*
 * Converts gateway messages to and from the protobuf-net wire format, using one hand-written Read
 * or Write method per message type inside a TypeModel. Each Read loops over field headers until
 * the reader reports the end of the current message. It creates the target object the first time
 * any field arrives, fills properties by field number and skips numbers it does not know. Each
 * Write first rejects subclasses, then writes the fields in number order. Nested messages and
 * dictionary entries go out as length-delimited sub-items, and the matching Read overload is
 * called between StartSubItem and EndSubItem. Enum values outside the declared range throw on both
 * sides, so a bad value never reaches the wire or the object.
 */
namespace Unicorn.Gateway.CompiledProtocol
{
    using global::System;
    using global::ProtoBuf;
    using global::ProtoBuf.Meta;
    using global::System.Collections.Generic;
    
    public sealed partial class GatewayProtocolSerializer : TypeModel
    {
        /// <summary>
        /// Reads a UserProfileAggregateChanges from the reader's current position, either filling
        /// the instance passed in or creating one. Field 1 is the server stream version and field 2
        /// is the repeated domain events. The result is never null, even when the message has no
        /// fields.
        /// </summary>
        private static global::Unicorn.Gateway.Api.Dto.UserProfileAggregateChanges Read(global::Unicorn.Gateway.Api.Dto.UserProfileAggregateChanges value, ProtoReader reader) {
            int field;
            // ReadFieldHeader returns zero at the end of the stream or of the enclosing sub-item,
            // so the loop ends there; every field number read is positive.
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                    {
                        // The instance is created only once a field is actually seen, so a
                        // caller-supplied instance is filled in place rather than replaced. Every
                        // case repeats this check because any field may arrive first.
                        if (value == null)
                        {
                            global::Unicorn.Gateway.Api.Dto.UserProfileAggregateChanges created = new global::Unicorn.Gateway.Api.Dto.UserProfileAggregateChanges();
                            // Registers the new object with the reader as soon as it exists,
                            // before any of its fields are read.
                            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                            value = created;
                        }
                        // Stored as read; a later field 1 in the same message overwrites this
                        // value.
                        value.ServerStreamVersion = reader.ReadInt32();
                        break;
                    }
                    case 2:
                    {
                        if (value == null)
                        {
                            global::Unicorn.Gateway.Api.Dto.UserProfileAggregateChanges created = new global::Unicorn.Gateway.Api.Dto.UserProfileAggregateChanges();
                            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                            value = created;
                        }
                        // Existing items are kept and new ones appended, so a caller-supplied list
                        // or an earlier run of field 2 in the same message is extended rather than
                        // replaced.
                        List<global::Unicorn.Gateway.Api.Events.DomainEvent> events = value.Events;
                        List<global::Unicorn.Gateway.Api.Events.DomainEvent> originalEvents = events;
                        if (events == null)
                        {
                            events = new List<global::Unicorn.Gateway.Api.Events.DomainEvent>();
                        }
                        // Remembered so the loop below keeps consuming elements only while the
                        // next header repeats this same field number.
                        int eventsField = reader.FieldNumber;
                        do
                        {
                            // Each event is a length-delimited sub-item; the token must be passed
                            // back to EndSubItem so the reader moves past exactly that element's
                            // bytes.
                            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            // Passing null makes the DomainEvent overload produce a fresh object
                            // for every element instead of reusing one.
                            global::Unicorn.Gateway.Api.Events.DomainEvent item = global::Unicorn.Gateway.CompiledProtocol.GatewayProtocolSerializer.Read((global::Unicorn.Gateway.Api.Events.DomainEvent)null, reader);
                            global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                            events.Add(item);
                        } while (reader.TryReadFieldHeader(eventsField));
                        // The property is assigned only when a new list was created; if the object
                        // already had a list, the items were added to it in place. Example: Events
                        // null plus two elements gives a new two-item list assigned to Events.
                        events = (originalEvents != events) ? events : null;
                        if (events != null)
                        {
                            value.Events = events;
                        }
                        break;
                    }
                    default:
                    {
                        if (value == null)
                        {
                            global::Unicorn.Gateway.Api.Dto.UserProfileAggregateChanges created = new global::Unicorn.Gateway.Api.Dto.UserProfileAggregateChanges();
                            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                            value = created;
                        }
                        // Unknown field numbers are skipped whatever their wire type, so messages
                        // from a newer schema still parse and those fields are dropped.
                        reader.SkipField();
                        break;
                    }
                }
            }
            // An empty message, or one with only unknown fields, still yields a
            // default-constructed instance rather than null.
            if (value == null)
            {
                global::Unicorn.Gateway.Api.Dto.UserProfileAggregateChanges created = new global::Unicorn.Gateway.Api.Dto.UserProfileAggregateChanges();
                global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                value = created;
            }
            return value;
        }
        /// <summary>
        /// Writes a Gift as field 1 type, field 2 quantity and field 3 id. Fields 1 and 2 are
        /// always written, even when they hold default values.
        /// </summary>
        private static void Write(global::Unicorn.Gateway.Api.Dto.Gift value, ProtoWriter writer) {
            // Only the exact Gift type is accepted; a derived instance throws here instead of
            // being written without its extra members.
            if (value.GetType() != typeof(global::Unicorn.Gateway.Api.Dto.Gift))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(global::Unicorn.Gateway.Api.Dto.Gift), value.GetType());
            }
            global::Unicorn.Gateway.Api.Dto.GiftType type = value.Type;
            // The header is written before the range check, so an out-of-range type throws after
            // the header is already in the output.
            ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            int typeNumber = (int)type;
            // GiftType values 0 through 6 are accepted. Example: 7 or -1 fails this test and goes
            // to ThrowEnumException instead of being written.
            if (typeNumber >= 0 && typeNumber <= 6)
            {
                ProtoWriter.WriteInt32(typeNumber, writer);
            }
            else
            {
                ProtoWriter.ThrowEnumException(writer, type);
            }
            float quantity = value.Quantity;
            // The quantity goes out as a fixed 4-byte float, which the Read overload's ReadSingle
            // expects for field 2.
            ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Fixed32, writer);
            ProtoWriter.WriteSingle(quantity, writer);
            string id = value.Id;
            // A null id writes no field 3 at all, so after a round trip Id keeps whatever the new
            // Gift was constructed with.
            if (id != null)
            {
                ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
                ProtoWriter.WriteString(id, writer);
            }
        }
        /// <summary>
        /// Reads a Gift, checking the enum range on field 1 the same way Write does. Field 2 is a
        /// single-precision float and field 3 is the id string.
        /// </summary>
        private static global::Unicorn.Gateway.Api.Dto.Gift Read(global::Unicorn.Gateway.Api.Dto.Gift value, ProtoReader reader) {
            // Declared outside the loop; it holds default(GiftType) until a field 1 in range sets
            // it.
            global::Unicorn.Gateway.Api.Dto.GiftType type = default(global::Unicorn.Gateway.Api.Dto.GiftType);
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                    {
                        if (value == null)
                        {
                            global::Unicorn.Gateway.Api.Dto.Gift created = new global::Unicorn.Gateway.Api.Dto.Gift();
                            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                            value = created;
                        }
                        int typeNumber = reader.ReadInt32();
                        // Uses the same 0 to 6 range as Write, so any value one side produces the
                        // other accepts, and out-of-range numbers throw rather than becoming
                        // undeclared enum values.
                        if (typeNumber >= 0 && typeNumber <= 6)
                        {
                            type = (global::Unicorn.Gateway.Api.Dto.GiftType)typeNumber;
                        }
                        else
                        {
                            reader.ThrowEnumException(typeof(global::Unicorn.Gateway.Api.Dto.GiftType), typeNumber);
                        }
                        // Reached only with a value that passed the range check, because the else
                        // branch throws before getting here.
                        value.Type = type;
                        break;
                    }
                    case 2:
                    {
                        if (value == null)
                        {
                            global::Unicorn.Gateway.Api.Dto.Gift created = new global::Unicorn.Gateway.Api.Dto.Gift();
                            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                            value = created;
                        }
                        value.Quantity = reader.ReadSingle();
                        break;
                    }
                    case 3:
                    {
                        if (value == null)
                        {
                            global::Unicorn.Gateway.Api.Dto.Gift created = new global::Unicorn.Gateway.Api.Dto.Gift();
                            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                            value = created;
                        }
                        string id = reader.ReadString();
                        // Only a non-null string replaces Id.
                        if (id != null)
                        {
                            value.Id = id;
                        }
                        break;
                    }
                    default:
                    {
                        if (value == null)
                        {
                            global::Unicorn.Gateway.Api.Dto.Gift created = new global::Unicorn.Gateway.Api.Dto.Gift();
                            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                            value = created;
                        }
                        reader.SkipField();
                        break;
                    }
                }
            }
            if (value == null)
            {
                global::Unicorn.Gateway.Api.Dto.Gift created = new global::Unicorn.Gateway.Api.Dto.Gift();
                global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                value = created;
            }
            return value;
        }
        /// <summary>
        /// Writes AggregateStreamInfo as field 1 version and field 2 timestamp, both always written
        /// even when they hold default values.
        /// </summary>
        private static void Write(global::Unicorn.Gateway.Api.Dto.AggregateStreamInfo value, ProtoWriter writer) {
            if (value.GetType() != typeof(global::Unicorn.Gateway.Api.Dto.AggregateStreamInfo))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(global::Unicorn.Gateway.Api.Dto.AggregateStreamInfo), value.GetType());
            }
            ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteInt32(value.Version, writer);
            // The DateTime is written by BclHelpers as a length-delimited sub-message, not as a
            // plain number, so the reader must use BclHelpers.ReadDateTime on this field.
            ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.BclHelpers.WriteDateTime(value.Timestamp, writer);
        }
        /// <summary>
        /// Reads AggregateStreamInfo; a missing field leaves the property at the value it had on
        /// the instance, or at its default on a newly created one.
        /// </summary>
        private static global::Unicorn.Gateway.Api.Dto.AggregateStreamInfo Read(global::Unicorn.Gateway.Api.Dto.AggregateStreamInfo value, ProtoReader reader) {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                    {
                        if (value == null)
                        {
                            global::Unicorn.Gateway.Api.Dto.AggregateStreamInfo created = new global::Unicorn.Gateway.Api.Dto.AggregateStreamInfo();
                            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                            value = created;
                        }
                        value.Version = reader.ReadInt32();
                        break;
                    }
                    case 2:
                    {
                        if (value == null)
                        {
                            global::Unicorn.Gateway.Api.Dto.AggregateStreamInfo created = new global::Unicorn.Gateway.Api.Dto.AggregateStreamInfo();
                            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                            value = created;
                        }
                        // Mirrors BclHelpers.WriteDateTime in Write; the two must stay paired for
                        // the timestamp to round-trip.
                        value.Timestamp = global::ProtoBuf.BclHelpers.ReadDateTime(reader);
                        break;
                    }
                    default:
                    {
                        if (value == null)
                        {
                            global::Unicorn.Gateway.Api.Dto.AggregateStreamInfo created = new global::Unicorn.Gateway.Api.Dto.AggregateStreamInfo();
                            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                            value = created;
                        }
                        reader.SkipField();
                        break;
                    }
                }
            }
            if (value == null)
            {
                global::Unicorn.Gateway.Api.Dto.AggregateStreamInfo created = new global::Unicorn.Gateway.Api.Dto.AggregateStreamInfo();
                global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                value = created;
            }
            return value;
        }
        /// <summary>
        /// Writes a BeastQuest as field 1 id when non-null, field 2 state and field 3 met-condition
        /// count.
        /// </summary>
        private static void Write(global::Unicorn.Gateway.Api.Dto.BeastQuest value, ProtoWriter writer) {
            if (value.GetType() != typeof(global::Unicorn.Gateway.Api.Dto.BeastQuest))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(global::Unicorn.Gateway.Api.Dto.BeastQuest), value.GetType());
            }
            string beastQuestId = value.BeastQuestId;
            if (beastQuestId != null)
            {
                ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                ProtoWriter.WriteString(beastQuestId, writer);
            }
            global::Unicorn.Gateway.Api.Dto.BeastQuestState state = value.State;
            // As with Gift, the header is written before the state is validated.
            ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            int stateNumber = (int)state;
            // BeastQuestState is valid only from 1 to 3, so a state of zero, which is also
            // default(BeastQuestState), throws instead of being written.
            if (stateNumber >= 1 && stateNumber <= 3)
            {
                ProtoWriter.WriteInt32(stateNumber, writer);
            }
            else
            {
                ProtoWriter.ThrowEnumException(writer, state);
            }
            // The count is always written, including zero and negative values.
            ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteInt32(value.ConditionMetCount, writer);
        }
        /// <summary>
        /// Reads a BeastQuest, enforcing the 1 to 3 state range on field 2 to match Write.
        /// </summary>
        private static global::Unicorn.Gateway.Api.Dto.BeastQuest Read(global::Unicorn.Gateway.Api.Dto.BeastQuest value, ProtoReader reader) {
            // Stays zero until a valid field 2 arrives; without field 2 the property is never
            // assigned here.
            global::Unicorn.Gateway.Api.Dto.BeastQuestState state = default(global::Unicorn.Gateway.Api.Dto.BeastQuestState);
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                    {
                        if (value == null)
                        {
                            global::Unicorn.Gateway.Api.Dto.BeastQuest created = new global::Unicorn.Gateway.Api.Dto.BeastQuest();
                            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                            value = created;
                        }
                        string beastQuestId = reader.ReadString();
                        if (beastQuestId != null)
                        {
                            value.BeastQuestId = beastQuestId;
                        }
                        break;
                    }
                    case 2:
                    {
                        if (value == null)
                        {
                            global::Unicorn.Gateway.Api.Dto.BeastQuest created = new global::Unicorn.Gateway.Api.Dto.BeastQuest();
                            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                            value = created;
                        }
                        int stateNumber = reader.ReadInt32();
                        // Example: 2 is stored as that state, while 0 or 4 makes
                        // ThrowEnumException throw and aborts the whole read.
                        if (stateNumber >= 1 && stateNumber <= 3)
                        {
                            state = (global::Unicorn.Gateway.Api.Dto.BeastQuestState)stateNumber;
                        }
                        else
                        {
                            reader.ThrowEnumException(typeof(global::Unicorn.Gateway.Api.Dto.BeastQuestState), stateNumber);
                        }
                        value.State = state;
                        break;
                    }
                    case 3:
                    {
                        if (value == null)
                        {
                            global::Unicorn.Gateway.Api.Dto.BeastQuest created = new global::Unicorn.Gateway.Api.Dto.BeastQuest();
                            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                            value = created;
                        }
                        // Stored without any range check.
                        value.ConditionMetCount = reader.ReadInt32();
                        break;
                    }
                    default:
                    {
                        if (value == null)
                        {
                            global::Unicorn.Gateway.Api.Dto.BeastQuest created = new global::Unicorn.Gateway.Api.Dto.BeastQuest();
                            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                            value = created;
                        }
                        reader.SkipField();
                        break;
                    }
                }
            }
            if (value == null)
            {
                global::Unicorn.Gateway.Api.Dto.BeastQuest created = new global::Unicorn.Gateway.Api.Dto.BeastQuest();
                global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                value = created;
            }
            return value;
        }
        /// <summary>
        /// Writes CaseData with field 1 id and field 2 currency, then three dictionaries, then
        /// field 6 completion flag and field 7 start time. The field numbers here must match the
        /// cases in the CaseData Read.
        /// </summary>
        private static void Write(global::Unicorn.Gateway.Api.Dto.CaseData value, ProtoWriter writer) {
            if (value.GetType() != typeof(global::Unicorn.Gateway.Api.Dto.CaseData))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(global::Unicorn.Gateway.Api.Dto.CaseData), value.GetType());
            }
            string caseId = value.CaseId;
            if (caseId != null)
            {
                ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                ProtoWriter.WriteString(caseId, writer);
            }
            ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteInt32(value.CaseCurrency, writer);
            // A null dictionary writes nothing for field 3; an empty one does the same, since the
            // loop has no entries.
            Dictionary<string, global::Unicorn.Gateway.Api.Dto.SceneData> scenes = value.Scenes;
            if (scenes != null)
            {
                // Each dictionary entry becomes its own field 3 occurrence holding a key/value
                // sub-message, in the dictionary's enumeration order.
                foreach (global::System.Collections.Generic.KeyValuePair<string, global::Unicorn.Gateway.Api.Dto.SceneData> entry in scenes)
                {
                    ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
                    // StartSubItem reserves the length prefix that EndSubItem fills in once the
                    // entry's bytes are known.
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(null, writer);
                    // Resolves to the KeyValuePair overload for string keys and SceneData values,
                    // which writes one key and one value.
                    global::Unicorn.Gateway.CompiledProtocol.GatewayProtocolSerializer.Write(entry, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
            Dictionary<string, global::Unicorn.Gateway.Api.Dto.CaseElement> caseElements = value.CaseElementsIds;
            if (caseElements != null)
            {
                foreach (global::System.Collections.Generic.KeyValuePair<string, global::Unicorn.Gateway.Api.Dto.CaseElement> entry in caseElements)
                {
                    // Field 4 carries the CaseElementsIds entries with the same per-entry sub-item
                    // layout as the scenes.
                    ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(null, writer);
                    global::Unicorn.Gateway.CompiledProtocol.GatewayProtocolSerializer.Write(entry, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
            Dictionary<string, global::Unicorn.Gateway.Api.Dto.BeastQuest> beastQuests = value.BeastQuests;
            if (beastQuests != null)
            {
                foreach (global::System.Collections.Generic.KeyValuePair<string, global::Unicorn.Gateway.Api.Dto.BeastQuest> entry in beastQuests)
                {
                    // Field 5 carries the beast quest entries, one sub-item per key/value pair.
                    ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(null, writer);
                    global::Unicorn.Gateway.CompiledProtocol.GatewayProtocolSerializer.Write(entry, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
            ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
            // The flag is always written, so false also appears on the wire.
            ProtoWriter.WriteBoolean(value.AllCaseElementsComplete, writer);
            ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, writer);
            // Written through BclHelpers like the other timestamps, as a length-delimited
            // sub-message.
            global::ProtoBuf.BclHelpers.WriteDateTime(value.CaseStartTime, writer);
        }
        /// <summary>
        /// Reads CaseData by field number; each dictionary field is collected entry by entry into
        /// the dictionary the object already holds, or into a new one.
        /// </summary>
        private static global::Unicorn.Gateway.Api.Dto.CaseData Read(global::Unicorn.Gateway.Api.Dto.CaseData value, ProtoReader reader) {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                    {
                        if (value == null)
                        {
                            global::Unicorn.Gateway.Api.Dto.CaseData created = new global::Unicorn.Gateway.Api.Dto.CaseData();
                            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                            value = created;
                        }
                        string caseId = reader.ReadString();
                        if (caseId != null)
                        {
                            value.CaseId = caseId;
                        }
                        break;
                    }
                    case 2:
                    {
                        if (value == null)
                        {
                            global::Unicorn.Gateway.Api.Dto.CaseData created = new global::Unicorn.Gateway.Api.Dto.CaseData();
                            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                            value = created;
                        }
                        value.CaseCurrency = reader.ReadInt32();
                        break;
                    }
                    case 3:
                    {
                        if (value == null)
                        {
                            global::Unicorn.Gateway.Api.Dto.CaseData created = new global::Unicorn.Gateway.Api.Dto.CaseData();
                            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                            value = created;
                        }
                        // Entries are added to the existing Scenes dictionary when there is one; a
                        // new dictionary is created only when Scenes is null.
                        Dictionary<string, global::Unicorn.Gateway.Api.Dto.SceneData> scenes = value.Scenes;
                        Dictionary<string, global::Unicorn.Gateway.Api.Dto.SceneData> originalScenes = scenes;
                        if (scenes == null)
                        {
                            scenes = new Dictionary<string, global::Unicorn.Gateway.Api.Dto.SceneData>();
                        }
                        // Consecutive field 3 entries are consumed in this inner loop; entries
                        // after another field come back through this case and go into the same
                        // dictionary.
                        int scenesField = reader.FieldNumber;
                        do
                        {
                            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            // A default pair is passed in, so the KeyValuePair overload builds the
                            // entry from scratch.
                            global::System.Collections.Generic.KeyValuePair<string, global::Unicorn.Gateway.Api.Dto.SceneData> entry = global::Unicorn.Gateway.CompiledProtocol.GatewayProtocolSerializer.Read(default(global::System.Collections.Generic.KeyValuePair<string, global::Unicorn.Gateway.Api.Dto.SceneData>), reader);
                            global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                            ((ICollection<global::System.Collections.Generic.KeyValuePair<string, global::Unicorn.Gateway.Api.Dto.SceneData>>)scenes).Add(entry);
                        }
                        while (reader.TryReadFieldHeader(scenesField));
                        // Assigns Scenes only if a dictionary was created above; otherwise the
                        // entries already went into the object's own dictionary.
                        scenes = (originalScenes != scenes) ? scenes : null;
                        if (scenes != null)
                        {
                            value.Scenes = scenes;
                        }
                        break;
                    }
                    case 4:
                    {
                        if (value == null)
                        {
                            global::Unicorn.Gateway.Api.Dto.CaseData created = new global::Unicorn.Gateway.Api.Dto.CaseData();
                            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                            value = created;
                        }
                        // Same merge pattern as Scenes, for field 4 into CaseElementsIds.
                        Dictionary<string, global::Unicorn.Gateway.Api.Dto.CaseElement> caseElements = value.CaseElementsIds;
                        Dictionary<string, global::Unicorn.Gateway.Api.Dto.CaseElement> originalCaseElements = caseElements;
                        if (caseElements == null)
                        {
                            caseElements = new Dictionary<string, global::Unicorn.Gateway.Api.Dto.CaseElement>();
                        }
                        int caseElementsField = reader.FieldNumber;
                        do
                        {
                            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            global::System.Collections.Generic.KeyValuePair<string, global::Unicorn.Gateway.Api.Dto.CaseElement> entry = global::Unicorn.Gateway.CompiledProtocol.GatewayProtocolSerializer.Read(default(global::System.Collections.Generic.KeyValuePair<string, global::Unicorn.Gateway.Api.Dto.CaseElement>), reader);
                            global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                            ((ICollection<global::System.Collections.Generic.KeyValuePair<string, global::Unicorn.Gateway.Api.Dto.CaseElement>>)caseElements).Add(entry);
                        }
                        while (reader.TryReadFieldHeader(caseElementsField));
                        // A repeated key across entries makes the dictionary's Add throw, so
                        // duplicate keys in field 4 end the read with an exception.
                        caseElements = (originalCaseElements != caseElements) ? caseElements : null;
                        if (caseElements != null)
                        {
                            value.CaseElementsIds = caseElements;
                        }
                        break;
                    }
                    case 5:
                    {
                        if (value == null)
                        {
                            global::Unicorn.Gateway.Api.Dto.CaseData created = new global::Unicorn.Gateway.Api.Dto.CaseData();
                            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                            value = created;
                        }
                        // Same merge pattern for field 5 into BeastQuests; each entry's value is
                        // read through the BeastQuest overload shown above.
                        Dictionary<string, global::Unicorn.Gateway.Api.Dto.BeastQuest> beastQuests = value.BeastQuests;
                        Dictionary<string, global::Unicorn.Gateway.Api.Dto.BeastQuest> originalBeastQuests = beastQuests;
                        if (beastQuests == null)
                        {
                            beastQuests = new Dictionary<string, global::Unicorn.Gateway.Api.Dto.BeastQuest>();
                        }
                        int beastQuestsField = reader.FieldNumber;
                        do
                        {
                            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            global::System.Collections.Generic.KeyValuePair<string, global::Unicorn.Gateway.Api.Dto.BeastQuest> entry = global::Unicorn.Gateway.CompiledProtocol.GatewayProtocolSerializer.Read(default(global::System.Collections.Generic.KeyValuePair<string, global::Unicorn.Gateway.Api.Dto.BeastQuest>), reader);
                            global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                            ((ICollection<global::System.Collections.Generic.KeyValuePair<string, global::Unicorn.Gateway.Api.Dto.BeastQuest>>)beastQuests).Add(entry);
                        }
                        while (reader.TryReadFieldHeader(beastQuestsField));
                        beastQuests = (originalBeastQuests != beastQuests) ? beastQuests : null;
                        if (beastQuests != null)
                        {
                            value.BeastQuests = beastQuests;
                        }
                        break;
                    }
                    case 6:
                    {
                        if (value == null)
                        {
                            global::Unicorn.Gateway.Api.Dto.CaseData created = new global::Unicorn.Gateway.Api.Dto.CaseData();
                            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                            value = created;
                        }
                        // Read as a varint boolean, matching WriteBoolean in Write.
                        value.AllCaseElementsComplete = reader.ReadBoolean();
                        break;
                    }
                    case 7:
                    {
                        if (value == null)
                        {
                            global::Unicorn.Gateway.Api.Dto.CaseData created = new global::Unicorn.Gateway.Api.Dto.CaseData();
                            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                            value = created;
                        }
                        // Must stay paired with the BclHelpers.WriteDateTime used for field 7 in
                        // Write.
                        value.CaseStartTime = global::ProtoBuf.BclHelpers.ReadDateTime(reader);
                        break;
                    }
                    default:
                    {
                        if (value == null)
                        {
                            global::Unicorn.Gateway.Api.Dto.CaseData created = new global::Unicorn.Gateway.Api.Dto.CaseData();
                            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                            value = created;
                        }
                        reader.SkipField();
                        break;
                    }
                }
            }
            // A CaseData with no fields still comes back as an empty instance, its dictionaries
            // left as the constructor set them.
            if (value == null)
            {
                global::Unicorn.Gateway.Api.Dto.CaseData created = new global::Unicorn.Gateway.Api.Dto.CaseData();
                global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                value = created;
            }
            return value;
        }
        /// <summary>
        /// Writes a CaseElement as field 1 id when non-null, field 2 start time only when set, and
        /// field 3 state always.
        /// </summary>
        private static void Write(global::Unicorn.Gateway.Api.Dto.CaseElement value, ProtoWriter writer) {
            if (value.GetType() != typeof(global::Unicorn.Gateway.Api.Dto.CaseElement))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(global::Unicorn.Gateway.Api.Dto.CaseElement), value.GetType());
            }
            string caseElementId = value.CaseElementId;
            if (caseElementId != null)
            {
                ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                ProtoWriter.WriteString(caseElementId, writer);
            }
            global::System.DateTime? timeStarted = value.TimeStarted;
            // A null TimeStarted writes no field 2, so the absence of the field is what marks a
            // case element as not started.
            if (timeStarted.HasValue)
            {
                // Safe to unwrap with Value because HasValue was just checked.
                ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.BclHelpers.WriteDateTime(timeStarted.Value, writer);
            }
            global::Unicorn.Gateway.Api.Dto.CaseElementState state = value.State;
            ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
            int stateNumber = (int)state;
            // CaseElementState is valid from 1 to 4. Example: a default state of 0 fails this
            // check and throws after the field 3 header has been written.
            if (stateNumber >= 1 && stateNumber <= 4)
            {
                ProtoWriter.WriteInt32(stateNumber, writer);
            }
            else
            {
                ProtoWriter.ThrowEnumException(writer, state);
            }
        }
    }
}
