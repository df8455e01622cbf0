/*
 * Reads and writes several data model types in the protocol buffers wire format, as static Write
 * and Read overloads on a protobuf-net TypeModel subclass, one pair per type. Each class Write
 * checks for the exact type, emits its non-default fields by field number, and appends any stored
 * extension data. Each class Read loops over field headers until the reader reports zero, creates
 * the instance when the first field arrives, and gathers repeated entries into lists. Unknown
 * field numbers are kept as extension data so they survive a later Write. Enums travel as a single
 * varint and are mapped back member by member, and an undefined value throws.
 */
using ProtoBuf.Meta;

public sealed partial class ProtoSerializer : TypeModel
{
    /// <summary>
    /// Rebuilds an NPCPickingRules from the reader, filling its rules list from field 1 and keeping
    /// every other field as extension data. Nested rules are decoded by the matching Read overload
    /// for NPCPickingRule.
    /// </summary>
    static LorriTra.DataModel.NPCPickingRules Read(LorriTra.DataModel.NPCPickingRules value, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        // ReadFieldHeader returns zero at the end of the current message or sub-message, which
        // ends the loop. The switch is the whole loop body, so both continue and break move on to
        // the next header.
        while ((fieldNumber = source.ReadFieldHeader()) > 0) switch (fieldNumber) {
        case 1:
            // The instance is created only when a field actually arrives. NoteObject registers the
            // new object with the reader before any of its contents are read.
            if ((object)value == null) { value = new LorriTra.DataModel.NPCPickingRules(); ProtoBuf.ProtoReader.NoteObject(value, source); }
            // When the instance already has a rules list, new items are appended to it rather than
            // replacing it.
            var val1 = value.rules ?? new System.Collections.Generic.List<LorriTra.DataModel.NPCPickingRule>();
            // The field number is captured so the loop below keeps consuming headers only while
            // they repeat this same field.
            var fieldNumber1 = source.FieldNumber;
            do {
                // Each rule is a length-prefixed sub-message. StartSubItem limits reading to that
                // length, and EndSubItem checks that the nested Read stopped exactly at its end.
                var t2 = ProtoBuf.ProtoReader.StartSubItem(source);
                var newObject = Read(default(LorriTra.DataModel.NPCPickingRule), source);
                ProtoBuf.ProtoReader.EndSubItem(t2, source);
                val1.Add(newObject);
            } while (source.TryReadFieldHeader(fieldNumber1));
            continue;
        default:
            if ((object)value == null) { value = new LorriTra.DataModel.NPCPickingRules(); ProtoBuf.ProtoReader.NoteObject(value, source); }
            // Fields this type does not know are stored on the instance instead of being
            // discarded.
            source.AppendExtensionData(value);
            break;
        }
        // An empty message reads no fields at all. This step still returns a fresh, registered
        // instance rather than null.
        if ((object)value == null) { value = new LorriTra.DataModel.NPCPickingRules(); ProtoBuf.ProtoReader.NoteObject(value, source); }
        return value;
    }
    /// <summary>
    /// Writes the enum as field 1 followed by its numeric value as a varint.
    /// </summary>
    static void Write(LorriTra.DataModel.NPCWinTag value, ProtoBuf.ProtoWriter dest)
    {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        switch (value) {
        case LorriTra.DataModel.NPCWinTag.NoNPCWinTag: ProtoBuf.ProtoWriter.WriteInt32((int)LorriTra.DataModel.NPCWinTag.NoNPCWinTag, dest); break;
        case LorriTra.DataModel.NPCWinTag.StraightsetWin_Against_Weaker: ProtoBuf.ProtoWriter.WriteInt32((int)LorriTra.DataModel.NPCWinTag.StraightsetWin_Against_Weaker, dest); break;
        case LorriTra.DataModel.NPCWinTag.Win_Against_Weaker: ProtoBuf.ProtoWriter.WriteInt32((int)LorriTra.DataModel.NPCWinTag.Win_Against_Weaker, dest); break;
        // Values outside the three named members throw instead of being written. For example, a
        // cast such as (NPCWinTag)99 would fail here.
        default: ProtoBuf.ProtoWriter.ThrowEnumException(dest, value); break;
        }
    }
    /// <summary>
    /// The incoming value is ignored. The result depends only on the varint read from the current
    /// field.
    /// </summary>
    static LorriTra.DataModel.NPCWinTag Read(LorriTra.DataModel.NPCWinTag value, ProtoBuf.ProtoReader source)
    {
        int num = source.ReadInt32();
        switch (num) {
            case (int)LorriTra.DataModel.NPCWinTag.NoNPCWinTag: return LorriTra.DataModel.NPCWinTag.NoNPCWinTag;
            case (int)LorriTra.DataModel.NPCWinTag.StraightsetWin_Against_Weaker: return LorriTra.DataModel.NPCWinTag.StraightsetWin_Against_Weaker;
            case (int)LorriTra.DataModel.NPCWinTag.Win_Against_Weaker: return LorriTra.DataModel.NPCWinTag.Win_Against_Weaker;
            // Numbers that match no member throw. The return after the throw only satisfies the
            // compiler's need for a value on every path.
            default: source.ThrowEnumException(typeof(LorriTra.DataModel.NPCWinTag), num); return default;
        }
    }
    static void Write(LorriTra.DataModel.NumberOfTweetdisplayedNewRank value, ProtoBuf.ProtoWriter dest)
    {
        // Only the exact class is accepted, so a derived instance throws before anything is
        // written.
        if (value.GetType() != typeof(LorriTra.DataModel.NumberOfTweetdisplayedNewRank)) TypeModel.ThrowUnexpectedSubtype(typeof(LorriTra.DataModel.NumberOfTweetdisplayedNewRank), value.GetType());
        var val1 = value.numberTweetsDisplayedNewRank;
        // Each string gets its own field 1 header rather than one packed block. A null list writes
        // nothing, and an empty list also writes nothing.
        if (val1 != null) foreach (var val2 in val1) { ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest); ProtoBuf.ProtoWriter.WriteString(val2, dest); }
        // Unknown fields kept by an earlier Read are written after the known ones, so they survive
        // a read and write round trip.
        ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
    }
    static LorriTra.DataModel.NumberOfTweetdisplayedNewRank Read(LorriTra.DataModel.NumberOfTweetdisplayedNewRank value, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0) switch (fieldNumber) {
        case 1:
            if ((object)value == null) { value = new LorriTra.DataModel.NumberOfTweetdisplayedNewRank(); ProtoBuf.ProtoReader.NoteObject(value, source); }
            var val1 = value.numberTweetsDisplayedNewRank ?? new System.Collections.Generic.List<string>();
            var fieldNumber1 = source.FieldNumber;
            // The do loop reads at least one string because the outer loop has already consumed
            // this field's header.
            do val1.Add(source.ReadString());
            while (source.TryReadFieldHeader(fieldNumber1));
            continue;
        default:
            if ((object)value == null) { value = new LorriTra.DataModel.NumberOfTweetdisplayedNewRank(); ProtoBuf.ProtoReader.NoteObject(value, source); }
            source.AppendExtensionData(value);
            break;
        }
        // Returns a new instance when the message carried no fields.
        if ((object)value == null) { value = new LorriTra.DataModel.NumberOfTweetdisplayedNewRank(); ProtoBuf.ProtoReader.NoteObject(value, source); }
        return value;
    }
    static void Write(LorriTra.DataModel.NumberOfTweetsDisplayed value, ProtoBuf.ProtoWriter dest)
    {
        if (value.GetType() != typeof(LorriTra.DataModel.NumberOfTweetsDisplayed)) TypeModel.ThrowUnexpectedSubtype(typeof(LorriTra.DataModel.NumberOfTweetsDisplayed), value.GetType());
        // The two lists are written under field 1 and field 2, each element with its own header.
        // The matching Read below keeps them apart by those numbers.
        var val1 = value.numberTweetsDisplayedStars;
        if (val1 != null) foreach (var val2 in val1) { ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest); ProtoBuf.ProtoWriter.WriteString(val2, dest); }
        var val3 = value.numberOfTweetsDisplayedRounds;
        if (val3 != null) foreach (var val4 in val3) { ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest); ProtoBuf.ProtoWriter.WriteString(val4, dest); }
        ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
    }
    static LorriTra.DataModel.NumberOfTweetsDisplayed Read(LorriTra.DataModel.NumberOfTweetsDisplayed value, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0) switch (fieldNumber) {
        case 1:
            if ((object)value == null) { value = new LorriTra.DataModel.NumberOfTweetsDisplayed(); ProtoBuf.ProtoReader.NoteObject(value, source); }
            var val1 = value.numberTweetsDisplayedStars ?? new System.Collections.Generic.List<string>();
            var fieldNumber1 = source.FieldNumber;
            do val1.Add(source.ReadString());
            while (source.TryReadFieldHeader(fieldNumber1));
            continue;
        case 2:
            if ((object)value == null) { value = new LorriTra.DataModel.NumberOfTweetsDisplayed(); ProtoBuf.ProtoReader.NoteObject(value, source); }
            var val2 = value.numberOfTweetsDisplayedRounds ?? new System.Collections.Generic.List<string>();
            var fieldNumber2 = source.FieldNumber;
            // Consecutive field 2 strings are read in one pass, the same way as field 1 above.
            do val2.Add(source.ReadString());
            while (source.TryReadFieldHeader(fieldNumber2));
            continue;
        default:
            if ((object)value == null) { value = new LorriTra.DataModel.NumberOfTweetsDisplayed(); ProtoBuf.ProtoReader.NoteObject(value, source); }
            source.AppendExtensionData(value);
            break;
        }
        if ((object)value == null) { value = new LorriTra.DataModel.NumberOfTweetsDisplayed(); ProtoBuf.ProtoReader.NoteObject(value, source); }
        return value;
    }
    static void Write(LorriTra.DataModel.OfferwallCampaign value, ProtoBuf.ProtoWriter dest)
    {
        if (value.GetType() != typeof(LorriTra.DataModel.OfferwallCampaign)) TypeModel.ThrowUnexpectedSubtype(typeof(LorriTra.DataModel.OfferwallCampaign), value.GetType());
        var val1 = value.offerWallCampaignID;
        // A null ID and an empty ID both write nothing, so they give identical bytes.
        if (val1 != null && val1 != "") { ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest); ProtoBuf.ProtoWriter.WriteString(val1, dest); }
        var val2 = value.careerMinimumNumber;
        // Zero integers are left out entirely. Reading such a message therefore never assigns this
        // field, and it keeps whatever value the instance already holds.
        if (val2 != 0) { ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest); ProtoBuf.ProtoWriter.WriteInt32(val2, dest); }
        var val3 = value.seasonMinimumNumber;
        if (val3 != 0) { ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest); ProtoBuf.ProtoWriter.WriteInt32(val3, dest); }
        var val4 = value.weekMinimumNumber;
        if (val4 != 0) { ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest); ProtoBuf.ProtoWriter.WriteInt32(val4, dest); }
        var val5 = value.startDate;
        // Doubles take a fixed 8 bytes. Because -0.0 equals 0.0, negative zero is also skipped,
        // while NaN never equals zero and is always written.
        if (val5 != default(double)) { ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Fixed64, dest); ProtoBuf.ProtoWriter.WriteDouble(val5, dest); }
        var val6 = value.timeDuration;
        if (val6 != 0) { ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest); ProtoBuf.ProtoWriter.WriteInt32(val6, dest); }
        var val7 = value.recurrency;
        if (val7 != 0) { ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, dest); ProtoBuf.ProtoWriter.WriteInt32(val7, dest); }
        var val8 = value.segmentofferWallCampaignID;
        if (val8 != null && val8 != "") { ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.String, dest); ProtoBuf.ProtoWriter.WriteString(val8, dest); }
        var val9 = value.maxToBeCollected;
        // Each element is written as its own field 9 sub-message. StartSubItem and EndSubItem wrap
        // the nested Write so a length prefix comes before its bytes.
        if (val9 != null) foreach (var val10 in val9) { ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.String, dest); var t11 = ProtoBuf.ProtoWriter.StartSubItem(val10, dest); Write(val10, dest); ProtoBuf.ProtoWriter.EndSubItem(t11, dest); }
        ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
    }
    static LorriTra.DataModel.OfferwallCampaign Read(LorriTra.DataModel.OfferwallCampaign value, ProtoBuf.ProtoReader source)
    {
        // One string variable is shared by the two string cases, fields 1 and 8.
        int fieldNumber; string newString;
        while ((fieldNumber = source.ReadFieldHeader()) > 0) switch (fieldNumber) {
        case 1:
            if ((object)value == null) { value = new LorriTra.DataModel.OfferwallCampaign(); ProtoBuf.ProtoReader.NoteObject(value, source); }
            // A null result leaves the current ID unchanged. Only a non-null string replaces it.
            newString = source.ReadString(); if (newString != null) {
                value.offerWallCampaignID = newString;
            }
            continue;
        case 2:
            if ((object)value == null) { value = new LorriTra.DataModel.OfferwallCampaign(); ProtoBuf.ProtoReader.NoteObject(value, source); }
            // Fields may arrive in any order. If a scalar field appears twice, the later
            // assignment overwrites the earlier one.
            value.careerMinimumNumber = source.ReadInt32();
            continue;
        case 3:
            if ((object)value == null) { value = new LorriTra.DataModel.OfferwallCampaign(); ProtoBuf.ProtoReader.NoteObject(value, source); }
            value.seasonMinimumNumber = source.ReadInt32();
            continue;
        case 4:
            if ((object)value == null) { value = new LorriTra.DataModel.OfferwallCampaign(); ProtoBuf.ProtoReader.NoteObject(value, source); }
            value.weekMinimumNumber = source.ReadInt32();
            continue;
        case 5:
            if ((object)value == null) { value = new LorriTra.DataModel.OfferwallCampaign(); ProtoBuf.ProtoReader.NoteObject(value, source); }
            // Reads the 8-byte value that the Write side sends with the Fixed64 wire type.
            value.startDate = source.ReadDouble();
            continue;
        case 6:
            if ((object)value == null) { value = new LorriTra.DataModel.OfferwallCampaign(); ProtoBuf.ProtoReader.NoteObject(value, source); }
            value.timeDuration = source.ReadInt32();
            continue;
        case 7:
            if ((object)value == null) { value = new LorriTra.DataModel.OfferwallCampaign(); ProtoBuf.ProtoReader.NoteObject(value, source); }
            value.recurrency = source.ReadInt32();
            continue;
        case 8:
            if ((object)value == null) { value = new LorriTra.DataModel.OfferwallCampaign(); ProtoBuf.ProtoReader.NoteObject(value, source); }
            newString = source.ReadString(); if (newString != null) {
                value.segmentofferWallCampaignID = newString;
            }
            continue;
        case 9:
            if ((object)value == null) { value = new LorriTra.DataModel.OfferwallCampaign(); ProtoBuf.ProtoReader.NoteObject(value, source); }
            // Campaign limits are nested sub-messages, read in the same way as the rules list in
            // NPCPickingRules.
            var val1 = value.maxToBeCollected ?? new System.Collections.Generic.List<LorriTra.DataModel.MaxCollectOfferwallPerRank>();
            var fieldNumber1 = source.FieldNumber;
            do {
                var t2 = ProtoBuf.ProtoReader.StartSubItem(source);
                var newObject = Read(default(LorriTra.DataModel.MaxCollectOfferwallPerRank), source);
                ProtoBuf.ProtoReader.EndSubItem(t2, source);
                val1.Add(newObject);
            } while (source.TryReadFieldHeader(fieldNumber1));
            continue;
        default:
            if ((object)value == null) { value = new LorriTra.DataModel.OfferwallCampaign(); ProtoBuf.ProtoReader.NoteObject(value, source); }
            source.AppendExtensionData(value);
            break;
        }
        if ((object)value == null) { value = new LorriTra.DataModel.OfferwallCampaign(); ProtoBuf.ProtoReader.NoteObject(value, source); }
        return value;
    }
    static void Write(LorriTra.DataModel.OperationStatus value, ProtoBuf.ProtoWriter dest)
    {
        if (value.GetType() != typeof(LorriTra.DataModel.OperationStatus)) TypeModel.ThrowUnexpectedSubtype(typeof(LorriTra.DataModel.OperationStatus), value.GetType());
        var val1 = value.creationTimestamp;
        // Both timestamps are written as 64-bit varints and are left out when zero.
        if (val1 != 0L) { ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest); ProtoBuf.ProtoWriter.WriteInt64(val1, dest); }
        var val2 = value.editionTimestamp;
        if (val2 != 0L) { ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest); ProtoBuf.ProtoWriter.WriteInt64(val2, dest); }
        ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
    }
    static LorriTra.DataModel.OperationStatus Read(LorriTra.DataModel.OperationStatus value, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0) switch (fieldNumber) {
        case 1:
            if ((object)value == null) { value = new LorriTra.DataModel.OperationStatus(); ProtoBuf.ProtoReader.NoteObject(value, source); }
            // Reads back the 64-bit values that Write sends under fields 1 and 2.
            value.creationTimestamp = source.ReadInt64();
            continue;
        case 2:
            if ((object)value == null) { value = new LorriTra.DataModel.OperationStatus(); ProtoBuf.ProtoReader.NoteObject(value, source); }
            value.editionTimestamp = source.ReadInt64();
            continue;
        default:
            if ((object)value == null) { value = new LorriTra.DataModel.OperationStatus(); ProtoBuf.ProtoReader.NoteObject(value, source); }
            source.AppendExtensionData(value);
            break;
        }
        if ((object)value == null) { value = new LorriTra.DataModel.OperationStatus(); ProtoBuf.ProtoReader.NoteObject(value, source); }
        return value;
    }
    static void Write(LorriTra.DataModel.OpponentEnergyRange value, ProtoBuf.ProtoWriter dest)
    {
        if (value.GetType() != typeof(LorriTra.DataModel.OpponentEnergyRange)) TypeModel.ThrowUnexpectedSubtype(typeof(LorriTra.DataModel.OpponentEnergyRange), value.GetType());
        var val1 = value.opponentMinRank;
        if (val1 != 0) { ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest); ProtoBuf.ProtoWriter.WriteInt32(val1, dest); }
        var val2 = value.opponentMaxRank;
        if (val2 != 0) { ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest); ProtoBuf.ProtoWriter.WriteInt32(val2, dest); }
        var val3 = value.lowerBoundEnergyRange;
        // Floats use the Fixed32 wire type, which takes 4 bytes each, and a value equal to 0.0f is
        // skipped.
        if (val3 != default(float)) { ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Fixed32, dest); ProtoBuf.ProtoWriter.WriteSingle(val3, dest); }
        var val4 = value.higherBoundEnergyRange;
        if (val4 != default(float)) { ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Fixed32, dest); ProtoBuf.ProtoWriter.WriteSingle(val4, dest); }
        var val5 = value.minEnergyByRound;
        // The list is written unpacked, with a separate field 5 header for every float.
        if (val5 != null) foreach (var val6 in val5) { ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Fixed32, dest); ProtoBuf.ProtoWriter.WriteSingle(val6, dest); }
        var val7 = value.tournamentCategory;
        // The category goes under field 6 only when it is neither null nor empty.
        if (val7 != null && val7 != "") { ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, dest); ProtoBuf.ProtoWriter.WriteString(val7, dest); }
        ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
    }
    static LorriTra.DataModel.OpponentEnergyRange Read(LorriTra.DataModel.OpponentEnergyRange value, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0) switch (fieldNumber) {
        case 1:
            if ((object)value == null) { value = new LorriTra.DataModel.OpponentEnergyRange(); ProtoBuf.ProtoReader.NoteObject(value, source); }
            value.opponentMinRank = source.ReadInt32();
            continue;
        case 2:
            if ((object)value == null) { value = new LorriTra.DataModel.OpponentEnergyRange(); ProtoBuf.ProtoReader.NoteObject(value, source); }
            value.opponentMaxRank = source.ReadInt32();
            continue;
        case 3:
            if ((object)value == null) { value = new LorriTra.DataModel.OpponentEnergyRange(); ProtoBuf.ProtoReader.NoteObject(value, source); }
            value.lowerBoundEnergyRange = source.ReadSingle();
            continue;
        case 4:
            if ((object)value == null) { value = new LorriTra.DataModel.OpponentEnergyRange(); ProtoBuf.ProtoReader.NoteObject(value, source); }
            value.higherBoundEnergyRange = source.ReadSingle();
            continue;
        case 5:
            if ((object)value == null) { value = new LorriTra.DataModel.OpponentEnergyRange(); ProtoBuf.ProtoReader.NoteObject(value, source); }
            var val1 = value.minEnergyByRound ?? new System.Collections.Generic.List<float>();
            // A String wire type here means a packed block of floats behind one length prefix.
            // Both packed and unpacked input are accepted, although the matching Write produces
            // only the unpacked form.
            if (source.WireType == ProtoBuf.WireType.String) {
                var t2 = ProtoBuf.ProtoReader.StartSubItem(source);
                while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Fixed32, source)) val1.Add(source.ReadSingle());
                ProtoBuf.ProtoReader.EndSubItem(t2, source);
            } else {
                // Unpacked input carries one float per field 5 header, so repeated headers are
                // consumed the same way as for the string lists.
                var fieldNumber1 = source.FieldNumber;
                do val1.Add(source.ReadSingle());
                while (source.TryReadFieldHeader(fieldNumber1));
            }
            continue;
        case 6:
            if ((object)value == null) { value = new LorriTra.DataModel.OpponentEnergyRange(); ProtoBuf.ProtoReader.NoteObject(value, source); }
            // A string local is declared inside this case because this method has no shared string
            // variable.
            string newString = source.ReadString(); if (newString != null) {
                value.tournamentCategory = newString;
            }
            continue;
        default:
            if ((object)value == null) { value = new LorriTra.DataModel.OpponentEnergyRange(); ProtoBuf.ProtoReader.NoteObject(value, source); }
            source.AppendExtensionData(value);
            break;
        }
        if ((object)value == null) { value = new LorriTra.DataModel.OpponentEnergyRange(); ProtoBuf.ProtoReader.NoteObject(value, source); }
        return value;
    }
    static void Write(LorriTra.DataModel.OrderStats value, ProtoBuf.ProtoWriter dest)
    {
        // OrderStats uses the same enum encoding as NPCWinTag: field 1 followed by a varint, with
        // an exception for undefined values.
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        switch (value) {
        case LorriTra.DataModel.OrderStats.RankEvolution: ProtoBuf.ProtoWriter.WriteInt32((int)LorriTra.DataModel.OrderStats.RankEvolution, dest); break;
        case LorriTra.DataModel.OrderStats.WinLossRatio: ProtoBuf.ProtoWriter.WriteInt32((int)LorriTra.DataModel.OrderStats.WinLossRatio, dest); break;
        case LorriTra.DataModel.OrderStats.TennisStats: ProtoBuf.ProtoWriter.WriteInt32((int)LorriTra.DataModel.OrderStats.TennisStats, dest); break;
        case LorriTra.DataModel.OrderStats.MostFaced: ProtoBuf.ProtoWriter.WriteInt32((int)LorriTra.DataModel.OrderStats.MostFaced, dest); break;
        default: ProtoBuf.ProtoWriter.ThrowEnumException(dest, value); break;
        }
    }
    static LorriTra.DataModel.OrderStats Read(LorriTra.DataModel.OrderStats value, ProtoBuf.ProtoReader source)
    {
        // Each of the four known numbers maps back to its member, and any other number throws.
        int num = source.ReadInt32();
        switch (num) {
            case (int)LorriTra.DataModel.OrderStats.RankEvolution: return LorriTra.DataModel.OrderStats.RankEvolution;
            case (int)LorriTra.DataModel.OrderStats.WinLossRatio: return LorriTra.DataModel.OrderStats.WinLossRatio;
            case (int)LorriTra.DataModel.OrderStats.TennisStats: return LorriTra.DataModel.OrderStats.TennisStats;
            case (int)LorriTra.DataModel.OrderStats.MostFaced: return LorriTra.DataModel.OrderStats.MostFaced;
            default: source.ThrowEnumException(typeof(LorriTra.DataModel.OrderStats), num); return default;
        }
    }
    static void Write(LorriTra.DataModel.ParticipantDistributionPerRank value, ProtoBuf.ProtoWriter dest)
    {
        // Only the exact class is accepted, so a derived instance throws.
        if (value.GetType() != typeof(LorriTra.DataModel.ParticipantDistributionPerRank)) TypeModel.ThrowUnexpectedSubtype(typeof(LorriTra.DataModel.ParticipantDistributionPerRank), value.GetType());
        var val1 = value.rank;
        // A rank of zero is left out of the output.
        if (val1 != 0) { ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest); ProtoBuf.ProtoWriter.WriteInt32(val1, dest); }
        var val2 = value.participantDistribution;
        // Each distribution float is written with its own field 5 header, unpacked, as 4 fixed
        // bytes.
        if (val2 != null) foreach (var val3 in val2) { ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Fixed32, dest); ProtoBuf.ProtoWriter.WriteSingle(val3, dest); }
        // Unknown fields kept on the instance are written last, after the known fields.
        ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
    }
}
