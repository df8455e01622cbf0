public sealed partial class ProtoSerializer : global::ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Reads an InitialPlayerParameters message field by field and returns the instance it filled.
    /// If value is null, an instance is created only when the first field arrives or, for an empty
    /// message, after the loop. So the method never returns null. A caller that passes an existing
    /// instance gets that same instance back, updated only in the fields found on the wire.
    /// </summary>
    private static LorriTra.DataModel.InitialPlayerParameters Read(LorriTra.DataModel.InitialPlayerParameters value, global::ProtoBuf.ProtoReader source)
    {
        // Holds the field number of the header just read; switch cases 1 to 12 are the known
        // fields, and any other number is kept as extension data.
        int field;
        // ReadFieldHeader gives zero or less when the current message or sub-item has no more
        // data, and that is the only way out of the loop. Fields can arrive in any order, and a
        // repeated scalar field overwrites the earlier value.
        while ((field = source.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 1:
                    // Each case creates the instance lazily and registers it with the reader
                    // through NoteObject before any field is assigned; every case repeats this
                    // check, so it does not matter which field comes first.
                    if (value == null) { global::ProtoBuf.ProtoReader.NoteObject(value = new LorriTra.DataModel.InitialPlayerParameters(), source); }
                    // Scalar int fields 1 to 6, 10 and 11 are read as plain Int32 and assigned
                    // directly, with no range check; negative values are accepted as they come.
                    value.playerSC = source.ReadInt32();
                    break;
                case 2:
                    if (value == null) { global::ProtoBuf.ProtoReader.NoteObject(value = new LorriTra.DataModel.InitialPlayerParameters(), source); }
                    value.playerHC = source.ReadInt32();
                    break;
                case 3:
                    if (value == null) { global::ProtoBuf.ProtoReader.NoteObject(value = new LorriTra.DataModel.InitialPlayerParameters(), source); }
                    value.xpLevel = source.ReadInt32();
                    break;
                case 4:
                    if (value == null) { global::ProtoBuf.ProtoReader.NoteObject(value = new LorriTra.DataModel.InitialPlayerParameters(), source); }
                    value.xp = source.ReadInt32();
                    break;
                case 5:
                    if (value == null) { global::ProtoBuf.ProtoReader.NoteObject(value = new LorriTra.DataModel.InitialPlayerParameters(), source); }
                    value.rankingPoints = source.ReadInt32();
                    break;
                case 6:
                    if (value == null) { global::ProtoBuf.ProtoReader.NoteObject(value = new LorriTra.DataModel.InitialPlayerParameters(), source); }
                    value.tacticHandSize = source.ReadInt32();
                    break;
                case 7:
                    if (value == null) { global::ProtoBuf.ProtoReader.NoteObject(value = new LorriTra.DataModel.InitialPlayerParameters(), source); }
                    // Field 7 is a repeated nested TacticInstance; items are appended to this
                    // list, and a new list is made when the current one is null.
                    var inventoryTactics = value.inventoryTactics;
                    if (inventoryTactics == null){inventoryTactics = new System.Collections.Generic.List<LorriTra.DataModel.InitialPlayerParameters.TacticInstance>();}
                    // The field number is saved so the do/while can tell whether the next header
                    // continues the same repeated field. For example, three consecutive field-7
                    // entries are consumed in one pass of this case.
                    var tmpFieldNum = source.FieldNumber;
                    do 
                    {
                        // StartSubItem limits the reader to the nested message's bytes, so the
                        // inner Read loop stops at its end instead of running into the outer
                        // message's fields; the token must be handed back to EndSubItem.
                        var tacticToken = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        // Passing default (null) makes the TacticInstance reader build a fresh
                        // instance for each list element.
                        var tacticItem = Read(default(LorriTra.DataModel.InitialPlayerParameters.TacticInstance), source);
                        global::ProtoBuf.ProtoReader.EndSubItem(tacticToken, source);
                        // TryReadFieldHeader consumes the next header only if it carries the same
                        // field number; otherwise it leaves the header for the outer loop, which
                        // then sees it on its next ReadFieldHeader.
                        inventoryTactics.Add(tacticItem);
                    } while (source.TryReadFieldHeader(tmpFieldNum));
                    break;
                case 8:
                    if (value == null) { global::ProtoBuf.ProtoReader.NoteObject(value = new LorriTra.DataModel.InitialPlayerParameters(), source); }
                    var equippedTactic = value.equippedTactic;
                    if (equippedTactic == null){equippedTactic = new System.Collections.Generic.List<string>();}
                    // Field 8 is a repeated string; each consecutive entry with this field number
                    // is read and appended in wire order, with duplicates kept.
                    var tmpFieldNum13 = source.FieldNumber;
                    do 
                    {
                        equippedTactic.Add(source.ReadString());
                    } while (source.TryReadFieldHeader(tmpFieldNum13));
                    break;
                case 9:
                    if (value == null) { global::ProtoBuf.ProtoReader.NoteObject(value = new LorriTra.DataModel.InitialPlayerParameters(), source); }
                    var skillValues = value.skillValues;
                    if (skillValues == null){skillValues = new System.Collections.Generic.List<LorriTra.DataModel.InitialPlayerParameters.SkillValue>();}
                    // Field 9 is a repeated nested SkillValue and is handled like field 7: one
                    // sub-item per entry, bracketed by StartSubItem and EndSubItem, and appended
                    // in wire order.
                    var tmpFieldNum14 = source.FieldNumber;
                    do 
                    {
                        var skillToken = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        // The SkillValue overload of Read is chosen by the default(SkillValue)
                        // argument type and returns a new instance for each entry.
                        var skillItem = Read(default(LorriTra.DataModel.InitialPlayerParameters.SkillValue), source);
                        global::ProtoBuf.ProtoReader.EndSubItem(skillToken, source);
                        skillValues.Add(skillItem);
                    } while (source.TryReadFieldHeader(tmpFieldNum14));
                    break;
                case 10:
                    if (value == null) { global::ProtoBuf.ProtoReader.NoteObject(value = new LorriTra.DataModel.InitialPlayerParameters(), source); }
                    value.startAge = source.ReadInt32();
                    break;
                case 11:
                    if (value == null) { global::ProtoBuf.ProtoReader.NoteObject(value = new LorriTra.DataModel.InitialPlayerParameters(), source); }
                    value.playerECAmount = source.ReadInt32();
                    break;
                case 12:
                    if (value == null) { global::ProtoBuf.ProtoReader.NoteObject(value = new LorriTra.DataModel.InitialPlayerParameters(), source); }
                    // Field 12 is assigned only when ReadString gives a non-null result, so a null
                    // read keeps whatever playerECId already holds.
                    var playerECId = source.ReadString();
                    if(playerECId != null){value.playerECId = playerECId;}
                    break;
                default:
                    if (value == null) { global::ProtoBuf.ProtoReader.NoteObject(value = new LorriTra.DataModel.InitialPlayerParameters(), source); }
                    // Unknown field numbers are stored on the instance as extension data instead
                    // of being skipped, so the Write side can emit them again and a round trip
                    // keeps fields this model does not know.
                    source.AppendExtensionData(value);
                    break;
            }
        };
        // Covers an empty message: with no fields the loop body never runs, and this still yields
        // a registered, non-null instance.
        if (value == null) { global::ProtoBuf.ProtoReader.NoteObject(value = new LorriTra.DataModel.InitialPlayerParameters(), source); }
        return value;
    }

    /// <summary>
    /// Writes a SkillValue as field 1 (skill type as a varint) and field 2 (value as a varint),
    /// then any extension data kept from an earlier read. Fields equal to their default are left
    /// out, and the Read overload below maps wire numbers back with the same table.
    /// </summary>
    private static void Write(LorriTra.DataModel.InitialPlayerParameters.SkillValue value, global::ProtoBuf.ProtoWriter dest)
    {
// Only the exact SkillValue type is accepted; an instance of a derived type is rejected through
// ThrowUnexpectedSubtype before anything is written.
if(value.GetType() != typeof(LorriTra.DataModel.InitialPlayerParameters.SkillValue)) { global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(LorriTra.DataModel.InitialPlayerParameters.SkillValue), value.GetType()); };
LorriTra.DataModel.SkillType skillType = value.skillType;
// Serve is treated as the default and is not written at all; when the reader later sees no field
// 1, it leaves skillType as the constructor set it.
if(skillType != LorriTra.DataModel.SkillType.Serve)
{
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
    // The wire number for each skill is set explicitly here and is not sequential; for example,
    // Volley is written as 9 and Focus as 26. The Read switch below must hold exactly the same
    // pairs, or a written value will read back as a different skill or be rejected.
    switch(skillType)
    {
        case LorriTra.DataModel.SkillType.Serve:
            global::ProtoBuf.ProtoWriter.WriteInt32(1, dest); 
            break;
        case LorriTra.DataModel.SkillType.Return:
            global::ProtoBuf.ProtoWriter.WriteInt32(2, dest); 
            break;
        case LorriTra.DataModel.SkillType.Forehand:
            global::ProtoBuf.ProtoWriter.WriteInt32(3, dest); 
            break;
        case LorriTra.DataModel.SkillType.Backhand:
            global::ProtoBuf.ProtoWriter.WriteInt32(4, dest); 
            break;
        case LorriTra.DataModel.SkillType.Technique:
            global::ProtoBuf.ProtoWriter.WriteInt32(5, dest); 
            break;
        case LorriTra.DataModel.SkillType.Volley:
            global::ProtoBuf.ProtoWriter.WriteInt32(9, dest); 
            break;
        case LorriTra.DataModel.SkillType.Power:
            global::ProtoBuf.ProtoWriter.WriteInt32(12, dest); 
            break;
        case LorriTra.DataModel.SkillType.Speed:
            global::ProtoBuf.ProtoWriter.WriteInt32(13, dest); 
            break;
        case LorriTra.DataModel.SkillType.Endurance:
            global::ProtoBuf.ProtoWriter.WriteInt32(14, dest); 
            break;
        case LorriTra.DataModel.SkillType.Footwork:
            global::ProtoBuf.ProtoWriter.WriteInt32(15, dest); 
            break;
        case LorriTra.DataModel.SkillType.Recovery:
            global::ProtoBuf.ProtoWriter.WriteInt32(17, dest); 
            break;
        case LorriTra.DataModel.SkillType.Explosiveness:
            global::ProtoBuf.ProtoWriter.WriteInt32(18, dest); 
            break;
        case LorriTra.DataModel.SkillType.Focus:
            global::ProtoBuf.ProtoWriter.WriteInt32(26, dest); 
            break;
        case LorriTra.DataModel.SkillType.FightingSpirit:
            global::ProtoBuf.ProtoWriter.WriteInt32(22, dest); 
            break;
        case LorriTra.DataModel.SkillType.Momentum:
            global::ProtoBuf.ProtoWriter.WriteInt32(23, dest); 
            break;
        case LorriTra.DataModel.SkillType.PressureControl:
            global::ProtoBuf.ProtoWriter.WriteInt32(27, dest); 
            break;
        case LorriTra.DataModel.SkillType.HardWorker:
            global::ProtoBuf.ProtoWriter.WriteInt32(25, dest); 
            break;
        case LorriTra.DataModel.SkillType.EagerForPlaying:
            global::ProtoBuf.ProtoWriter.WriteInt32(28, dest); 
            break;
        case LorriTra.DataModel.SkillType._NEGATIVE_STATES:
            global::ProtoBuf.ProtoWriter.WriteInt32(50, dest); 
            break;
        case LorriTra.DataModel.SkillType._POSITIVE_STATES:
            global::ProtoBuf.ProtoWriter.WriteInt32(51, dest); 
            break;
        default:
            // A SkillType value with no case here, such as a number cast into the enum, is
            // reported through ThrowEnumException after the field header has already been written.
            global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, skillType);
            break;
    };
}
// The skill's numeric value goes out as field 2 only when non-zero. For example, Volley with value
// 0 writes just header 1 and the varint 9, then the extension data.
int value2 = value.value;
if(value2 != 0)
{
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest); 
    global::ProtoBuf.ProtoWriter.WriteInt32(value2, dest);
}global::ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
    }
    /// <summary>
    /// Reads a SkillValue sub-message; the skill type is decoded through the reverse of the
    /// wire-number table in Write, and the numeric value is read as a plain Int32.
    /// </summary>
    private static LorriTra.DataModel.InitialPlayerParameters.SkillValue Read(LorriTra.DataModel.InitialPlayerParameters.SkillValue value, global::ProtoBuf.ProtoReader source)
    {
        // The decoded enum is kept in a local outside the loop and copied onto the instance once
        // the wire number has been mapped.
        LorriTra.DataModel.SkillType skillType = default(LorriTra.DataModel.SkillType);
        int field;
        while ((field = source.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 1:
                    if (value == null) { global::ProtoBuf.ProtoReader.NoteObject(value = new LorriTra.DataModel.InitialPlayerParameters.SkillValue(), source); }
                    // The enum arrives as its wire number, not as the C# enum value; reading 26
                    // gives Focus and 22 gives FightingSpirit.
                    var tmpEnum = source.ReadInt32();
                    switch (tmpEnum)
                    {
                        case 1:
                            skillType = LorriTra.DataModel.SkillType.Serve;
                            break;
                        case 2:
                            skillType = LorriTra.DataModel.SkillType.Return;
                            break;
                        case 3:
                            skillType = LorriTra.DataModel.SkillType.Forehand;
                            break;
                        case 4:
                            skillType = LorriTra.DataModel.SkillType.Backhand;
                            break;
                        case 5:
                            skillType = LorriTra.DataModel.SkillType.Technique;
                            break;
                        case 9:
                            skillType = LorriTra.DataModel.SkillType.Volley;
                            break;
                        case 12:
                            skillType = LorriTra.DataModel.SkillType.Power;
                            break;
                        case 13:
                            skillType = LorriTra.DataModel.SkillType.Speed;
                            break;
                        case 14:
                            skillType = LorriTra.DataModel.SkillType.Endurance;
                            break;
                        case 15:
                            skillType = LorriTra.DataModel.SkillType.Footwork;
                            break;
                        case 17:
                            skillType = LorriTra.DataModel.SkillType.Recovery;
                            break;
                        case 18:
                            skillType = LorriTra.DataModel.SkillType.Explosiveness;
                            break;
                        case 26:
                            skillType = LorriTra.DataModel.SkillType.Focus;
                            break;
                        case 22:
                            skillType = LorriTra.DataModel.SkillType.FightingSpirit;
                            break;
                        case 23:
                            skillType = LorriTra.DataModel.SkillType.Momentum;
                            break;
                        case 27:
                            skillType = LorriTra.DataModel.SkillType.PressureControl;
                            break;
                        case 25:
                            skillType = LorriTra.DataModel.SkillType.HardWorker;
                            break;
                        case 28:
                            skillType = LorriTra.DataModel.SkillType.EagerForPlaying;
                            break;
                        case 50:
                            skillType = LorriTra.DataModel.SkillType._NEGATIVE_STATES;
                            break;
                        case 51:
                            skillType = LorriTra.DataModel.SkillType._POSITIVE_STATES;
                            break;
                        default:
                            // A wire number with no matching case, such as 6 or 30, is passed to
                            // ThrowEnumException together with the enum type.
                            source.ThrowEnumException(typeof(LorriTra.DataModel.SkillType), tmpEnum);
                            break;
                    }
                    // The assignment comes after the mapping switch, so only a mapped wire number
                    // is stored on the instance.
                    value.skillType = skillType;
                    break;
                case 2:
                    if (value == null) { global::ProtoBuf.ProtoReader.NoteObject(value = new LorriTra.DataModel.InitialPlayerParameters.SkillValue(), source); }
                    // Field 2 is taken as a raw Int32 without a range check; if it is absent, the
                    // field keeps its constructed value.
                    value.value = source.ReadInt32();
                    break;
                default:
                    if (value == null) { global::ProtoBuf.ProtoReader.NoteObject(value = new LorriTra.DataModel.InitialPlayerParameters.SkillValue(), source); }
                    // Unknown fields are kept as extension data, as in the InitialPlayerParameters
                    // reader, so Write can emit them again.
                    source.AppendExtensionData(value);
                    break;
            }
        };
        // An empty sub-message still produces a fresh instance, so list entries read by the parent
        // reader are non-null.
        if (value == null) { global::ProtoBuf.ProtoReader.NoteObject(value = new LorriTra.DataModel.InitialPlayerParameters.SkillValue(), source); }
        return value;
    }

    /// <summary>
    /// Writes a TacticInstance as field 1 (class id string) and field 2 (count varint), skipping
    /// each one that holds its default, followed by any stored extension data.
    /// </summary>
    private static void Write(LorriTra.DataModel.InitialPlayerParameters.TacticInstance value, global::ProtoBuf.ProtoWriter dest)
    {
// As in the other writers, a derived subtype is refused before any byte is written.
if(value.GetType() != typeof(LorriTra.DataModel.InitialPlayerParameters.TacticInstance)) { global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(LorriTra.DataModel.InitialPlayerParameters.TacticInstance), value.GetType()); };
var tacticClassId = value.tacticClassId;
// Null and the empty string are both left off the wire, so both read back as an absent field 1 and
// tacticClassId keeps its constructed value.
if(tacticClassId != null && tacticClassId != "")
{
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest); 
    global::ProtoBuf.ProtoWriter.WriteString(tacticClassId, dest);
}int value2 = value.count;
// A count of zero is not written; a reader of such a message finds no field 2 and leaves count as
// constructed.
if(value2 != 0)
{
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest); 
    global::ProtoBuf.ProtoWriter.WriteInt32(value2, dest);
}global::ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
    }
    /// <summary>
    /// Reads a TacticInstance sub-message, filling tacticClassId from field 1 and count from field
    /// 2; any other field number is kept as extension data.
    /// </summary>
    private static LorriTra.DataModel.InitialPlayerParameters.TacticInstance Read(LorriTra.DataModel.InitialPlayerParameters.TacticInstance value, global::ProtoBuf.ProtoReader source)
    {
        int field;
        while ((field = source.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 1:
                    if (value == null) { global::ProtoBuf.ProtoReader.NoteObject(value = new LorriTra.DataModel.InitialPlayerParameters.TacticInstance(), source); }
                    var tacticClassId = source.ReadString();
                    // The id is assigned only for a non-null string; a present but empty string is
                    // assigned as read.
                    if(tacticClassId != null){value.tacticClassId = tacticClassId;}
                    break;
                case 2:
                    if (value == null) { global::ProtoBuf.ProtoReader.NoteObject(value = new LorriTra.DataModel.InitialPlayerParameters.TacticInstance(), source); }
                    // Count is read as a raw Int32, so negative values pass through unchanged.
                    value.count = source.ReadInt32();
                    break;
                default:
                    if (value == null) { global::ProtoBuf.ProtoReader.NoteObject(value = new LorriTra.DataModel.InitialPlayerParameters.TacticInstance(), source); }
                    source.AppendExtensionData(value);
                    break;
            }
        };
        // Ensures a non-null result even for a tactic entry with no fields.
        if (value == null) { global::ProtoBuf.ProtoReader.NoteObject(value = new LorriTra.DataModel.InitialPlayerParameters.TacticInstance(), source); }
        return value;
    }

    /// <summary>
    /// Writes an InterviewCondition as field 1 with an explicit wire number from 1 to 8. Unlike the
    /// fields inside messages, the header is written for every input, including the default, before
    /// the switch runs.
    /// </summary>
    private static void Write(LorriTra.DataModel.InterviewCondition value, global::ProtoBuf.ProtoWriter dest)
    {
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        switch(value)
        {
            case LorriTra.DataModel.InterviewCondition.UNLOCKING_TOURNAMENT_CATEGORY:
                global::ProtoBuf.ProtoWriter.WriteInt32(1, dest); 
                break;
            case LorriTra.DataModel.InterviewCondition.WINNING_CLAY_TOURNAMENT:
                global::ProtoBuf.ProtoWriter.WriteInt32(2, dest); 
                break;
            case LorriTra.DataModel.InterviewCondition.WINNING_HARD_TOURNAMENT:
                global::ProtoBuf.ProtoWriter.WriteInt32(3, dest); 
                break;
            case LorriTra.DataModel.InterviewCondition.WINNING_GRASS_TOURNAMENT:
                global::ProtoBuf.ProtoWriter.WriteInt32(4, dest); 
                break;
            case LorriTra.DataModel.InterviewCondition.WINNING_INDOOR_TOURNAMENT:
                global::ProtoBuf.ProtoWriter.WriteInt32(5, dest); 
                break;
            case LorriTra.DataModel.InterviewCondition.NEW_SEASON_START:
                global::ProtoBuf.ProtoWriter.WriteInt32(6, dest); 
                break;
            case LorriTra.DataModel.InterviewCondition.UNLOCKING_RANK:
                global::ProtoBuf.ProtoWriter.WriteInt32(7, dest); 
                break;
            case LorriTra.DataModel.InterviewCondition.ULTIMATE_INTERVIEW:
                global::ProtoBuf.ProtoWriter.WriteInt32(8, dest); 
                break;
            default:
                // An enum value outside the eight cases is reported through ThrowEnumException,
                // after field header 1 has already gone out.
                global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, value);
                break;
        };
    }
    /// <summary>
    /// Reads no field header, only an Int32 payload from the reader's current position, and maps it
    /// back through the same 1 to 8 table that Write uses. The incoming value parameter does not
    /// affect the result.
    /// </summary>
    private static LorriTra.DataModel.InterviewCondition Read(LorriTra.DataModel.InterviewCondition value, global::ProtoBuf.ProtoReader source)
    {
        // Starts as the enum default; a mapped case overwrites it, and an unmapped number goes to
        // ThrowEnumException instead.
        LorriTra.DataModel.InterviewCondition result = default(LorriTra.DataModel.InterviewCondition);
        // For example, a payload of 7 returns UNLOCKING_RANK and a payload of 8 returns
        // ULTIMATE_INTERVIEW.
        var tmpEnum = source.ReadInt32();
        switch (tmpEnum)
        {
            case 1:
                result = LorriTra.DataModel.InterviewCondition.UNLOCKING_TOURNAMENT_CATEGORY;
                break;
            case 2:
                result = LorriTra.DataModel.InterviewCondition.WINNING_CLAY_TOURNAMENT;
                break;
            case 3:
                result = LorriTra.DataModel.InterviewCondition.WINNING_HARD_TOURNAMENT;
                break;
            case 4:
                result = LorriTra.DataModel.InterviewCondition.WINNING_GRASS_TOURNAMENT;
                break;
            case 5:
                result = LorriTra.DataModel.InterviewCondition.WINNING_INDOOR_TOURNAMENT;
                break;
            case 6:
                result = LorriTra.DataModel.InterviewCondition.NEW_SEASON_START;
                break;
            case 7:
                result = LorriTra.DataModel.InterviewCondition.UNLOCKING_RANK;
                break;
            case 8:
                result = LorriTra.DataModel.InterviewCondition.ULTIMATE_INTERVIEW;
                break;
            default:
                source.ThrowEnumException(typeof(LorriTra.DataModel.InterviewCondition), tmpEnum);
                break;
        }
        return result;
    }

    /// <summary>
    /// Writes an InterviewConditionPriorityOrder as field 1 (the condition's wire number) and field
    /// 2 (the priority as a varint), leaving out defaults, then appends any extension data kept
    /// from reading.
    /// </summary>
    private static void Write(LorriTra.DataModel.InterviewConditionPriorityOrder value, global::ProtoBuf.ProtoWriter dest)
    {
if(value.GetType() != typeof(LorriTra.DataModel.InterviewConditionPriorityOrder)) { global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(LorriTra.DataModel.InterviewConditionPriorityOrder), value.GetType()); };
LorriTra.DataModel.InterviewCondition interviewCondition = value.interviewCondition;
// UNLOCKING_TOURNAMENT_CATEGORY (wire number 1) counts as the default here and is left out, so
// only the other seven conditions produce field 1.
if(interviewCondition != LorriTra.DataModel.InterviewCondition.UNLOCKING_TOURNAMENT_CATEGORY)
{
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
    // This mapping repeats the one in the standalone InterviewCondition writer; both, and both
    // readers, must change together to stay compatible.
    switch(interviewCondition)
    {
        case LorriTra.DataModel.InterviewCondition.UNLOCKING_TOURNAMENT_CATEGORY:
            global::ProtoBuf.ProtoWriter.WriteInt32(1, dest); 
            break;
        case LorriTra.DataModel.InterviewCondition.WINNING_CLAY_TOURNAMENT:
            global::ProtoBuf.ProtoWriter.WriteInt32(2, dest); 
            break;
        case LorriTra.DataModel.InterviewCondition.WINNING_HARD_TOURNAMENT:
            global::ProtoBuf.ProtoWriter.WriteInt32(3, dest); 
            break;
        case LorriTra.DataModel.InterviewCondition.WINNING_GRASS_TOURNAMENT:
            global::ProtoBuf.ProtoWriter.WriteInt32(4, dest); 
            break;
        case LorriTra.DataModel.InterviewCondition.WINNING_INDOOR_TOURNAMENT:
            global::ProtoBuf.ProtoWriter.WriteInt32(5, dest); 
            break;
        case LorriTra.DataModel.InterviewCondition.NEW_SEASON_START:
            global::ProtoBuf.ProtoWriter.WriteInt32(6, dest); 
            break;
        case LorriTra.DataModel.InterviewCondition.UNLOCKING_RANK:
            global::ProtoBuf.ProtoWriter.WriteInt32(7, dest); 
            break;
        case LorriTra.DataModel.InterviewCondition.ULTIMATE_INTERVIEW:
            global::ProtoBuf.ProtoWriter.WriteInt32(8, dest); 
            break;
        default:
            global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, interviewCondition);
            break;
    };
}
// A priorityOrder of zero is not written. For example, WINNING_GRASS_TOURNAMENT with priority 0
// produces only header 1 and the varint 4.
int value2 = value.priorityOrder;
if(value2 != 0)
{
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest); 
    global::ProtoBuf.ProtoWriter.WriteInt32(value2, dest);
}global::ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
    }
    /// <summary>
    /// Reads an InterviewConditionPriorityOrder sub-message, decoding field 1 through the condition
    /// table and field 2 as a plain Int32.
    /// </summary>
    private static LorriTra.DataModel.InterviewConditionPriorityOrder Read(LorriTra.DataModel.InterviewConditionPriorityOrder value, global::ProtoBuf.ProtoReader source)
    {
        // The decoded condition is held in this local and assigned to the instance only after the
        // mapping switch has matched a wire number.
        LorriTra.DataModel.InterviewCondition interviewCondition = default(LorriTra.DataModel.InterviewCondition);
        int field;
        while ((field = source.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 1:
                    if (value == null) { global::ProtoBuf.ProtoReader.NoteObject(value = new LorriTra.DataModel.InterviewConditionPriorityOrder(), source); }
                    // The wire carries the condition's number from 1 to 8; anything else, such as
                    // 0 or 9, goes to ThrowEnumException.
                    var tmpEnum = source.ReadInt32();
                    switch (tmpEnum)
                    {
                        case 1:
                            interviewCondition = LorriTra.DataModel.InterviewCondition.UNLOCKING_TOURNAMENT_CATEGORY;
                            break;
                        case 2:
                            interviewCondition = LorriTra.DataModel.InterviewCondition.WINNING_CLAY_TOURNAMENT;
                            break;
                        case 3:
                            interviewCondition = LorriTra.DataModel.InterviewCondition.WINNING_HARD_TOURNAMENT;
                            break;
                        case 4:
                            interviewCondition = LorriTra.DataModel.InterviewCondition.WINNING_GRASS_TOURNAMENT;
                            break;
                        case 5:
                            interviewCondition = LorriTra.DataModel.InterviewCondition.WINNING_INDOOR_TOURNAMENT;
                            break;
                        case 6:
                            interviewCondition = LorriTra.DataModel.InterviewCondition.NEW_SEASON_START;
                            break;
                        case 7:
                            interviewCondition = LorriTra.DataModel.InterviewCondition.UNLOCKING_RANK;
                            break;
                        case 8:
                            interviewCondition = LorriTra.DataModel.InterviewCondition.ULTIMATE_INTERVIEW;
                            break;
                        default:
                            source.ThrowEnumException(typeof(LorriTra.DataModel.InterviewCondition), tmpEnum);
                            break;
                    }
                    value.interviewCondition = interviewCondition;
                    break;
                case 2:
                    if (value == null) { global::ProtoBuf.ProtoReader.NoteObject(value = new LorriTra.DataModel.InterviewConditionPriorityOrder(), source); }
                    // Priority is taken as read, with no range or uniqueness check across entries.
                    value.priorityOrder = source.ReadInt32();
                    break;
                default:
                    if (value == null) { global::ProtoBuf.ProtoReader.NoteObject(value = new LorriTra.DataModel.InterviewConditionPriorityOrder(), source); }
                    // Unknown fields are kept on the instance so that Write can append them again.
                    source.AppendExtensionData(value);
                    break;
            }
        };
        // A message with no fields still returns a registered instance instead of null.
        if (value == null) { global::ProtoBuf.ProtoReader.NoteObject(value = new LorriTra.DataModel.InterviewConditionPriorityOrder(), source); }
        return value;
    }

    /// <summary>
    /// Writes an InterviewReward as two optional varint fields, rank as field 1 and reward as field
    /// 2, each left out when zero, then any stored extension data.
    /// </summary>
    private static void Write(LorriTra.DataModel.InterviewReward value, global::ProtoBuf.ProtoWriter dest)
    {
if(value.GetType() != typeof(LorriTra.DataModel.InterviewReward)) { global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(LorriTra.DataModel.InterviewReward), value.GetType()); };
// A rank of 0 is not written, so a reader keeps the constructed rank; a negative rank is still
// written, as a full-width varint.
int rank = value.rank;
if(rank != 0)
{
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest); 
    global::ProtoBuf.ProtoWriter.WriteInt32(rank, dest);
}int reward = value.reward;
// Reward follows the same zero-skip rule. For example, rank 3 with reward 0 writes only header 1
// and the varint 3.
if(reward != 0)
{
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest); 
    global::ProtoBuf.ProtoWriter.WriteInt32(reward, dest);
}global::ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
    }
    /// <summary>
    /// Reads an InterviewReward message; rank and reward are assigned as plain Int32 values, and
    /// any other field number is kept as extension data.
    /// </summary>
    private static LorriTra.DataModel.InterviewReward Read(LorriTra.DataModel.InterviewReward value, global::ProtoBuf.ProtoReader source)
    {
        int field;
        // The loop stops when ReadFieldHeader reports the end of this message, and a repeated
        // field number overwrites the earlier value.
        while ((field = source.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 1:
                    if (value == null) { global::ProtoBuf.ProtoReader.NoteObject(value = new LorriTra.DataModel.InterviewReward(), source); }
                    value.rank = source.ReadInt32();
                    break;
                case 2:
                    if (value == null) { global::ProtoBuf.ProtoReader.NoteObject(value = new LorriTra.DataModel.InterviewReward(), source); }
                    value.reward = source.ReadInt32();
                    break;
                default:
                    if (value == null) { global::ProtoBuf.ProtoReader.NoteObject(value = new LorriTra.DataModel.InterviewReward(), source); }
                    source.AppendExtensionData(value);
                    break;
            }
        };
        // With no fields read, this still creates and registers an instance, so the caller never
        // receives null.
        if (value == null) { global::ProtoBuf.ProtoReader.NoteObject(value = new LorriTra.DataModel.InterviewReward(), source); }
        return value;
    }
}
