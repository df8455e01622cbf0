/*
 * Converts a set of data-model types to and from the protocol-buffer wire format, using paired
 * static Write and Read overloads on the partial ProtoSerializer class. Write overloads skip most
 * fields that hold a default value, tag each value with a fixed field number and wire type, and
 * finally append any retained unknown fields. Read overloads loop over field headers, create the
 * target object the first time they need it, and assign each value by its field number. The two
 * container types write each list element as a length-delimited sub-message through the element
 * type's own Write, and read it back through the element's Read inside a sub-item scope. The field
 * numbers and wire types used in each Write must match the cases in the paired Read, or values
 * land in the wrong members.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

using LorriTra.DataModel;
public sealed partial class ProtoSerializer : global::ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Writes triggerNumber, sourceTacticId, inputNumber, targetTacticId and outputNumber as fields
    /// 1 to 5, matching the cases in the Read overload below.
    /// </summary>
    private static void Write(LorriTra.DataModel.TacticsCraftingDefinition obj, ProtoBuf.ProtoWriter writer)
    {
        // Only the exact type may use this field layout; an instance of a derived type is rejected
        // through ThrowUnexpectedSubtype instead of being written with this field list.
        if (obj.GetType() != typeof(LorriTra.DataModel.TacticsCraftingDefinition)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(LorriTra.DataModel.TacticsCraftingDefinition), obj.GetType()); }
        int num;
        num = obj.triggerNumber;
        // Zero is omitted because protobuf treats an absent field as its default. A negative value
        // is written as a plain varint, which takes ten bytes, so only non-negative numbers stay
        // compact.
        if (num != (default(int)))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(num, writer);
        }
        string val;
        val = obj.sourceTacticId;
        // Both null and the empty string are omitted, so a reader cannot tell them apart after a
        // round trip.
        if (((object)(val)) != (default(object))) // ref-type; not null
        {
            if (val != "") // SuppressDefaultValue
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(val, writer);
            }
        }
        int num2;
        num2 = obj.inputNumber;
        if (num2 != (default(int)))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(num2, writer);
        }
        string val2;
        val2 = obj.targetTacticId;
        if (((object)(val2)) != (default(object))) // ref-type; not null
        {
            if (val2 != "") // SuppressDefaultValue
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(val2, writer);
            }
        }
        int num3;
        num3 = obj.outputNumber;
        if (num3 != (default(int)))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(num3, writer);
        }
        // Unknown fields that an earlier Read stored on this object are written back after the
        // known fields. The cast requires the type to implement IExtensible.
        ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, writer);
    }
    /// <summary>
    /// obj may be null. The result is either the passed instance updated in place or a new instance
    /// created once the first field arrives or the message ends.
    /// </summary>
    private static LorriTra.DataModel.TacticsCraftingDefinition Read(LorriTra.DataModel.TacticsCraftingDefinition obj, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        // ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends the
        // loop. If a field number appears twice, the later assignment overwrites the earlier one,
        // so the last value wins.
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    // Each case creates the object lazily. NoteObject registers the new instance
                    // with the reader so later references to it can be resolved.
                    if (((object)(obj)) == (default(object))) { ProtoBuf.ProtoReader.NoteObject(obj = new LorriTra.DataModel.TacticsCraftingDefinition(), reader); }
                    obj.triggerNumber = reader.ReadInt32();
                    break;
                case 2:
                    if (((object)(obj)) == (default(object))) { ProtoBuf.ProtoReader.NoteObject(obj = new LorriTra.DataModel.TacticsCraftingDefinition(), reader); }
                    {
                        var val = reader.ReadString();
                        // A null result leaves sourceTacticId unchanged, so it keeps whatever
                        // value the instance already held.
                        if (val != null) { obj.sourceTacticId = val; }
                    }
                    break;
                case 3:
                    if (((object)(obj)) == (default(object))) { ProtoBuf.ProtoReader.NoteObject(obj = new LorriTra.DataModel.TacticsCraftingDefinition(), reader); }
                    obj.inputNumber = reader.ReadInt32();
                    break;
                case 4:
                    if (((object)(obj)) == (default(object))) { ProtoBuf.ProtoReader.NoteObject(obj = new LorriTra.DataModel.TacticsCraftingDefinition(), reader); }
                    {
                        var val2 = reader.ReadString();
                        if (val2 != null) { obj.targetTacticId = val2; }
                    }
                    break;
                case 5:
                    if (((object)(obj)) == (default(object))) { ProtoBuf.ProtoReader.NoteObject(obj = new LorriTra.DataModel.TacticsCraftingDefinition(), reader); }
                    obj.outputNumber = reader.ReadInt32();
                    break;
                // Unrecognised field numbers, such as a field 6 written by a newer schema, are
                // kept as extension data instead of being dropped, so the matching Write can emit
                // them again.
                default:
                    if (((object)(obj)) == (default(object))) { ProtoBuf.ProtoReader.NoteObject(obj = new LorriTra.DataModel.TacticsCraftingDefinition(), reader); }
                    reader.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
                    break;
            }
        }
        // An empty message, for example a zero-length sub-item, still produces a non-null instance
        // instead of returning null.
        if (((object)(obj)) == (default(object))) { ProtoBuf.ProtoReader.NoteObject(obj = new LorriTra.DataModel.TacticsCraftingDefinition(), reader); }
        return obj;
    }
    /// <summary>
    /// Writes rank, sc and hc as varint fields 1 to 3. Each one is omitted when zero.
    /// </summary>
    private static void Write(LorriTra.DataModel.TacticSellingPricesRanked obj, ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(LorriTra.DataModel.TacticSellingPricesRanked)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(LorriTra.DataModel.TacticSellingPricesRanked), obj.GetType()); }
        int num;
        num = obj.rank;
        if (num != (default(int)))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(num, writer);
        }
        int num2;
        num2 = obj.sc;
        if (num2 != (default(int)))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(num2, writer);
        }
        int num3;
        num3 = obj.hc;
        if (num3 != (default(int)))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(num3, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, writer);
    }
    /// <summary>
    /// Reads fields 1 to 3 back into rank, sc and hc. It handles null obj, repeated fields and
    /// unknown fields the same way as the TacticsCraftingDefinition Read.
    /// </summary>
    private static LorriTra.DataModel.TacticSellingPricesRanked Read(LorriTra.DataModel.TacticSellingPricesRanked obj, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    if (((object)(obj)) == (default(object))) { ProtoBuf.ProtoReader.NoteObject(obj = new LorriTra.DataModel.TacticSellingPricesRanked(), reader); }
                    obj.rank = reader.ReadInt32();
                    break;
                case 2:
                    if (((object)(obj)) == (default(object))) { ProtoBuf.ProtoReader.NoteObject(obj = new LorriTra.DataModel.TacticSellingPricesRanked(), reader); }
                    obj.sc = reader.ReadInt32();
                    break;
                case 3:
                    if (((object)(obj)) == (default(object))) { ProtoBuf.ProtoReader.NoteObject(obj = new LorriTra.DataModel.TacticSellingPricesRanked(), reader); }
                    obj.hc = reader.ReadInt32();
                    break;
                default:
                    if (((object)(obj)) == (default(object))) { ProtoBuf.ProtoReader.NoteObject(obj = new LorriTra.DataModel.TacticSellingPricesRanked(), reader); }
                    reader.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
                    break;
            }
        }
        if (((object)(obj)) == (default(object))) { ProtoBuf.ProtoReader.NoteObject(obj = new LorriTra.DataModel.TacticSellingPricesRanked(), reader); }
        return obj;
    }
    /// <summary>
    /// Writes matchTacticCardClassId as field 1, then each element of item as a separate field-2
    /// sub-message.
    /// </summary>
    private static void Write(LorriTra.DataModel.TacticSellingPricesRankedContainer obj, ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(LorriTra.DataModel.TacticSellingPricesRankedContainer)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(LorriTra.DataModel.TacticSellingPricesRankedContainer), obj.GetType()); }
        string val;
        val = obj.matchTacticCardClassId;
        if (((object)(val)) != (default(object))) // ref-type; not null
        {
            if (val != "") // SuppressDefaultValue
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(val, writer);
            }
        }
        List<LorriTra.DataModel.TacticSellingPricesRanked> val2;
        val2 = obj.item;
        // A null list writes nothing, and so does an empty one, so a reader sees no difference
        // between them.
        if (val2 != default(List<LorriTra.DataModel.TacticSellingPricesRanked>))
        {
            List<LorriTra.DataModel.TacticSellingPricesRanked>.Enumerator enumerator;
            enumerator = (val2).GetEnumerator();
            while (enumerator.MoveNext())
            {
                var tmp = enumerator.Current;
                // Every element gets its own field-2 header with the length-delimited wire type. A
                // list of three elements produces three field-2 entries, not a single packed
                // block.
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken fieldToken;
                // StartSubItem opens a length-prefixed region, and EndSubItem fills in its length
                // once the nested Write has finished. The two calls must stay paired around the
                // nested Write.
                fieldToken = ProtoBuf.ProtoWriter.StartSubItem(tmp, writer);
                // Overload resolution selects the TacticSellingPricesRanked Write, so that type's
                // own exact-type check and default-skipping rules apply to each element.
                Write(tmp, writer);
                ProtoBuf.ProtoWriter.EndSubItem(fieldToken, writer);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, writer);
    }
    private static LorriTra.DataModel.TacticSellingPricesRankedContainer Read(LorriTra.DataModel.TacticSellingPricesRankedContainer obj, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    if (((object)(obj)) == (default(object))) { ProtoBuf.ProtoReader.NoteObject(obj = new LorriTra.DataModel.TacticSellingPricesRankedContainer(), reader); }
                    {
                        var val = reader.ReadString();
                        if (val != null) { obj.matchTacticCardClassId = val; }
                    }
                    break;
                case 2:
                    if (((object)(obj)) == (default(object))) { ProtoBuf.ProtoReader.NoteObject(obj = new LorriTra.DataModel.TacticSellingPricesRankedContainer(), reader); }
                    {
                        var list = obj.item;
                        if (list == default(List<LorriTra.DataModel.TacticSellingPricesRanked>)) { list = new List<LorriTra.DataModel.TacticSellingPricesRanked>(); }
                        int num;
                        // num holds the current field number (2). TryReadFieldHeader advances only
                        // while the next header carries that same number. For entries 2, 2, 3,
                        // both field-2 elements are read here, and field 3 is left for the outer
                        // switch.
                        num = reader.FieldNumber;
                        do
                        {
                            ProtoBuf.SubItemToken fieldToken;
                            // StartSubItem limits the reader to this element's length, so the
                            // nested Read's loop sees 0 at the element's end instead of running
                            // into the container's remaining fields.
                            fieldToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                            // Passing null makes the nested Read build a fresh element for each
                            // entry instead of reusing an existing one.
                            var val2 = Read((LorriTra.DataModel.TacticSellingPricesRanked)null, reader);
                            // EndSubItem restores the container's own read limit. Without it, the
                            // outer loop would stop at the element's boundary.
                            ProtoBuf.ProtoReader.EndSubItem(fieldToken, reader);
                            list.Add(val2);
                        } while (reader.TryReadFieldHeader(num));
                    }
                    break;
                default:
                    if (((object)(obj)) == (default(object))) { ProtoBuf.ProtoReader.NoteObject(obj = new LorriTra.DataModel.TacticSellingPricesRankedContainer(), reader); }
                    reader.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
                    break;
            }
        }
        if (((object)(obj)) == (default(object))) { ProtoBuf.ProtoReader.NoteObject(obj = new LorriTra.DataModel.TacticSellingPricesRankedContainer(), reader); }
        return obj;
    }
    /// <summary>
    /// Writes slotCount, xpLevelRequired and scCost as varint fields 1 to 3, each omitted when
    /// zero.
    /// </summary>
    private static void Write(LorriTra.DataModel.TacticSlotRequirements obj, ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(LorriTra.DataModel.TacticSlotRequirements)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(LorriTra.DataModel.TacticSlotRequirements), obj.GetType()); }
        int num;
        num = obj.slotCount;
        if (num != (default(int)))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(num, writer);
        }
        int num2;
        num2 = obj.xpLevelRequired;
        if (num2 != (default(int)))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(num2, writer);
        }
        int num3;
        num3 = obj.scCost;
        if (num3 != (default(int)))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(num3, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, writer);
    }
    /// <summary>
    /// Reads fields 1 to 3 into slotCount, xpLevelRequired and scCost, using the same lazy creation
    /// and extension-data handling as the other Read overloads.
    /// </summary>
    private static LorriTra.DataModel.TacticSlotRequirements Read(LorriTra.DataModel.TacticSlotRequirements obj, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    if (((object)(obj)) == (default(object))) { ProtoBuf.ProtoReader.NoteObject(obj = new LorriTra.DataModel.TacticSlotRequirements(), reader); }
                    obj.slotCount = reader.ReadInt32();
                    break;
                case 2:
                    if (((object)(obj)) == (default(object))) { ProtoBuf.ProtoReader.NoteObject(obj = new LorriTra.DataModel.TacticSlotRequirements(), reader); }
                    obj.xpLevelRequired = reader.ReadInt32();
                    break;
                case 3:
                    if (((object)(obj)) == (default(object))) { ProtoBuf.ProtoReader.NoteObject(obj = new LorriTra.DataModel.TacticSlotRequirements(), reader); }
                    obj.scCost = reader.ReadInt32();
                    break;
                default:
                    if (((object)(obj)) == (default(object))) { ProtoBuf.ProtoReader.NoteObject(obj = new LorriTra.DataModel.TacticSlotRequirements(), reader); }
                    reader.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
                    break;
            }
        }
        if (((object)(obj)) == (default(object))) { ProtoBuf.ProtoReader.NoteObject(obj = new LorriTra.DataModel.TacticSlotRequirements(), reader); }
        return obj;
    }
    /// <summary>
    /// Writes teamNumber and score as zigzag-encoded fields 1 and 2.
    /// </summary>
    private static void Write(LorriTra.DataModel.TeamScore obj, ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(LorriTra.DataModel.TeamScore)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(LorriTra.DataModel.TeamScore), obj.GetType()); }
        int num;
        num = obj.teamNumber;
        // For teamNumber the skipped default is -1, not 0, so -1 is omitted while 0 is written.
        // Zigzag encoding maps 0 to 0, -1 to 1 and 3 to 6, so small negative numbers stay one byte
        // long.
        if (num != ((int)(-1)))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.SignedVariant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(num, writer);
        }
        int num2;
        num2 = obj.score;
        // score uses the ordinary zero default, and it is zigzag-encoded like teamNumber.
        if (num2 != (default(int)))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.SignedVariant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(num2, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, writer);
    }
    private static LorriTra.DataModel.TeamScore Read(LorriTra.DataModel.TeamScore obj, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    if (((object)(obj)) == (default(object))) { ProtoBuf.ProtoReader.NoteObject(obj = new LorriTra.DataModel.TeamScore(), reader); }
                    // The varint wire type in the header cannot signal zigzag encoding, so the
                    // hint tells the reader to decode it. Without the hint, a stored -1 (on the
                    // wire as 1) would come back as 1.
                    reader.Hint(WireType.SignedVariant);
                    obj.teamNumber = reader.ReadInt32();
                    break;
                case 2:
                    if (((object)(obj)) == (default(object))) { ProtoBuf.ProtoReader.NoteObject(obj = new LorriTra.DataModel.TeamScore(), reader); }
                    reader.Hint(WireType.SignedVariant);
                    obj.score = reader.ReadInt32();
                    break;
                default:
                    if (((object)(obj)) == (default(object))) { ProtoBuf.ProtoReader.NoteObject(obj = new LorriTra.DataModel.TeamScore(), reader); }
                    reader.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
                    break;
            }
        }
        if (((object)(obj)) == (default(object))) { ProtoBuf.ProtoReader.NoteObject(obj = new LorriTra.DataModel.TeamScore(), reader); }
        return obj;
    }
    /// <summary>
    /// Writes each entry of scoreEntries as a field-1 sub-message through the TeamScore Write. A
    /// null or empty list writes no entries.
    /// </summary>
    private static void Write(LorriTra.DataModel.TeamScores obj, ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(LorriTra.DataModel.TeamScores)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(LorriTra.DataModel.TeamScores), obj.GetType()); }
        List<LorriTra.DataModel.TeamScore> val;
        val = obj.scoreEntries;
        if (val != default(List<LorriTra.DataModel.TeamScore>))
        {
            List<LorriTra.DataModel.TeamScore>.Enumerator enumerator;
            enumerator = (val).GetEnumerator();
            while (enumerator.MoveNext())
            {
                var tmp = enumerator.Current;
                // Each TeamScore becomes its own length-delimited entry with field number 1, not a
                // packed block.
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken fieldToken;
                fieldToken = ProtoBuf.ProtoWriter.StartSubItem(tmp, writer);
                Write(tmp, writer);
                ProtoBuf.ProtoWriter.EndSubItem(fieldToken, writer);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, writer);
    }
    private static LorriTra.DataModel.TeamScores Read(LorriTra.DataModel.TeamScores obj, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    if (((object)(obj)) == (default(object))) { ProtoBuf.ProtoReader.NoteObject(obj = new LorriTra.DataModel.TeamScores(), reader); }
                    {
                        var list = obj.scoreEntries;
                        if (list == default(List<LorriTra.DataModel.TeamScore>)) { list = new List<LorriTra.DataModel.TeamScore>(); }
                        int num;
                        // Captures field number 1 so the do/while consumes every consecutive score
                        // entry. A non-adjacent later entry returns to this case on a later pass
                        // of the outer loop.
                        num = reader.FieldNumber;
                        do
                        {
                            ProtoBuf.SubItemToken fieldToken;
                            // Each entry is read inside its own sub-item limit, which EndSubItem
                            // releases before the next header is tried.
                            fieldToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                            var val = Read((LorriTra.DataModel.TeamScore)null, reader);
                            ProtoBuf.ProtoReader.EndSubItem(fieldToken, reader);
                            list.Add(val);
                        } while (reader.TryReadFieldHeader(num));
                    }
                    break;
                default:
                    if (((object)(obj)) == (default(object))) { ProtoBuf.ProtoReader.NoteObject(obj = new LorriTra.DataModel.TeamScores(), reader); }
                    reader.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
                    break;
            }
        }
        if (((object)(obj)) == (default(object))) { ProtoBuf.ProtoReader.NoteObject(obj = new LorriTra.DataModel.TeamScores(), reader); }
        return obj;
    }
    /// <summary>
    /// Writes context as an explicitly mapped enum number in field 1, tennisLevelDifference as a
    /// varint in field 2, and four floats as fixed 4-byte fields 3 to 6.
    /// </summary>
    private static void Write(LorriTra.DataModel.TennisLevelModifier obj, ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(LorriTra.DataModel.TennisLevelModifier)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(LorriTra.DataModel.TennisLevelModifier), obj.GetType()); }
        LorriTra.DataModel.TennisLevelModifierContext val;
        val = obj.context;
        // A context equal to the enum type's zero value is omitted, like any other default.
        if (val != ((LorriTra.DataModel.TennisLevelModifierContext)(default(LorriTra.DataModel.TennisLevelModifierContext))))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            // The enum is mapped to wire numbers explicitly: CONSTANT becomes 0 and GAMEPOINT
            // becomes 1. Any other underlying value goes to ThrowEnumException.
            switch (val)
            {
                case LorriTra.DataModel.TennisLevelModifierContext.CONSTANT:
                    ProtoBuf.ProtoWriter.WriteInt32(0, writer);
                    break;
                case LorriTra.DataModel.TennisLevelModifierContext.GAMEPOINT:
                    ProtoBuf.ProtoWriter.WriteInt32(1, writer);
                    break;
                default:
                    ProtoBuf.ProtoWriter.ThrowEnumException(writer, val);
                    break;
            }
        }
        int num;
        num = obj.tennisLevelDifference;
        if (num != (default(int)))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(num, writer);
        }
        float num2;
        num2 = obj.offsetPlayer;
        // Because -0.0f compares equal to 0.0f, negative zero is also omitted. NaN compares
        // unequal to everything, so it is written.
        if (num2 != (default(float)))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Fixed32, writer);
            ProtoBuf.ProtoWriter.WriteSingle(num2, writer);
        }
        float num3;
        num3 = obj.factorPlayer;
        if (num3 != (default(float)))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Fixed32, writer);
            ProtoBuf.ProtoWriter.WriteSingle(num3, writer);
        }
        float num4;
        num4 = obj.offsetOpponent;
        if (num4 != (default(float)))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Fixed32, writer);
            ProtoBuf.ProtoWriter.WriteSingle(num4, writer);
        }
        float num5;
        num5 = obj.factorOpponent;
        if (num5 != (default(float)))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Fixed32, writer);
            ProtoBuf.ProtoWriter.WriteSingle(num5, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, writer);
    }
    private static LorriTra.DataModel.TennisLevelModifier Read(LorriTra.DataModel.TennisLevelModifier obj, ProtoBuf.ProtoReader reader)
    {
        // val is declared outside the loop, but every branch of the inner switch assigns it before
        // use.
        LorriTra.DataModel.TennisLevelModifierContext val;
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    if (((object)(obj)) == (default(object))) { ProtoBuf.ProtoReader.NoteObject(obj = new LorriTra.DataModel.TennisLevelModifier(), reader); }
                    {
                        var tmp = reader.ReadInt32();
                        // Reverses the Write mapping: 0 becomes CONSTANT and 1 becomes GAMEPOINT.
                        // Any other number, such as 2, reaches ThrowEnumException.
                        switch (tmp)
                        {
                            case 0:
                                val = LorriTra.DataModel.TennisLevelModifierContext.CONSTANT;
                                break;
                            case 1:
                                val = LorriTra.DataModel.TennisLevelModifierContext.GAMEPOINT;
                                break;
                            default:
                                reader.ThrowEnumException(typeof(LorriTra.DataModel.TennisLevelModifierContext), tmp);
                                // This assignment satisfies C# definite-assignment rules after the
                                // throwing call. It takes effect only if that call returns.
                                val = default(LorriTra.DataModel.TennisLevelModifierContext);
                                break;
                        }
                        obj.context = val;
                    }
                    break;
                case 2:
                    if (((object)(obj)) == (default(object))) { ProtoBuf.ProtoReader.NoteObject(obj = new LorriTra.DataModel.TennisLevelModifier(), reader); }
                    obj.tennisLevelDifference = reader.ReadInt32();
                    break;
                case 3:
                    if (((object)(obj)) == (default(object))) { ProtoBuf.ProtoReader.NoteObject(obj = new LorriTra.DataModel.TennisLevelModifier(), reader); }
                    // ReadSingle reads the 4-byte little-endian value that WriteSingle stores
                    // under the Fixed32 wire type.
                    obj.offsetPlayer = reader.ReadSingle();
                    break;
                case 4:
                    if (((object)(obj)) == (default(object))) { ProtoBuf.ProtoReader.NoteObject(obj = new LorriTra.DataModel.TennisLevelModifier(), reader); }
                    obj.factorPlayer = reader.ReadSingle();
                    break;
                case 5:
                    if (((object)(obj)) == (default(object))) { ProtoBuf.ProtoReader.NoteObject(obj = new LorriTra.DataModel.TennisLevelModifier(), reader); }
                    obj.offsetOpponent = reader.ReadSingle();
                    break;
                case 6:
                    if (((object)(obj)) == (default(object))) { ProtoBuf.ProtoReader.NoteObject(obj = new LorriTra.DataModel.TennisLevelModifier(), reader); }
                    obj.factorOpponent = reader.ReadSingle();
                    break;
                default:
                    if (((object)(obj)) == (default(object))) { ProtoBuf.ProtoReader.NoteObject(obj = new LorriTra.DataModel.TennisLevelModifier(), reader); }
                    reader.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
                    break;
            }
        }
        if (((object)(obj)) == (default(object))) { ProtoBuf.ProtoReader.NoteObject(obj = new LorriTra.DataModel.TennisLevelModifier(), reader); }
        return obj;
    }
    /// <summary>
    /// Unlike the member write above, this overload always writes the field-1 header and the mapped
    /// number, even for the enum's zero value. It has no default-skipping.
    /// </summary>
    private static void Write(LorriTra.DataModel.TennisLevelModifierContext obj, ProtoBuf.ProtoWriter writer)
    {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        switch (obj)
        {
            case LorriTra.DataModel.TennisLevelModifierContext.CONSTANT:
                ProtoBuf.ProtoWriter.WriteInt32(0, writer);
                break;
            case LorriTra.DataModel.TennisLevelModifierContext.GAMEPOINT:
                ProtoBuf.ProtoWriter.WriteInt32(1, writer);
                break;
            default:
                ProtoBuf.ProtoWriter.ThrowEnumException(writer, obj);
                break;
        }
    }
    /// <summary>
    /// Reads one varint directly, with no header loop, and ignores the incoming obj. The result
    /// depends only on the number read, using the same 0 and 1 mapping as above.
    /// </summary>
    private static LorriTra.DataModel.TennisLevelModifierContext Read(LorriTra.DataModel.TennisLevelModifierContext obj, ProtoBuf.ProtoReader reader)
    {
        var tmp = reader.ReadInt32();
        switch (tmp)
        {
            case 0:
                return LorriTra.DataModel.TennisLevelModifierContext.CONSTANT;
            case 1:
                return LorriTra.DataModel.TennisLevelModifierContext.GAMEPOINT;
            default:
                reader.ThrowEnumException(typeof(LorriTra.DataModel.TennisLevelModifierContext), tmp);
                return default(LorriTra.DataModel.TennisLevelModifierContext);
        }
    }
    /// <summary>
    /// Writes deviceUUID as field 1, useLiveopsTest and disableAnalytics as boolean fields 3 and 4,
    /// and advertisingId as field 5. Field number 2 is not used by this overload.
    /// </summary>
    private static void Write(LorriTra.DataModel.TestDeviceUUID obj, ProtoBuf.ProtoWriter writer)
    {
        // As in the other overloads, a derived instance is rejected so that only the exact type
        // uses this field list.
        if (obj.GetType() != typeof(LorriTra.DataModel.TestDeviceUUID)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(LorriTra.DataModel.TestDeviceUUID), obj.GetType()); }
        string val;
        val = obj.deviceUUID;
        // A null or empty deviceUUID is omitted, so a reader cannot distinguish the two.
        if (((object)(val)) != (default(object))) // ref-type; not null
        {
            if (val != "") // SuppressDefaultValue
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(val, writer);
            }
        }
        bool val2;
        val2 = obj.useLiveopsTest;
        if (!val2) // SuppressDefaultValue
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteBoolean(val2, writer);
        }
        bool val3;
        val3 = obj.disableAnalytics;
        if (!val3) // SuppressDefaultValue
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteBoolean(val3, writer);
        }
        string val4;
        val4 = obj.advertisingId;
        // advertisingId follows the same rule: null and the empty string are both omitted.
        if (((object)(val4)) != (default(object))) // ref-type; not null
        {
            if (val4 != "") // SuppressDefaultValue
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(val4, writer);
            }
        }
        // Retained unknown fields are appended last, after fields 1, 3, 4 and 5.
        ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, writer);
    }
}
