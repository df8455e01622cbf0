/*
 * Converts several notification and rally data-model types to and from the protobuf wire format
 * through static Write and Read methods on the partial ProtoSerializer type model. Each Write
 * rejects subclasses, emits fields in ascending field-number order while skipping null, empty or
 * zero values, and then appends any extension data the object carries. Each Read loops over field
 * headers until the reader signals the end of the message, creates the target instance only when
 * needed, and keeps unknown fields as extension data so a later Write emits them again.
 * LocalPushNotificationTimeTable nests LocalPushNotification messages and hands each one to that
 * type's Write and Read inside sub-item boundaries.
 */
using global::System;
using global::System.Collections.Generic;
using global::ProtoBuf;
using global::ProtoBuf.Meta;

public sealed partial class ProtoSerializer : global::ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Serializes a LocalPopupNotification's four fields. A field whose value is null, "" or 0
    /// produces no bytes, so reading it back leaves that member at whatever the receiving instance
    /// already holds.
    /// </summary>
    private static void Write(global::LorriTra.DataModel.LocalPopupNotification obj, global::ProtoBuf.ProtoWriter dest)
    {
        // Only the exact type is accepted. A derived instance makes ThrowUnexpectedSubtype report
        // the mismatch before any byte is written.
        if(obj.GetType() != typeof(global::LorriTra.DataModel.LocalPopupNotification)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::LorriTra.DataModel.LocalPopupNotification), obj.GetType());
        global::System.String val1 = obj.id;
        if (val1 != null && val1 != "")
        {
        // Field 1 is written as a length-delimited string: the header byte is (1 << 3) | 2 = 0x0A,
        // followed by the UTF-8 byte length and the bytes themselves.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
        global::ProtoBuf.ProtoWriter.WriteString(val1, dest);
        }
        global::System.Int32 val2 = obj.type;
        if (val2 != (global::System.Int32)0)
        {
        // Int32 goes out as a varint. Values from 1 to 127 take one byte, but a negative value
        // such as -1 is sign-extended to 64 bits and takes ten.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(val2, dest);
        }
        global::System.String val3 = obj.i18nStringId;
        if (val3 != null && val3 != "")
        {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
        global::ProtoBuf.ProtoWriter.WriteString(val3, dest);
        }
        global::System.Single val4 = obj.displayTime;
        if (val4 != (global::System.Single)0)
        {
        // Fixed32 stores the float in four bytes after the header (4 << 3) | 5 = 0x25. A value of
        // -0f compares equal to 0 and is skipped too, while NaN is not equal to 0 and is written.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Fixed32, dest);
        global::ProtoBuf.ProtoWriter.WriteSingle(val4, dest);
        }
        // Re-emits fields the object collected as extension data during an earlier Read, so
        // unknown fields survive a round trip. The cast requires the type to implement
        // IExtensible.
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, dest);
    }
    /// <summary>
    /// Reads fields in whatever order they arrive and returns obj, or a fresh instance when obj is
    /// null. A field that appears twice is assigned twice, so the last occurrence wins.
    /// </summary>
    private static global::LorriTra.DataModel.LocalPopupNotification Read(global::LorriTra.DataModel.LocalPopupNotification obj, global::ProtoBuf.ProtoReader source)
    {
        int num;
        // ReadFieldHeader yields the next field number. It yields 0 at the end of input or at the
        // end of the enclosing sub-item, and that ends the loop.
        while((num = source.ReadFieldHeader()) > 0)
        switch(num)
        {
        case 1: {
        // The instance is created when the first field arrives. NoteObject registers it with the
        // reader before any member is set.
        if(obj==null)
        {
        global::LorriTra.DataModel.LocalPopupNotification tmp = new global::LorriTra.DataModel.LocalPopupNotification();
        global::ProtoBuf.ProtoReader.NoteObject(tmp, source);
        obj=tmp;
        }
        string val1 = source.ReadString();
        // Because of the null guard, only a non-null result overwrites id.
        if (val1 != null)
        {
        obj.id = val1;
        }

        break; }
        case 2: {
        if(obj==null)
        {
        global::LorriTra.DataModel.LocalPopupNotification tmp = new global::LorriTra.DataModel.LocalPopupNotification();
        global::ProtoBuf.ProtoReader.NoteObject(tmp, source);
        obj=tmp;
        }
        int val2 = source.ReadInt32();
        // Unlike the string cases there is no guard here, so an explicit 0 on the wire does
        // overwrite type.
        obj.type = val2;

        break; }
        case 3: {
        if(obj==null)
        {
        global::LorriTra.DataModel.LocalPopupNotification tmp = new global::LorriTra.DataModel.LocalPopupNotification();
        global::ProtoBuf.ProtoReader.NoteObject(tmp, source);
        obj=tmp;
        }
        string val3 = source.ReadString();
        if (val3 != null)
        {
        obj.i18nStringId = val3;
        }

        break; }
        case 4: {
        if(obj==null)
        {
        global::LorriTra.DataModel.LocalPopupNotification tmp = new global::LorriTra.DataModel.LocalPopupNotification();
        global::ProtoBuf.ProtoReader.NoteObject(tmp, source);
        obj=tmp;
        }
        float val4 = source.ReadSingle();
        obj.displayTime = val4;

        break; }
        // A field number other than 1 to 4 is not discarded: AppendExtensionData copies it into
        // obj's extension storage, and the matching Write appends it after the known fields.
        default:
        if(obj==null)
        {
        global::LorriTra.DataModel.LocalPopupNotification tmp = new global::LorriTra.DataModel.LocalPopupNotification();
        global::ProtoBuf.ProtoReader.NoteObject(tmp, source);
        obj=tmp;
        }
        source.AppendExtensionData(obj);
        break;
        }
        // An input with no fields ends the loop at once, with obj still null if the caller passed
        // null. Creating the instance here guarantees that the method never returns null.
        if(obj == null)
        {
            global::LorriTra.DataModel.LocalPopupNotification tmp = new global::LorriTra.DataModel.LocalPopupNotification();
            global::ProtoBuf.ProtoReader.NoteObject(tmp, source);
            obj = tmp;
        }
        return obj;
    }
    /// <summary>
    /// Serializes a LocalPushNotification, including the repeated argsStringFormat list. The scalar
    /// fields follow the same skip-on-default rule as the popup type.
    /// </summary>
    private static void Write(global::LorriTra.DataModel.LocalPushNotification obj, global::ProtoBuf.ProtoWriter dest)
    {
        if(obj.GetType() != typeof(global::LorriTra.DataModel.LocalPushNotification)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::LorriTra.DataModel.LocalPushNotification), obj.GetType());
        global::System.String val1 = obj.idDefinition;
        if (val1 != null && val1 != "")
        {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
        global::ProtoBuf.ProtoWriter.WriteString(val1, dest);
        }
        // sendDateTicks is an Int64 varint under field 2. Zero is omitted, so a zero value and an
        // absent field read back the same.
        global::System.Int64 val2 = obj.sendDateTicks;
        if (val2 != (global::System.Int64)0)
        {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt64(val2, dest);
        }
        // A null list writes nothing. An empty list also writes nothing, because the loop never
        // runs, so a reader cannot tell the two apart.
        if(obj.argsStringFormat != null)
        {
            var __list = obj.argsStringFormat;
            foreach(var val3 in __list)
            {
        // Every element repeats the field-3 header, because strings have no packed form. A list of
        // three strings therefore produces three separate entries, in list order.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
        global::ProtoBuf.ProtoWriter.WriteString(val3, dest);
            }
        }
        global::System.Int32 val4 = obj.weightOffset;
        if (val4 != (global::System.Int32)0)
        {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(val4, dest);
        }
        global::System.Int32 val5 = obj.formatStringIndex;
        if (val5 != (global::System.Int32)0)
        {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(val5, dest);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, dest);
    }
    /// <summary>
    /// Mirrors the Write above field by field. Field 3 may arrive as a run of repeated entries,
    /// which its case consumes in one pass.
    /// </summary>
    private static global::LorriTra.DataModel.LocalPushNotification Read(global::LorriTra.DataModel.LocalPushNotification obj, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while((num = source.ReadFieldHeader()) > 0)
        switch(num)
        {
        case 1: {
        if(obj==null)
        {
        global::LorriTra.DataModel.LocalPushNotification tmp = new global::LorriTra.DataModel.LocalPushNotification();
        global::ProtoBuf.ProtoReader.NoteObject(tmp, source);
        obj=tmp;
        }
        string val1 = source.ReadString();
        if (val1 != null)
        {
        obj.idDefinition = val1;
        }

        break; }
        case 2: {
        if(obj==null)
        {
        global::LorriTra.DataModel.LocalPushNotification tmp = new global::LorriTra.DataModel.LocalPushNotification();
        global::ProtoBuf.ProtoReader.NoteObject(tmp, source);
        obj=tmp;
        }
        long val2 = source.ReadInt64();
        obj.sendDateTicks = val2;

        break; }
        case 3: {
        if(obj==null)
        {
        global::LorriTra.DataModel.LocalPushNotification tmp = new global::LorriTra.DataModel.LocalPushNotification();
        global::ProtoBuf.ProtoReader.NoteObject(tmp, source);
        obj=tmp;
        }
        // __list starts as the existing argsStringFormat when there is one, so strings read here
        // go after any entries already present instead of replacing them.
        List<string> __list = obj.argsStringFormat ?? new global::System.Collections.Generic.List<string>();
        // FieldNumber is captured so that TryReadFieldHeader consumes only further field-3
        // headers. At the first different number it returns false, and the outer loop handles that
        // field.
        int readFieldNumber = source.FieldNumber;
        do { __list.Add(source.ReadString()); } while (source.TryReadFieldHeader(readFieldNumber));
        break; }
        case 4: {
        if(obj==null)
        {
        global::LorriTra.DataModel.LocalPushNotification tmp = new global::LorriTra.DataModel.LocalPushNotification();
        global::ProtoBuf.ProtoReader.NoteObject(tmp, source);
        obj=tmp;
        }
        int val4 = source.ReadInt32();
        obj.weightOffset = val4;

        break; }
        case 5: {
        if(obj==null)
        {
        global::LorriTra.DataModel.LocalPushNotification tmp = new global::LorriTra.DataModel.LocalPushNotification();
        global::ProtoBuf.ProtoReader.NoteObject(tmp, source);
        obj=tmp;
        }
        int val5 = source.ReadInt32();
        obj.formatStringIndex = val5;

        break; }
        default:
        if(obj==null)
        {
        global::LorriTra.DataModel.LocalPushNotification tmp = new global::LorriTra.DataModel.LocalPushNotification();
        global::ProtoBuf.ProtoReader.NoteObject(tmp, source);
        obj=tmp;
        }
        source.AppendExtensionData(obj);
        break;
        }
        if(obj == null)
        {
            global::LorriTra.DataModel.LocalPushNotification tmp = new global::LorriTra.DataModel.LocalPushNotification();
            global::ProtoBuf.ProtoReader.NoteObject(tmp, source);
            obj = tmp;
        }
        return obj;
    }
    /// <summary>
    /// Serializes the fifteen fields of a LocalPushNotificationDefinition in field-number order.
    /// They cover strings, Int32 values, a float list, an enum and a double.
    /// </summary>
    private static void Write(global::LorriTra.DataModel.LocalPushNotificationDefinition obj, global::ProtoBuf.ProtoWriter dest)
    {
        if(obj.GetType() != typeof(global::LorriTra.DataModel.LocalPushNotificationDefinition)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::LorriTra.DataModel.LocalPushNotificationDefinition), obj.GetType());
        global::System.String val1 = obj.id;
        if (val1 != null && val1 != "")
        {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
        global::ProtoBuf.ProtoWriter.WriteString(val1, dest);
        }
        global::System.String val2 = obj.i18nStringId;
        if (val2 != null && val2 != "")
        {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
        global::ProtoBuf.ProtoWriter.WriteString(val2, dest);
        }
        global::System.Int32 val3 = obj.weight;
        if (val3 != (global::System.Int32)0)
        {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(val3, dest);
        }
        // Each float is written with its own Fixed32 header under field 4, not as one packed
        // block. The Read below accepts both layouts.
        if(obj.timeSlots != null)
        {
            var __list = obj.timeSlots;
            foreach(var val4 in __list)
            {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Fixed32, dest);
        global::ProtoBuf.ProtoWriter.WriteSingle(val4, dest);
            }
        }
        global::System.Int32 val5 = obj.cooldownDuration;
        if (val5 != (global::System.Int32)0)
        {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(val5, dest);
        }
        global::System.Int32 val6 = obj.conditionalArg;
        if (val6 != (global::System.Int32)0)
        {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(val6, dest);
        }
        global::System.Int32 val7 = obj.numFormats;
        if (val7 != (global::System.Int32)0)
        {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(val7, dest);
        }
        global::System.String val8 = obj.argListFormat;
        if (val8 != null && val8 != "")
        {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.String, dest);
        global::ProtoBuf.ProtoWriter.WriteString(val8, dest);
        }
        // A value equal to the enum's zero value, default(TypeStartingDatePushNotification), is
        // not written at all. The switch below therefore runs only for other values.
        global::LorriTra.DataModel.TypeStartingDatePushNotification val9 = obj.typeStartingDate;
        if (val9 != default(global::LorriTra.DataModel.TypeStartingDatePushNotification))
        {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, dest);
        // The switch fixes the wire numbers explicitly as NO_TYPE 0, EVENT_LIVEOPS 1 and EVENT_IRL
        // 2, whatever the members' underlying values are. For example, EVENT_IRL becomes header
        // 0x48, which is (9 << 3) | 0, and then the byte 0x02.
        switch(val9)
        {
        case global::LorriTra.DataModel.TypeStartingDatePushNotification.NO_TYPE: 
        global::ProtoBuf.ProtoWriter.WriteInt32(0, dest);
        break;
        case global::LorriTra.DataModel.TypeStartingDatePushNotification.EVENT_LIVEOPS: 
        global::ProtoBuf.ProtoWriter.WriteInt32(1, dest);
        break;
        case global::LorriTra.DataModel.TypeStartingDatePushNotification.EVENT_IRL: 
        global::ProtoBuf.ProtoWriter.WriteInt32(2, dest);
        break;
        // A value outside the three named members, such as one made by casting an arbitrary int,
        // throws here instead of writing an unlisted number.
        default:
        global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, val9);
        break;
        }
        }
        global::System.String val10 = obj.delayRestrictionType;
        if (val10 != null && val10 != "")
        {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.String, dest);
        global::ProtoBuf.ProtoWriter.WriteString(val10, dest);
        }
        global::System.Int32 val11 = obj.delayAfterStartDate;
        if (val11 != (global::System.Int32)0)
        {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(val11, dest);
        }
        // startDate is a double in Fixed64 form: the header (12 << 3) | 1 = 0x61, then eight
        // bytes. Zero is skipped like the other scalars.
        global::System.Double val12 = obj.startDate;
        if (val12 != (global::System.Double)0)
        {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.Fixed64, dest);
        global::ProtoBuf.ProtoWriter.WriteDouble(val12, dest);
        }
        global::System.String val13 = obj.segment;
        if (val13 != null && val13 != "")
        {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.String, dest);
        global::ProtoBuf.ProtoWriter.WriteString(val13, dest);
        }
        global::System.Int32 val14 = obj.timeReference;
        if (val14 != (global::System.Int32)0)
        {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(14, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(val14, dest);
        }
        global::System.Int32 val15 = obj.numberDaysToWatch;
        if (val15 != (global::System.Int32)0)
        {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(15, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(val15, dest);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, dest);
    }
    /// <summary>
    /// Decodes the fifteen fields written above. Field 4 may be packed or unpacked, and field 9 is
    /// mapped from its wire number back to an enum member.
    /// </summary>
    private static global::LorriTra.DataModel.LocalPushNotificationDefinition Read(global::LorriTra.DataModel.LocalPushNotificationDefinition obj, global::ProtoBuf.ProtoReader source)
    {
        // Holds the mapped enum across loop iterations. Each field-9 occurrence overwrites it
        // before it is copied into typeStartingDate.
        global::LorriTra.DataModel.TypeStartingDatePushNotification s_typeStartingDate = default(global::LorriTra.DataModel.TypeStartingDatePushNotification);
        int num;
        while((num = source.ReadFieldHeader()) > 0)
        switch(num)
        {
        case 1: {
        if(obj==null)
        {
        global::LorriTra.DataModel.LocalPushNotificationDefinition tmp = new global::LorriTra.DataModel.LocalPushNotificationDefinition();
        global::ProtoBuf.ProtoReader.NoteObject(tmp, source);
        obj=tmp;
        }
        string val1 = source.ReadString();
        if (val1 != null)
        {
        obj.id = val1;
        }

        break; }
        case 2: {
        if(obj==null)
        {
        global::LorriTra.DataModel.LocalPushNotificationDefinition tmp = new global::LorriTra.DataModel.LocalPushNotificationDefinition();
        global::ProtoBuf.ProtoReader.NoteObject(tmp, source);
        obj=tmp;
        }
        string val2 = source.ReadString();
        if (val2 != null)
        {
        obj.i18nStringId = val2;
        }

        break; }
        case 3: {
        if(obj==null)
        {
        global::LorriTra.DataModel.LocalPushNotificationDefinition tmp = new global::LorriTra.DataModel.LocalPushNotificationDefinition();
        global::ProtoBuf.ProtoReader.NoteObject(tmp, source);
        obj=tmp;
        }
        int val3 = source.ReadInt32();
        obj.weight = val3;

        break; }
        case 4: {
        if(obj==null)
        {
        global::LorriTra.DataModel.LocalPushNotificationDefinition tmp = new global::LorriTra.DataModel.LocalPushNotificationDefinition();
        global::ProtoBuf.ProtoReader.NoteObject(tmp, source);
        obj=tmp;
        }
        List<float> __list = obj.timeSlots ?? new global::System.Collections.Generic.List<float>();
        // WireType.String here means a packed block: one length prefix followed by consecutive
        // four-byte floats, read until HasSubValue reports the block is used up. For example, a
        // payload of 8 bytes yields two floats.
        if(source.WireType == WireType.String)
        {
            // StartSubItem narrows the reader to the block's length, and EndSubItem restores the
            // outer limit. The two must stay paired, or later fields would be read against the
            // wrong boundary.
            SubItemToken oldlimit = global::ProtoBuf.ProtoReader.StartSubItem(source);
            while(global::ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Fixed32, source))
            {
        float tmp_val4 = source.ReadSingle();
        __list.Add(tmp_val4);
            }
            global::ProtoBuf.ProtoReader.EndSubItem(oldlimit, source);
        }
        else
        {
            // In this branch each float arrived with its own Fixed32 header, the layout Write
            // produces. The do-while reads the current value and then any field-4 entries that
            // follow directly.
            int readFieldNumber = source.FieldNumber;
            do { global::System.Single tmp_val4 = source.ReadSingle();__list.Add(tmp_val4);
 } while (source.TryReadFieldHeader(readFieldNumber));
        }
        break; }
        case 5: {
        if(obj==null)
        {
        global::LorriTra.DataModel.LocalPushNotificationDefinition tmp = new global::LorriTra.DataModel.LocalPushNotificationDefinition();
        global::ProtoBuf.ProtoReader.NoteObject(tmp, source);
        obj=tmp;
        }
        int val5 = source.ReadInt32();
        obj.cooldownDuration = val5;

        break; }
        case 6: {
        if(obj==null)
        {
        global::LorriTra.DataModel.LocalPushNotificationDefinition tmp = new global::LorriTra.DataModel.LocalPushNotificationDefinition();
        global::ProtoBuf.ProtoReader.NoteObject(tmp, source);
        obj=tmp;
        }
        int val6 = source.ReadInt32();
        obj.conditionalArg = val6;

        break; }
        case 7: {
        if(obj==null)
        {
        global::LorriTra.DataModel.LocalPushNotificationDefinition tmp = new global::LorriTra.DataModel.LocalPushNotificationDefinition();
        global::ProtoBuf.ProtoReader.NoteObject(tmp, source);
        obj=tmp;
        }
        int val7 = source.ReadInt32();
        obj.numFormats = val7;

        break; }
        case 8: {
        if(obj==null)
        {
        global::LorriTra.DataModel.LocalPushNotificationDefinition tmp = new global::LorriTra.DataModel.LocalPushNotificationDefinition();
        global::ProtoBuf.ProtoReader.NoteObject(tmp, source);
        obj=tmp;
        }
        string val8 = source.ReadString();
        if (val8 != null)
        {
        obj.argListFormat = val8;
        }

        break; }
        case 9: {
        if(obj==null)
        {
        global::LorriTra.DataModel.LocalPushNotificationDefinition tmp = new global::LorriTra.DataModel.LocalPushNotificationDefinition();
        global::ProtoBuf.ProtoReader.NoteObject(tmp, source);
        obj=tmp;
        }
        // Field 9 arrives as a plain varint holding the wire number that Write chose, not the
        // member's underlying value.
        int val9 = source.ReadInt32();
        // Wire numbers 0, 1 and 2 map back to the members Write gave them. Any other number throws
        // through ThrowEnumException, so an unlisted value is never stored.
        switch (val9)
        {
            case 0: s_typeStartingDate=global::LorriTra.DataModel.TypeStartingDatePushNotification.NO_TYPE; break;
            case 1: s_typeStartingDate=global::LorriTra.DataModel.TypeStartingDatePushNotification.EVENT_LIVEOPS; break;
            case 2: s_typeStartingDate=global::LorriTra.DataModel.TypeStartingDatePushNotification.EVENT_IRL; break;
            default: source.ThrowEnumException(typeof(global::LorriTra.DataModel.TypeStartingDatePushNotification), val9); break;
        }
        obj.typeStartingDate = s_typeStartingDate;

        break; }
        case 10: {
        if(obj==null)
        {
        global::LorriTra.DataModel.LocalPushNotificationDefinition tmp = new global::LorriTra.DataModel.LocalPushNotificationDefinition();
        global::ProtoBuf.ProtoReader.NoteObject(tmp, source);
        obj=tmp;
        }
        string val10 = source.ReadString();
        if (val10 != null)
        {
        obj.delayRestrictionType = val10;
        }

        break; }
        case 11: {
        if(obj==null)
        {
        global::LorriTra.DataModel.LocalPushNotificationDefinition tmp = new global::LorriTra.DataModel.LocalPushNotificationDefinition();
        global::ProtoBuf.ProtoReader.NoteObject(tmp, source);
        obj=tmp;
        }
        int val11 = source.ReadInt32();
        obj.delayAfterStartDate = val11;

        break; }
        case 12: {
        if(obj==null)
        {
        global::LorriTra.DataModel.LocalPushNotificationDefinition tmp = new global::LorriTra.DataModel.LocalPushNotificationDefinition();
        global::ProtoBuf.ProtoReader.NoteObject(tmp, source);
        obj=tmp;
        }
        double val12 = source.ReadDouble();
        obj.startDate = val12;

        break; }
        case 13: {
        if(obj==null)
        {
        global::LorriTra.DataModel.LocalPushNotificationDefinition tmp = new global::LorriTra.DataModel.LocalPushNotificationDefinition();
        global::ProtoBuf.ProtoReader.NoteObject(tmp, source);
        obj=tmp;
        }
        string val13 = source.ReadString();
        if (val13 != null)
        {
        obj.segment = val13;
        }

        break; }
        case 14: {
        if(obj==null)
        {
        global::LorriTra.DataModel.LocalPushNotificationDefinition tmp = new global::LorriTra.DataModel.LocalPushNotificationDefinition();
        global::ProtoBuf.ProtoReader.NoteObject(tmp, source);
        obj=tmp;
        }
        int val14 = source.ReadInt32();
        obj.timeReference = val14;

        break; }
        case 15: {
        if(obj==null)
        {
        global::LorriTra.DataModel.LocalPushNotificationDefinition tmp = new global::LorriTra.DataModel.LocalPushNotificationDefinition();
        global::ProtoBuf.ProtoReader.NoteObject(tmp, source);
        obj=tmp;
        }
        int val15 = source.ReadInt32();
        obj.numberDaysToWatch = val15;

        break; }
        default:
        if(obj==null)
        {
        global::LorriTra.DataModel.LocalPushNotificationDefinition tmp = new global::LorriTra.DataModel.LocalPushNotificationDefinition();
        global::ProtoBuf.ProtoReader.NoteObject(tmp, source);
        obj=tmp;
        }
        source.AppendExtensionData(obj);
        break;
        }
        if(obj == null)
        {
            global::LorriTra.DataModel.LocalPushNotificationDefinition tmp = new global::LorriTra.DataModel.LocalPushNotificationDefinition();
            global::ProtoBuf.ProtoReader.NoteObject(tmp, source);
            obj = tmp;
        }
        return obj;
    }
    /// <summary>
    /// Serializes a table whose single known field, field 1, repeats once per LocalPushNotification
    /// in localPushNotificationTimetable.
    /// </summary>
    private static void Write(global::LorriTra.DataModel.LocalPushNotificationTimeTable obj, global::ProtoBuf.ProtoWriter dest)
    {
        if(obj.GetType() != typeof(global::LorriTra.DataModel.LocalPushNotificationTimeTable)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::LorriTra.DataModel.LocalPushNotificationTimeTable), obj.GetType());
        if(obj.localPushNotificationTimetable != null)
        {
            var __list = obj.localPushNotificationTimetable;
            foreach(var val1 in __list)
            {
        // Each nested message uses the length-delimited wire type. StartSubItem opens the
        // length-prefixed region, the element's own Write fills the body, and EndSubItem completes
        // the prefix.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
        {
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(val1, dest);
            ProtoSerializer.Write(val1, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
            }
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, dest);
    }
    /// <summary>
    /// Decodes the table by reading each field-1 entry as a nested LocalPushNotification. Other
    /// fields are kept as extension data.
    /// </summary>
    private static global::LorriTra.DataModel.LocalPushNotificationTimeTable Read(global::LorriTra.DataModel.LocalPushNotificationTimeTable obj, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while((num = source.ReadFieldHeader()) > 0)
        switch(num)
        {
        case 1: {
        if(obj==null)
        {
        global::LorriTra.DataModel.LocalPushNotificationTimeTable tmp = new global::LorriTra.DataModel.LocalPushNotificationTimeTable();
        global::ProtoBuf.ProtoReader.NoteObject(tmp, source);
        obj=tmp;
        }
        // The list is taken from localPushNotificationTimetable when that is non-null, so decoded
        // entries are added after the ones it already holds.
        List<global::LorriTra.DataModel.LocalPushNotification> __list = obj.localPushNotificationTimetable ?? new global::System.Collections.Generic.List<global::LorriTra.DataModel.LocalPushNotification>();
        int readFieldNumber = source.FieldNumber;
        do {
            // StartSubItem reads the length prefix and limits the reader to it, so the nested
            // Read's header loop stops at the element's end. Passing null makes that Read create a
            // fresh LocalPushNotification for every element.
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
            global::LorriTra.DataModel.LocalPushNotification item = ProtoSerializer.Read((global::LorriTra.DataModel.LocalPushNotification)null, source);
            global::ProtoBuf.ProtoReader.EndSubItem(token, source);
            // An element is added only after its sub-item has been closed, and elements keep their
            // wire order.
            __list.Add(item);
        } while (source.TryReadFieldHeader(readFieldNumber));
        break; }
        default:
        if(obj==null)
        {
        global::LorriTra.DataModel.LocalPushNotificationTimeTable tmp = new global::LorriTra.DataModel.LocalPushNotificationTimeTable();
        global::ProtoBuf.ProtoReader.NoteObject(tmp, source);
        obj=tmp;
        }
        source.AppendExtensionData(obj);
        break;
        }
        if(obj == null)
        {
            global::LorriTra.DataModel.LocalPushNotificationTimeTable tmp = new global::LorriTra.DataModel.LocalPushNotificationTimeTable();
            global::ProtoBuf.ProtoReader.NoteObject(tmp, source);
            obj = tmp;
        }
        return obj;
    }
    /// <summary>
    /// Writes id, surfaceId and tacticId as strings, and contextKey plus the two min/max pairs as
    /// Int32 varints, under fields 1 through 8.
    /// </summary>
    private static void Write(global::LorriTra.DataModel.LongestRallyComputationVariable obj, global::ProtoBuf.ProtoWriter dest)
    {
        if(obj.GetType() != typeof(global::LorriTra.DataModel.LongestRallyComputationVariable)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::LorriTra.DataModel.LongestRallyComputationVariable), obj.GetType());
        global::System.String val1 = obj.id;
        if (val1 != null && val1 != "")
        {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
        global::ProtoBuf.ProtoWriter.WriteString(val1, dest);
        }
        global::System.Int32 val2 = obj.contextKey;
        if (val2 != (global::System.Int32)0)
        {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(val2, dest);
        }
        global::System.String val3 = obj.surfaceId;
        if (val3 != null && val3 != "")
        {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
        global::ProtoBuf.ProtoWriter.WriteString(val3, dest);
        }
        global::System.String val4 = obj.tacticId;
        if (val4 != null && val4 != "")
        {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
        global::ProtoBuf.ProtoWriter.WriteString(val4, dest);
        }
        // Each bound of a pair is skipped on its own when it is zero. A tlRange of 0 to 10, for
        // example, puts only field 6 on the wire, and the reader leaves tlRangeMin at its existing
        // value.
        global::System.Int32 val5 = obj.tlRangeMin;
        if (val5 != (global::System.Int32)0)
        {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(val5, dest);
        }
        global::System.Int32 val6 = obj.tlRangeMax;
        if (val6 != (global::System.Int32)0)
        {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(val6, dest);
        }
        global::System.Int32 val7 = obj.rallyRangeMin;
        if (val7 != (global::System.Int32)0)
        {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(val7, dest);
        }
        global::System.Int32 val8 = obj.rallyRangeMax;
        if (val8 != (global::System.Int32)0)
        {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(val8, dest);
        }
        // Extension data goes last, after field 8, as in the other Write methods.
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, dest);
    }
}
