/*
 * Encodes and decodes several player-profile data types in the protocol buffer wire format, using
 * protobuf-net's ProtoWriter and ProtoReader directly. Each Write walks a type's fields in
 * field-number order, skips values equal to their default, writes a header plus value, and finally
 * replays any unknown fields stored on the object. Each Read loops over field headers, creates its
 * target on the first field it sees, and stores unrecognised fields so a later Write can replay
 * them. Nested objects travel as length-delimited sub-items: the matching Write or Read overload
 * runs between StartSubItem and EndSubItem. Enum members map to fixed wire integers through
 * explicit switches, so any unlisted member or number throws.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class ProtoSerializer : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Serialises one earning entry as up to three varint fields: the earning type as field 1,
    /// value as field 2 and value2 as field 3, followed by any extension data.
    /// </summary>
    private static void Write(LorriTra.DataModel.PlayerProfile.PlayerEarning.PlayerEarningDetail.PlayerEarningDetailEntry obj, ProtoBuf.ProtoWriter writer)
    {
        var typedObj = (LorriTra.DataModel.PlayerProfile.PlayerEarning.PlayerEarningDetail.PlayerEarningDetailEntry)obj;
        // Only the exact entry type is accepted; a derived instance throws, because this method
        // knows only this type's fields.
        if(typedObj.GetType() != typeof(LorriTra.DataModel.PlayerProfile.PlayerEarning.PlayerEarningDetail.PlayerEarningDetailEntry)) TypeModel.ThrowUnexpectedSubtype(typeof(LorriTra.DataModel.PlayerProfile.PlayerEarning.PlayerEarningDetail.PlayerEarningDetailEntry), typedObj.GetType());

        {
            var value = typedObj.key;
            // BASE_REWARD is treated as the default and is not written, so the field takes no
            // bytes. On read, a missing field 1 leaves key with whatever value the fresh instance
            // starts with.
            if(value != LorriTra.DataModel.EarningType.BASE_REWARD)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                // Each member maps to a fixed wire number that is not its position in the list.
                // For example, RESULT_REWARD gives header byte 0x08 (field 1, varint) followed by
                // 0x02, and LEVELUP_HARD_CURRENCY_REWARD writes 240, which takes two varint bytes.
                switch (value)
                {
                    case LorriTra.DataModel.EarningType.BASE_REWARD: ProtoBuf.ProtoWriter.WriteInt32(1, writer); break;
                    case LorriTra.DataModel.EarningType.RESULT_REWARD: ProtoBuf.ProtoWriter.WriteInt32(2, writer); break;
                    case LorriTra.DataModel.EarningType.RANK_DIFFERENCE_REWARD: ProtoBuf.ProtoWriter.WriteInt32(4, writer); break;
                    case LorriTra.DataModel.EarningType.ROUND_REWARD: ProtoBuf.ProtoWriter.WriteInt32(8, writer); break;
                    case LorriTra.DataModel.EarningType.STAFF_SALARY: ProtoBuf.ProtoWriter.WriteInt32(15, writer); break;
                    case LorriTra.DataModel.EarningType.UNIQUE_ENTRY: ProtoBuf.ProtoWriter.WriteInt32(16, writer); break;
                    case LorriTra.DataModel.EarningType.MATCH_EXPERIENCE_REWARD: ProtoBuf.ProtoWriter.WriteInt32(32, writer); break;
                    case LorriTra.DataModel.EarningType.MATCH_SOFT_CURRENCY_REWARD: ProtoBuf.ProtoWriter.WriteInt32(64, writer); break;
                    case LorriTra.DataModel.EarningType.TOURNAMENT_HARD_CURRENCY_REWARD: ProtoBuf.ProtoWriter.WriteInt32(128, writer); break;
                    case LorriTra.DataModel.EarningType.LEVELUP_HARD_CURRENCY_REWARD: ProtoBuf.ProtoWriter.WriteInt32(240, writer); break;
                    // A member that has no case here throws. The field header has already been
                    // written by then, so the writer is left partway through this field.
                    default: ProtoBuf.ProtoWriter.ThrowEnumException(writer, value); break;
                }
            }
        }

        {
            var value = typedObj.value;
            // Zero is omitted, following proto3-style default skipping. For example, value 5
            // encodes as 0x10 0x05, where 0x10 is field 2 with wire type varint.
            if(value != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                // WriteInt32 on a negative number sign-extends it, so -1 takes ten varint bytes on
                // the wire.
                ProtoBuf.ProtoWriter.WriteInt32(value, writer);
            }
        }

        {
            var value = typedObj.value2;
            // Same zero-skipping rule as value, but under field 3. For example, value2 = 7 encodes
            // as 0x18 0x07.
            if(value != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(value, writer);
            }
        }

        // Replays fields that Read did not recognise, so unknown data received from a peer
        // survives a read-then-write round trip. They follow the known fields.
        ProtoBuf.ProtoWriter.AppendExtensionData(typedObj, writer);
    }
    /// <summary>
    /// Fills typedObj from the reader, or a new entry when it is null, and returns it. The reader
    /// is expected to be positioned inside this message, for example within a sub-item started by
    /// the caller.
    /// </summary>
    private static LorriTra.DataModel.PlayerProfile.PlayerEarning.PlayerEarningDetail.PlayerEarningDetailEntry Read(LorriTra.DataModel.PlayerProfile.PlayerEarning.PlayerEarningDetail.PlayerEarningDetailEntry typedObj, ProtoBuf.ProtoReader reader)
    {
        int field;
        // ReadFieldHeader returns zero or less at the end of the current message or sub-item,
        // which ends the loop.
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 1:
                    // The object is created on the first field only when the caller passed null.
                    // NoteObject registers it with the reader before any of its members are filled
                    // in.
                    if(typedObj == default(LorriTra.DataModel.PlayerProfile.PlayerEarning.PlayerEarningDetail.PlayerEarningDetailEntry)) ProtoBuf.ProtoReader.NoteObject(typedObj = new LorriTra.DataModel.PlayerProfile.PlayerEarning.PlayerEarningDetail.PlayerEarningDetailEntry(), reader);
                    {
                        var x = reader.ReadInt32();
                        // Inverse of the mapping in Write: for example, 15 becomes STAFF_SALARY. A
                        // number outside the listed set, such as 3, throws through
                        // ThrowEnumException instead of storing an undefined enum value.
                        switch (x)
                        {
                            case 1: typedObj.key = LorriTra.DataModel.EarningType.BASE_REWARD; break;
                            case 2: typedObj.key = LorriTra.DataModel.EarningType.RESULT_REWARD; break;
                            case 4: typedObj.key = LorriTra.DataModel.EarningType.RANK_DIFFERENCE_REWARD; break;
                            case 8: typedObj.key = LorriTra.DataModel.EarningType.ROUND_REWARD; break;
                            case 15: typedObj.key = LorriTra.DataModel.EarningType.STAFF_SALARY; break;
                            case 16: typedObj.key = LorriTra.DataModel.EarningType.UNIQUE_ENTRY; break;
                            case 32: typedObj.key = LorriTra.DataModel.EarningType.MATCH_EXPERIENCE_REWARD; break;
                            case 64: typedObj.key = LorriTra.DataModel.EarningType.MATCH_SOFT_CURRENCY_REWARD; break;
                            case 128: typedObj.key = LorriTra.DataModel.EarningType.TOURNAMENT_HARD_CURRENCY_REWARD; break;
                            case 240: typedObj.key = LorriTra.DataModel.EarningType.LEVELUP_HARD_CURRENCY_REWARD; break;
                            default: reader.ThrowEnumException(typeof(LorriTra.DataModel.EarningType), x); break;
                        }
                    }
                    break;
                case 2:
                    if(typedObj == default(LorriTra.DataModel.PlayerProfile.PlayerEarning.PlayerEarningDetail.PlayerEarningDetailEntry)) ProtoBuf.ProtoReader.NoteObject(typedObj = new LorriTra.DataModel.PlayerProfile.PlayerEarning.PlayerEarningDetail.PlayerEarningDetailEntry(), reader);
                    // If field 2 occurs more than once, each read overwrites the last, so the
                    // final occurrence wins.
                    typedObj.value = reader.ReadInt32();
                    break;
                case 3:
                    if(typedObj == default(LorriTra.DataModel.PlayerProfile.PlayerEarning.PlayerEarningDetail.PlayerEarningDetailEntry)) ProtoBuf.ProtoReader.NoteObject(typedObj = new LorriTra.DataModel.PlayerProfile.PlayerEarning.PlayerEarningDetail.PlayerEarningDetailEntry(), reader);
                    typedObj.value2 = reader.ReadInt32();
                    break;
                default:
                    if(typedObj == default(LorriTra.DataModel.PlayerProfile.PlayerEarning.PlayerEarningDetail.PlayerEarningDetailEntry)) ProtoBuf.ProtoReader.NoteObject(typedObj = new LorriTra.DataModel.PlayerProfile.PlayerEarning.PlayerEarningDetail.PlayerEarningDetailEntry(), reader);
                    // Any field number other than 1 to 3 is kept as extension data on the object
                    // rather than dropped, and Write appends it back after the known fields.
                    reader.AppendExtensionData(typedObj);
                    break;
            }
        }
        // An empty message has no fields, so nothing was created in the loop. This line still
        // produces an instance, so a non-null result is returned even for zero bytes of input.
        if(typedObj == null) ProtoBuf.ProtoReader.NoteObject(typedObj = new LorriTra.DataModel.PlayerProfile.PlayerEarning.PlayerEarningDetail.PlayerEarningDetailEntry(), reader);
        return typedObj;
    }
    /// <summary>
    /// Writes the currency list as repeated field 1. Each entry is a nested message encoded by the
    /// PlayerEventEarningDetailEntry overload.
    /// </summary>
    private static void Write(LorriTra.DataModel.PlayerProfile.PlayerEarning.PlayerEventEarningDetail obj, ProtoBuf.ProtoWriter writer)
    {
        var typedObj = (LorriTra.DataModel.PlayerProfile.PlayerEarning.PlayerEventEarningDetail)obj;
        if(typedObj.GetType() != typeof(LorriTra.DataModel.PlayerProfile.PlayerEarning.PlayerEventEarningDetail)) TypeModel.ThrowUnexpectedSubtype(typeof(LorriTra.DataModel.PlayerProfile.PlayerEarning.PlayerEventEarningDetail), typedObj.GetType());

        {
            var value = typedObj.currency;
            if(value != null)
            {
                // Each element gets its own length-delimited header instead of one packed block. A
                // null list writes nothing, and so does an empty list, so readers cannot tell the
                // two apart.
                foreach(var item in value)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                    // StartSubItem and EndSubItem bracket the nested write so a length prefix
                    // covering exactly the entry's bytes is emitted. Each token must be passed to
                    // its matching EndSubItem.
                    var t0 = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                    ProtoSerializer.Write(item, writer);
                    ProtoBuf.ProtoWriter.EndSubItem(t0, writer);
                }
            }
        }

        ProtoBuf.ProtoWriter.AppendExtensionData(typedObj, writer);
    }
    /// <summary>
    /// Reads repeated field 1 into entries of the currency collection; any other field becomes
    /// extension data.
    /// </summary>
    private static LorriTra.DataModel.PlayerProfile.PlayerEarning.PlayerEventEarningDetail Read(LorriTra.DataModel.PlayerProfile.PlayerEarning.PlayerEventEarningDetail typedObj, ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 1:
                    if(typedObj == default(LorriTra.DataModel.PlayerProfile.PlayerEarning.PlayerEventEarningDetail)) ProtoBuf.ProtoReader.NoteObject(typedObj = new LorriTra.DataModel.PlayerProfile.PlayerEarning.PlayerEventEarningDetail(), reader);
                    {
                        var t0 = typedObj.currency ?? new System.Collections.Generic.List<LorriTra.DataModel.PlayerProfile.PlayerEarning.PlayerEventEarningDetail.PlayerEventEarningDetailEntry>();
                        // FieldNumber is saved so the do-while loop below can keep consuming
                        // consecutive field 1 headers without leaving this case. Three adjacent
                        // entries are read in one pass, while a non-adjacent repeat re-enters the
                        // case through the outer switch.
                        var oldField = reader.FieldNumber;
                        do
                        {
                            var t1 = t0;
                            var t2 = ProtoBuf.ProtoReader.StartSubItem(reader);
                            // Passing the default value makes the entry reader create a new object
                            // for every element instead of refilling a shared one.
                            var t3 = ProtoSerializer.Read(default(LorriTra.DataModel.PlayerProfile.PlayerEarning.PlayerEventEarningDetail.PlayerEventEarningDetailEntry), reader);
                            ProtoBuf.ProtoReader.EndSubItem(t2, reader);
                            t1.Add(t3);
                        }
                        while (reader.TryReadFieldHeader(oldField));
                    }
                    break;
                default:
                    if(typedObj == default(LorriTra.DataModel.PlayerProfile.PlayerEarning.PlayerEventEarningDetail)) ProtoBuf.ProtoReader.NoteObject(typedObj = new LorriTra.DataModel.PlayerProfile.PlayerEarning.PlayerEventEarningDetail(), reader);
                    reader.AppendExtensionData(typedObj);
                    break;
            }
        }
        if(typedObj == null) ProtoBuf.ProtoReader.NoteObject(typedObj = new LorriTra.DataModel.PlayerProfile.PlayerEarning.PlayerEventEarningDetail(), reader);
        return typedObj;
    }
    /// <summary>
    /// Writes one event earning entry: eventID as string field 1 and value as varint field 2, then
    /// any extension data.
    /// </summary>
    private static void Write(LorriTra.DataModel.PlayerProfile.PlayerEarning.PlayerEventEarningDetail.PlayerEventEarningDetailEntry obj, ProtoBuf.ProtoWriter writer)
    {
        var typedObj = (LorriTra.DataModel.PlayerProfile.PlayerEarning.PlayerEventEarningDetail.PlayerEventEarningDetailEntry)obj;
        if(typedObj.GetType() != typeof(LorriTra.DataModel.PlayerProfile.PlayerEarning.PlayerEventEarningDetail.PlayerEventEarningDetailEntry)) TypeModel.ThrowUnexpectedSubtype(typeof(LorriTra.DataModel.PlayerProfile.PlayerEarning.PlayerEventEarningDetail.PlayerEventEarningDetailEntry), typedObj.GetType());

        {
            var value = typedObj.eventID;
            // Both null and the empty string are skipped. For example, eventID "ab" encodes as
            // 0x0A 0x02 followed by the two UTF-8 bytes.
            if(value != default(string) && value != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(value, writer);
            }
        }

        {
            var value = typedObj.value;
            if(value != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(value, writer);
            }
        }

        ProtoBuf.ProtoWriter.AppendExtensionData(typedObj, writer);
    }
    private static LorriTra.DataModel.PlayerProfile.PlayerEarning.PlayerEventEarningDetail.PlayerEventEarningDetailEntry Read(LorriTra.DataModel.PlayerProfile.PlayerEarning.PlayerEventEarningDetail.PlayerEventEarningDetailEntry typedObj, ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 1:
                    if(typedObj == default(LorriTra.DataModel.PlayerProfile.PlayerEarning.PlayerEventEarningDetail.PlayerEventEarningDetailEntry)) ProtoBuf.ProtoReader.NoteObject(typedObj = new LorriTra.DataModel.PlayerProfile.PlayerEarning.PlayerEventEarningDetail.PlayerEventEarningDetailEntry(), reader);
                    {
                        var x = reader.ReadString();
                        // The null check leaves any existing eventID untouched when the reader
                        // yields no string.
                        if(x != null) typedObj.eventID = x;
                    }
                    break;
                case 2:
                    if(typedObj == default(LorriTra.DataModel.PlayerProfile.PlayerEarning.PlayerEventEarningDetail.PlayerEventEarningDetailEntry)) ProtoBuf.ProtoReader.NoteObject(typedObj = new LorriTra.DataModel.PlayerProfile.PlayerEarning.PlayerEventEarningDetail.PlayerEventEarningDetailEntry(), reader);
                    // A zero is written only when it arrives explicitly; an absent field 2 leaves
                    // value as it was on the instance.
                    typedObj.value = reader.ReadInt32();
                    break;
                default:
                    if(typedObj == default(LorriTra.DataModel.PlayerProfile.PlayerEarning.PlayerEventEarningDetail.PlayerEventEarningDetailEntry)) ProtoBuf.ProtoReader.NoteObject(typedObj = new LorriTra.DataModel.PlayerProfile.PlayerEarning.PlayerEventEarningDetail.PlayerEventEarningDetailEntry(), reader);
                    reader.AppendExtensionData(typedObj);
                    break;
            }
        }
        if(typedObj == null) ProtoBuf.ProtoReader.NoteObject(typedObj = new LorriTra.DataModel.PlayerProfile.PlayerEarning.PlayerEventEarningDetail.PlayerEventEarningDetailEntry(), reader);
        return typedObj;
    }
    /// <summary>
    /// Writes two lists of PlayerProfile, npcs as field 1 and pcs as field 2, each element as its
    /// own length-delimited sub-item through the PlayerProfile overload.
    /// </summary>
    private static void Write(LorriTra.DataModel.PlayerProfileDB obj, ProtoBuf.ProtoWriter writer)
    {
        var typedObj = (LorriTra.DataModel.PlayerProfileDB)obj;
        if(typedObj.GetType() != typeof(LorriTra.DataModel.PlayerProfileDB)) TypeModel.ThrowUnexpectedSubtype(typeof(LorriTra.DataModel.PlayerProfileDB), typedObj.GetType());

        {
            var value = typedObj.npcs;
            if(value != null)
            {
                foreach(var item in value)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                    var t0 = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                    ProtoSerializer.Write(item, writer);
                    ProtoBuf.ProtoWriter.EndSubItem(t0, writer);
                }
            }
        }

        {
            // pcs uses exactly the same encoding as npcs, differing only in the field number, so
            // the field number alone tells the reader which list an element belongs to.
            var value = typedObj.pcs;
            if(value != null)
            {
                foreach(var item in value)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                    var t0 = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                    ProtoSerializer.Write(item, writer);
                    ProtoBuf.ProtoWriter.EndSubItem(t0, writer);
                }
            }
        }

        ProtoBuf.ProtoWriter.AppendExtensionData(typedObj, writer);
    }
    /// <summary>
    /// Decodes field 1 into the npcs collection and field 2 into the pcs collection, with a
    /// separate inner loop for each run of same-numbered headers.
    /// </summary>
    private static LorriTra.DataModel.PlayerProfileDB Read(LorriTra.DataModel.PlayerProfileDB typedObj, ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 1:
                    if(typedObj == default(LorriTra.DataModel.PlayerProfileDB)) ProtoBuf.ProtoReader.NoteObject(typedObj = new LorriTra.DataModel.PlayerProfileDB(), reader);
                    {
                        var t0 = typedObj.npcs ?? new System.Collections.Generic.List<LorriTra.DataModel.PlayerProfile>();
                        // The saved field number limits the inner loop to consecutive field 1
                        // headers. If a field 2 header arrives, control returns to the outer
                        // switch.
                        var oldField = reader.FieldNumber;
                        do
                        {
                            var t1 = t0;
                            var t2 = ProtoBuf.ProtoReader.StartSubItem(reader);
                            // Each element is decoded as a fresh PlayerProfile inside its own
                            // sub-item bounds, so the nested reader stops at that element's
                            // length.
                            var t3 = ProtoSerializer.Read(default(LorriTra.DataModel.PlayerProfile), reader);
                            ProtoBuf.ProtoReader.EndSubItem(t2, reader);
                            t1.Add(t3);
                        }
                        while (reader.TryReadFieldHeader(oldField));
                    }
                    break;
                case 2:
                    if(typedObj == default(LorriTra.DataModel.PlayerProfileDB)) ProtoBuf.ProtoReader.NoteObject(typedObj = new LorriTra.DataModel.PlayerProfileDB(), reader);
                    {
                        var t0 = typedObj.pcs ?? new System.Collections.Generic.List<LorriTra.DataModel.PlayerProfile>();
                        // Same run-reading pattern as field 1, applied to field 2.
                        var oldField = reader.FieldNumber;
                        do
                        {
                            var t1 = t0;
                            var t2 = ProtoBuf.ProtoReader.StartSubItem(reader);
                            var t3 = ProtoSerializer.Read(default(LorriTra.DataModel.PlayerProfile), reader);
                            ProtoBuf.ProtoReader.EndSubItem(t2, reader);
                            t1.Add(t3);
                        }
                        while (reader.TryReadFieldHeader(oldField));
                    }
                    break;
                default:
                    if(typedObj == default(LorriTra.DataModel.PlayerProfileDB)) ProtoBuf.ProtoReader.NoteObject(typedObj = new LorriTra.DataModel.PlayerProfileDB(), reader);
                    reader.AppendExtensionData(typedObj);
                    break;
            }
        }
        if(typedObj == null) ProtoBuf.ProtoReader.NoteObject(typedObj = new LorriTra.DataModel.PlayerProfileDB(), reader);
        return typedObj;
    }
    /// <summary>
    /// Writes a profile identifier: id as string field 1 and the profile type as varint field 2.
    /// </summary>
    private static void Write(LorriTra.DataModel.PlayerProfileId obj, ProtoBuf.ProtoWriter writer)
    {
        var typedObj = (LorriTra.DataModel.PlayerProfileId)obj;
        if(typedObj.GetType() != typeof(LorriTra.DataModel.PlayerProfileId)) TypeModel.ThrowUnexpectedSubtype(typeof(LorriTra.DataModel.PlayerProfileId), typedObj.GetType());

        {
            var value = typedObj.id;
            if(value != default(string) && value != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(value, writer);
            }
        }

        {
            var value = typedObj.type;
            // NONE is the skipped default. PLAYABLE writes 0x10 0x01 and NONPLAYABLE writes 0x10
            // 0x02, so a NONE type contributes no bytes.
            if(value != LorriTra.DataModel.ProfileType.NONE)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                switch (value)
                {
                    case LorriTra.DataModel.ProfileType.NONE: ProtoBuf.ProtoWriter.WriteInt32(0, writer); break;
                    case LorriTra.DataModel.ProfileType.PLAYABLE: ProtoBuf.ProtoWriter.WriteInt32(1, writer); break;
                    case LorriTra.DataModel.ProfileType.NONPLAYABLE: ProtoBuf.ProtoWriter.WriteInt32(2, writer); break;
                    default: ProtoBuf.ProtoWriter.ThrowEnumException(writer, value); break;
                }
            }
        }

        ProtoBuf.ProtoWriter.AppendExtensionData(typedObj, writer);
    }
    private static LorriTra.DataModel.PlayerProfileId Read(LorriTra.DataModel.PlayerProfileId typedObj, ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 1:
                    if(typedObj == default(LorriTra.DataModel.PlayerProfileId)) ProtoBuf.ProtoReader.NoteObject(typedObj = new LorriTra.DataModel.PlayerProfileId(), reader);
                    {
                        var x = reader.ReadString();
                        if(x != null) typedObj.id = x;
                    }
                    break;
                case 2:
                    if(typedObj == default(LorriTra.DataModel.PlayerProfileId)) ProtoBuf.ProtoReader.NoteObject(typedObj = new LorriTra.DataModel.PlayerProfileId(), reader);
                    {
                        // Wire numbers 0 to 2 map back to NONE, PLAYABLE and NONPLAYABLE; any
                        // other number throws. An explicit 0 on the wire sets NONE.
                        var x = reader.ReadInt32();
                        switch (x)
                        {
                            case 0: typedObj.type = LorriTra.DataModel.ProfileType.NONE; break;
                            case 1: typedObj.type = LorriTra.DataModel.ProfileType.PLAYABLE; break;
                            case 2: typedObj.type = LorriTra.DataModel.ProfileType.NONPLAYABLE; break;
                            default: reader.ThrowEnumException(typeof(LorriTra.DataModel.ProfileType), x); break;
                        }
                    }
                    break;
                default:
                    if(typedObj == default(LorriTra.DataModel.PlayerProfileId)) ProtoBuf.ProtoReader.NoteObject(typedObj = new LorriTra.DataModel.PlayerProfileId(), reader);
                    reader.AppendExtensionData(typedObj);
                    break;
            }
        }
        // A zero-length identifier message still yields a new instance, with id and type left as
        // the constructor sets them.
        if(typedObj == null) ProtoBuf.ProtoReader.NoteObject(typedObj = new LorriTra.DataModel.PlayerProfileId(), reader);
        return typedObj;
    }
    /// <summary>
    /// Writes display parameters: firstTab as varint field 1, each orderStats entry as a varint
    /// under field 2, and each priceEditName integer as a varint under field 3.
    /// </summary>
    private static void Write(LorriTra.DataModel.PlayerProfileParameters obj, ProtoBuf.ProtoWriter writer)
    {
        var typedObj = (LorriTra.DataModel.PlayerProfileParameters)obj;
        if(typedObj.GetType() != typeof(LorriTra.DataModel.PlayerProfileParameters)) TypeModel.ThrowUnexpectedSubtype(typeof(LorriTra.DataModel.PlayerProfileParameters), typedObj.GetType());

        {
            var value = typedObj.firstTab;
            // RECORD is the skipped default; STATS writes 0x08 0x01.
            if(value != LorriTra.DataModel.DefaultTab.RECORD)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                switch (value)
                {
                    case LorriTra.DataModel.DefaultTab.RECORD: ProtoBuf.ProtoWriter.WriteInt32(0, writer); break;
                    case LorriTra.DataModel.DefaultTab.STATS: ProtoBuf.ProtoWriter.WriteInt32(1, writer); break;
                    default: ProtoBuf.ProtoWriter.ThrowEnumException(writer, value); break;
                }
            }
        }

        {
            var value = typedObj.orderStats;
            if(value != null)
            {
                // Every list element gets its own field 2 header rather than a packed encoding,
                // and element order is kept. For example, [MostFaced, RankEvolution] writes 0x10
                // 0x03 0x10 0x00; an unlisted member throws partway through the list.
                foreach(var item in value)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                    switch (item)
                    {
                        case LorriTra.DataModel.OrderStats.RankEvolution: ProtoBuf.ProtoWriter.WriteInt32(0, writer); break;
                        case LorriTra.DataModel.OrderStats.WinLossRatio: ProtoBuf.ProtoWriter.WriteInt32(1, writer); break;
                        case LorriTra.DataModel.OrderStats.TennisStats: ProtoBuf.ProtoWriter.WriteInt32(2, writer); break;
                        case LorriTra.DataModel.OrderStats.MostFaced: ProtoBuf.ProtoWriter.WriteInt32(3, writer); break;
                        default: ProtoBuf.ProtoWriter.ThrowEnumException(writer, item); break;
                    }
                }
            }
        }

        {
            var value = typedObj.priceEditName;
            if(value != null)
            {
                // Each integer is written under its own field 3 header, including zeros, because
                // default skipping is not applied to list elements.
                foreach(var item in value)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
                    ProtoBuf.ProtoWriter.WriteInt32(item, writer);
                }
            }
        }

        ProtoBuf.ProtoWriter.AppendExtensionData(typedObj, writer);
    }
}
