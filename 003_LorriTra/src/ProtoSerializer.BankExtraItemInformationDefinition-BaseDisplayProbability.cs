/*
 * Reads and writes protocol-buffer messages for several data model types, using static Read and
 * Write methods on a partial TypeModel subclass. Each Write first rejects any object that is not
 * exactly the declared type. It then emits members under fixed field numbers and wire types,
 * skipping default values, and finally appends any unknown fields kept from an earlier read. Each
 * Read loops over field headers until the reader reports none left. It creates the target on the
 * first field it sees, registers it with the reader, diverts unrecognised field numbers into
 * extension data, and returns a fresh instance if the message had no fields. A field's number and
 * wire type in Write must match the case that reads it, or values will not round-trip.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using LorriTra.DataModel;
public sealed partial class ProtoSerializer : TypeModel
{
    /// <summary>
    /// Fills obj from the reader, or builds a new instance when obj is null, and returns it; when
    /// obj is supplied, fields present in the stream overwrite its members and absent fields keep
    /// their current values.
    /// </summary>
    private static LorriTra.DataModel.BankExtraItemInformationDefinition Read(LorriTra.DataModel.BankExtraItemInformationDefinition obj, ProtoReader reader)
    {
        int fieldNumber;
        // ReadFieldHeader returns zero or less once the message ends, which stops the loop; if a
        // field number repeats, the later value overwrites the earlier one.
        while((fieldNumber = reader.ReadFieldHeader())>0) {
            string tmp;
        switch(fieldNumber) {
            default:
                // Creating the object inside every case, rather than once up front, means no
                // instance exists until data arrives; NoteObject hands the new instance to the
                // reader so it can track the object under construction.
                if(obj==null) { ProtoReader.NoteObject(obj=new LorriTra.DataModel.BankExtraItemInformationDefinition(), reader); }
                // Field numbers this method does not know are kept on the object as extension data
                // rather than dropped, so a later Write can emit them again.
                reader.AppendExtensionData(obj);
                break;
            case 1:
                if(obj==null) { ProtoReader.NoteObject(obj=new LorriTra.DataModel.BankExtraItemInformationDefinition(), reader); }
                tmp = reader.ReadString();
                // The null check leaves any existing value on a passed-in object untouched; only a
                // non-null read replaces it.
                if(tmp != null) obj.bankExtraItemInformationId = tmp;
                break;
            case 2:
                if(obj==null) { ProtoReader.NoteObject(obj=new LorriTra.DataModel.BankExtraItemInformationDefinition(), reader); }
                tmp = reader.ReadString();
                if(tmp != null) obj.bankExtraItemInformationValue = tmp;
                break;
        }
        }
        // If the stream held no fields, the loop never created an object, so an empty message
        // still yields a default instance rather than null.
        if(obj==null) { ProtoReader.NoteObject(obj=new LorriTra.DataModel.BankExtraItemInformationDefinition(), reader); }
        return obj;
    }
    /// <summary>
    /// Writes each member whose value differs from its default; because zeros, null strings and
    /// empty strings are never written, a reader sees them as absent and leaves the target's
    /// default in place.
    /// </summary>
    private static void Write(LorriTra.DataModel.BankPurchasesDefinition obj, ProtoWriter dest)
    {
        // Only the exact type is accepted, because this method knows only this type's fields; a
        // subtype's extra members would otherwise be silently lost, so it throws instead.
        if(obj.GetType()!= typeof(LorriTra.DataModel.BankPurchasesDefinition)) { TypeModel.ThrowUnexpectedSubtype(typeof(LorriTra.DataModel.BankPurchasesDefinition), obj.GetType());  }
        #pragma warning disable CS0612
        {
            // Suppresses the compiler warning for obsolete members around each read of a member,
            // so members marked obsolete can still be serialized without warnings.
            string tmp = (obj.productId);
            // Both null and "" are skipped, so an empty string written here reads back as whatever
            // default the target already holds, not necessarily "".
            if(tmp!=null && tmp!="") { ProtoWriter.WriteFieldHeader(1, WireType.String, dest); ProtoWriter.WriteString(tmp,dest); }
        }
        #pragma warning restore CS0612
        #pragma warning disable CS0612
        {
            // Int32 fields go out as varints; a value of 0 produces no bytes at all, while any
            // non-zero value, including a negative one, is written.
            int tmp = (obj.productType); if(tmp != 0) { ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest); ProtoWriter.WriteInt32(tmp,dest); }
        }
        #pragma warning restore CS0612
        #pragma warning disable CS0612
        {
            string tmp = (obj.storeIdIOS);
            if(tmp!=null && tmp!="") { ProtoWriter.WriteFieldHeader(3, WireType.String, dest); ProtoWriter.WriteString(tmp,dest); }
        }
        #pragma warning restore CS0612
        #pragma warning disable CS0612
        {
            string tmp = (obj.storeIdANDROID);
            if(tmp!=null && tmp!="") { ProtoWriter.WriteFieldHeader(4, WireType.String, dest); ProtoWriter.WriteString(tmp,dest); }
        }
        #pragma warning restore CS0612
        #pragma warning disable CS0612
        {
            LorriTra.DataModel.EffectTypes tmp = (obj.effectType);
            // A zero enum value is treated as the default and not written, matching how the other
            // numeric fields skip zero.
            if(tmp != (LorriTra.DataModel.EffectTypes)0) {
                ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
                // The enum is mapped explicitly to its integer, so only the listed values 0
                // through 10 can be written; for example, an effectType of 7 emits field 5 as the
                // varint 7.
                switch(tmp) {
                    case (LorriTra.DataModel.EffectTypes)0: ProtoWriter.WriteInt32((int)0,dest); break;
                    case (LorriTra.DataModel.EffectTypes)1: ProtoWriter.WriteInt32((int)1,dest); break;
                    case (LorriTra.DataModel.EffectTypes)2: ProtoWriter.WriteInt32((int)2,dest); break;
                    case (LorriTra.DataModel.EffectTypes)3: ProtoWriter.WriteInt32((int)3,dest); break;
                    case (LorriTra.DataModel.EffectTypes)4: ProtoWriter.WriteInt32((int)4,dest); break;
                    case (LorriTra.DataModel.EffectTypes)5: ProtoWriter.WriteInt32((int)5,dest); break;
                    case (LorriTra.DataModel.EffectTypes)6: ProtoWriter.WriteInt32((int)6,dest); break;
                    case (LorriTra.DataModel.EffectTypes)7: ProtoWriter.WriteInt32((int)7,dest); break;
                    case (LorriTra.DataModel.EffectTypes)8: ProtoWriter.WriteInt32((int)8,dest); break;
                    case (LorriTra.DataModel.EffectTypes)9: ProtoWriter.WriteInt32((int)9,dest); break;
                    case (LorriTra.DataModel.EffectTypes)10: ProtoWriter.WriteInt32((int)10,dest); break;
                    // Any enum value outside 0 to 10, such as one produced by casting an arbitrary
                    // integer, makes the write throw instead of emitting an unknown number.
                    default: ProtoWriter.ThrowEnumException(dest, tmp); break;
                }
            }
        }
        #pragma warning restore CS0612
        #pragma warning disable CS0612
        {
            int tmp = (obj.effectValue1); if(tmp != 0) { ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest); ProtoWriter.WriteInt32(tmp,dest); }
        }
        #pragma warning restore CS0612
        #pragma warning disable CS0612
        {
            int tmp = (obj.bankCategory); if(tmp != 0) { ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest); ProtoWriter.WriteInt32(tmp,dest); }
        }
        #pragma warning restore CS0612
        #pragma warning disable CS0612
        {
            int tmp = (obj.bankIndex); if(tmp != 0) { ProtoWriter.WriteFieldHeader(8, WireType.Variant, dest); ProtoWriter.WriteInt32(tmp,dest); }
        }
        #pragma warning restore CS0612
        #pragma warning disable CS0612
        {
            string tmp = (obj.titleId);
            if(tmp!=null && tmp!="") { ProtoWriter.WriteFieldHeader(9, WireType.String, dest); ProtoWriter.WriteString(tmp,dest); }
        }
        #pragma warning restore CS0612
        #pragma warning disable CS0612
        {
            string tmp = (obj.descriptionId);
            if(tmp!=null && tmp!="") { ProtoWriter.WriteFieldHeader(10, WireType.String, dest); ProtoWriter.WriteString(tmp,dest); }
        }
        #pragma warning restore CS0612
        #pragma warning disable CS0612
        {
            int tmp = (obj.productPrice); if(tmp != 0) { ProtoWriter.WriteFieldHeader(11, WireType.Variant, dest); ProtoWriter.WriteInt32(tmp,dest); }
        }
        #pragma warning restore CS0612
        #pragma warning disable CS0612
        {
            string tmp = (obj.spriteId);
            if(tmp!=null && tmp!="") { ProtoWriter.WriteFieldHeader(12, WireType.String, dest); ProtoWriter.WriteString(tmp,dest); }
        }
        #pragma warning restore CS0612
        #pragma warning disable CS0612
        {
            int tmp = (obj.bestDeal); if(tmp != 0) { ProtoWriter.WriteFieldHeader(13, WireType.Variant, dest); ProtoWriter.WriteInt32(tmp,dest); }
        }
        #pragma warning restore CS0612
        #pragma warning disable CS0612
        {
            string tmp = (obj.confirmLocaId);
            if(tmp!=null && tmp!="") { ProtoWriter.WriteFieldHeader(14, WireType.String, dest); ProtoWriter.WriteString(tmp,dest); }
        }
        #pragma warning restore CS0612
        #pragma warning disable CS0612
        {
            int tmp = (obj.confirmPopup); if(tmp != 0) { ProtoWriter.WriteFieldHeader(15, WireType.Variant, dest); ProtoWriter.WriteInt32(tmp,dest); }
        }
        #pragma warning restore CS0612
        #pragma warning disable CS0612
        {
            // The float uses the Fixed32 wire type, so it always takes four bytes; -0f compares
            // equal to 0f and is skipped, while NaN compares unequal to 0f and is written.
            float tmp = (obj.productStorePrice); if(tmp != 0f) { ProtoWriter.WriteFieldHeader(16, WireType.Fixed32, dest); ProtoWriter.WriteSingle(tmp,dest); }
        }
        #pragma warning restore CS0612
        #pragma warning disable CS0612
        {
            int tmp = (obj.sendToAnalytics); if(tmp != 0) { ProtoWriter.WriteFieldHeader(17, WireType.Variant, dest); ProtoWriter.WriteInt32(tmp,dest); }
        }
        #pragma warning restore CS0612
        #pragma warning disable CS0612
        {
            int tmp = (obj.bestDealColor); if(tmp != 0) { ProtoWriter.WriteFieldHeader(18, WireType.Variant, dest); ProtoWriter.WriteInt32(tmp,dest); }
        }
        #pragma warning restore CS0612
        #pragma warning disable CS0612
        {
            string tmp = (obj.bestDealLocalization);
            if(tmp!=null && tmp!="") { ProtoWriter.WriteFieldHeader(19, WireType.String, dest); ProtoWriter.WriteString(tmp,dest); }
        }
        #pragma warning restore CS0612
        #pragma warning disable CS0612
        {
            string tmp = (obj.tierAndroid);
            if(tmp!=null && tmp!="") { ProtoWriter.WriteFieldHeader(20, WireType.String, dest); ProtoWriter.WriteString(tmp,dest); }
        }
        #pragma warning restore CS0612
        #pragma warning disable CS0612
        {
            string tmp = (obj.tierIOS);
            if(tmp!=null && tmp!="") { ProtoWriter.WriteFieldHeader(21, WireType.String, dest); ProtoWriter.WriteString(tmp,dest); }
        }
        #pragma warning restore CS0612
        #pragma warning disable CS0612
        {
            int tmp = (obj.effectValue2); if(tmp != 0) { ProtoWriter.WriteFieldHeader(22, WireType.Variant, dest); ProtoWriter.WriteInt32(tmp,dest); }
        }
        #pragma warning restore CS0612
        #pragma warning disable CS0612
        {
            string tmp = (obj.effectStringValue1);
            if(tmp!=null && tmp!="") { ProtoWriter.WriteFieldHeader(23, WireType.String, dest); ProtoWriter.WriteString(tmp,dest); }
        }
        #pragma warning restore CS0612
        #pragma warning disable CS0612
        {
            string tmp = (obj.confirmLocaBoughtId);
            if(tmp!=null && tmp!="") { ProtoWriter.WriteFieldHeader(24, WireType.String, dest); ProtoWriter.WriteString(tmp,dest); }
        }
        #pragma warning restore CS0612
       // Extension data is written after all known fields, so unknown fields captured by a
       // previous Read survive a read-then-write round trip.
       ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Reads the same field numbers that the matching Write emits; each scalar case assigns
    /// directly, so an explicit zero in the stream does overwrite a value already on a passed-in
    /// obj.
    /// </summary>
    private static LorriTra.DataModel.BankPurchasesDefinition Read(LorriTra.DataModel.BankPurchasesDefinition obj, ProtoReader reader)
    {
        int fieldNumber;
        while((fieldNumber = reader.ReadFieldHeader())>0) {
            // A single string temporary is shared by every string case, and each case assigns it
            // before use, so no value leaks from one field to the next.
            string tmp;
        switch(fieldNumber) {
            default:
                if(obj==null) { ProtoReader.NoteObject(obj=new LorriTra.DataModel.BankPurchasesDefinition(), reader); }
                reader.AppendExtensionData(obj);
                break;
            case 1:
                if(obj==null) { ProtoReader.NoteObject(obj=new LorriTra.DataModel.BankPurchasesDefinition(), reader); }
                tmp = reader.ReadString();
                if(tmp != null) obj.productId = tmp;
                break;
            case 2:
                if(obj==null) { ProtoReader.NoteObject(obj=new LorriTra.DataModel.BankPurchasesDefinition(), reader); }
                // Int32 fields are assigned unconditionally, unlike strings, because ReadInt32
                // returns a value rather than null.
                obj.productType = reader.ReadInt32();
                break;
            case 3:
                if(obj==null) { ProtoReader.NoteObject(obj=new LorriTra.DataModel.BankPurchasesDefinition(), reader); }
                tmp = reader.ReadString();
                if(tmp != null) obj.storeIdIOS = tmp;
                break;
            case 4:
                if(obj==null) { ProtoReader.NoteObject(obj=new LorriTra.DataModel.BankPurchasesDefinition(), reader); }
                tmp = reader.ReadString();
                if(tmp != null) obj.storeIdANDROID = tmp;
                break;
            case 5:
                if(obj==null) { ProtoReader.NoteObject(obj=new LorriTra.DataModel.BankPurchasesDefinition(), reader); }
                // The integer is converted back through an explicit switch, so only values 0 to 10
                // become an EffectTypes member.
                int enumValue = reader.ReadInt32();
                switch(enumValue) {
                    case 0: obj.effectType = (LorriTra.DataModel.EffectTypes)0; break;
                    case 1: obj.effectType = (LorriTra.DataModel.EffectTypes)1; break;
                    case 2: obj.effectType = (LorriTra.DataModel.EffectTypes)2; break;
                    case 3: obj.effectType = (LorriTra.DataModel.EffectTypes)3; break;
                    case 4: obj.effectType = (LorriTra.DataModel.EffectTypes)4; break;
                    case 5: obj.effectType = (LorriTra.DataModel.EffectTypes)5; break;
                    case 6: obj.effectType = (LorriTra.DataModel.EffectTypes)6; break;
                    case 7: obj.effectType = (LorriTra.DataModel.EffectTypes)7; break;
                    case 8: obj.effectType = (LorriTra.DataModel.EffectTypes)8; break;
                    case 9: obj.effectType = (LorriTra.DataModel.EffectTypes)9; break;
                    case 10: obj.effectType = (LorriTra.DataModel.EffectTypes)10; break;
                    // An integer outside 0 to 10 in field 5 makes the read throw instead of
                    // storing an undefined enum value.
                    default: reader.ThrowEnumException(typeof(LorriTra.DataModel.EffectTypes), enumValue); break;
                }
                break;
            case 6:
                if(obj==null) { ProtoReader.NoteObject(obj=new LorriTra.DataModel.BankPurchasesDefinition(), reader); }
                obj.effectValue1 = reader.ReadInt32();
                break;
            case 7:
                if(obj==null) { ProtoReader.NoteObject(obj=new LorriTra.DataModel.BankPurchasesDefinition(), reader); }
                obj.bankCategory = reader.ReadInt32();
                break;
            case 8:
                if(obj==null) { ProtoReader.NoteObject(obj=new LorriTra.DataModel.BankPurchasesDefinition(), reader); }
                obj.bankIndex = reader.ReadInt32();
                break;
            case 9:
                if(obj==null) { ProtoReader.NoteObject(obj=new LorriTra.DataModel.BankPurchasesDefinition(), reader); }
                tmp = reader.ReadString();
                if(tmp != null) obj.titleId = tmp;
                break;
            case 10:
                if(obj==null) { ProtoReader.NoteObject(obj=new LorriTra.DataModel.BankPurchasesDefinition(), reader); }
                tmp = reader.ReadString();
                if(tmp != null) obj.descriptionId = tmp;
                break;
            case 11:
                if(obj==null) { ProtoReader.NoteObject(obj=new LorriTra.DataModel.BankPurchasesDefinition(), reader); }
                obj.productPrice = reader.ReadInt32();
                break;
            case 12:
                if(obj==null) { ProtoReader.NoteObject(obj=new LorriTra.DataModel.BankPurchasesDefinition(), reader); }
                tmp = reader.ReadString();
                if(tmp != null) obj.spriteId = tmp;
                break;
            case 13:
                if(obj==null) { ProtoReader.NoteObject(obj=new LorriTra.DataModel.BankPurchasesDefinition(), reader); }
                obj.bestDeal = reader.ReadInt32();
                break;
            case 14:
                if(obj==null) { ProtoReader.NoteObject(obj=new LorriTra.DataModel.BankPurchasesDefinition(), reader); }
                tmp = reader.ReadString();
                if(tmp != null) obj.confirmLocaId = tmp;
                break;
            case 15:
                if(obj==null) { ProtoReader.NoteObject(obj=new LorriTra.DataModel.BankPurchasesDefinition(), reader); }
                obj.confirmPopup = reader.ReadInt32();
                break;
            case 16:
                if(obj==null) { ProtoReader.NoteObject(obj=new LorriTra.DataModel.BankPurchasesDefinition(), reader); }
                // ReadSingle expects the Fixed32 encoding that Write uses for field 16; a writer
                // that sent this field with a different wire type would not line up with this
                // case.
                obj.productStorePrice = reader.ReadSingle();
                break;
            case 17:
                if(obj==null) { ProtoReader.NoteObject(obj=new LorriTra.DataModel.BankPurchasesDefinition(), reader); }
                obj.sendToAnalytics = reader.ReadInt32();
                break;
            case 18:
                if(obj==null) { ProtoReader.NoteObject(obj=new LorriTra.DataModel.BankPurchasesDefinition(), reader); }
                obj.bestDealColor = reader.ReadInt32();
                break;
            case 19:
                if(obj==null) { ProtoReader.NoteObject(obj=new LorriTra.DataModel.BankPurchasesDefinition(), reader); }
                tmp = reader.ReadString();
                if(tmp != null) obj.bestDealLocalization = tmp;
                break;
            case 20:
                if(obj==null) { ProtoReader.NoteObject(obj=new LorriTra.DataModel.BankPurchasesDefinition(), reader); }
                tmp = reader.ReadString();
                if(tmp != null) obj.tierAndroid = tmp;
                break;
            case 21:
                if(obj==null) { ProtoReader.NoteObject(obj=new LorriTra.DataModel.BankPurchasesDefinition(), reader); }
                tmp = reader.ReadString();
                if(tmp != null) obj.tierIOS = tmp;
                break;
            case 22:
                if(obj==null) { ProtoReader.NoteObject(obj=new LorriTra.DataModel.BankPurchasesDefinition(), reader); }
                obj.effectValue2 = reader.ReadInt32();
                break;
            case 23:
                if(obj==null) { ProtoReader.NoteObject(obj=new LorriTra.DataModel.BankPurchasesDefinition(), reader); }
                tmp = reader.ReadString();
                if(tmp != null) obj.effectStringValue1 = tmp;
                break;
            case 24:
                if(obj==null) { ProtoReader.NoteObject(obj=new LorriTra.DataModel.BankPurchasesDefinition(), reader); }
                tmp = reader.ReadString();
                if(tmp != null) obj.confirmLocaBoughtId = tmp;
                break;
        }
        }
        // Returns an instance even when the stream is empty, so callers of this Read never have to
        // handle a null result.
        if(obj==null) { ProtoReader.NoteObject(obj=new LorriTra.DataModel.BankPurchasesDefinition(), reader); }
        return obj;
    }
    /// <summary>
    /// Writes the five integer thresholds under fields 1 to 5, skipping zeros as the other writers
    /// do.
    /// </summary>
    private static void Write(LorriTra.DataModel.BaseAppRatingProbability obj, ProtoWriter dest)
    {
        // Throws for subclasses for the same reason as in the other writers: only this exact
        // type's fields are known here.
        if(obj.GetType()!= typeof(LorriTra.DataModel.BaseAppRatingProbability)) { TypeModel.ThrowUnexpectedSubtype(typeof(LorriTra.DataModel.BaseAppRatingProbability), obj.GetType());  }
        #pragma warning disable CS0612
        {
            // A threshold of 0 is not written, so on read the target keeps its own default for
            // that member, which is 0 only if the type starts it there.
            int tmp = (obj.minimumCumulativeTimePlayed); if(tmp != 0) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest); ProtoWriter.WriteInt32(tmp,dest); }
        }
        #pragma warning restore CS0612
        #pragma warning disable CS0612
        {
            int tmp = (obj.minimumNumberOfMatches); if(tmp != 0) { ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest); ProtoWriter.WriteInt32(tmp,dest); }
        }
        #pragma warning restore CS0612
        #pragma warning disable CS0612
        {
            int tmp = (obj.minimumTimeBetweenTwoDisplays); if(tmp != 0) { ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest); ProtoWriter.WriteInt32(tmp,dest); }
        }
        #pragma warning restore CS0612
        #pragma warning disable CS0612
        {
            int tmp = (obj.minimumNumberOfMatchesBetweenTwoDisplays); if(tmp != 0) { ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest); ProtoWriter.WriteInt32(tmp,dest); }
        }
        #pragma warning restore CS0612
        #pragma warning disable CS0612
        {
            int tmp = (obj.baseProbabilityToDisplay); if(tmp != 0) { ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest); ProtoWriter.WriteInt32(tmp,dest); }
        }
        #pragma warning restore CS0612
       ProtoWriter.AppendExtensionData(obj, dest);
    }
    private static LorriTra.DataModel.BaseAppRatingProbability Read(LorriTra.DataModel.BaseAppRatingProbability obj, ProtoReader reader)
    {
        int fieldNumber;
        // This loop declares no string temporary because every known field of this type is an
        // integer.
        while((fieldNumber = reader.ReadFieldHeader())>0) {
        switch(fieldNumber) {
            default:
                if(obj==null) { ProtoReader.NoteObject(obj=new LorriTra.DataModel.BaseAppRatingProbability(), reader); }
                // Unknown field numbers are stored on the object as extension data, so the Write
                // above can emit them again.
                reader.AppendExtensionData(obj);
                break;
            case 1:
                if(obj==null) { ProtoReader.NoteObject(obj=new LorriTra.DataModel.BaseAppRatingProbability(), reader); }
                // Each threshold is read as a varint Int32, matching the Variant wire type used by
                // Write for fields 1 to 5.
                obj.minimumCumulativeTimePlayed = reader.ReadInt32();
                break;
            case 2:
                if(obj==null) { ProtoReader.NoteObject(obj=new LorriTra.DataModel.BaseAppRatingProbability(), reader); }
                obj.minimumNumberOfMatches = reader.ReadInt32();
                break;
            case 3:
                if(obj==null) { ProtoReader.NoteObject(obj=new LorriTra.DataModel.BaseAppRatingProbability(), reader); }
                obj.minimumTimeBetweenTwoDisplays = reader.ReadInt32();
                break;
            case 4:
                if(obj==null) { ProtoReader.NoteObject(obj=new LorriTra.DataModel.BaseAppRatingProbability(), reader); }
                obj.minimumNumberOfMatchesBetweenTwoDisplays = reader.ReadInt32();
                break;
            case 5:
                if(obj==null) { ProtoReader.NoteObject(obj=new LorriTra.DataModel.BaseAppRatingProbability(), reader); }
                obj.baseProbabilityToDisplay = reader.ReadInt32();
                break;
        }
        }
        // An empty message still yields a new default instance, so the method never returns null.
        if(obj==null) { ProtoReader.NoteObject(obj=new LorriTra.DataModel.BaseAppRatingProbability(), reader); }
        return obj;
    }
    /// <summary>
    /// Writes the two integer lists as repeated fields, one header per element; the elements are
    /// not packed into a single length-delimited block.
    /// </summary>
    private static void Write(LorriTra.DataModel.BaseDisplayProbability obj, ProtoWriter dest)
    {
        if(obj.GetType()!= typeof(LorriTra.DataModel.BaseDisplayProbability)) { TypeModel.ThrowUnexpectedSubtype(typeof(LorriTra.DataModel.BaseDisplayProbability), obj.GetType());  }
        // One local is reused for both lists, since each is fully written before the next is
        // loaded.
        System.Collections.Generic.List<int> valueList;
        valueList = (obj.tournamentStars);
        // A null list and an empty list both write nothing, so a reader cannot tell them apart;
        // for example, tournamentStars {3, 0, 5} emits field 1 three times, and the zero is kept
        // because list elements are not filtered.
        if(valueList != null) foreach(int tmp in valueList) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest); ProtoWriter.WriteInt32(tmp,dest); }
        valueList = (obj.tournamentRounds);
        // Field 2 elements follow all of field 1's, so the two lists stay separate on the wire by
        // field number, not by position.
        if(valueList != null) foreach(int tmp in valueList) { ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest); ProtoWriter.WriteInt32(tmp,dest); }
       // Unknown fields carried on the object are appended last, after both lists, as in the other
       // writers.
       ProtoWriter.AppendExtensionData(obj, dest);
    }
}
