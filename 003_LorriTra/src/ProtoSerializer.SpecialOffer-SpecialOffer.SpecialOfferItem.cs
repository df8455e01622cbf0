public sealed partial class ProtoSerializer : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Writes every populated member of a SpecialOffer to dest as protobuf fields, in ascending
    /// field-number order 1 to 26 and then 37. Members holding their type's default value produce
    /// no bytes at all. Read below accepts the fields in any order, so the order here only keeps
    /// the output stable.
    /// </summary>
    private static void Write(LorriTra.DataModel.SpecialOffer obj, ProtoBuf.ProtoWriter dest)
    {
        // The exact runtime type must match. An instance of a subclass throws here rather than
        // being written with only the base members, because this method knows nothing about any
        // derived fields.
        if (obj.GetType() != typeof(LorriTra.DataModel.SpecialOffer))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(LorriTra.DataModel.SpecialOffer), obj.GetType());
        }
        // Null and "" both emit nothing. A reader therefore cannot tell them apart, and the
        // receiving object keeps whatever offerUniqueID it already had. A non-empty value is
        // written as header byte 0x0A, which is (1 << 3) | 2, then a varint length, then the UTF-8
        // bytes.
        string value = obj.offerUniqueID;
        if (value == null)
        {
        }
        else if (!(value == ""))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(value, dest);
        }
        // Integer members are skipped only when exactly 0. For example, isEnabled = 1 costs two
        // bytes: header 0x10, which is (2 << 3) | 0, then 0x01. A negative int32 is sign-extended
        // by the varint encoding and takes ten bytes after the header.
        int value2 = obj.isEnabled;
        if (value2 != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(value2, dest);
        }
        // Same null-or-empty rule as field 1, under field number 3.
        string value3 = obj.offerCampaignId;
        if (value3 == null)
        {
        }
        else if (!(value3 == ""))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(value3, dest);
        }
        // Fields 4 through 10 follow the same zero-skipping varint pattern, each with its own
        // fixed field number. Renumbering any of them breaks data already written with the old
        // numbers.
        int value4 = obj.maxAmount;
        if (value4 != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(value4, dest);
        }
        int value5 = obj.firstAvailableYear;
        if (value5 != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(value5, dest);
        }
        int value6 = obj.firstAvailableWeek;
        if (value6 != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(value6, dest);
        }
        int value7 = obj.lastAvailableYear;
        if (value7 != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(value7, dest);
        }
        int value8 = obj.lastAvailableWeek;
        if (value8 != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(value8, dest);
        }
        int value9 = obj.firstAvailableRank;
        if (value9 != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(value9, dest);
        }
        int value10 = obj.lastAvailableRank;
        if (value10 != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(value10, dest);
        }
        // Floats go out as Fixed32, four little-endian bytes after header 0x5D, which is (11 << 3)
        // | 5. The != 0f test also skips -0f, since -0f == 0f. NaN compares unequal to 0, so it is
        // written.
        float value11 = obj.maxAmountSpend;
        if (value11 != 0f)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.Fixed32, dest);
            ProtoBuf.ProtoWriter.WriteSingle(value11, dest);
        }
        // Same Fixed32 rule as field 11, under field number 12.
        float value12 = obj.minAmountSpend;
        if (value12 != 0f)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.Fixed32, dest);
            ProtoBuf.ProtoWriter.WriteSingle(value12, dest);
        }
        int value13 = obj.timeReference;
        if (value13 != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(13, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(value13, dest);
        }
        // A double uses Fixed64: header 0x71, which is (14 << 3) | 1, followed by eight bytes. As
        // with the floats, only an exact 0.0 or -0.0 is left out.
        double value14 = obj.startDate;
        if (value14 != 0.0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(14, ProtoBuf.WireType.Fixed64, dest);
            ProtoBuf.ProtoWriter.WriteDouble(value14, dest);
        }
        int value15 = obj.timeDuration;
        if (value15 != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(15, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(value15, dest);
        }
        int value16 = obj.loopNotificationWorldMap;
        if (value16 != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(16, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(value16, dest);
        }
        // A null list writes nothing, and so does an empty one. A populated list is written
        // unpacked, so every element repeats the header.
        System.Collections.Generic.List<int> reminderYears = obj.reminderYears;
        System.Collections.Generic.List<int> list;
        if (reminderYears == null)
        {
        }
        else
        {
            list = reminderYears;
            foreach (int item in list)
            {
                // Each element costs a two-byte header 0x88 0x01, because (17 << 3) | 0 = 136
                // exceeds 127 and needs a second varint byte. For example, [3, 5] becomes 88 01 03
                // 88 01 05. Read below also accepts the packed form of this field.
                ProtoBuf.ProtoWriter.WriteFieldHeader(17, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(item, dest);
            }
        }
        // Same unpacked layout as reminderYears, under field 18. Zero elements are still written
        // here, since the zero-skip applies only to single values, not to list entries.
        System.Collections.Generic.List<int> reminderWeeks = obj.reminderWeeks;
        if (reminderWeeks == null)
        {
        }
        else
        {
            list = reminderWeeks;
            foreach (int item2 in list)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(18, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(item2, dest);
            }
        }
        // Fields 19 to 23 return to the single-value patterns used above: zero-skipped varints for
        // ints, and null-or-empty-skipped strings.
        int value17 = obj.isStartOffer;
        if (value17 != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(19, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(value17, dest);
        }
        string value18 = obj.tweetAuthorId;
        if (value18 == null)
        {
        }
        else if (!(value18 == ""))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(20, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(value18, dest);
        }
        string value19 = obj.tweetTextId;
        if (value19 == null)
        {
        }
        else if (!(value19 == ""))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(21, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(value19, dest);
        }
        int value20 = obj.tweetLikesMin;
        if (value20 != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(22, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(value20, dest);
        }
        int value21 = obj.tweetLikesMax;
        if (value21 != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(23, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(value21, dest);
        }
        // Each SpecialOfferItem becomes its own length-delimited field 24, with header 0xC2 0x01,
        // which is (24 << 3) | 2. Nothing is written when the list is null or empty.
        System.Collections.Generic.List<LorriTra.DataModel.SpecialOffer.SpecialOfferItem> item3 = obj.item;
        if (item3 == null)
        {
        }
        else
        {
            System.Collections.Generic.List<LorriTra.DataModel.SpecialOffer.SpecialOfferItem> list3 = item3;
            foreach (LorriTra.DataModel.SpecialOffer.SpecialOfferItem item4 in list3)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(24, ProtoBuf.WireType.String, dest);
                // StartSubItem opens the nested message and returns the token that EndSubItem
                // needs to close it and finish the length prefix. The two calls must stay paired
                // around the nested Write, or the bytes that follow will be misframed.
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item4, dest);
                // Resolves to the SpecialOfferItem overload further down in this class, which
                // writes the item's fields 1 to 6 inside the sub-item.
                Write(item4, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }
        // Each string in the list is written as its own field 25 entry, in list order. Unlike the
        // single string fields, empty strings inside the list are not filtered out.
        System.Collections.Generic.List<string> pushNotificationID = obj.pushNotificationID;
        if (pushNotificationID == null)
        {
        }
        else
        {
            System.Collections.Generic.List<string> list4 = pushNotificationID;
            foreach (string item5 in list4)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(25, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(item5, dest);
            }
        }
        string value22 = obj.pushNotificationI18N;
        if (value22 == null)
        {
        }
        else if (!(value22 == ""))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(26, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(value22, dest);
        }
        // displayPriority uses field number 37, so no fields 27 to 36 appear in this message's
        // known layout. Its header needs two bytes, 0xA8 0x02, because (37 << 3) | 0 = 296.
        int value23 = obj.displayPriority;
        if (value23 != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(37, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(value23, dest);
        }
        // Writes back any unknown fields that Read stored on the object through IExtensible. Data
        // carrying field numbers this code does not know about can therefore pass through a read
        // and write cycle unchanged, placed after all the known fields.
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, dest);
    }

    /// <summary>
    /// Merges fields from source into obj and returns the result. When obj is null, a new
    /// SpecialOffer is created on demand. If obj is supplied, single-value fields present in the
    /// stream overwrite its values, and absent fields keep their current values.
    /// </summary>
    private static LorriTra.DataModel.SpecialOffer Read(LorriTra.DataModel.SpecialOffer obj, ProtoBuf.ProtoReader source)
    {
        int fieldNo;
        // ReadFieldHeader returns 0 at the end of the message or sub-message, which ends the loop.
        // Each branch below handles one field number and continues. A repeated number simply
        // overwrites a single-value member again, so the last occurrence wins.
        while ((fieldNo = source.ReadFieldHeader()) > 0)
        {
            string value2;
            if (fieldNo != 1)
            {
            }
            else
            {
                // Every branch creates the target lazily on the first field it sees. NoteObject
                // registers the new instance with the reader so protobuf-net can associate it with
                // this position in the stream.
                if ((object)obj == null)
                {
                    LorriTra.DataModel.SpecialOffer obj2 = new LorriTra.DataModel.SpecialOffer();
                    ProtoBuf.ProtoReader.NoteObject(obj2, source);
                    obj = obj2;
                }
                // Only a non-null string replaces the stored value, so this read never writes null
                // into the member.
                value2 = source.ReadString();
                if (value2 != null)
                {
                    obj.offerUniqueID = value2;
                }
                continue;
            }
            int value3;
            if (fieldNo != 2)
            {
            }
            else
            {
                if ((object)obj == null)
                {
                    LorriTra.DataModel.SpecialOffer obj3 = new LorriTra.DataModel.SpecialOffer();
                    ProtoBuf.ProtoReader.NoteObject(obj3, source);
                    obj = obj3;
                }
                // The varint is decoded as an int32. A value such as 0x01 sets isEnabled to 1, and
                // a ten-byte negative encoding round-trips to the original negative int.
                value3 = source.ReadInt32();
                obj.isEnabled = value3;
                continue;
            }
            if (fieldNo != 3)
            {
            }
            else
            {
                if ((object)obj == null)
                {
                    LorriTra.DataModel.SpecialOffer obj4 = new LorriTra.DataModel.SpecialOffer();
                    ProtoBuf.ProtoReader.NoteObject(obj4, source);
                    obj = obj4;
                }
                value2 = source.ReadString();
                if (value2 != null)
                {
                    obj.offerCampaignId = value2;
                }
                continue;
            }
            if (fieldNo != 4)
            {
            }
            else
            {
                if ((object)obj == null)
                {
                    LorriTra.DataModel.SpecialOffer obj5 = new LorriTra.DataModel.SpecialOffer();
                    ProtoBuf.ProtoReader.NoteObject(obj5, source);
                    obj = obj5;
                }
                value3 = source.ReadInt32();
                obj.maxAmount = value3;
                continue;
            }
            if (fieldNo != 5)
            {
            }
            else
            {
                if ((object)obj == null)
                {
                    LorriTra.DataModel.SpecialOffer obj6 = new LorriTra.DataModel.SpecialOffer();
                    ProtoBuf.ProtoReader.NoteObject(obj6, source);
                    obj = obj6;
                }
                value3 = source.ReadInt32();
                obj.firstAvailableYear = value3;
                continue;
            }
            if (fieldNo != 6)
            {
            }
            else
            {
                if ((object)obj == null)
                {
                    LorriTra.DataModel.SpecialOffer obj7 = new LorriTra.DataModel.SpecialOffer();
                    ProtoBuf.ProtoReader.NoteObject(obj7, source);
                    obj = obj7;
                }
                value3 = source.ReadInt32();
                obj.firstAvailableWeek = value3;
                continue;
            }
            if (fieldNo != 7)
            {
            }
            else
            {
                if ((object)obj == null)
                {
                    LorriTra.DataModel.SpecialOffer obj8 = new LorriTra.DataModel.SpecialOffer();
                    ProtoBuf.ProtoReader.NoteObject(obj8, source);
                    obj = obj8;
                }
                value3 = source.ReadInt32();
                obj.lastAvailableYear = value3;
                continue;
            }
            if (fieldNo != 8)
            {
            }
            else
            {
                if ((object)obj == null)
                {
                    LorriTra.DataModel.SpecialOffer obj9 = new LorriTra.DataModel.SpecialOffer();
                    ProtoBuf.ProtoReader.NoteObject(obj9, source);
                    obj = obj9;
                }
                value3 = source.ReadInt32();
                obj.lastAvailableWeek = value3;
                continue;
            }
            if (fieldNo != 9)
            {
            }
            else
            {
                if ((object)obj == null)
                {
                    LorriTra.DataModel.SpecialOffer obj10 = new LorriTra.DataModel.SpecialOffer();
                    ProtoBuf.ProtoReader.NoteObject(obj10, source);
                    obj = obj10;
                }
                value3 = source.ReadInt32();
                obj.firstAvailableRank = value3;
                continue;
            }
            if (fieldNo != 10)
            {
            }
            else
            {
                if ((object)obj == null)
                {
                    LorriTra.DataModel.SpecialOffer obj11 = new LorriTra.DataModel.SpecialOffer();
                    ProtoBuf.ProtoReader.NoteObject(obj11, source);
                    obj = obj11;
                }
                value3 = source.ReadInt32();
                obj.lastAvailableRank = value3;
                continue;
            }
            // Fields 11 and 12 read four bytes as a float, matching the Fixed32 encoding used by
            // Write.
            float value4;
            if (fieldNo != 11)
            {
            }
            else
            {
                if ((object)obj == null)
                {
                    LorriTra.DataModel.SpecialOffer obj12 = new LorriTra.DataModel.SpecialOffer();
                    ProtoBuf.ProtoReader.NoteObject(obj12, source);
                    obj = obj12;
                }
                value4 = source.ReadSingle();
                obj.maxAmountSpend = value4;
                continue;
            }
            if (fieldNo != 12)
            {
            }
            else
            {
                if ((object)obj == null)
                {
                    LorriTra.DataModel.SpecialOffer obj13 = new LorriTra.DataModel.SpecialOffer();
                    ProtoBuf.ProtoReader.NoteObject(obj13, source);
                    obj = obj13;
                }
                value4 = source.ReadSingle();
                obj.minAmountSpend = value4;
                continue;
            }
            if (fieldNo != 13)
            {
            }
            else
            {
                if ((object)obj == null)
                {
                    LorriTra.DataModel.SpecialOffer obj14 = new LorriTra.DataModel.SpecialOffer();
                    ProtoBuf.ProtoReader.NoteObject(obj14, source);
                    obj = obj14;
                }
                value3 = source.ReadInt32();
                obj.timeReference = value3;
                continue;
            }
            double value5;
            if (fieldNo != 14)
            {
            }
            else
            {
                if ((object)obj == null)
                {
                    LorriTra.DataModel.SpecialOffer obj15 = new LorriTra.DataModel.SpecialOffer();
                    ProtoBuf.ProtoReader.NoteObject(obj15, source);
                    obj = obj15;
                }
                // Reads the eight-byte Fixed64 payload that Write emits for startDate.
                value5 = source.ReadDouble();
                obj.startDate = value5;
                continue;
            }
            if (fieldNo != 15)
            {
            }
            else
            {
                if ((object)obj == null)
                {
                    LorriTra.DataModel.SpecialOffer obj16 = new LorriTra.DataModel.SpecialOffer();
                    ProtoBuf.ProtoReader.NoteObject(obj16, source);
                    obj = obj16;
                }
                value3 = source.ReadInt32();
                obj.timeDuration = value3;
                continue;
            }
            if (fieldNo != 16)
            {
            }
            else
            {
                if ((object)obj == null)
                {
                    LorriTra.DataModel.SpecialOffer obj17 = new LorriTra.DataModel.SpecialOffer();
                    ProtoBuf.ProtoReader.NoteObject(obj17, source);
                    obj = obj17;
                }
                value3 = source.ReadInt32();
                obj.loopNotificationWorldMap = value3;
                continue;
            }
            System.Collections.Generic.List<int> value6;
            if (fieldNo != 17)
            {
            }
            else
            {
                if ((object)obj == null)
                {
                    LorriTra.DataModel.SpecialOffer obj18 = new LorriTra.DataModel.SpecialOffer();
                    ProtoBuf.ProtoReader.NoteObject(obj18, source);
                    obj = obj18;
                }
                // Values are added to the list already on obj when there is one, so reading into
                // an existing SpecialOffer appends to its reminderYears rather than replacing
                // them.
                value6 = obj.reminderYears;
                if (value6 == null)
                {
                    value6 = new System.Collections.Generic.List<int>();
                }
                // Accepts both encodings of a repeated int. Any wire type other than String is
                // treated as the unpacked form that Write produces. String means a packed,
                // length-delimited block of varints.
                if (source.WireType != ProtoBuf.WireType.String)
                {
                    // The field number is captured so that TryReadFieldHeader keeps reading while
                    // the next header is also field 17. Elements that arrive later, after other
                    // fields, are picked up on a later pass of the outer loop.
                    int num = source.FieldNumber;
                    do
                    {
                        value6.Add(source.ReadInt32());
                    } while (source.TryReadFieldHeader(num));
                }
                else
                {
                    // In the packed form, for example 8A 01 02 03 05 for [3, 5], StartSubItem
                    // reads the length prefix. HasSubValue then stays true until those bytes are
                    // used up. EndSubItem must follow, to return the reader to the enclosing
                    // message.
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                    while (true)
                    {
                        if (!ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source))
                        {
                            break;
                        }
                        value6.Add(source.ReadInt32());
                    }
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                }
                continue;
            }

            if (fieldNo != 18)
            {
            }
            else
            {
                if ((object)obj == null)
                {
                    LorriTra.DataModel.SpecialOffer obj19 = new LorriTra.DataModel.SpecialOffer();
                    ProtoBuf.ProtoReader.NoteObject(obj19, source);
                    obj = obj19;
                }
                // Same dual packed and unpacked handling as field 17, collecting into
                // reminderWeeks.
                value6 = obj.reminderWeeks;
                if (value6 == null)
                {
                    value6 = new System.Collections.Generic.List<int>();
                }
                if (source.WireType != ProtoBuf.WireType.String)
                {
                    int num2 = source.FieldNumber;
                    do
                    {
                        value6.Add(source.ReadInt32());
                    } while (source.TryReadFieldHeader(num2));
                }
                else
                {
                    ProtoBuf.SubItemToken token2 = ProtoBuf.ProtoReader.StartSubItem(source);
                    while (true)
                    {
                        if (!ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source))
                        {
                            break;
                        }
                        value6.Add(source.ReadInt32());
                    }
                    ProtoBuf.ProtoReader.EndSubItem(token2, source);
                }
                continue;
            }

            // Field 19 and fields 22 and 23 are plain int reads, and fields 20, 21 and 26 are
            // null-guarded string reads, mirroring the corresponding branches of Write.
            if (fieldNo != 19)
            {
            }
            else
            {
                if ((object)obj == null)
                {
                    LorriTra.DataModel.SpecialOffer obj20 = new LorriTra.DataModel.SpecialOffer();
                    ProtoBuf.ProtoReader.NoteObject(obj20, source);
                    obj = obj20;
                }
                value3 = source.ReadInt32();
                obj.isStartOffer = value3;
                continue;
            }
            if (fieldNo != 20)
            {
            }
            else
            {
                if ((object)obj == null)
                {
                    LorriTra.DataModel.SpecialOffer obj21 = new LorriTra.DataModel.SpecialOffer();
                    ProtoBuf.ProtoReader.NoteObject(obj21, source);
                    obj = obj21;
                }
                value2 = source.ReadString();
                if (value2 != null)
                {
                    obj.tweetAuthorId = value2;
                }
                continue;
            }
            if (fieldNo != 21)
            {
            }
            else
            {
                if ((object)obj == null)
                {
                    LorriTra.DataModel.SpecialOffer obj22 = new LorriTra.DataModel.SpecialOffer();
                    ProtoBuf.ProtoReader.NoteObject(obj22, source);
                    obj = obj22;
                }
                value2 = source.ReadString();
                if (value2 != null)
                {
                    obj.tweetTextId = value2;
                }
                continue;
            }
            if (fieldNo != 22)
            {
            }
            else
            {
                if ((object)obj == null)
                {
                    LorriTra.DataModel.SpecialOffer obj23 = new LorriTra.DataModel.SpecialOffer();
                    ProtoBuf.ProtoReader.NoteObject(obj23, source);
                    obj = obj23;
                }
                value3 = source.ReadInt32();
                obj.tweetLikesMin = value3;
                continue;
            }
            if (fieldNo != 23)
            {
            }
            else
            {
                if ((object)obj == null)
                {
                    LorriTra.DataModel.SpecialOffer obj24 = new LorriTra.DataModel.SpecialOffer();
                    ProtoBuf.ProtoReader.NoteObject(obj24, source);
                    obj = obj24;
                }
                value3 = source.ReadInt32();
                obj.tweetLikesMax = value3;
                continue;
            }
            System.Collections.Generic.List<LorriTra.DataModel.SpecialOffer.SpecialOfferItem> value7;
            if (fieldNo != 24)
            {
            }
            else
            {
                if ((object)obj == null)
                {
                    LorriTra.DataModel.SpecialOffer obj25 = new LorriTra.DataModel.SpecialOffer();
                    ProtoBuf.ProtoReader.NoteObject(obj25, source);
                    obj = obj25;
                }
                // Each field 24 occurrence yields exactly one new SpecialOfferItem, added in
                // stream order to the list already on obj when there is one.
                value7 = obj.item;
                if (value7 == null)
                {
                    value7 = new System.Collections.Generic.List<LorriTra.DataModel.SpecialOffer.SpecialOfferItem>();
                }
                // value3 is reused here to hold the current field number for TryReadFieldHeader,
                // not an int member value.
                value3 = source.FieldNumber;
                do
                {
                    System.Collections.Generic.List<LorriTra.DataModel.SpecialOffer.SpecialOfferItem> obj26 = value7;
                    // The token bounds the nested message. The item's Read loop stops when its
                    // ReadFieldHeader returns 0 at the end of that block, and EndSubItem then
                    // checks and resumes the outer stream.
                    ProtoBuf.SubItemToken token3 = ProtoBuf.ProtoReader.StartSubItem(source);
                    // Passing null makes the item reader allocate a fresh SpecialOfferItem for
                    // every element, even when the item message carries no fields.
                    LorriTra.DataModel.SpecialOffer.SpecialOfferItem value8 = Read((LorriTra.DataModel.SpecialOffer.SpecialOfferItem)null, source);
                    ProtoBuf.ProtoReader.EndSubItem(token3, source);
                    obj26.Add(value8);
                } while (source.TryReadFieldHeader(value3));
                continue;
            }

            if (fieldNo != 25)
            {
            }
            else
            {
                if ((object)obj == null)
                {
                    LorriTra.DataModel.SpecialOffer obj27 = new LorriTra.DataModel.SpecialOffer();
                    ProtoBuf.ProtoReader.NoteObject(obj27, source);
                    obj = obj27;
                }
                System.Collections.Generic.List<string> value9 = obj.pushNotificationID;
                if (value9 == null)
                {
                    value9 = new System.Collections.Generic.List<string>();
                }
                value3 = source.FieldNumber;
                do
                {
                    // Each consecutive field 25 entry adds one string, so an empty string in the
                    // stream becomes an "" entry in the list.
                    value9.Add(source.ReadString());
                } while (source.TryReadFieldHeader(value3));
                continue;
            }

            if (fieldNo != 26)
            {
            }
            else
            {
                if ((object)obj == null)
                {
                    LorriTra.DataModel.SpecialOffer obj28 = new LorriTra.DataModel.SpecialOffer();
                    ProtoBuf.ProtoReader.NoteObject(obj28, source);
                    obj = obj28;
                }
                value2 = source.ReadString();
                if (value2 != null)
                {
                    obj.pushNotificationI18N = value2;
                }
                continue;
            }
            // Recognises field 37, the number Write uses for displayPriority. Any other unmatched
            // number falls through to extension handling.
            if (fieldNo != 37)
            {
            }
            else
            {
                if ((object)obj == null)
                {
                    LorriTra.DataModel.SpecialOffer obj29 = new LorriTra.DataModel.SpecialOffer();
                    ProtoBuf.ProtoReader.NoteObject(obj29, source);
                    obj = obj29;
                }
                value3 = source.ReadInt32();
                obj.displayPriority = value3;
                continue;
            }
            // An unknown field number, such as 30, still needs a target object, because the
            // payload is stored on it.
            if ((object)obj == null)
            {
                LorriTra.DataModel.SpecialOffer obj30 = new LorriTra.DataModel.SpecialOffer();
                ProtoBuf.ProtoReader.NoteObject(obj30, source);
                obj = obj30;
            }
            // AppendExtensionData consumes the current field's payload and keeps it on the
            // object's extension data. This is what lets the Write above re-emit fields this code
            // does not define.
            source.AppendExtensionData((ProtoBuf.IExtensible)obj);
        }

        // A message with no fields at all still produces a new SpecialOffer when none was passed
        // in, so callers never receive null from this method.
        if ((object)obj == null)
        {
            LorriTra.DataModel.SpecialOffer obj31 = new LorriTra.DataModel.SpecialOffer();
            ProtoBuf.ProtoReader.NoteObject(obj31, source);
            obj = obj31;
        }
        return obj;
    }

    /// <summary>
    /// Writes a SpecialOfferItem's fields 1 to 6 into the sub-item that SpecialOffer's Write opened
    /// for field 24. It uses the same skip-defaults rules: zero ints, null or "" strings, and the
    /// enum's zero value are omitted.
    /// </summary>
    private static void Write(LorriTra.DataModel.SpecialOffer.SpecialOfferItem obj, ProtoBuf.ProtoWriter dest)
    {
        // As for SpecialOffer, only the exact type is accepted. Subclasses throw rather than lose
        // their extra fields.
        if (obj.GetType() != typeof(LorriTra.DataModel.SpecialOffer.SpecialOfferItem))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(LorriTra.DataModel.SpecialOffer.SpecialOfferItem), obj.GetType());
        }
        // The header for amount = 10 is 0x08, which is (1 << 3) | 0, followed by the varint 0x0A.
        int value = obj.amount;
        if (value != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(value, dest);
        }
        // Fields 2, 3 and 5 are strings that are omitted when null or empty. Field 4, nbMatches,
        // is a zero-skipped varint.
        string value2 = obj.name;
        if (value2 == null)
        {
        }
        else if (!(value2 == ""))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(value2, dest);
        }
        string value3 = obj.icon;
        if (value3 == null)
        {
        }
        else if (!(value3 == ""))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(value3, dest);
        }
        int value4 = obj.nbMatches;
        if (value4 != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(value4, dest);
        }
        string value5 = obj.chestSpecialID;
        if (value5 == null)
        {
        }
        else if (!(value5 == ""))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(value5, dest);
        }
        // The enum is compared against its zero value, so whichever EffectTypes member has
        // underlying value 0 produces no field 6.
        LorriTra.DataModel.EffectTypes typeItem = obj.typeItem;
        if (typeItem != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest);
            LorriTra.DataModel.EffectTypes effectTypes = typeItem;
            // The number written comes from this switch, not from the enum's own underlying
            // values. For example, SC is written as 1 and NEW_CURRENCY as 10. Read below must keep
            // the same table in the reverse direction.
            switch (effectTypes)
            {
                case LorriTra.DataModel.EffectTypes.HC:
                    ProtoBuf.ProtoWriter.WriteInt32(0, dest);
                    break;
                case LorriTra.DataModel.EffectTypes.SC:
                    ProtoBuf.ProtoWriter.WriteInt32(1, dest);
                    break;
                case LorriTra.DataModel.EffectTypes.ENERGY_DRINK:
                    ProtoBuf.ProtoWriter.WriteInt32(2, dest);
                    break;
                case LorriTra.DataModel.EffectTypes.UNLIMITED_ENERGY:
                    ProtoBuf.ProtoWriter.WriteInt32(3, dest);
                    break;
                case LorriTra.DataModel.EffectTypes.SPECIAL_OFFER_EFFECT:
                    ProtoBuf.ProtoWriter.WriteInt32(4, dest);
                    break;
                case LorriTra.DataModel.EffectTypes.SPECIAL_COACH:
                    ProtoBuf.ProtoWriter.WriteInt32(5, dest);
                    break;
                case LorriTra.DataModel.EffectTypes.UNLIMITED_CHESTS:
                    ProtoBuf.ProtoWriter.WriteInt32(6, dest);
                    break;
                case LorriTra.DataModel.EffectTypes.SPORT_AGENT:
                    ProtoBuf.ProtoWriter.WriteInt32(7, dest);
                    break;
                case LorriTra.DataModel.EffectTypes.CHEST:
                    ProtoBuf.ProtoWriter.WriteInt32(8, dest);
                    break;
                case LorriTra.DataModel.EffectTypes.RANDOM_CHEST:
                    ProtoBuf.ProtoWriter.WriteInt32(9, dest);
                    break;
                case LorriTra.DataModel.EffectTypes.NEW_CURRENCY:
                    ProtoBuf.ProtoWriter.WriteInt32(10, dest);
                    break;
                // Any value outside the eleven named members, such as one produced by a cast from
                // an arbitrary int, makes ThrowEnumException abort the write.
                default:
                    ProtoBuf.ProtoWriter.ThrowEnumException(dest, effectTypes);
                    break;
            }
        }

        // Re-emits any unknown item fields that were kept during reading, after the six known
        // fields.
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, dest);
    }

    /// <summary>
    /// Called with null from SpecialOffer's Read, once per field 24 entry. The loop ends when the
    /// reader reaches the end of the current sub-item, so fields from the enclosing SpecialOffer
    /// are not consumed here.
    /// </summary>
    private static LorriTra.DataModel.SpecialOffer.SpecialOfferItem Read(LorriTra.DataModel.SpecialOffer.SpecialOfferItem obj, ProtoBuf.ProtoReader source)
    {
        // The local only carries the decoded enum into the member assignment. Each valid case sets
        // it, and each invalid number throws, before it is stored.
        LorriTra.DataModel.EffectTypes typeItem = default(LorriTra.DataModel.EffectTypes);
        while (true)
        {
            int fieldNo = source.ReadFieldHeader();
            if (fieldNo <= 0)
            {
                break;
            }
            // Branches cover field numbers 1 to 6, mirroring the item Write. Anything else falls
            // through to extension data at the end of the loop body.
            if (fieldNo != 1)
            {
            }
            else
            {
                if ((object)obj == null)
                {
                    LorriTra.DataModel.SpecialOffer.SpecialOfferItem obj2 = new LorriTra.DataModel.SpecialOffer.SpecialOfferItem();
                    ProtoBuf.ProtoReader.NoteObject(obj2, source);
                    obj = obj2;
                }
                int value2 = source.ReadInt32();
                obj.amount = value2;
                continue;
            }
            string value3;
            if (fieldNo != 2)
            {
            }
            else
            {
                if ((object)obj == null)
                {
                    LorriTra.DataModel.SpecialOffer.SpecialOfferItem obj3 = new LorriTra.DataModel.SpecialOffer.SpecialOfferItem();
                    ProtoBuf.ProtoReader.NoteObject(obj3, source);
                    obj = obj3;
                }
                // As with the offer's strings, only a non-null read overwrites name, icon or
                // chestSpecialID.
                value3 = source.ReadString();
                if (value3 != null)
                {
                    obj.name = value3;
                }
                continue;
            }
            if (fieldNo != 3)
            {
            }
            else
            {
                if ((object)obj == null)
                {
                    LorriTra.DataModel.SpecialOffer.SpecialOfferItem obj4 = new LorriTra.DataModel.SpecialOffer.SpecialOfferItem();
                    ProtoBuf.ProtoReader.NoteObject(obj4, source);
                    obj = obj4;
                }
                value3 = source.ReadString();
                if (value3 != null)
                {
                    obj.icon = value3;
                }
                continue;
            }
            if (fieldNo != 4)
            {
            }
            else
            {
                if ((object)obj == null)
                {
                    LorriTra.DataModel.SpecialOffer.SpecialOfferItem obj5 = new LorriTra.DataModel.SpecialOffer.SpecialOfferItem();
                    ProtoBuf.ProtoReader.NoteObject(obj5, source);
                    obj = obj5;
                }
                int value4 = source.ReadInt32();
                obj.nbMatches = value4;
                continue;
            }
            if (fieldNo != 5)
            {
            }
            else
            {
                if ((object)obj == null)
                {
                    LorriTra.DataModel.SpecialOffer.SpecialOfferItem obj6 = new LorriTra.DataModel.SpecialOffer.SpecialOfferItem();
                    ProtoBuf.ProtoReader.NoteObject(obj6, source);
                    obj = obj6;
                }
                value3 = source.ReadString();
                if (value3 != null)
                {
                    obj.chestSpecialID = value3;
                }
                continue;
            }
            if (fieldNo != 6)
            {
            }
            else
            {
                if ((object)obj == null)
                {
                    LorriTra.DataModel.SpecialOffer.SpecialOfferItem obj7 = new LorriTra.DataModel.SpecialOffer.SpecialOfferItem();
                    ProtoBuf.ProtoReader.NoteObject(obj7, source);
                    obj = obj7;
                }
                // The enum arrives as a plain varint and is mapped back through the same numbering
                // that the item Write uses. For example, 9 becomes RANDOM_CHEST.
                int num = source.ReadInt32();
                switch (num)
                {
                    case 0:
                        typeItem = LorriTra.DataModel.EffectTypes.HC;
                        break;
                    case 1:
                        typeItem = LorriTra.DataModel.EffectTypes.SC;
                        break;
                    case 2:
                        typeItem = LorriTra.DataModel.EffectTypes.ENERGY_DRINK;
                        break;
                    case 3:
                        typeItem = LorriTra.DataModel.EffectTypes.UNLIMITED_ENERGY;
                        break;
                    case 4:
                        typeItem = LorriTra.DataModel.EffectTypes.SPECIAL_OFFER_EFFECT;
                        break;
                    case 5:
                        typeItem = LorriTra.DataModel.EffectTypes.SPECIAL_COACH;
                        break;
                    case 6:
                        typeItem = LorriTra.DataModel.EffectTypes.UNLIMITED_CHESTS;
                        break;
                    case 7:
                        typeItem = LorriTra.DataModel.EffectTypes.SPORT_AGENT;
                        break;
                    case 8:
                        typeItem = LorriTra.DataModel.EffectTypes.CHEST;
                        break;
                    case 9:
                        typeItem = LorriTra.DataModel.EffectTypes.RANDOM_CHEST;
                        break;
                    case 10:
                        typeItem = LorriTra.DataModel.EffectTypes.NEW_CURRENCY;
                        break;
                    // A number outside 0 to 10, for example 11 from newer data, throws through
                    // ThrowEnumException instead of being stored as an unnamed enum value.
                    default:
                        source.ThrowEnumException(typeof(LorriTra.DataModel.EffectTypes), num);
                        break;
                }
                LorriTra.DataModel.EffectTypes value5 = typeItem;
                obj.typeItem = value5;
                continue;
            }
            // Unknown item fields need an instance to hold them, so the item is created here if no
            // earlier field created it.
            if ((object)obj == null)
            {
                LorriTra.DataModel.SpecialOffer.SpecialOfferItem obj8 = new LorriTra.DataModel.SpecialOffer.SpecialOfferItem();
                ProtoBuf.ProtoReader.NoteObject(obj8, source);
                obj = obj8;
            }
            source.AppendExtensionData((ProtoBuf.IExtensible)obj);
        }

        // An empty sub-message still yields a new SpecialOfferItem, so the list in SpecialOffer's
        // Read always receives a non-null element.
        if ((object)obj == null)
        {
            LorriTra.DataModel.SpecialOffer.SpecialOfferItem obj9 = new LorriTra.DataModel.SpecialOffer.SpecialOfferItem();
            ProtoBuf.ProtoReader.NoteObject(obj9, source);
            obj = obj9;
        }
        return obj;
    }
}
