/*
 * Converts two event configuration types to and from the protobuf wire format as part of the
 * ProtoSerializer type model: there is a reader for the content configuration, and a writer plus a
 * reader for the currency configuration. Each reader loops over field headers until the reader
 * returns zero. It creates the target object lazily on the first field, or at the end if the
 * message is empty, and registers it with NoteObject. Known field numbers are copied into members,
 * and any other number goes to AppendExtensionData instead of being dropped. The writer emits
 * fields in ascending number order and skips values equal to their defaults.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using System;
using System.Collections.Generic;

public sealed partial class ProtoSerializer : TypeModel
{
    /// <summary>
    /// Fills obj, or a new instance when obj is null, from the reader. Fields 1, 2 and 3 are
    /// strings, and field 3 may repeat. The object is returned even for an empty message.
    /// </summary>
    private static global::LorriTra.DataModel.InGameEventContentConfiguration Read(global::LorriTra.DataModel.InGameEventContentConfiguration obj, ProtoReader reader)
    {
        int num;
        // ReadFieldHeader returns 0 at the end of the message, which ends the loop.
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                case 2:
                case 3:
                    {
                        // Because the object is created only when a field arrives, a caller can
                        // pass an existing instance to merge into. NoteObject records a new
                        // instance with the reader before any of its fields are read.
                        if (obj == null)
                        {
                            ProtoReader.NoteObject((object)(obj = new global::LorriTra.DataModel.InGameEventContentConfiguration()), reader);
                        }
                        switch (num)
                        {
                            case 3:
                                {
                                    List<string> list = obj.opponentsID;
                                    if (list == null)
                                    {
                                        list = new List<string>();
                                    }
                                    // Field 3 is written one entry per header. After each string,
                                    // TryReadFieldHeader consumes the next header only if it
                                    // carries the same number, so three consecutive field-3
                                    // entries are all read in one pass of this loop.
                                    int fieldNumber = reader.FieldNumber;
                                    do
                                    {
                                        list.Add(reader.ReadString());
                                    }
                                    while (reader.TryReadFieldHeader(fieldNumber));
                                    continue;
                                }
                            case 2:
                                {
                                    string text2 = reader.ReadString();
                                    // A null string is ignored, so the member keeps its current
                                    // value.
                                    if (text2 != null)
                                    {
                                        obj.finalBossID = text2;
                                    }
                                    continue;
                                }
                            // Only field 1 can reach this default, because the outer cases admit
                            // just 1, 2 and 3.
                            default:
                                {
                                    string text = reader.ReadString();
                                    if (text != null)
                                    {
                                        obj.eventContentConfigID = text;
                                    }
                                    continue;
                                }
                        }
                    }
            }
            // This is reached only for field numbers outside 1 to 3, since every inner case
            // continues the loop.
            if (obj == null)
            {
                ProtoReader.NoteObject((object)(obj = new global::LorriTra.DataModel.InGameEventContentConfiguration()), reader);
            }
            // Unknown fields are stored with the object as extension data rather than being
            // discarded.
            reader.AppendExtensionData(obj);
        }
        // An empty message still yields a registered, default-constructed instance instead of
        // null.
        if (obj == null)
        {
            ProtoReader.NoteObject((object)(obj = new global::LorriTra.DataModel.InGameEventContentConfiguration()), reader);
        }
        return obj;
    }

    /// <summary>
    /// Writes each member with its field number and wire type: strings are length-delimited and
    /// integers are varints.
    /// </summary>
    private static void Write(global::LorriTra.DataModel.InGameEventCurrencyConfiguration obj, ProtoWriter dest)
    {
        // Only the exact type is accepted. A derived instance makes ThrowUnexpectedSubtype throw.
        if (obj.GetType() != typeof(global::LorriTra.DataModel.InGameEventCurrencyConfiguration))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(global::LorriTra.DataModel.InGameEventCurrencyConfiguration), obj.GetType());
        }
        string text = obj.eventCurrencyConfigID;
        // Null and empty strings are both omitted. The reader then sees no field 1 and leaves
        // eventCurrencyConfigID as the target object already holds it.
        if (text != null && text != "")
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            ProtoWriter.WriteString(text, dest);
        }
        int num = obj.officialMinVictory;
        // Zero is not written. For example, an officialMinVictory of 0 produces no bytes, while 3
        // produces a field-2 varint header followed by 3.
        if (num != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoWriter.WriteInt32(num, dest);
        }
        int num2 = obj.officialMaxVictory;
        if (num2 != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
            ProtoWriter.WriteInt32(num2, dest);
        }
        int num3 = obj.officialMinDefeat;
        if (num3 != 0)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
            ProtoWriter.WriteInt32(num3, dest);
        }
        int num4 = obj.officialMaxDefeat;
        if (num4 != 0)
        {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
            ProtoWriter.WriteInt32(num4, dest);
        }
        int num5 = obj.trainingMinVictory;
        if (num5 != 0)
        {
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
            ProtoWriter.WriteInt32(num5, dest);
        }
        int num6 = obj.trainingMaxVictory;
        if (num6 != 0)
        {
            ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest);
            ProtoWriter.WriteInt32(num6, dest);
        }
        int num7 = obj.trainingMinDefeat;
        if (num7 != 0)
        {
            ProtoWriter.WriteFieldHeader(8, WireType.Variant, dest);
            ProtoWriter.WriteInt32(num7, dest);
        }
        int num8 = obj.trainingMaxDefeat;
        if (num8 != 0)
        {
            ProtoWriter.WriteFieldHeader(9, WireType.Variant, dest);
            ProtoWriter.WriteInt32(num8, dest);
        }
        // The list is written unpacked, with a header before every element: [5, 7] becomes field
        // 10 varint 5, then field 10 varint 7. A null or empty list writes nothing.
        List<int> list = obj.participationCost;
        if (list != null)
        {
            foreach (int value in list)
            {
                ProtoWriter.WriteFieldHeader(10, WireType.Variant, dest);
                ProtoWriter.WriteInt32(value, dest);
            }
        }
        int num9 = obj.initialAmount;
        if (num9 != 0)
        {
            ProtoWriter.WriteFieldHeader(11, WireType.Variant, dest);
            ProtoWriter.WriteInt32(num9, dest);
        }
        int num10 = obj.excessPercentageKeptOnReset;
        if (num10 != 0)
        {
            ProtoWriter.WriteFieldHeader(12, WireType.Variant, dest);
            ProtoWriter.WriteInt32(num10, dest);
        }
        int num11 = obj.officialPercentageVictory;
        if (num11 != 0)
        {
            ProtoWriter.WriteFieldHeader(13, WireType.Variant, dest);
            ProtoWriter.WriteInt32(num11, dest);
        }
        int num12 = obj.officialPercentageDefeat;
        if (num12 != 0)
        {
            ProtoWriter.WriteFieldHeader(14, WireType.Variant, dest);
            ProtoWriter.WriteInt32(num12, dest);
        }
        int num13 = obj.trainingPercentageVictory;
        if (num13 != 0)
        {
            ProtoWriter.WriteFieldHeader(15, WireType.Variant, dest);
            ProtoWriter.WriteInt32(num13, dest);
        }
        int num14 = obj.trainingPercentageDefeat;
        if (num14 != 0)
        {
            ProtoWriter.WriteFieldHeader(16, WireType.Variant, dest);
            ProtoWriter.WriteInt32(num14, dest);
        }
        // Extension data collected by an earlier read is written back after the known fields.
        ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Mirrors Write: fields 1 to 16 map to the same members. Field 1 is a string, field 10 is a
    /// repeated integer, and the rest are single integers. A missing field leaves its member
    /// unchanged.
    /// </summary>
    private static global::LorriTra.DataModel.InGameEventCurrencyConfiguration Read(global::LorriTra.DataModel.InGameEventCurrencyConfiguration obj, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                case 2:
                case 3:
                case 4:
                case 5:
                case 6:
                case 7:
                case 8:
                case 9:
                case 10:
                case 11:
                case 12:
                case 13:
                case 14:
                case 15:
                case 16:
                    {
                        // As in the other reader, the instance is created and registered only when
                        // the first known field arrives.
                        if (obj == null)
                        {
                            ProtoReader.NoteObject((object)(obj = new global::LorriTra.DataModel.InGameEventCurrencyConfiguration()), reader);
                        }
                        switch (num)
                        {
                            case 1:
                                {
                                    string text = reader.ReadString();
                                    if (text != null)
                                    {
                                        obj.eventCurrencyConfigID = text;
                                    }
                                    continue;
                                }
                            case 2:
                                // Each integer field overwrites the current value. If the same
                                // number appears twice, the last value read wins.
                                obj.officialMinVictory = reader.ReadInt32();
                                continue;
                            case 3:
                                obj.officialMaxVictory = reader.ReadInt32();
                                continue;
                            case 4:
                                obj.officialMinDefeat = reader.ReadInt32();
                                continue;
                            case 5:
                                obj.officialMaxDefeat = reader.ReadInt32();
                                continue;
                            case 6:
                                obj.trainingMinVictory = reader.ReadInt32();
                                continue;
                            case 7:
                                obj.trainingMaxVictory = reader.ReadInt32();
                                continue;
                            case 8:
                                obj.trainingMinDefeat = reader.ReadInt32();
                                continue;
                            case 9:
                                obj.trainingMaxDefeat = reader.ReadInt32();
                                continue;
                            case 10:
                                {
                                    List<int> list = obj.participationCost;
                                    if (list == null)
                                    {
                                        list = new List<int>();
                                    }
                                    // Field 10 is accepted in both encodings. With a varint wire
                                    // type, consecutive field-10 headers are read one element at a
                                    // time, matching Write's output.
                                    if (reader.WireType != WireType.String)
                                    {
                                        int fieldNumber = reader.FieldNumber;
                                        do
                                        {
                                            list.Add(reader.ReadInt32());
                                        }
                                        while (reader.TryReadFieldHeader(fieldNumber));
                                    }
                                    else
                                    {
                                        // A String wire type means the packed form: one
                                        // length-delimited block of varints. StartSubItem enters
                                        // the block, HasSubValue reports whether varints remain in
                                        // it, and EndSubItem must be called to return to the outer
                                        // message.
                                        SubItemToken subItemToken = ProtoReader.StartSubItem(reader);
                                        while (ProtoReader.HasSubValue(WireType.Variant, reader))
                                        {
                                            list.Add(reader.ReadInt32());
                                        }
                                        ProtoReader.EndSubItem(subItemToken, reader);
                                    }
                                    continue;
                                }
                            case 11:
                                obj.initialAmount = reader.ReadInt32();
                                continue;
                            case 12:
                                obj.excessPercentageKeptOnReset = reader.ReadInt32();
                                continue;
                            case 13:
                                obj.officialPercentageVictory = reader.ReadInt32();
                                continue;
                            case 14:
                                obj.officialPercentageDefeat = reader.ReadInt32();
                                continue;
                            case 15:
                                obj.trainingPercentageVictory = reader.ReadInt32();
                                continue;
                            // Only field 16 reaches this default, because the outer cases stop at
                            // 16.
                            default:
                                obj.trainingPercentageDefeat = reader.ReadInt32();
                                continue;
                        }
                    }
            }
            // Field numbers above 16 fall through to here and are kept as extension data.
            if (obj == null)
            {
                ProtoReader.NoteObject((object)(obj = new global::LorriTra.DataModel.InGameEventCurrencyConfiguration()), reader);
            }
            reader.AppendExtensionData(obj);
        }
        // An empty message still returns a registered, default-constructed instance.
        if (obj == null)
        {
            ProtoReader.NoteObject((object)(obj = new global::LorriTra.DataModel.InGameEventCurrencyConfiguration()), reader);
        }
        return obj;
    }
}
