/*
 * Converts three data-model types to and from the protobuf wire format by hand, as overloads on
 * the shared ProtoSerializer type model: a Read for ChestInBankPremiumCampaign, and a Write and a
 * Read each for ChestInstance and its nested Earnings. Each Read loops over field headers,
 * switches on the field number, and creates the target object on first use if the caller passed
 * null. The ChestInstance methods delegate field 3 to the Earnings methods, wrapping the call in a
 * length-delimited sub-item. Earnings in turn hands each Tactics entry to the Tactics overloads.
 * Fields that Read does not recognise are kept as extension data on the object, and Write appends
 * that data after its own fields.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;
using System.Collections.Generic;
using LorriTra.DataModel;

public sealed partial class ProtoSerializer : TypeModel
{
    /// <summary>
    /// Fills obj from the reader, or builds a new campaign when obj is null, and returns it. Fields
    /// may arrive in any order. A scalar field that appears more than once keeps its last value,
    /// and repeated fields append to the lists already held by obj.
    /// </summary>
    private static ChestInBankPremiumCampaign Read(ChestInBankPremiumCampaign obj, ProtoReader source)
    {
        // Holds the decoded enum entry for fields 16 and 18. It is declared once because both
        // fields share the same mapping code.
        ChestCondition value;
        int num;
        // ReadFieldHeader returns 0 when the current message or sub-item has no more fields, which
        // ends the loop.
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    // The object is only built once a field is actually seen. NoteObject registers
                    // the new instance with the reader before any of its members are filled.
                    if (obj == null) ProtoReader.NoteObject(obj = new ChestInBankPremiumCampaign(), source);
                    // A null string from the reader leaves the existing campaignID untouched
                    // instead of clearing it.
                    string str; if ((str = source.ReadString()) != null) obj.campaignID = str;
                    continue;
                case 2:
                    if (obj == null) ProtoReader.NoteObject(obj = new ChestInBankPremiumCampaign(), source);
                    // Fields 2 through 13 are plain varint integers copied straight into the
                    // matching member. If field 2 is sent twice, with 5 and then 7, firstSeason
                    // ends up as 7.
                    int num2 = source.ReadInt32();
                    obj.firstSeason = num2;
                    continue;
                case 3:
                    if (obj == null) ProtoReader.NoteObject(obj = new ChestInBankPremiumCampaign(), source);
                    int num3 = source.ReadInt32();
                    obj.firstWeek = num3;
                    continue;
                case 4:
                    if (obj == null) ProtoReader.NoteObject(obj = new ChestInBankPremiumCampaign(), source);
                    int num4 = source.ReadInt32();
                    obj.lastSeason = num4;
                    continue;
                case 5:
                    if (obj == null) ProtoReader.NoteObject(obj = new ChestInBankPremiumCampaign(), source);
                    int num5 = source.ReadInt32();
                    obj.lastWeek = num5;
                    continue;
                case 6:
                    if (obj == null) ProtoReader.NoteObject(obj = new ChestInBankPremiumCampaign(), source);
                    int num6 = source.ReadInt32();
                    obj.firstRank = num6;
                    continue;
                case 7:
                    if (obj == null) ProtoReader.NoteObject(obj = new ChestInBankPremiumCampaign(), source);
                    int num7 = source.ReadInt32();
                    obj.lastRank = num7;
                    continue;
                case 8:
                    if (obj == null) ProtoReader.NoteObject(obj = new ChestInBankPremiumCampaign(), source);
                    int num8 = source.ReadInt32();
                    obj.timeReference = num8;
                    continue;
                case 9:
                    if (obj == null) ProtoReader.NoteObject(obj = new ChestInBankPremiumCampaign(), source);
                    // startDate is the only field in this message read as a double, so the sender
                    // must use the fixed 64-bit wire type for field 9.
                    double num9 = source.ReadDouble();
                    obj.startDate = num9;
                    continue;
                case 10:
                    if (obj == null) ProtoReader.NoteObject(obj = new ChestInBankPremiumCampaign(), source);
                    int num10 = source.ReadInt32();
                    obj.timeDuration = num10;
                    continue;
                case 11:
                    if (obj == null) ProtoReader.NoteObject(obj = new ChestInBankPremiumCampaign(), source);
                    int num11 = source.ReadInt32();
                    obj.timeRecurrency = num11;
                    continue;
                case 12:
                    if (obj == null) ProtoReader.NoteObject(obj = new ChestInBankPremiumCampaign(), source);
                    int num12 = source.ReadInt32();
                    obj.remainingScore = num12;
                    continue;
                case 13:
                    if (obj == null) ProtoReader.NoteObject(obj = new ChestInBankPremiumCampaign(), source);
                    int num13 = source.ReadInt32();
                    obj.maxCumulativeScore = num13;
                    continue;
                case 14:
                    if (obj == null) ProtoReader.NoteObject(obj = new ChestInBankPremiumCampaign(), source);
                    // Repeated strings are sent unpacked, one field 14 per entry, and each entry
                    // is added in arrival order.
                    List<string> list = obj.chestIDs;
                    if (list == null) list = new List<string>();
                    // The field number is captured so that TryReadFieldHeader only consumes the
                    // next header when it is field 14 again. Any other field is left for the outer
                    // loop.
                    int fieldNumber = source.FieldNumber;
                    do list.Add(source.ReadString());
                    while (source.TryReadFieldHeader(fieldNumber));
                    continue;
                case 15:
                    if (obj == null) ProtoReader.NoteObject(obj = new ChestInBankPremiumCampaign(), source);
                    int num14 = source.ReadInt32();
                    obj.chestNumber = num14;
                    continue;
                case 16:
                    if (obj == null) ProtoReader.NoteObject(obj = new ChestInBankPremiumCampaign(), source);
                    List<ChestCondition> list2 = obj.chestConditionsWatched;
                    if (list2 == null) list2 = new List<ChestCondition>();
                    // Enum lists can arrive in two encodings. In the unpacked form each value
                    // carries its own field header. In the packed form the wire type is String and
                    // one length-prefixed block holds all the varints.
                    if (source.WireType != WireType.String)
                    {
                        int i = source.FieldNumber;
                        do
                        {
                            // Wire values 0 to 4 map to the five ChestCondition members. For
                            // example, a 3 on the wire becomes CURRENT_TOURNAMENT_HARD.
                            int num18 = source.ReadInt32();
                            switch (num18)
                            {
                                case 0:
                                    value = ChestCondition.CURRENT_TOURNAMENT_CLAY;
                                    break;
                                case 1:
                                    value = ChestCondition.CURRENT_TOURNAMENT_GRASS;
                                    break;
                                case 2:
                                    value = ChestCondition.CURRENT_TOURNAMENT_INDOOR;
                                    break;
                                case 3:
                                    value = ChestCondition.CURRENT_TOURNAMENT_HARD;
                                    break;
                                case 4:
                                    value = ChestCondition.CURRENT_COLLECTIBLE_EVENT;
                                    break;
                                default:
                                    // Any other number, such as 5 or -1, makes the reader throw
                                    // through ThrowEnumException, so no unknown condition is ever
                                    // added to the list.
                                    source.ThrowEnumException(typeof(ChestCondition), num18);
                                    // This line is reached only if the throw above returns. It
                                    // keeps value definitely assigned before the Add below.
                                    value = default(ChestCondition);
                                    break;
                            }
                            list2.Add(value);
                        }
                        while (source.TryReadFieldHeader(i));
                    }
                    else
                    {
                        // StartSubItem reads the block length, and HasSubValue keeps returning
                        // true until that many bytes have been consumed. A block of 3 bytes
                        // holding 0, 1 and 4 therefore adds CLAY, GRASS and COLLECTIBLE_EVENT.
                        SubItemToken subItemToken = ProtoReader.StartSubItem(source);
                        while (ProtoReader.HasSubValue(WireType.Variant, source))
                        {
                            int num18 = source.ReadInt32();
                            switch (num18)
                            {
                                case 0:
                                    value = ChestCondition.CURRENT_TOURNAMENT_CLAY;
                                    break;
                                case 1:
                                    value = ChestCondition.CURRENT_TOURNAMENT_GRASS;
                                    break;
                                case 2:
                                    value = ChestCondition.CURRENT_TOURNAMENT_INDOOR;
                                    break;
                                case 3:
                                    value = ChestCondition.CURRENT_TOURNAMENT_HARD;
                                    break;
                                case 4:
                                    value = ChestCondition.CURRENT_COLLECTIBLE_EVENT;
                                    break;
                                default:
                                    source.ThrowEnumException(typeof(ChestCondition), num18);
                                    value = default(ChestCondition);
                                    break;
                            }
                            list2.Add(value);
                        }
                        // EndSubItem closes the packed block so that the outer loop resumes at the
                        // next field header after it.
                        ProtoReader.EndSubItem(subItemToken, source);
                    }
                    continue;
                case 17:
                    if (obj == null) ProtoReader.NoteObject(obj = new ChestInBankPremiumCampaign(), source);
                    string str2; if ((str2 = source.ReadString()) != null) obj.worldMapBestDealText = str2;
                    continue;
                case 18:
                    {
                        if (obj == null) ProtoReader.NoteObject(obj = new ChestInBankPremiumCampaign(), source);
                        // Field 18 uses the same two encodings and the same 0 to 4 mapping as
                        // field 16, but appends to campaignConditionsWatched.
                        List<ChestCondition> list3 = obj.campaignConditionsWatched;
                        if (list3 == null) list3 = new List<ChestCondition>();
                        if (source.WireType != WireType.String)
                        {
                            int i = source.FieldNumber;
                            do
                            {
                                int num18 = source.ReadInt32();
                                switch (num18)
                                {
                                    case 0:
                                        value = ChestCondition.CURRENT_TOURNAMENT_CLAY;
                                        break;
                                    case 1:
                                        value = ChestCondition.CURRENT_TOURNAMENT_GRASS;
                                        break;
                                    case 2:
                                        value = ChestCondition.CURRENT_TOURNAMENT_INDOOR;
                                        break;
                                    case 3:
                                        value = ChestCondition.CURRENT_TOURNAMENT_HARD;
                                        break;
                                    case 4:
                                        value = ChestCondition.CURRENT_COLLECTIBLE_EVENT;
                                        break;
                                    default:
                                        source.ThrowEnumException(typeof(ChestCondition), num18);
                                        value = default(ChestCondition);
                                        break;
                                }
                                list3.Add(value);
                            }
                            while (source.TryReadFieldHeader(i));
                        }
                        else
                        {
                            SubItemToken subItemToken = ProtoReader.StartSubItem(source);
                            while (ProtoReader.HasSubValue(WireType.Variant, source))
                            {
                                int num18 = source.ReadInt32();
                                switch (num18)
                                {
                                    case 0:
                                        value = ChestCondition.CURRENT_TOURNAMENT_CLAY;
                                        break;
                                    case 1:
                                        value = ChestCondition.CURRENT_TOURNAMENT_GRASS;
                                        break;
                                    case 2:
                                        value = ChestCondition.CURRENT_TOURNAMENT_INDOOR;
                                        break;
                                    case 3:
                                        value = ChestCondition.CURRENT_TOURNAMENT_HARD;
                                        break;
                                    case 4:
                                        value = ChestCondition.CURRENT_COLLECTIBLE_EVENT;
                                        break;
                                    default:
                                        source.ThrowEnumException(typeof(ChestCondition), num18);
                                        value = default(ChestCondition);
                                        break;
                                }
                                list3.Add(value);
                            }
                            ProtoReader.EndSubItem(subItemToken, source);
                        }
                        continue;
                    }
                case 19:
                    if (obj == null) ProtoReader.NoteObject(obj = new ChestInBankPremiumCampaign(), source);
                    int num15 = source.ReadInt32();
                    obj.priority = num15;
                    continue;
                case 20:
                    if (obj == null) ProtoReader.NoteObject(obj = new ChestInBankPremiumCampaign(), source);
                    int num16 = source.ReadInt32();
                    obj.cooldown = num16;
                    continue;
                case 21:
                    if (obj == null) ProtoReader.NoteObject(obj = new ChestInBankPremiumCampaign(), source);
                    // Booleans are varints, and any non-zero value reads as true.
                    bool flag = source.ReadBoolean();
                    obj.isCooldownIgnored = flag;
                    continue;
                case 22:
                    if (obj == null) ProtoReader.NoteObject(obj = new ChestInBankPremiumCampaign(), source);
                    // Field 22 is another unpacked repeated string, collected the same way as
                    // field 14.
                    List<string> list4 = obj.pushNotificationID;
                    if (list4 == null) list4 = new List<string>();
                    int fieldNumber2 = source.FieldNumber;
                    do list4.Add(source.ReadString());
                    while (source.TryReadFieldHeader(fieldNumber2));
                    continue;
                case 23:
                    if (obj == null) ProtoReader.NoteObject(obj = new ChestInBankPremiumCampaign(), source);
                    string str3; if ((str3 = source.ReadString()) != null) obj.pushNotificationI18N = str3;
                    continue;
                case 24:
                    if (obj == null) ProtoReader.NoteObject(obj = new ChestInBankPremiumCampaign(), source);
                    string str4; if ((str4 = source.ReadString()) != null) obj.segment = str4;
                    continue;
            }
            // A field number outside 1 to 24 falls out of the switch. Its raw data is stored on
            // obj as extension data rather than being dropped.
            if (obj == null) ProtoReader.NoteObject(obj = new ChestInBankPremiumCampaign(), source);
            source.AppendExtensionData(obj);
        }
        // A message with no fields still yields a new, registered instance when obj was null. This
        // method therefore never returns null.
        if (obj == null) ProtoReader.NoteObject(obj = new ChestInBankPremiumCampaign(), source);
        return obj;
    }

    /// <summary>
    /// Emits ChestInstance fields in ascending field order, omitting default values. Nested
    /// Earnings data is delegated to the Earnings overload.
    /// </summary>
    private static void Write(ChestInstance obj, ProtoWriter dest)
    {
        // Only the exact ChestInstance type is accepted. A derived instance throws here instead of
        // being written as the base type.
        if ((object)obj.GetType() != (object)typeof(ChestInstance))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(ChestInstance), obj.GetType());
        }
        string chestInstanceId = obj.chestInstanceId;
        // Null and empty strings are both skipped. A chestInstanceId of "" therefore puts no field
        // 1 on the wire at all.
        if (chestInstanceId != null && chestInstanceId != "")
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            ProtoWriter.WriteString(chestInstanceId, dest);
        }
        string chestClassId = obj.chestClassId;
        if (chestClassId != null && chestClassId != "")
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
            ProtoWriter.WriteString(chestClassId, dest);
        }
        // Earnings is written as a length-delimited nested message. StartSubItem and EndSubItem
        // bracket the nested Write so that its length can be recorded.
        ChestInstance.Earnings earnings = obj.earnings;
        if (earnings != null)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
            var token = ProtoWriter.StartSubItem(earnings, dest);
            Write(earnings, dest);
            ProtoWriter.EndSubItem(token, dest);
        }
        // False booleans are not written, so a reader of this stream sees field 4 only when
        // consumed is true.
        bool consumed = obj.consumed;
        if (consumed)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
            ProtoWriter.WriteBoolean(consumed, dest);
        }
        bool overrideSeed = obj.overrideSeed;
        if (overrideSeed)
        {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
            ProtoWriter.WriteBoolean(overrideSeed, dest);
        }
        var overrideIcon = obj.overrideIcon;
        if (overrideIcon != null && overrideIcon != "")
        {
            ProtoWriter.WriteFieldHeader(6, WireType.String, dest);
            ProtoWriter.WriteString(overrideIcon, dest);
        }
        // Unknown fields kept by the matching Read are appended after the known ones, which lets
        // them survive a read and write round trip.
        ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Mirrors the ChestInstance Write. It reads fields 1 to 6 into obj, creating the instance
    /// lazily and storing any other field as extension data.
    /// </summary>
    private static ChestInstance Read(ChestInstance obj, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (obj == null) ProtoReader.NoteObject(obj = new ChestInstance(), source);
                    string str; if ((str = source.ReadString()) != null) obj.chestInstanceId = str;
                    continue;
                case 2:
                    if (obj == null) ProtoReader.NoteObject(obj = new ChestInstance(), source);
                    string str2; if ((str2 = source.ReadString()) != null) obj.chestClassId = str2;
                    continue;
                case 3:
                    {
                        if (obj == null) ProtoReader.NoteObject(obj = new ChestInstance(), source);
                        // The existing earnings object is passed in, so data from the stream is
                        // merged into it. A fresh instance is created only when obj.earnings is
                        // null.
                        ChestInstance.Earnings earnings = obj.earnings;
                        // The nested Read stops at the sub-item's end because ReadFieldHeader
                        // returns 0 there. EndSubItem then moves the reader back to the outer
                        // message.
                        SubItemToken subItemToken = ProtoReader.StartSubItem(source);
                        ChestInstance.Earnings earnings2 = Read(earnings, source);
                        ProtoReader.EndSubItem(subItemToken, source);
                        ChestInstance.Earnings earnings3 = earnings2;
                        // The nested Read never returns null, so this always stores the merged or
                        // newly created Earnings.
                        if (earnings3 != null) obj.earnings = earnings3;
                        continue;
                    }
                case 4:
                    if (obj == null) ProtoReader.NoteObject(obj = new ChestInstance(), source);
                    bool flag = source.ReadBoolean();
                    obj.consumed = flag;
                    continue;
                case 5:
                    if (obj == null) ProtoReader.NoteObject(obj = new ChestInstance(), source);
                    bool flag2 = source.ReadBoolean();
                    obj.overrideSeed = flag2;
                    continue;
                case 6:
                    if (obj == null) ProtoReader.NoteObject(obj = new ChestInstance(), source);
                    string str3; if ((str3 = source.ReadString()) != null) obj.overrideIcon = str3;
                    continue;
            }
            if (obj == null) ProtoReader.NoteObject(obj = new ChestInstance(), source);
            source.AppendExtensionData(obj);
        }
        if (obj == null) ProtoReader.NoteObject(obj = new ChestInstance(), source);
        return obj;
    }
    /// <summary>
    /// Writes Earnings fields 1 to 10. It skips zero integers and false flags, then appends
    /// extension data, using the same exact-type check as ChestInstance.
    /// </summary>
    private static void Write(ChestInstance.Earnings obj, ProtoWriter dest)
    {
        if ((object)obj.GetType() != (object)typeof(ChestInstance.Earnings))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(ChestInstance.Earnings), obj.GetType());
        }
        int scAmount = obj.scAmount;
        if (scAmount != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(scAmount, dest);
        }
        int hcAmount = obj.hcAmount;
        if (hcAmount != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoWriter.WriteInt32(hcAmount, dest);
        }
        // Each Tactics entry is written as its own field 3, with its own length prefix. A list of
        // two entries therefore produces two field 3 records. A null list writes nothing, and so
        // does an empty list.
        List<ChestInstance.Earnings.Tactics> tactics = obj.tactics;
        if (tactics != null)
        {
            var e = tactics;
            foreach (var tactics_inst in e)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
                var token = ProtoWriter.StartSubItem(tactics_inst, dest);
                Write(tactics_inst, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
        }
        bool isConsumed = obj.isConsumed;
        if (isConsumed)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
            ProtoWriter.WriteBoolean(isConsumed, dest);
        }
        // The timestamps are 64-bit varints, and a value of 0 is treated as unset and omitted.
        long consumeTimestamp = obj.consumeTimestamp;
        if (consumeTimestamp != 0L)
        {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
            ProtoWriter.WriteInt64(consumeTimestamp, dest);
        }
        long creationTimestamp = obj.creationTimestamp;
        if (creationTimestamp != 0L)
        {
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
            ProtoWriter.WriteInt64(creationTimestamp, dest);
        }
        int energyDrinkAmount = obj.energyDrinkAmount;
        if (energyDrinkAmount != 0)
        {
            ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest);
            ProtoWriter.WriteInt32(energyDrinkAmount, dest);
        }
        int scAmmountBonusStaff = obj.scAmmountBonusStaff;
        if (scAmmountBonusStaff != 0)
        {
            ProtoWriter.WriteFieldHeader(8, WireType.Variant, dest);
            ProtoWriter.WriteInt32(scAmmountBonusStaff, dest);
        }
        int hcAmmountBonusStaff = obj.hcAmmountBonusStaff;
        if (hcAmmountBonusStaff != 0)
        {
            ProtoWriter.WriteFieldHeader(9, WireType.Variant, dest);
            ProtoWriter.WriteInt32(hcAmmountBonusStaff, dest);
        }
        int ecAmount = obj.ecAmount;
        if (ecAmount != 0)
        {
            ProtoWriter.WriteFieldHeader(10, WireType.Variant, dest);
            ProtoWriter.WriteInt32(ecAmount, dest);
        }
        // Extension data collected by the Earnings Read is re-emitted here so that unknown fields
        // are kept.
        ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Fills an Earnings from a nested sub-item. It is called by the ChestInstance Read with the
    /// existing earnings, or with null to get a new one.
    /// </summary>
    private static ChestInstance.Earnings Read(ChestInstance.Earnings obj, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (obj == null) ProtoReader.NoteObject(obj = new ChestInstance.Earnings(), source);
                    int num2 = source.ReadInt32();
                    obj.scAmount = num2;
                    continue;
                case 2:
                    if (obj == null) ProtoReader.NoteObject(obj = new ChestInstance.Earnings(), source);
                    int num3 = source.ReadInt32();
                    obj.hcAmount = num3;
                    continue;
                case 3:
                    if (obj == null) ProtoReader.NoteObject(obj = new ChestInstance.Earnings(), source);
                    // Consecutive field 3 records are gathered in one pass. The loop stops at the
                    // first header that is not field 3.
                    List<ChestInstance.Earnings.Tactics> list = obj.tactics;
                    if (list == null) list = new List<ChestInstance.Earnings.Tactics>();
                    int fieldNumber = source.FieldNumber;
                    do
                    {
                        var subItemToken = ProtoReader.StartSubItem(source);
                        // Each entry is decoded into a new Tactics instance, because null is
                        // passed, and then added to the list.
                        var item = Read((ChestInstance.Earnings.Tactics)null, source);
                        ProtoReader.EndSubItem(subItemToken, source);
                        list.Add(item);
                    }
                    while (source.TryReadFieldHeader(fieldNumber));
                    continue;
                case 4:
                    if (obj == null) ProtoReader.NoteObject(obj = new ChestInstance.Earnings(), source);
                    bool flag = source.ReadBoolean();
                    obj.isConsumed = flag;
                    continue;
                case 5:
                    if (obj == null) ProtoReader.NoteObject(obj = new ChestInstance.Earnings(), source);
                    long num4 = source.ReadInt64();
                    obj.consumeTimestamp = num4;
                    continue;
                case 6:
                    if (obj == null) ProtoReader.NoteObject(obj = new ChestInstance.Earnings(), source);
                    long num5 = source.ReadInt64();
                    obj.creationTimestamp = num5;
                    continue;
                case 7:
                    if (obj == null) ProtoReader.NoteObject(obj = new ChestInstance.Earnings(), source);
                    int num6 = source.ReadInt32();
                    obj.energyDrinkAmount = num6;
                    continue;
                case 8:
                    if (obj == null) ProtoReader.NoteObject(obj = new ChestInstance.Earnings(), source);
                    int num7 = source.ReadInt32();
                    obj.scAmmountBonusStaff = num7;
                    continue;
                case 9:
                    if (obj == null) ProtoReader.NoteObject(obj = new ChestInstance.Earnings(), source);
                    int num8 = source.ReadInt32();
                    obj.hcAmmountBonusStaff = num8;
                    continue;
                case 10:
                    if (obj == null) ProtoReader.NoteObject(obj = new ChestInstance.Earnings(), source);
                    int num9 = source.ReadInt32();
                    obj.ecAmount = num9;
                    continue;
            }
            // Any field outside 1 to 10 is kept as extension data on the Earnings object.
            if (obj == null) ProtoReader.NoteObject(obj = new ChestInstance.Earnings(), source);
            source.AppendExtensionData(obj);
        }
        // An empty sub-item still produces a registered Earnings instance, so callers always get a
        // non-null result.
        if (obj == null) ProtoReader.NoteObject(obj = new ChestInstance.Earnings(), source);
        return obj;
    }
}
