/*
 * Decodes a ChestInBank from a protobuf-net ProtoReader and encodes a ChestInBankPremiumCampaign
 * to a ProtoWriter, as two static parts of the ProtoSerializer type model. Read loops over field
 * headers until the reader reports none left, sends each field number to the matching member,
 * range-checks enum values and creates the target object on the first field it meets. Write emits
 * members in ascending field-number order, skips default numbers, null or empty strings and null
 * lists, and writes each list element as its own tagged entry. The two methods handle different
 * types and never call each other, but both carry unknown fields through the object's extension
 * data.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class ProtoSerializer : TypeModel {
    /// <summary>
    /// Fills obj from source and returns it, or builds a new ChestInBank when obj is null, so a
    /// caller can pass an existing instance to merge into it. Fields may arrive in any order, and a
    /// scalar field that appears twice keeps its last value.
    /// </summary>
    private static LorriTra.DataModel.ChestInBank Read(LorriTra.DataModel.ChestInBank obj, ProtoReader source) {
        int fieldNumber;
        // ReadFieldHeader yields 0 at the end of the current message, which ends the loop; each
        // positive number picks one case below.
        while ((fieldNumber = source.ReadFieldHeader()) > 0) {
            switch (fieldNumber) {
                case 1: {
                    // The object is created on the first field seen and registered with the reader
                    // through NoteObject before any member is set; every case repeats this check
                    // because any field can come first.
                    if(obj == null) {
                        ProtoReader.NoteObject(obj=new LorriTra.DataModel.ChestInBank(), source);
                    }
                    {
                        string tmp=source.ReadString();
                        // A null string from the reader leaves the current value in place instead
                        // of clearing it; the same rule holds for every single string field below.
                        if (tmp != null) obj.chestGlobalID=tmp;
                    }
                    break;
                }
                case 2: {
                    if(obj == null) {
                        ProtoReader.NoteObject(obj=new LorriTra.DataModel.ChestInBank(), source);
                    }
                  // Booleans arrive as varints, and ReadBoolean turns them into true or false.
                  obj.isChestNormal = source.ReadBoolean();
                    break;
                }
                case 3: {
                    if(obj == null) {
                        ProtoReader.NoteObject(obj=new LorriTra.DataModel.ChestInBank(), source);
                    }
                  // Int32 fields overwrite whatever the object already holds, so when field 3
                  // appears twice the later value wins.
                  obj.minimumRank = source.ReadInt32();
                    break;
                }
                case 4: {
                    if(obj == null) {
                        ProtoReader.NoteObject(obj=new LorriTra.DataModel.ChestInBank(), source);
                    }
                  obj.maxNumberPurchasable = source.ReadInt32();
                    break;
                }
                case 5: {
                    if(obj == null) {
                        ProtoReader.NoteObject(obj=new LorriTra.DataModel.ChestInBank(), source);
                    }
                  obj.resetDay = source.ReadInt32();
                    break;
                }
                case 6: {
                    if(obj == null) {
                        ProtoReader.NoteObject(obj=new LorriTra.DataModel.ChestInBank(), source);
                    }
                  obj.resetTime = source.ReadInt32();
                    break;
                }
                case 7: {
                    if(obj == null) {
                        ProtoReader.NoteObject(obj=new LorriTra.DataModel.ChestInBank(), source);
                    }
                  obj.resetTimeReference = source.ReadInt32();
                    break;
                }
                case 8: {
                    if(obj == null) {
                        ProtoReader.NoteObject(obj=new LorriTra.DataModel.ChestInBank(), source);
                    }
                    {
                        string tmp=source.ReadString();
                        if (tmp != null) obj.bankLayoutBackgroundSpriteID=tmp;
                    }
                    break;
                }
                case 9: {
                    if(obj == null) {
                        ProtoReader.NoteObject(obj=new LorriTra.DataModel.ChestInBank(), source);
                    }
                    {
                        string tmp=source.ReadString();
                        if (tmp != null) obj.bankTitleLocaID=tmp;
                    }
                    break;
                }
                case 10: {
                    if(obj == null) {
                        ProtoReader.NoteObject(obj=new LorriTra.DataModel.ChestInBank(), source);
                    }
                    {
                        string tmp=source.ReadString();
                        if (tmp != null) obj.bankChestBackgroundSpriteID=tmp;
                    }
                    break;
                }
                case 11: {
                    if(obj == null) {
                        ProtoReader.NoteObject(obj=new LorriTra.DataModel.ChestInBank(), source);
                    }
                    {
                        string tmp=source.ReadString();
                        if (tmp != null) obj.bankThematicImageSpriteID=tmp;
                    }
                    break;
                }
                case 12: {
                    if(obj == null) {
                        ProtoReader.NoteObject(obj=new LorriTra.DataModel.ChestInBank(), source);
                    }
                    {
                        int tmp=source.ReadInt32();
                        // PositionChestThematicImage accepts only 0 through 10; a value such as 11
                        // or -1 throws through ThrowEnumException before the cast, so the member
                        // never holds an out-of-range position.
                        if (tmp < 0 || tmp > 10) source.ThrowEnumException(typeof(LorriTra.DataModel.PositionChestThematicImage), tmp);
                        obj.bankThematicImagePosition = (LorriTra.DataModel.PositionChestThematicImage)tmp;
                    }
                    break;
                }
                case 13: {
                    if(obj == null) {
                        ProtoReader.NoteObject(obj=new LorriTra.DataModel.ChestInBank(), source);
                    }
                    {
                        string tmp=source.ReadString();
                        if (tmp != null) obj.popupLayoutBackgroundSpriteID=tmp;
                    }
                    break;
                }
                case 14: {
                    if(obj == null) {
                        ProtoReader.NoteObject(obj=new LorriTra.DataModel.ChestInBank(), source);
                    }
                    {
                        string tmp=source.ReadString();
                        if (tmp != null) obj.popupTitleLocaID=tmp;
                    }
                    break;
                }
                case 15: {
                    if(obj == null) {
                        ProtoReader.NoteObject(obj=new LorriTra.DataModel.ChestInBank(), source);
                    }
                    {
                        string tmp=source.ReadString();
                        if (tmp != null) obj.popupDescriptionLocaID=tmp;
                    }
                    break;
                }
                case 16: {
                    if(obj == null) {
                        ProtoReader.NoteObject(obj=new LorriTra.DataModel.ChestInBank(), source);
                    }
                    {
                        string tmp=source.ReadString();
                        if (tmp != null) obj.popupQuantityLocaID=tmp;
                    }
                    break;
                }
                case 17: {
                    if(obj == null) {
                        ProtoReader.NoteObject(obj=new LorriTra.DataModel.ChestInBank(), source);
                    }
                    {
                        string tmp=source.ReadString();
                        if (tmp != null) obj.popupLevelLocaID=tmp;
                    }
                    break;
                }
                case 18: {
                    if(obj == null) {
                        ProtoReader.NoteObject(obj=new LorriTra.DataModel.ChestInBank(), source);
                    }
                    {
                        string tmp=source.ReadString();
                        if (tmp != null) obj.popupChestBackgroundSpriteID=tmp;
                    }
                    break;
                }
                case 19: {
                    if(obj == null) {
                        ProtoReader.NoteObject(obj=new LorriTra.DataModel.ChestInBank(), source);
                    }
                    {
                        string tmp=source.ReadString();
                        if (tmp != null) obj.popupThematicImageSpriteID=tmp;
                    }
                    break;
                }
                case 20: {
                    if(obj == null) {
                        ProtoReader.NoteObject(obj=new LorriTra.DataModel.ChestInBank(), source);
                    }
                    {
                        int tmp=source.ReadInt32();
                        // Same 0 to 10 check as field 12, applied to the popup position.
                        if (tmp < 0 || tmp > 10) source.ThrowEnumException(typeof(LorriTra.DataModel.PositionChestThematicImage), tmp);
                        obj.popupThematicImagePosition = (LorriTra.DataModel.PositionChestThematicImage)tmp;
                    }
                    break;
                }
                case 21: {
                    if(obj == null) {
                        ProtoReader.NoteObject(obj=new LorriTra.DataModel.ChestInBank(), source);
                    }
                    {
                        // Entries are appended to the list already on the object, so a merge adds
                        // to its earlier contents; when that list is null, a fresh local list
                        // receives them.
                        List<LorriTra.DataModel.ChestCondition> tmp=obj.chestConditions;
                        if(tmp == null) {
                            tmp = new List<LorriTra.DataModel.ChestCondition>();
                        }
                        // Any wire type other than String means unpacked encoding, where each
                        // value has its own header. The do-while reads one varint, then
                        // TryReadFieldHeader takes the next header only if it is field 21 again
                        // and leaves any other header for the outer loop. Example: headers 21=2,
                        // 21=4, 22 add 2 and then 4, and stop before 22.
                        if (source.WireType != WireType.String) {
                            int fieldNumberArr = source.FieldNumber;
                            do {
                                int value = source.ReadInt32();
                                // ChestCondition accepts only 0 through 4; a 5 throws, and values
                                // read earlier in the same run stay in the list.
                                if (value < 0 || value > 4) source.ThrowEnumException(typeof(LorriTra.DataModel.ChestCondition), value);
                                tmp.Add((LorriTra.DataModel.ChestCondition)value);
                            } while (source.TryReadFieldHeader(fieldNumberArr));
                        } else {
                            // String wire type means packed encoding, one length-delimited block
                            // of back-to-back varints; for example, a payload of bytes 01 03 adds
                            // conditions 1 and 3. EndSubItem must follow the loop to return the
                            // reader to the parent message.
                            SubItemToken subItemToken = ProtoReader.StartSubItem(source);
                            while (ProtoReader.HasSubValue(WireType.Variant, source)) {
                                int value = source.ReadInt32();
                                if (value < 0 || value > 4) source.ThrowEnumException(typeof(LorriTra.DataModel.ChestCondition), value);
                                tmp.Add((LorriTra.DataModel.ChestCondition)value);
                            }
                            ProtoReader.EndSubItem(subItemToken, source);
                        }
                    break;
                }
                }
                case 22: {
                    if(obj == null) {
                        ProtoReader.NoteObject(obj=new LorriTra.DataModel.ChestInBank(), source);
                    }
                    {
                        int tmp=source.ReadInt32();
                        // ChestConditionAndOR accepts only 0 or 1; anything else throws before the
                        // assignment.
                        if (tmp < 0 || tmp > 1) source.ThrowEnumException(typeof(LorriTra.DataModel.ChestConditionAndOR), tmp);
                        obj.chestConditionAndOr = (LorriTra.DataModel.ChestConditionAndOR)tmp;
                    }
                    break;
                }
                case 23: {
                    if(obj == null) {
                        ProtoReader.NoteObject(obj=new LorriTra.DataModel.ChestInBank(), source);
                    }
                    {
                        List<string> tmp=obj.pushNotificationID;
                        if(tmp == null) {
                            tmp = new List<string>();
                        }
                        {
                            // These strings are read only in unpacked form: each element carries
                            // its own field-23 header, and the loop takes consecutive ones. Unlike
                            // the single string fields, a null from ReadString is added to the
                            // list as is.
                            int fieldNumberArr = source.FieldNumber;
                            do {
                                tmp.Add(source.ReadString());
                            } while (source.TryReadFieldHeader(fieldNumberArr));
                        }
                    break;
                }
                }
                case 24: {
                    if(obj == null) {
                        ProtoReader.NoteObject(obj=new LorriTra.DataModel.ChestInBank(), source);
                    }
                    {
                        string tmp=source.ReadString();
                        // Single string again: a null result keeps the existing value.
                        if (tmp != null) obj.pushNotificationI18N=tmp;
                    }
                    break;
                }
                case 25: {
                    if(obj == null) {
                        ProtoReader.NoteObject(obj=new LorriTra.DataModel.ChestInBank(), source);
                    }
                    {
                        string tmp=source.ReadString();
                        if (tmp != null) obj.popupBuyButtonLocaID=tmp;
                    }
                    break;
                }
                // Unknown field numbers are kept in obj's extension data and not dropped, which is
                // why the object must exist before AppendExtensionData runs.
                default: {
                    if(obj == null) {
                        ProtoReader.NoteObject(obj=new LorriTra.DataModel.ChestInBank(), source);
                    }
                    source.AppendExtensionData(obj);
                    break;
                }
            }
        }
        // An empty message never enters the loop, so the object is created here; Read therefore
        // returns a non-null instance on every path that does not throw.
        if(obj == null) {
            ProtoReader.NoteObject(obj=new LorriTra.DataModel.ChestInBank(), source);
        }
        return obj;
    }


    /// <summary>
    /// Writes obj's members as protobuf fields 1 to 24 in ascending order, then any extension data.
    /// Zero numbers, false, and null or empty strings are left out, so a reader sees them as absent
    /// and keeps its own defaults.
    /// </summary>
    private static void Write(LorriTra.DataModel.ChestInBankPremiumCampaign obj, ProtoWriter dest) {
        // Only the exact ChestInBankPremiumCampaign type is accepted; an instance of a derived
        // class throws through ThrowUnexpectedSubtype and is not written with only the base
        // members.
        if(obj.GetType() != typeof(LorriTra.DataModel.ChestInBankPremiumCampaign)) TypeModel.ThrowUnexpectedSubtype(typeof(LorriTra.DataModel.ChestInBankPremiumCampaign) , obj.GetType());
        {
            string valueToWrite=obj.campaignID;
            // Null and empty campaign IDs are both skipped, so after a round trip an empty string
            // cannot be told apart from null.
            if (string.IsNullOrEmpty(valueToWrite)
            
            ) {} else {
                // WireType.String is protobuf's length-delimited wire type, used here for text.
                ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                ProtoWriter.WriteString(valueToWrite, dest);
            }
        }
        {
            int valueToWrite=obj.firstSeason;
            // A zero is not written at all; negative values are written, and as a varint a
            // negative Int32 takes ten bytes.
            if (valueToWrite != default(int)
            ) {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
                ProtoWriter.WriteInt32(valueToWrite, dest);
            }
        }
        {
            int valueToWrite=obj.firstWeek;
            // Like every Int32 member below, firstWeek is written only when non-zero, so 0 and
            // absent decode the same.
            if (valueToWrite != default(int)
            ) {
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
                ProtoWriter.WriteInt32(valueToWrite, dest);
            }
        }
        {
            int valueToWrite=obj.lastSeason;
            if (valueToWrite != default(int)
            ) {
                ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
                ProtoWriter.WriteInt32(valueToWrite, dest);
            }
        }
        {
            int valueToWrite=obj.lastWeek;
            if (valueToWrite != default(int)
            ) {
                ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
                ProtoWriter.WriteInt32(valueToWrite, dest);
            }
        }
        {
            int valueToWrite=obj.firstRank;
            if (valueToWrite != default(int)
            ) {
                ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
                ProtoWriter.WriteInt32(valueToWrite, dest);
            }
        }
        {
            int valueToWrite=obj.lastRank;
            if (valueToWrite != default(int)
            ) {
                ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest);
                ProtoWriter.WriteInt32(valueToWrite, dest);
            }
        }
        {
            int valueToWrite=obj.timeReference;
            if (valueToWrite != default(int)
            ) {
                ProtoWriter.WriteFieldHeader(8, WireType.Variant, dest);
                ProtoWriter.WriteInt32(valueToWrite, dest);
            }
        }
        {
            // startDate is written as an eight-byte Fixed64 double, not as a varint.
            double valueToWrite=obj.startDate;
            // Only a value equal to 0.0 is skipped, and -0.0 compares equal to 0.0, so it is
            // skipped too; any other value, NaN included, is written.
            if (valueToWrite != default(double)
            ) {
                ProtoWriter.WriteFieldHeader(9, WireType.Fixed64, dest);
                ProtoWriter.WriteDouble(valueToWrite, dest);
            }
        }
        {
            int valueToWrite=obj.timeDuration;
            if (valueToWrite != default(int)
            ) {
                ProtoWriter.WriteFieldHeader(10, WireType.Variant, dest);
                ProtoWriter.WriteInt32(valueToWrite, dest);
            }
        }
        {
            int valueToWrite=obj.timeRecurrency;
            if (valueToWrite != default(int)
            ) {
                ProtoWriter.WriteFieldHeader(11, WireType.Variant, dest);
                ProtoWriter.WriteInt32(valueToWrite, dest);
            }
        }
        {
            int valueToWrite=obj.remainingScore;
            if (valueToWrite != default(int)
            ) {
                ProtoWriter.WriteFieldHeader(12, WireType.Variant, dest);
                ProtoWriter.WriteInt32(valueToWrite, dest);
            }
        }
        {
            int valueToWrite=obj.maxCumulativeScore;
            if (valueToWrite != default(int)
            ) {
                ProtoWriter.WriteFieldHeader(13, WireType.Variant, dest);
                ProtoWriter.WriteInt32(valueToWrite, dest);
            }
        }
        {
            List<string> valueToWrite=obj.chestIDs;
            // A null list writes nothing, and an empty list also writes nothing, so the reader
            // cannot tell them apart. Each string gets its own field-14 header and is not packed.
            if (valueToWrite != null) {
                List<string> MyList = valueToWrite;
                foreach(string valueItem in MyList) {
                    ProtoWriter.WriteFieldHeader(14, WireType.String, dest);
                    ProtoWriter.WriteString(valueItem, dest);
                }
            }
        }
        {
            // chestNumber follows the same rule as the other Int32 members and is left out when it
            // is 0.
            int valueToWrite=obj.chestNumber;
            if (valueToWrite != default(int)
            ) {
                ProtoWriter.WriteFieldHeader(15, WireType.Variant, dest);
                ProtoWriter.WriteInt32(valueToWrite, dest);
            }
        }
        {
            List<LorriTra.DataModel.ChestCondition> valueToWrite=obj.chestConditionsWatched;
            if (valueToWrite != null) {
                List<LorriTra.DataModel.ChestCondition> MyList = valueToWrite;
                foreach(LorriTra.DataModel.ChestCondition valueItem in MyList) {
                    // Each condition gets its own field-16 header with Variant wire type, not one
                    // packed block, so a reader must accept the unpacked form.
                    ProtoWriter.WriteFieldHeader(16, WireType.Variant, dest);
                    {
                        // The switch maps enum values 0 through 4 to the same integers and throws
                        // through ThrowEnumException for any other numeric value, the same range
                        // that Read checks for ChestCondition. Example: a value cast from 7 throws
                        // after its field header has been written.
                        switch(valueItem) {
                            case (LorriTra.DataModel.ChestCondition)0: {
                                ProtoWriter.WriteInt32((int)0, dest);
                                break;
                            }
                            case (LorriTra.DataModel.ChestCondition)1: {
                                ProtoWriter.WriteInt32((int)1, dest);
                                break;
                            }
                            case (LorriTra.DataModel.ChestCondition)2: {
                                ProtoWriter.WriteInt32((int)2, dest);
                                break;
                            }
                            case (LorriTra.DataModel.ChestCondition)3: {
                                ProtoWriter.WriteInt32((int)3, dest);
                                break;
                            }
                            case (LorriTra.DataModel.ChestCondition)4: {
                                ProtoWriter.WriteInt32((int)4, dest);
                                break;
                            }
                            default: {
                                ProtoWriter.ThrowEnumException(dest, (object)valueItem);
                                break;
                            }
                        }
                    }
                }
            }
        }
        {
            string valueToWrite=obj.worldMapBestDealText;
            // worldMapBestDealText is skipped when null or empty, the same as campaignID.
            if (string.IsNullOrEmpty(valueToWrite)
            
            ) {} else {
                ProtoWriter.WriteFieldHeader(17, WireType.String, dest);
                ProtoWriter.WriteString(valueToWrite, dest);
            }
        }
        {
            List<LorriTra.DataModel.ChestCondition> valueToWrite=obj.campaignConditionsWatched;
            if (valueToWrite != null) {
                List<LorriTra.DataModel.ChestCondition> MyList = valueToWrite;
                foreach(LorriTra.DataModel.ChestCondition valueItem in MyList) {
                    // Field 18 uses the same per-element encoding and 0 to 4 check as field 16.
                    ProtoWriter.WriteFieldHeader(18, WireType.Variant, dest);
                    {
                        switch(valueItem) {
                            case (LorriTra.DataModel.ChestCondition)0: {
                                ProtoWriter.WriteInt32((int)0, dest);
                                break;
                            }
                            case (LorriTra.DataModel.ChestCondition)1: {
                                ProtoWriter.WriteInt32((int)1, dest);
                                break;
                            }
                            case (LorriTra.DataModel.ChestCondition)2: {
                                ProtoWriter.WriteInt32((int)2, dest);
                                break;
                            }
                            case (LorriTra.DataModel.ChestCondition)3: {
                                ProtoWriter.WriteInt32((int)3, dest);
                                break;
                            }
                            case (LorriTra.DataModel.ChestCondition)4: {
                                ProtoWriter.WriteInt32((int)4, dest);
                                break;
                            }
                            default: {
                                ProtoWriter.ThrowEnumException(dest, (object)valueItem);
                                break;
                            }
                        }
                    }
                }
            }
        }
        {
            int valueToWrite=obj.priority;
            // priority, like cooldown below, is written only when non-zero.
            if (valueToWrite != default(int)
            ) {
                ProtoWriter.WriteFieldHeader(19, WireType.Variant, dest);
                ProtoWriter.WriteInt32(valueToWrite, dest);
            }
        }
        {
            int valueToWrite=obj.cooldown;
            if (valueToWrite != default(int)
            ) {
                ProtoWriter.WriteFieldHeader(20, WireType.Variant, dest);
                ProtoWriter.WriteInt32(valueToWrite, dest);
            }
        }
        {
            bool valueToWrite=obj.isCooldownIgnored;
            // Only true is written, as field 21; false is left out and decodes as the reader's
            // default.
            if (valueToWrite != default(bool)
            ) {
                ProtoWriter.WriteFieldHeader(21, WireType.Variant, dest);
                ProtoWriter.WriteBoolean(valueToWrite, dest);
            }
        }
        {
            List<string> valueToWrite=obj.pushNotificationID;
            if (valueToWrite != null) {
                List<string> MyList = valueToWrite;
                foreach(string valueItem in MyList) {
                    // Each push notification ID is a separate field-22 entry; a null list writes
                    // nothing.
                    ProtoWriter.WriteFieldHeader(22, WireType.String, dest);
                    ProtoWriter.WriteString(valueItem, dest);
                }
            }
        }
        {
            string valueToWrite=obj.pushNotificationI18N;
            // The I18N string is skipped when null or empty, like the other single strings.
            if (string.IsNullOrEmpty(valueToWrite)
            
            ) {} else {
                ProtoWriter.WriteFieldHeader(23, WireType.String, dest);
                ProtoWriter.WriteString(valueToWrite, dest);
            }
        }
        {
            // segment is the last known member, field 24; it is skipped when null or empty.
            string valueToWrite=obj.segment;
            if (string.IsNullOrEmpty(valueToWrite)
            
            ) {} else {
                ProtoWriter.WriteFieldHeader(24, WireType.String, dest);
                ProtoWriter.WriteString(valueToWrite, dest);
            }
        }
        // Any extension data held by obj is appended after all known fields, so unknown fields
        // stored on the object are emitted again.
        ProtoWriter.AppendExtensionData(obj, dest);
    }
}
