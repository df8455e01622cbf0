public sealed partial class ProtoSerializer : ProtoBuf.Meta.TypeModel
{
    // Read
    private static LorriTra.DataModel.AdsUnitCurrencyGranted Read(LorriTra.DataModel.AdsUnitCurrencyGranted value, ProtoBuf.ProtoReader reader)
    {
        // Decodes one AdsUnitCurrencyGranted message. If the caller passes an instance, fields are
        // merged into it; otherwise an instance is created when the first field is seen. Field 1
        // is the ad unit kind, field 2 the int list playerRank, and fields 3, 4 and 5 the float
        // lists currencyGranted, factorPerVideo and finalRounding. Any other field number is kept
        // as extension data. Fields may arrive in any order and may repeat.
        int num;
        // ReadFieldHeader returns the next field number, or zero at the end of the current
        // message, which ends the loop. Example: a message holding only field 1 with value 4 runs
        // the body once, and then the header read yields 0.
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            // The nested inequality tests dispatch on the field number, checking 1 first and 5
            // last. The innermost branch is reached only when none of 1 to 5 matched.
            if (num != 1)
            {
                if (num != 2)
                {
                    if (num != 3)
                    {
                        if (num != 4)
                        {
                            if (num != 5)
                            {
                                // Every branch creates the instance lazily. A caller that passed
                                // null still gets an object, while a caller that passed an
                                // instance has it updated in place.
                                if (value == null)
                                {
                                    value = new LorriTra.DataModel.AdsUnitCurrencyGranted();
                                    // NoteObject registers the new instance with the reader before
                                    // any of its contents are read, so the reader knows which
                                    // object is currently being built.
                                    ProtoBuf.ProtoReader.NoteObject(value, reader);
                                }
                                // Unrecognised fields are stored on the instance rather than
                                // dropped. A later Write can then emit them again through
                                // AppendExtensionData, so they survive a read followed by a write.
                                reader.AppendExtensionData(value);
                            }
                            else
                            {
                                if (value == null)
                                {
                                    value = new LorriTra.DataModel.AdsUnitCurrencyGranted();
                                    ProtoBuf.ProtoReader.NoteObject(value, reader);
                                }
                                // New floats are appended to the list the instance already holds.
                                // Reading into a pre-filled instance therefore extends the list
                                // rather than replacing it, and repeated occurrences of field 5 in
                                // one message accumulate.
                                System.Collections.Generic.List<float> list = value.finalRounding;
                                if (list == null)
                                {
                                    list = new System.Collections.Generic.List<float>();
                                }
                                // A repeated scalar can arrive in two layouts. It may come as one
                                // header per element (unpacked), or as a single length-delimited
                                // block holding all elements (packed), which the reader reports as
                                // WireType.String. Both are accepted, so senders using either
                                // layout decode the same.
                                if (reader.WireType != ProtoBuf.WireType.String)
                                {
                                    // The field number is kept so that TryReadFieldHeader consumes
                                    // the next header only when it belongs to this same field;
                                    // otherwise the header is left for the outer loop. Example:
                                    // headers 5, 5, 2 add two floats here and hand field 2 back to
                                    // the main loop.
                                    int fieldNumber = reader.FieldNumber;
                                    do {
                                        // ReadSingle reads a 4-byte little-endian IEEE float,
                                        // matching the fixed32 wire type that float fields use.
                                        list.Add(reader.ReadSingle());
                                    }
                                    while (reader.TryReadFieldHeader(fieldNumber));
                                }
                                else
                                {
                                    // StartSubItem limits reading to the length prefix of the
                                    // packed block, and the token it returns must be passed to
                                    // EndSubItem below. Example: a block with length prefix 12
                                    // holds exactly three floats.
                                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                                    // Fixed32 tells HasSubValue that each element is 4 bytes. The
                                    // loop stops once the block's declared length has been
                                    // consumed.
                                    while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Fixed32, reader))
                                    {
                                        list.Add(reader.ReadSingle());
                                    }
                                    // EndSubItem returns the reader to the enclosing message.
                                    // Without it, the outer loop would keep reading as if still
                                    // inside the block.
                                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                                }
                            }
                        }
                        else
                        {
                            if (value == null)
                            {
                                value = new LorriTra.DataModel.AdsUnitCurrencyGranted();
                                ProtoBuf.ProtoReader.NoteObject(value, reader);
                            }
                            // Field 4 is decoded the same way as field 5: existing elements are
                            // kept, and both the packed and unpacked layouts are accepted.
                            System.Collections.Generic.List<float> list = value.factorPerVideo;
                            if (list == null)
                            {
                                list = new System.Collections.Generic.List<float>();
                            }
                            if (reader.WireType != ProtoBuf.WireType.String)
                            {
                                // Example: three consecutive unpacked field-4 entries of 1.5, 2
                                // and 0.25 are all added in this one pass before control returns
                                // to the outer loop.
                                int fieldNumber = reader.FieldNumber;
                                do {
                                    list.Add(reader.ReadSingle());
                                }
                                while (reader.TryReadFieldHeader(fieldNumber));
                            }
                            else
                            {
                                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                                // A packed field-4 block of 8 bytes yields two floats here.
                                while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Fixed32, reader))
                                {
                                    list.Add(reader.ReadSingle());
                                }
                                ProtoBuf.ProtoReader.EndSubItem(token, reader);
                            }
                        }
                    }
                    else
                    {
                        if (value == null)
                        {
                            value = new LorriTra.DataModel.AdsUnitCurrencyGranted();
                            ProtoBuf.ProtoReader.NoteObject(value, reader);
                        }
                        // Field 3 follows the same float rules as fields 4 and 5, with new
                        // elements appended after any that were already present.
                        System.Collections.Generic.List<float> list = value.currencyGranted;
                        if (list == null)
                        {
                            list = new System.Collections.Generic.List<float>();
                        }
                        if (reader.WireType != ProtoBuf.WireType.String)
                        {
                            // The loop body runs at least once, because the header that selected
                            // this branch has already been read and its value is next in the
                            // stream.
                            int fieldNumber = reader.FieldNumber;
                            do {
                                list.Add(reader.ReadSingle());
                            }
                            while (reader.TryReadFieldHeader(fieldNumber));
                        }
                        else
                        {
                            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                            // Packed field-3 elements are read until the block's length is used
                            // up. A zero-length block adds nothing.
                            while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Fixed32, reader))
                            {
                                list.Add(reader.ReadSingle());
                            }
                            ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        }
                    }
                }
                else
                {
                    if (value == null)
                    {
                        value = new LorriTra.DataModel.AdsUnitCurrencyGranted();
                        ProtoBuf.ProtoReader.NoteObject(value, reader);
                    }
                    // Field 2 holds int32 values rather than floats. Its elements are varints, so
                    // each one takes a variable number of bytes instead of a fixed four.
                    System.Collections.Generic.List<int> list = value.playerRank;
                    if (list == null)
                    {
                        list = new System.Collections.Generic.List<int>();
                    }
                    if (reader.WireType != ProtoBuf.WireType.String)
                    {
                        int fieldNumber = reader.FieldNumber;
                        do {
                            // ReadInt32 decodes a varint. A negative int32 is carried on the wire
                            // as a 10-byte varint.
                            list.Add(reader.ReadInt32());
                        }
                        while (reader.TryReadFieldHeader(fieldNumber));
                    }
                    else
                    {
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        // Variant tells HasSubValue to read variable-length elements. Example: a
                        // packed block with bytes 01 02 96 01 yields [1, 2, 150], since 96 01 is
                        // the two-byte varint for 150.
                        while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader))
                        {
                            list.Add(reader.ReadInt32());
                        }
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    }
                }
            }
            else
            {
                if (value == null)
                {
                    value = new LorriTra.DataModel.AdsUnitCurrencyGranted();
                    ProtoBuf.ProtoReader.NoteObject(value, reader);
                }
                // The enum is decoded into a local and stored only after the switch. If an
                // unmapped number makes the reader throw, idField keeps whatever value it had
                // before.
                LorriTra.DataModel.AdsUnitType val1 = default(LorriTra.DataModel.AdsUnitType);
                int enumValue = reader.ReadInt32();
                // The switch maps each accepted wire number 0 to 13 to a named member explicitly.
                // The wire numbers are therefore fixed by this table and the matching Write
                // tables, not by the enum's own underlying values.
                switch (enumValue)
                {
                    case 0:
                        val1 = LorriTra.DataModel.AdsUnitType.Unknow;
                        break;
                    case 1:
                        val1 = LorriTra.DataModel.AdsUnitType.RVStaff;
                        break;
                    case 2:
                        val1 = LorriTra.DataModel.AdsUnitType.RVTraining;
                        break;
                    case 3:
                        val1 = LorriTra.DataModel.AdsUnitType.RVEnergy;
                        break;
                    case 4:
                        val1 = LorriTra.DataModel.AdsUnitType.RVHardCurrency;
                        break;
                    case 5:
                        val1 = LorriTra.DataModel.AdsUnitType.RVSoftCurrency;
                        break;
                    case 6:
                        val1 = LorriTra.DataModel.AdsUnitType.RVWorldMap;
                        break;
                    case 7:
                        val1 = LorriTra.DataModel.AdsUnitType.RVPostMatch;
                        break;
                    case 8:
                        val1 = LorriTra.DataModel.AdsUnitType.Offerwall;
                        break;
                    case 9:
                        val1 = LorriTra.DataModel.AdsUnitType.All;
                        break;
                    case 10:
                        val1 = LorriTra.DataModel.AdsUnitType.AllRV;
                        break;
                    case 11:
                        val1 = LorriTra.DataModel.AdsUnitType.InterWorldMap;
                        break;
                    case 12:
                        val1 = LorriTra.DataModel.AdsUnitType.InterPostMatch;
                        break;
                    case 13:
                        val1 = LorriTra.DataModel.AdsUnitType.AllInter;
                        break;
                    default:
                        // Any number outside 0 to 13, such as 14 or -1, reaches this branch and
                        // makes the reader throw. The read is aborted rather than storing an
                        // unnamed enum value.
                        reader.ThrowEnumException(typeof(LorriTra.DataModel.AdsUnitType), enumValue);
                        break;
                }
                // Reached only after a mapped number, so idField always ends up holding one of the
                // fourteen named members.
                value.idField = val1;
            }
        }
        // Reached when no instance was passed in and the message had no fields. Creating one here
        // means the method never returns null. Example: a zero-length message yields a new
        // instance with every member as the constructor left it.
        if (value == null)
        {
            value = new LorriTra.DataModel.AdsUnitCurrencyGranted();
            ProtoBuf.ProtoReader.NoteObject(value, reader);
        }
        return value;
    }
    
    // Write
    private static void Write(LorriTra.DataModel.AdsUnitSegmentation value, ProtoBuf.ProtoWriter writer)
    {
        // The exact-type check refuses instances of a derived class, because this method writes
        // only AdsUnitSegmentation's own members. Known fields are then written in field-number
        // order 1 to 10, followed by extension data.
        if (value.GetType() != typeof(LorriTra.DataModel.AdsUnitSegmentation))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(LorriTra.DataModel.AdsUnitSegmentation), value.GetType());
        }
        {
            // A null or empty name writes no bytes. After reading such a message back,
            // segmentationName holds whatever the new instance starts with.
            string val = value.segmentationName;
            if (val != null && val != "")
            {
                    // The String wire type means length-delimited. WriteString emits the UTF-8
                    // byte count and then the bytes; the header for field 1 is the byte 0x0A.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                    ProtoBuf.ProtoWriter.WriteString(val, writer);
            }
        }
        {
            // Field 2 follows the same rule as field 1: it is omitted when null or empty, and
            // otherwise written as a length-delimited UTF-8 string.
            string val = value.segmentationID;
            if (val != null && val != "")
            {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                    ProtoBuf.ProtoWriter.WriteString(val, writer);
            }
        }
        {
            // Unknow is treated as the default and is not written. The reader then sees no field 3
            // and leaves idField as the instance has it.
            LorriTra.DataModel.AdsUnitType val = value.idField;
            if (val != LorriTra.DataModel.AdsUnitType.Unknow)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
                // Each member maps to its wire number explicitly, the inverse of the table in the
                // Read methods. The two tables must change together or values will not decode back
                // to the same member. Example: AllRV writes 10, which Read turns back into AllRV.
                switch (val)
                {
                    case LorriTra.DataModel.AdsUnitType.Unknow:
                        ProtoBuf.ProtoWriter.WriteInt32(0, writer);
                        break;
                    case LorriTra.DataModel.AdsUnitType.RVStaff:
                        ProtoBuf.ProtoWriter.WriteInt32(1, writer);
                        break;
                    case LorriTra.DataModel.AdsUnitType.RVTraining:
                        ProtoBuf.ProtoWriter.WriteInt32(2, writer);
                        break;
                    case LorriTra.DataModel.AdsUnitType.RVEnergy:
                        ProtoBuf.ProtoWriter.WriteInt32(3, writer);
                        break;
                    case LorriTra.DataModel.AdsUnitType.RVHardCurrency:
                        ProtoBuf.ProtoWriter.WriteInt32(4, writer);
                        break;
                    case LorriTra.DataModel.AdsUnitType.RVSoftCurrency:
                        ProtoBuf.ProtoWriter.WriteInt32(5, writer);
                        break;
                    case LorriTra.DataModel.AdsUnitType.RVWorldMap:
                        ProtoBuf.ProtoWriter.WriteInt32(6, writer);
                        break;
                    case LorriTra.DataModel.AdsUnitType.RVPostMatch:
                        ProtoBuf.ProtoWriter.WriteInt32(7, writer);
                        break;
                    case LorriTra.DataModel.AdsUnitType.Offerwall:
                        ProtoBuf.ProtoWriter.WriteInt32(8, writer);
                        break;
                    case LorriTra.DataModel.AdsUnitType.All:
                        ProtoBuf.ProtoWriter.WriteInt32(9, writer);
                        break;
                    case LorriTra.DataModel.AdsUnitType.AllRV:
                        ProtoBuf.ProtoWriter.WriteInt32(10, writer);
                        break;
                    case LorriTra.DataModel.AdsUnitType.InterWorldMap:
                        ProtoBuf.ProtoWriter.WriteInt32(11, writer);
                        break;
                    case LorriTra.DataModel.AdsUnitType.InterPostMatch:
                        ProtoBuf.ProtoWriter.WriteInt32(12, writer);
                        break;
                    case LorriTra.DataModel.AdsUnitType.AllInter:
                        ProtoBuf.ProtoWriter.WriteInt32(13, writer);
                        break;
                    default:
                        // A value with no case here, such as a number cast to the enum outside its
                        // named members, makes the writer throw instead of emitting an unmapped
                        // number.
                        ProtoBuf.ProtoWriter.ThrowEnumException(writer, val);
                        break;
                }
            }
        }
        {
            // Each int member is omitted when it is zero. A non-zero value is written as a varint
            // under field numbers 4 to 10 in order. A zero therefore reads back as whatever the
            // new instance starts with.
            int val = value.clientParameter;
            if (val != 0)
            {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
                    ProtoBuf.ProtoWriter.WriteInt32(val, writer);
            }
        }
        {
            int val = value.maxPerDay;
            if (val != 0)
            {
                    // Example: maxPerDay of 3 emits the header byte 0x28 (field 5 shifted left by
                    // three, wire type 0) followed by the single byte 3.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
                    ProtoBuf.ProtoWriter.WriteInt32(val, writer);
            }
        }
        {
            int val = value.nbOfMatchesBeforeFirstDisplayOfTheDay;
            if (val != 0)
            {
                    // Field 6 is written as a varint; values 1 to 127 take one byte after the
                    // header.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
                    ProtoBuf.ProtoWriter.WriteInt32(val, writer);
            }
        }
        {
            int val = value.nbOfMatchesBetweenDisplays;
            if (val != 0)
            {
                    // Field 7 uses header byte 0x38.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
                    ProtoBuf.ProtoWriter.WriteInt32(val, writer);
            }
        }
        {
            int val = value.nbOfMatchesBetweenDisplaysPostUpdate;
            if (val != 0)
            {
                    // Field 8 uses header byte 0x40.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, writer);
                    ProtoBuf.ProtoWriter.WriteInt32(val, writer);
            }
        }
        {
            int val = value.displayProbability;
            if (val != 0)
            {
                    // Field 9 is written exactly like the counters; the value is passed through
                    // without scaling.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, writer);
                    ProtoBuf.ProtoWriter.WriteInt32(val, writer);
            }
        }
        {
            int val = value.nbOfWMDisplayBeforeFirstDisplayOfTheSession;
            if (val != 0)
            {
                    // Field 10 needs a one-byte header as well, 0x50, since any field number up to
                    // 15 fits in a single header byte.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, writer);
                    ProtoBuf.ProtoWriter.WriteInt32(val, writer);
            }
        }
        // Extension data that a previous Read kept for unrecognised field numbers is written after
        // all known fields.
        ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
    }
    
    // Read
    private static LorriTra.DataModel.AdsUnitSegmentation Read(LorriTra.DataModel.AdsUnitSegmentation value, ProtoBuf.ProtoReader reader)
    {
        // Decodes AdsUnitSegmentation. Fields 1 and 2 are strings, field 3 is the ad unit kind,
        // and fields 4 to 10 are single int32 members matching the numbers used by Write. Any
        // other number is kept as extension data. Scalar members are overwritten, so when a field
        // number repeats in one message, the last occurrence wins.
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (num != 1)
            {
                if (num != 2)
                {
                    if (num != 3)
                    {
                        if (num != 4)
                        {
                            if (num != 5)
                            {
                                if (num != 6)
                                {
                                    if (num != 7)
                                    {
                                        if (num != 8)
                                        {
                                            if (num != 9)
                                            {
                                                if (num != 10)
                                                {
                                                    // Only numbers other than 1 to 10 reach this
                                                    // innermost branch.
                                                    if (value == null)
                                                    {
                                                        value = new LorriTra.DataModel.AdsUnitSegmentation();
                                                        ProtoBuf.ProtoReader.NoteObject(value, reader);
                                                    }
                                                    // Unknown fields are kept on the instance so that
                                                    // the Write above appends them again.
                                                    reader.AppendExtensionData(value);
                                                }
                                                else
                                                {
                                                    if (value == null)
                                                    {
                                                        value = new LorriTra.DataModel.AdsUnitSegmentation();
                                                        ProtoBuf.ProtoReader.NoteObject(value, reader);
                                                    }
                                                    // Field 10 is read as a single varint int32.
                                                    // Example: the bytes 0x50 0x02 set
                                                    // nbOfWMDisplayBeforeFirstDisplayOfTheSession to 2.
                                                    value.nbOfWMDisplayBeforeFirstDisplayOfTheSession = reader.ReadInt32();
                                                }
                                            }
                                            else
                                            {
                                                if (value == null)
                                                {
                                                    value = new LorriTra.DataModel.AdsUnitSegmentation();
                                                    ProtoBuf.ProtoReader.NoteObject(value, reader);
                                                }
                                                // The value is stored as read, with no range
                                                // adjustment. A negative sender value arrives
                                                // through the 10-byte varint form.
                                                value.displayProbability = reader.ReadInt32();
                                            }
                                        }
                                        else
                                        {
                                            if (value == null)
                                            {
                                                value = new LorriTra.DataModel.AdsUnitSegmentation();
                                                ProtoBuf.ProtoReader.NoteObject(value, reader);
                                            }
                                            // Field 8 is read as a varint int32 and overwrites any
                                            // earlier value.
                                            value.nbOfMatchesBetweenDisplaysPostUpdate = reader.ReadInt32();
                                        }
                                    }
                                    else
                                    {
                                        if (value == null)
                                        {
                                            value = new LorriTra.DataModel.AdsUnitSegmentation();
                                            ProtoBuf.ProtoReader.NoteObject(value, reader);
                                        }
                                        // Field 7 is read as a varint int32 and overwrites any
                                        // earlier value.
                                        value.nbOfMatchesBetweenDisplays = reader.ReadInt32();
                                    }
                                }
                                else
                                {
                                    if (value == null)
                                    {
                                        value = new LorriTra.DataModel.AdsUnitSegmentation();
                                        ProtoBuf.ProtoReader.NoteObject(value, reader);
                                    }
                                    // Field 6 is read as a varint int32 and overwrites any earlier
                                    // value.
                                    value.nbOfMatchesBeforeFirstDisplayOfTheDay = reader.ReadInt32();
                                }
                            }
                            else
                            {
                                if (value == null)
                                {
                                    value = new LorriTra.DataModel.AdsUnitSegmentation();
                                    ProtoBuf.ProtoReader.NoteObject(value, reader);
                                }
                                // Field 5 is read as a varint int32 and overwrites any earlier
                                // value.
                                value.maxPerDay = reader.ReadInt32();
                            }
                        }
                        else
                        {
                            if (value == null)
                            {
                                value = new LorriTra.DataModel.AdsUnitSegmentation();
                                ProtoBuf.ProtoReader.NoteObject(value, reader);
                            }
                            // Field 4 is read as a varint int32 and overwrites any earlier value.
                            value.clientParameter = reader.ReadInt32();
                        }
                    }
                    else
                    {
                        if (value == null)
                        {
                            value = new LorriTra.DataModel.AdsUnitSegmentation();
                            ProtoBuf.ProtoReader.NoteObject(value, reader);
                        }
                        // Here each case assigns idField directly. The default branch throws
                        // before any assignment, so an unmapped number still leaves the earlier
                        // idField in place.
                        int enumValue = reader.ReadInt32();
                        switch (enumValue)
                        {
                            case 0:
                                value.idField = LorriTra.DataModel.AdsUnitType.Unknow;
                                break;
                            case 1:
                                value.idField = LorriTra.DataModel.AdsUnitType.RVStaff;
                                break;
                            case 2:
                                value.idField = LorriTra.DataModel.AdsUnitType.RVTraining;
                                break;
                            case 3:
                                value.idField = LorriTra.DataModel.AdsUnitType.RVEnergy;
                                break;
                            case 4:
                                value.idField = LorriTra.DataModel.AdsUnitType.RVHardCurrency;
                                break;
                            case 5:
                                value.idField = LorriTra.DataModel.AdsUnitType.RVSoftCurrency;
                                break;
                            case 6:
                                value.idField = LorriTra.DataModel.AdsUnitType.RVWorldMap;
                                break;
                            case 7:
                                value.idField = LorriTra.DataModel.AdsUnitType.RVPostMatch;
                                break;
                            case 8:
                                value.idField = LorriTra.DataModel.AdsUnitType.Offerwall;
                                break;
                            case 9:
                                value.idField = LorriTra.DataModel.AdsUnitType.All;
                                break;
                            case 10:
                                value.idField = LorriTra.DataModel.AdsUnitType.AllRV;
                                break;
                            case 11:
                                value.idField = LorriTra.DataModel.AdsUnitType.InterWorldMap;
                                break;
                            case 12:
                                value.idField = LorriTra.DataModel.AdsUnitType.InterPostMatch;
                                break;
                            case 13:
                                value.idField = LorriTra.DataModel.AdsUnitType.AllInter;
                                break;
                            default:
                                // Numbers outside 0 to 13 abort the read with an exception, in the
                                // same way as in the other Read methods.
                                reader.ThrowEnumException(typeof(LorriTra.DataModel.AdsUnitType), enumValue);
                                break;
                        }
                    }
                }
                else
                {
                    if (value == null)
                    {
                        value = new LorriTra.DataModel.AdsUnitSegmentation();
                        ProtoBuf.ProtoReader.NoteObject(value, reader);
                    }
                    // A null from ReadString is not stored, so the existing segmentationID stays.
                    // Any string that was read, including an empty one, replaces it.
                    string val = reader.ReadString();
                    if (val != null)
                    {
                        value.segmentationID = val;
                    }
                }
            }
            else
            {
                if (value == null)
                {
                    value = new LorriTra.DataModel.AdsUnitSegmentation();
                    ProtoBuf.ProtoReader.NoteObject(value, reader);
                }
                // Field 1 follows the same rule: only a non-null string replaces segmentationName.
                string val = reader.ReadString();
                if (val != null)
                {
                    value.segmentationName = val;
                }
            }
        }
        // The instance is created when no fields were present and none was passed in, so the
        // caller always receives an object.
        if (value == null)
        {
            value = new LorriTra.DataModel.AdsUnitSegmentation();
            ProtoBuf.ProtoReader.NoteObject(value, reader);
        }
        return value;
    }
    
    // Write
    private static void Write(LorriTra.DataModel.AdsUnitSkipTime value, ProtoBuf.ProtoWriter writer)
    {
        // The exact-type check refuses derived types. Field 1 (the ad unit kind) is written first,
        // then every skipTime element under field 2 and every timeRemaining element under field 3,
        // and finally extension data.
        if (value.GetType() != typeof(LorriTra.DataModel.AdsUnitSkipTime))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(LorriTra.DataModel.AdsUnitSkipTime), value.GetType());
        }
        {
            LorriTra.DataModel.AdsUnitType val = value.idField;
            // Unknow is not written, which matches the rule used by the Write for
            // AdsUnitSegmentation.
            if (val != LorriTra.DataModel.AdsUnitType.Unknow)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                // This uses the same member-to-number table as the Write for AdsUnitSegmentation,
                // so both types encode the ad unit kind identically.
                switch (val)
                {
                    case LorriTra.DataModel.AdsUnitType.Unknow:
                        ProtoBuf.ProtoWriter.WriteInt32(0, writer);
                        break;
                    case LorriTra.DataModel.AdsUnitType.RVStaff:
                        ProtoBuf.ProtoWriter.WriteInt32(1, writer);
                        break;
                    case LorriTra.DataModel.AdsUnitType.RVTraining:
                        ProtoBuf.ProtoWriter.WriteInt32(2, writer);
                        break;
                    case LorriTra.DataModel.AdsUnitType.RVEnergy:
                        ProtoBuf.ProtoWriter.WriteInt32(3, writer);
                        break;
                    case LorriTra.DataModel.AdsUnitType.RVHardCurrency:
                        ProtoBuf.ProtoWriter.WriteInt32(4, writer);
                        break;
                    case LorriTra.DataModel.AdsUnitType.RVSoftCurrency:
                        ProtoBuf.ProtoWriter.WriteInt32(5, writer);
                        break;
                    case LorriTra.DataModel.AdsUnitType.RVWorldMap:
                        ProtoBuf.ProtoWriter.WriteInt32(6, writer);
                        break;
                    case LorriTra.DataModel.AdsUnitType.RVPostMatch:
                        ProtoBuf.ProtoWriter.WriteInt32(7, writer);
                        break;
                    case LorriTra.DataModel.AdsUnitType.Offerwall:
                        ProtoBuf.ProtoWriter.WriteInt32(8, writer);
                        break;
                    case LorriTra.DataModel.AdsUnitType.All:
                        ProtoBuf.ProtoWriter.WriteInt32(9, writer);
                        break;
                    case LorriTra.DataModel.AdsUnitType.AllRV:
                        ProtoBuf.ProtoWriter.WriteInt32(10, writer);
                        break;
                    case LorriTra.DataModel.AdsUnitType.InterWorldMap:
                        ProtoBuf.ProtoWriter.WriteInt32(11, writer);
                        break;
                    case LorriTra.DataModel.AdsUnitType.InterPostMatch:
                        ProtoBuf.ProtoWriter.WriteInt32(12, writer);
                        break;
                    case LorriTra.DataModel.AdsUnitType.AllInter:
                        ProtoBuf.ProtoWriter.WriteInt32(13, writer);
                        break;
                    default:
                        ProtoBuf.ProtoWriter.ThrowEnumException(writer, val);
                        break;
                }
            }
        }
        {
            // Lists are written unpacked, with a separate header for each element; the Read method
            // accepts this layout as well as the packed one. A null list and an empty list both
            // write nothing, so after reading back the two cannot be told apart.
            System.Collections.Generic.List<int> list = value.skipTime;
            if (list != null)
            {
                System.Collections.Generic.IEnumerator<int> enumerator;
                enumerator = list.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    int val = enumerator.Current;
                    // Example: skipTime of [5, 10] emits 0x10, 5, 0x10, 10, where 0x10 is field 2
                    // with wire type 0. A zero element is still written, unlike the scalar members
                    // that omit zero.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                    ProtoBuf.ProtoWriter.WriteInt32(val, writer);
                }
            }
        }
        {
            // timeRemaining is written the same way under field 3, whose header byte is 0x18. The
            // element order is preserved on reading.
            System.Collections.Generic.List<int> list = value.timeRemaining;
            if (list != null)
            {
                System.Collections.Generic.IEnumerator<int> enumerator;
                enumerator = list.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    int val = enumerator.Current;
                    ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
                    ProtoBuf.ProtoWriter.WriteInt32(val, writer);
                }
            }
        }
        // Extension data is written last, after both lists.
        ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
    }
    
    // Read
    private static LorriTra.DataModel.AdsUnitSkipTime Read(LorriTra.DataModel.AdsUnitSkipTime value, ProtoBuf.ProtoReader reader)
    {
        // Decodes AdsUnitSkipTime: field 1 is the ad unit kind, and fields 2 and 3 are the int
        // lists skipTime and timeRemaining, each accepted in packed or unpacked form. Other field
        // numbers are kept as extension data.
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (num != 1)
            {
                if (num != 2)
                {
                    if (num != 3)
                    {
                        if (value == null)
                        {
                            value = new LorriTra.DataModel.AdsUnitSkipTime();
                            ProtoBuf.ProtoReader.NoteObject(value, reader);
                        }
                        // Unrecognised fields are kept so that the Write above can emit them again
                        // after the known fields.
                        reader.AppendExtensionData(value);
                    }
                    else
                    {
                        if (value == null)
                        {
                            value = new LorriTra.DataModel.AdsUnitSkipTime();
                            ProtoBuf.ProtoReader.NoteObject(value, reader);
                        }
                        // New values are appended to the timeRemaining list the instance already
                        // holds, so repeated field-3 entries accumulate.
                        System.Collections.Generic.List<int> list = value.timeRemaining;
                        if (list == null)
                        {
                            list = new System.Collections.Generic.List<int>();
                        }
                        if (reader.WireType != ProtoBuf.WireType.String)
                        {
                            // Example: three consecutive field-3 entries with values 7, 8 and 9
                            // are added in one pass, giving [7, 8, 9] appended in stream order.
                            int fieldNumber = reader.FieldNumber;
                            do {
                                list.Add(reader.ReadInt32());
                            }
                            while (reader.TryReadFieldHeader(fieldNumber));
                        }
                        else
                        {
                            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                            // Packed field-3 elements are varints of varying length, read until
                            // the block is used up.
                            while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader))
                            {
                                list.Add(reader.ReadInt32());
                            }
                            ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        }
                    }
                }
                else
                {
                    if (value == null)
                    {
                        value = new LorriTra.DataModel.AdsUnitSkipTime();
                        ProtoBuf.ProtoReader.NoteObject(value, reader);
                    }
                    // skipTime is handled exactly like timeRemaining, but under field 2.
                    System.Collections.Generic.List<int> list = value.skipTime;
                    if (list == null)
                    {
                        list = new System.Collections.Generic.List<int>();
                    }
                    if (reader.WireType != ProtoBuf.WireType.String)
                    {
                        int fieldNumber = reader.FieldNumber;
                        do {
                            // ReadInt32 decodes each varint element. Example: the bytes 0x10 0x05
                            // append 5.
                            list.Add(reader.ReadInt32());
                        }
                        while (reader.TryReadFieldHeader(fieldNumber));
                    }
                    else
                    {
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        // A packed field-2 block of bytes 05 0A appends 5 and 10.
                        while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader))
                        {
                            list.Add(reader.ReadInt32());
                        }
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    }
                }
            }
            else
            {
                if (value == null)
                {
                    value = new LorriTra.DataModel.AdsUnitSkipTime();
                    ProtoBuf.ProtoReader.NoteObject(value, reader);
                }
                // As in the AdsUnitCurrencyGranted reader, the enum is decoded into a local, so an
                // unmapped number leaves idField untouched when the reader throws.
                LorriTra.DataModel.AdsUnitType val1 = default(LorriTra.DataModel.AdsUnitType);
                int enumValue = reader.ReadInt32();
                switch (enumValue)
                {
                    case 0:
                        val1 = LorriTra.DataModel.AdsUnitType.Unknow;
                        break;
                    case 1:
                        val1 = LorriTra.DataModel.AdsUnitType.RVStaff;
                        break;
                    case 2:
                        val1 = LorriTra.DataModel.AdsUnitType.RVTraining;
                        break;
                    case 3:
                        val1 = LorriTra.DataModel.AdsUnitType.RVEnergy;
                        break;
                    case 4:
                        val1 = LorriTra.DataModel.AdsUnitType.RVHardCurrency;
                        break;
                    case 5:
                        val1 = LorriTra.DataModel.AdsUnitType.RVSoftCurrency;
                        break;
                    case 6:
                        val1 = LorriTra.DataModel.AdsUnitType.RVWorldMap;
                        break;
                    case 7:
                        val1 = LorriTra.DataModel.AdsUnitType.RVPostMatch;
                        break;
                    case 8:
                        val1 = LorriTra.DataModel.AdsUnitType.Offerwall;
                        break;
                    case 9:
                        val1 = LorriTra.DataModel.AdsUnitType.All;
                        break;
                    case 10:
                        val1 = LorriTra.DataModel.AdsUnitType.AllRV;
                        break;
                    case 11:
                        val1 = LorriTra.DataModel.AdsUnitType.InterWorldMap;
                        break;
                    case 12:
                        val1 = LorriTra.DataModel.AdsUnitType.InterPostMatch;
                        break;
                    case 13:
                        val1 = LorriTra.DataModel.AdsUnitType.AllInter;
                        break;
                    default:
                        // Any number outside 0 to 13 aborts the read with an exception.
                        reader.ThrowEnumException(typeof(LorriTra.DataModel.AdsUnitType), enumValue);
                        break;
                }
                // Only a mapped member reaches this assignment.
                value.idField = val1;
            }
        }
        // The instance is created when the message was empty and none was passed in, so null is
        // never returned.
        if (value == null)
        {
            value = new LorriTra.DataModel.AdsUnitSkipTime();
            ProtoBuf.ProtoReader.NoteObject(value, reader);
        }
        return value;
    }
}
