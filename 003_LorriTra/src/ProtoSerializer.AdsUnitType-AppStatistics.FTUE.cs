/*
 * Converts the AdsUnitType enum and the AdsWorldMaprewards, AIBehaviour, AIDeck, AppStatistics and
 * AppStatistics.FTUE types to and from the protobuf wire format through protobuf-net's ProtoWriter
 * and ProtoReader. Each type has a Write overload and a Read overload, and the two must agree on
 * field numbers and wire types. Write emits a header and value for each field that is not at its
 * default, then appends any unknown fields kept from an earlier read. Read loops over field
 * headers, creating the target object when the first field arrives, and stores unknown field
 * numbers as extension data. AppStatistics nests its FTUE as a length-prefixed sub-message by
 * calling the FTUE overloads.
 */
using LorriTra.DataModel;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class ProtoSerializer : TypeModel
{
    /// <summary>
    /// Emits the enum as field 1 with a varint holding its wire number. The wire numbers are
    /// spelled out case by case rather than cast from the enum, so the bytes depend on this table
    /// and not on the numeric values declared in the C# enum. Any value with no case here, such as
    /// a cast (AdsUnitType)99, reaches the default branch, where ThrowEnumException aborts the
    /// write.
    /// </summary>
    private static void Write(AdsUnitType x, global::ProtoBuf.ProtoWriter dest)
    {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        switch (x)
        {
            case AdsUnitType.Unknow: ProtoWriter.WriteInt32((int)0, dest); break;
            case AdsUnitType.RVStaff: ProtoWriter.WriteInt32((int)1, dest); break;
            case AdsUnitType.RVTraining: ProtoWriter.WriteInt32((int)2, dest); break;
            case AdsUnitType.RVEnergy: ProtoWriter.WriteInt32((int)3, dest); break;
            case AdsUnitType.RVHardCurrency: ProtoWriter.WriteInt32((int)4, dest); break;
            case AdsUnitType.RVSoftCurrency: ProtoWriter.WriteInt32((int)5, dest); break;
            case AdsUnitType.RVWorldMap: ProtoWriter.WriteInt32((int)6, dest); break;
            case AdsUnitType.RVPostMatch: ProtoWriter.WriteInt32((int)7, dest); break;
            case AdsUnitType.Offerwall: ProtoWriter.WriteInt32((int)8, dest); break;
            case AdsUnitType.All: ProtoWriter.WriteInt32((int)9, dest); break;
            case AdsUnitType.AllRV: ProtoWriter.WriteInt32((int)10, dest); break;
            case AdsUnitType.InterWorldMap: ProtoWriter.WriteInt32((int)11, dest); break;
            case AdsUnitType.InterPostMatch: ProtoWriter.WriteInt32((int)12, dest); break;
            case AdsUnitType.AllInter: ProtoWriter.WriteInt32((int)13, dest); break;
            default: ProtoWriter.ThrowEnumException(dest, x); break;
        }
    }
    /// <summary>
    /// Reads one varint from the current field and maps it back through the same table as Write: 4
    /// becomes RVHardCurrency and 13 becomes AllInter. It reads no field header itself, so the
    /// caller must already have consumed one. A number with no case, such as 14, is passed with the
    /// enum type to ThrowEnumException.
    /// </summary>
    private static AdsUnitType Read(AdsUnitType x, global::ProtoBuf.ProtoReader source)
    {
        // The default value is needed only for definite assignment, because the compiler cannot
        // see that the default branch throws. Every listed case overwrites it.
        AdsUnitType result = default;
        int value = source.ReadInt32();
        switch (value)
        {
            case (int)0: result = AdsUnitType.Unknow; break;
            case (int)1: result = AdsUnitType.RVStaff; break;
            case (int)2: result = AdsUnitType.RVTraining; break;
            case (int)3: result = AdsUnitType.RVEnergy; break;
            case (int)4: result = AdsUnitType.RVHardCurrency; break;
            case (int)5: result = AdsUnitType.RVSoftCurrency; break;
            case (int)6: result = AdsUnitType.RVWorldMap; break;
            case (int)7: result = AdsUnitType.RVPostMatch; break;
            case (int)8: result = AdsUnitType.Offerwall; break;
            case (int)9: result = AdsUnitType.All; break;
            case (int)10: result = AdsUnitType.AllRV; break;
            case (int)11: result = AdsUnitType.InterWorldMap; break;
            case (int)12: result = AdsUnitType.InterPostMatch; break;
            case (int)13: result = AdsUnitType.AllInter; break;
            default: source.ThrowEnumException(typeof(AdsUnitType), value); break;
        }
        return result;
    }
    /// <summary>
    /// Writes rank as field 1 and reward as field 2, each as a plain varint and only when it is
    /// non-zero. A record with rank 3 and reward 0 therefore produces only the field-1 entry.
    /// </summary>
    private static void Write(AdsWorldMaprewards x, global::ProtoBuf.ProtoWriter dest)
    {
        // Only the exact type is accepted. An instance of any subclass throws before anything is
        // written, because this method writes only the members declared on AdsWorldMaprewards.
        if (x.GetType() != typeof(AdsWorldMaprewards))
            TypeModel.ThrowUnexpectedSubtype(typeof(AdsWorldMaprewards), x.GetType());
        {
            int tmp = x.rank;
            // Zero is the protobuf default and is left out. On reading, a missing field 1 leaves
            // rank as it was on the target object.
            if (tmp != 0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
                ProtoWriter.WriteInt32(tmp, dest);
            }
        }
        {
            int tmp = x.reward;
            if (tmp != 0)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
                ProtoWriter.WriteInt32(tmp, dest);
            }
        }
        // Writes back the unknown fields this object captured on an earlier read. Data from field
        // numbers this code does not handle therefore survives a read-then-write round trip.
        ProtoWriter.AppendExtensionData(x, dest);
    }
    /// <summary>
    /// Reads field headers until ReadFieldHeader returns 0 at the end of the message or sub-item,
    /// assigning each known field onto x. If x is passed in, values are merged into that existing
    /// object. If x is null, an instance is created the first time any field arrives.
    /// </summary>
    private static AdsWorldMaprewards Read(AdsWorldMaprewards x, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        // Each branch creates the instance on demand. NoteObject registers the new
                        // object with the reader before its fields are filled in, which
                        // protobuf-net uses for reference tracking.
                        if (x == null)
                        {
                            var newTmp = new AdsWorldMaprewards();
                            ProtoReader.NoteObject(newTmp, source);
                            x = newTmp;
                        }
                        // If field 1 appears twice, the later value overwrites the earlier one,
                        // which is protobuf's last-one-wins rule for scalar fields.
                        int tmp = source.ReadInt32();
                        x.rank = tmp;
                        break;
                    }
                case 2:
                    {
                        if (x == null)
                        {
                            var newTmp = new AdsWorldMaprewards();
                            ProtoReader.NoteObject(newTmp, source);
                            x = newTmp;
                        }
                        int tmp = source.ReadInt32();
                        x.reward = tmp;
                        break;
                    }
                // Field numbers other than 1 and 2 are not discarded. They are copied into the
                // object's extension data, which Write appends again.
                default:
                    {
                        if (x == null)
                        {
                            var tmp = new AdsWorldMaprewards();
                            ProtoReader.NoteObject(tmp, source);
                            x = tmp;
                        }
                        source.AppendExtensionData(x);
                        break;
                    }
            }
        }
        // Reached when the message contained no fields at all, for example a zero-length sub-item.
        // Even then the caller receives a fresh instance, never null.
        if (x == null)
        {
            var tmp = new AdsWorldMaprewards();
            ProtoReader.NoteObject(tmp, source);
            x = tmp;
        }
        return x;
    }
    /// <summary>
    /// Writes aiID as length-delimited field 1 and the ten int members as varint fields 2 to 11, in
    /// field-number order. Each field is left out when it holds its default value.
    /// </summary>
    private static void Write(AIBehaviour x, global::ProtoBuf.ProtoWriter dest)
    {
        if (x.GetType() != typeof(AIBehaviour))
            TypeModel.ThrowUnexpectedSubtype(typeof(AIBehaviour), x.GetType());
        {
            string tmp = x.aiID;
            // Null and empty strings are both left out. After a round trip, either one comes back
            // as whatever aiID held before the read.
            if (!ReferenceEquals(tmp, null) && tmp != string.Empty)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                ProtoWriter.WriteString(tmp, dest);
            }
        }
        {
            // The int members are written as plain varints, not zigzag. A negative value such as
            // -1 therefore takes ten bytes on the wire, unlike the signed encoding used for FTUE.
            int tmp = x.baseProbabilityOffset;
            if (tmp != 0)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
                ProtoWriter.WriteInt32(tmp, dest);
            }
        }
        {
            int tmp = x.fourTactics;
            if (tmp != 0)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
                ProtoWriter.WriteInt32(tmp, dest);
            }
        }
        {
            int tmp = x.threeTactics;
            if (tmp != 0)
            {
                ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
                ProtoWriter.WriteInt32(tmp, dest);
            }
        }
        {
            int tmp = x.twoTactics;
            if (tmp != 0)
            {
                ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
                ProtoWriter.WriteInt32(tmp, dest);
            }
        }
        {
            int tmp = x.oneTactics;
            if (tmp != 0)
            {
                ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
                ProtoWriter.WriteInt32(tmp, dest);
            }
        }
        {
            int tmp = x.loosingSet;
            if (tmp != 0)
            {
                ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest);
                ProtoWriter.WriteInt32(tmp, dest);
            }
        }
        {
            int tmp = x.loosingMatch;
            if (tmp != 0)
            {
                ProtoWriter.WriteFieldHeader(8, WireType.Variant, dest);
                ProtoWriter.WriteInt32(tmp, dest);
            }
        }
        {
            int tmp = x.lessTennisLevel;
            if (tmp != 0)
            {
                ProtoWriter.WriteFieldHeader(9, WireType.Variant, dest);
                ProtoWriter.WriteInt32(tmp, dest);
            }
        }
        {
            int tmp = x.buffer;
            if (tmp != 0)
            {
                ProtoWriter.WriteFieldHeader(10, WireType.Variant, dest);
                ProtoWriter.WriteInt32(tmp, dest);
            }
        }
        {
            int tmp = x.npcGenerationWeight;
            if (tmp != 0)
            {
                ProtoWriter.WriteFieldHeader(11, WireType.Variant, dest);
                ProtoWriter.WriteInt32(tmp, dest);
            }
        }
        ProtoWriter.AppendExtensionData(x, dest);
    }
    /// <summary>
    /// Uses the same header loop as the other readers. Field numbers 1 to 11 map one-to-one onto
    /// the members that Write emits, so any change to one side must be mirrored in the other. Any
    /// other number goes to extension data.
    /// </summary>
    private static AIBehaviour Read(AIBehaviour x, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        if (x == null)
                        {
                            var newTmp = new AIBehaviour();
                            ProtoReader.NoteObject(newTmp, source);
                            x = newTmp;
                        }
                        string tmp = source.ReadString();
                        // aiID is replaced only when ReadString returns a non-null string.
                        if (!ReferenceEquals(tmp, null))
                        {
                            x.aiID = tmp;
                        }
                        break;
                    }
                case 2:
                    {
                        if (x == null)
                        {
                            var newTmp = new AIBehaviour();
                            ProtoReader.NoteObject(newTmp, source);
                            x = newTmp;
                        }
                        int tmp = source.ReadInt32();
                        x.baseProbabilityOffset = tmp;
                        break;
                    }
                case 3:
                    {
                        if (x == null)
                        {
                            var newTmp = new AIBehaviour();
                            ProtoReader.NoteObject(newTmp, source);
                            x = newTmp;
                        }
                        int tmp = source.ReadInt32();
                        x.fourTactics = tmp;
                        break;
                    }
                case 4:
                    {
                        if (x == null)
                        {
                            var newTmp = new AIBehaviour();
                            ProtoReader.NoteObject(newTmp, source);
                            x = newTmp;
                        }
                        int tmp = source.ReadInt32();
                        x.threeTactics = tmp;
                        break;
                    }
                case 5:
                    {
                        if (x == null)
                        {
                            var newTmp = new AIBehaviour();
                            ProtoReader.NoteObject(newTmp, source);
                            x = newTmp;
                        }
                        int tmp = source.ReadInt32();
                        x.twoTactics = tmp;
                        break;
                    }
                case 6:
                    {
                        if (x == null)
                        {
                            var newTmp = new AIBehaviour();
                            ProtoReader.NoteObject(newTmp, source);
                            x = newTmp;
                        }
                        int tmp = source.ReadInt32();
                        x.oneTactics = tmp;
                        break;
                    }
                case 7:
                    {
                        if (x == null)
                        {
                            var newTmp = new AIBehaviour();
                            ProtoReader.NoteObject(newTmp, source);
                            x = newTmp;
                        }
                        int tmp = source.ReadInt32();
                        x.loosingSet = tmp;
                        break;
                    }
                case 8:
                    {
                        if (x == null)
                        {
                            var newTmp = new AIBehaviour();
                            ProtoReader.NoteObject(newTmp, source);
                            x = newTmp;
                        }
                        int tmp = source.ReadInt32();
                        x.loosingMatch = tmp;
                        break;
                    }
                case 9:
                    {
                        if (x == null)
                        {
                            var newTmp = new AIBehaviour();
                            ProtoReader.NoteObject(newTmp, source);
                            x = newTmp;
                        }
                        int tmp = source.ReadInt32();
                        x.lessTennisLevel = tmp;
                        break;
                    }
                case 10:
                    {
                        if (x == null)
                        {
                            var newTmp = new AIBehaviour();
                            ProtoReader.NoteObject(newTmp, source);
                            x = newTmp;
                        }
                        int tmp = source.ReadInt32();
                        x.buffer = tmp;
                        break;
                    }
                case 11:
                    {
                        if (x == null)
                        {
                            var newTmp = new AIBehaviour();
                            ProtoReader.NoteObject(newTmp, source);
                            x = newTmp;
                        }
                        int tmp = source.ReadInt32();
                        x.npcGenerationWeight = tmp;
                        break;
                    }
                default:
                    {
                        if (x == null)
                        {
                            var tmp = new AIBehaviour();
                            ProtoReader.NoteObject(tmp, source);
                            x = tmp;
                        }
                        source.AppendExtensionData(x);
                        break;
                    }
            }
        }
        // A message with no fields still yields a new AIBehaviour, created and registered here.
        if (x == null)
        {
            var tmp = new AIBehaviour();
            ProtoReader.NoteObject(tmp, source);
            x = tmp;
        }
        return x;
    }
    /// <summary>
    /// Besides two strings and three ints, writes deckContent and deckAdditionalTactics as repeated
    /// fields 6 and 7. Each list item gets its own header-plus-string entry rather than one packed
    /// block. A list of "a","b" yields two field-6 entries. A null list and an empty list both
    /// write nothing, so they cannot be told apart after reading.
    /// </summary>
    private static void Write(AIDeck x, global::ProtoBuf.ProtoWriter dest)
    {
        if (x.GetType() != typeof(AIDeck))
            TypeModel.ThrowUnexpectedSubtype(typeof(AIDeck), x.GetType());
        {
            string tmp = x.deckID;
            // As with aiID, an empty deckID is treated like null and not written.
            if (!ReferenceEquals(tmp, null) && tmp != string.Empty)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                ProtoWriter.WriteString(tmp, dest);
            }
        }
        {
            string tmp = x.playStyleID;
            if (!ReferenceEquals(tmp, null) && tmp != string.Empty)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
                ProtoWriter.WriteString(tmp, dest);
            }
        }
        {
            int tmp = x.rankMin;
            if (tmp != 0)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
                ProtoWriter.WriteInt32(tmp, dest);
            }
        }
        {
            int tmp = x.rankMax;
            if (tmp != 0)
            {
                ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
                ProtoWriter.WriteInt32(tmp, dest);
            }
        }
        {
            int tmp = x.handSize;
            if (tmp != 0)
            {
                ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
                ProtoWriter.WriteInt32(tmp, dest);
            }
        }
        {
            var tmp = x.deckContent;
            if (tmp != null)
            {
                // Items go out in list order. The reader appends them in the order it meets them,
                // so the order is preserved.
                foreach (var listItemTmp in tmp)
                {
                    ProtoWriter.WriteFieldHeader(6, WireType.String, dest);
                    ProtoWriter.WriteString(listItemTmp, dest);
                }
            }
        }
        {
            var tmp = x.deckAdditionalTactics;
            if (tmp != null)
            {
                foreach (var listItemTmp in tmp)
                {
                    ProtoWriter.WriteFieldHeader(7, WireType.String, dest);
                    ProtoWriter.WriteString(listItemTmp, dest);
                }
            }
        }
        ProtoWriter.AppendExtensionData(x, dest);
    }
    /// <summary>
    /// Reads AIDeck fields into x, creating it at the first field when x is null. Scalar fields are
    /// overwritten, repeated fields 6 and 7 are read in runs, and unknown numbers are kept as
    /// extension data.
    /// </summary>
    private static AIDeck Read(AIDeck x, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        if (x == null)
                        {
                            var newTmp = new AIDeck();
                            ProtoReader.NoteObject(newTmp, source);
                            x = newTmp;
                        }
                        string tmp = source.ReadString();
                        if (!ReferenceEquals(tmp, null))
                        {
                            x.deckID = tmp;
                        }
                        break;
                    }
                case 2:
                    {
                        if (x == null)
                        {
                            var newTmp = new AIDeck();
                            ProtoReader.NoteObject(newTmp, source);
                            x = newTmp;
                        }
                        string tmp = source.ReadString();
                        if (!ReferenceEquals(tmp, null))
                        {
                            x.playStyleID = tmp;
                        }
                        break;
                    }
                case 3:
                    {
                        if (x == null)
                        {
                            var newTmp = new AIDeck();
                            ProtoReader.NoteObject(newTmp, source);
                            x = newTmp;
                        }
                        int tmp = source.ReadInt32();
                        x.rankMin = tmp;
                        break;
                    }
                case 4:
                    {
                        if (x == null)
                        {
                            var newTmp = new AIDeck();
                            ProtoReader.NoteObject(newTmp, source);
                            x = newTmp;
                        }
                        int tmp = source.ReadInt32();
                        x.rankMax = tmp;
                        break;
                    }
                case 5:
                    {
                        if (x == null)
                        {
                            var newTmp = new AIDeck();
                            ProtoReader.NoteObject(newTmp, source);
                            x = newTmp;
                        }
                        int tmp = source.ReadInt32();
                        x.handSize = tmp;
                        break;
                    }
                case 6:
                    {
                        if (x == null)
                        {
                            var newTmp = new AIDeck();
                            ProtoReader.NoteObject(newTmp, source);
                            x = newTmp;
                        }
                        // When deckContent already holds a list, new strings are appended to it.
                        // Reading into an existing AIDeck therefore adds to its items instead of
                        // replacing them.
                        var tmp = x.deckContent;
                        if (tmp == null)
                        {
                            tmp = new System.Collections.Generic.List<string>();
                        }
                        // Saves the current field number. After each string, TryReadFieldHeader
                        // consumes the next header only if it repeats that number. For entries
                        // numbered 6, 6, 7, this loop reads two strings and returns, and the outer
                        // loop then sees field 7.
                        var keyTmp = source.FieldNumber;
                        do
                        {
                            tmp.Add(source.ReadString());
                        } while (source.TryReadFieldHeader(keyTmp));
                        break;
                    }
                case 7:
                    {
                        if (x == null)
                        {
                            var newTmp = new AIDeck();
                            ProtoReader.NoteObject(newTmp, source);
                            x = newTmp;
                        }
                        var tmp = x.deckAdditionalTactics;
                        if (tmp == null)
                        {
                            tmp = new System.Collections.Generic.List<string>();
                        }
                        // Reads runs of field 7 the same way as field 6 above, keyed on the saved
                        // field number.
                        var keyTmp = source.FieldNumber;
                        do
                        {
                            tmp.Add(source.ReadString());
                        } while (source.TryReadFieldHeader(keyTmp));
                        break;
                    }
                default:
                    {
                        if (x == null)
                        {
                            var tmp = new AIDeck();
                            ProtoReader.NoteObject(tmp, source);
                            x = tmp;
                        }
                        source.AppendExtensionData(x);
                        break;
                    }
            }
        }
        if (x == null)
        {
            var tmp = new AIDeck();
            ProtoReader.NoteObject(tmp, source);
            x = tmp;
        }
        return x;
    }
    /// <summary>
    /// Writes ftue as nested message field 1, and the counters and timestamps as fields 2 to 7. A
    /// null ftue and zero-valued numbers are left out.
    /// </summary>
    private static void Write(AppStatistics x, global::ProtoBuf.ProtoWriter dest)
    {
        if (x.GetType() != typeof(AppStatistics))
            TypeModel.ThrowUnexpectedSubtype(typeof(AppStatistics), x.GetType());
        {
            var tmp = x.ftue;
            if (tmp != null)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                // StartSubItem and EndSubItem bracket the nested Write so the FTUE bytes are
                // length-prefixed under field 1. The token returned by StartSubItem must be passed
                // back to EndSubItem, and the FTUE's own fields must be written between the two
                // calls.
                var tokenTmp = ProtoWriter.StartSubItem(tmp, dest);
                Write(tmp, dest);
                ProtoWriter.EndSubItem(tokenTmp, dest);
            }
        }
        {
            int tmp = x.playedMatchesCount;
            if (tmp != 0)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
                ProtoWriter.WriteInt32(tmp, dest);
            }
        }
        {
            // Doubles use the fixed 8-byte wire form. Because -0.0 compares equal to 0, negative
            // zero is also left out, while NaN compares unequal and is written.
            double tmp = x.totalUpTime;
            if (tmp != 0)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.Fixed64, dest);
                ProtoWriter.WriteDouble(tmp, dest);
            }
        }
        {
            int tmp = x.totalTournamentCompleted;
            if (tmp != 0)
            {
                ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
                ProtoWriter.WriteInt32(tmp, dest);
            }
        }
        {
            // Both tick dates are longs written as plain varints. A value of 0 is treated as unset
            // and left out.
            long tmp = x.firstLaunchTickDate;
            if (tmp != 0L)
            {
                ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
                ProtoWriter.WriteInt64(tmp, dest);
            }
        }
        {
            long tmp = x.facebookLoginTickDate;
            if (tmp != 0L)
            {
                ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
                ProtoWriter.WriteInt64(tmp, dest);
            }
        }
        {
            int tmp = x.totalPlayTimeSinceFacebookLogin;
            if (tmp != 0)
            {
                ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest);
                ProtoWriter.WriteInt32(tmp, dest);
            }
        }
        ProtoWriter.AppendExtensionData(x, dest);
    }
    /// <summary>
    /// Reads AppStatistics fields, creating x at the first field when it is null. Field 1 descends
    /// into the FTUE reader inside a sub-item, and fields 2 to 7 are read as scalars in the wire
    /// types Write used.
    /// </summary>
    private static AppStatistics Read(AppStatistics x, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        if (x == null)
                        {
                            var tmp = new AppStatistics();
                            ProtoReader.NoteObject(tmp, source);
                            x = tmp;
                        }
                        // The current ftue, possibly null, is handed to the FTUE reader, which
                        // fills it in place or creates a new one. The sub-item token limits that
                        // reader to the nested bytes, so its ReadFieldHeader returns 0 at the end
                        // of the FTUE instead of consuming AppStatistics fields.
                        var subtypeTmp = x.ftue;
                        var tokenTmp = ProtoReader.StartSubItem(source);
                        var finalTmp = Read(subtypeTmp, source);
                        ProtoReader.EndSubItem(tokenTmp, source);
                        // Read(AppStatistics.FTUE, ...) ends by creating an instance whenever none
                        // exists, so finalTmp is non-null here and ftue is always assigned.
                        if (finalTmp != null)
                        {
                            x.ftue = finalTmp;
                        }
                        break;
                    }
                case 2:
                    {
                        if (x == null)
                        {
                            var newTmp = new AppStatistics();
                            ProtoReader.NoteObject(newTmp, source);
                            x = newTmp;
                        }
                        int tmp = source.ReadInt32();
                        x.playedMatchesCount = tmp;
                        break;
                    }
                case 3:
                    {
                        if (x == null)
                        {
                            var newTmp = new AppStatistics();
                            ProtoReader.NoteObject(newTmp, source);
                            x = newTmp;
                        }
                        // Reads the 8-byte fixed-width double that Write emitted with
                        // WireType.Fixed64.
                        double tmp = source.ReadDouble();
                        x.totalUpTime = tmp;
                        break;
                    }
                case 4:
                    {
                        if (x == null)
                        {
                            var newTmp = new AppStatistics();
                            ProtoReader.NoteObject(newTmp, source);
                            x = newTmp;
                        }
                        int tmp = source.ReadInt32();
                        x.totalTournamentCompleted = tmp;
                        break;
                    }
                case 5:
                    {
                        if (x == null)
                        {
                            var newTmp = new AppStatistics();
                            ProtoReader.NoteObject(newTmp, source);
                            x = newTmp;
                        }
                        // The tick dates are read back as 64-bit varints, matching WriteInt64 in
                        // Write.
                        long tmp = source.ReadInt64();
                        x.firstLaunchTickDate = tmp;
                        break;
                    }
                case 6:
                    {
                        if (x == null)
                        {
                            var newTmp = new AppStatistics();
                            ProtoReader.NoteObject(newTmp, source);
                            x = newTmp;
                        }
                        long tmp = source.ReadInt64();
                        x.facebookLoginTickDate = tmp;
                        break;
                    }
                case 7:
                    {
                        if (x == null)
                        {
                            var newTmp = new AppStatistics();
                            ProtoReader.NoteObject(newTmp, source);
                            x = newTmp;
                        }
                        int tmp = source.ReadInt32();
                        x.totalPlayTimeSinceFacebookLogin = tmp;
                        break;
                    }
                default:
                    {
                        if (x == null)
                        {
                            var tmp = new AppStatistics();
                            ProtoReader.NoteObject(tmp, source);
                            x = tmp;
                        }
                        source.AppendExtensionData(x);
                        break;
                    }
            }
        }
        // An AppStatistics message with no fields still returns a new, registered instance.
        if (x == null)
        {
            var tmp = new AppStatistics();
            ProtoReader.NoteObject(tmp, source);
            x = tmp;
        }
        return x;
    }
    /// <summary>
    /// Writes the single int intPerformedFTUEs as field 1 with zigzag (SignedVariant) encoding.
    /// Zigzag maps 0, -1, 1, -2 to 0, 1, 2, 3, so small negative numbers stay one byte; for
    /// example, -3 is written as 5.
    /// </summary>
    private static void Write(AppStatistics.FTUE x, global::ProtoBuf.ProtoWriter dest)
    {
        if (x.GetType() != typeof(AppStatistics.FTUE))
            TypeModel.ThrowUnexpectedSubtype(typeof(AppStatistics.FTUE), x.GetType());
        {
            int tmp = x.intPerformedFTUEs;
            if (tmp != 0)
            {
                // On the wire, SignedVariant is still varint wire type 0, so the header alone does
                // not show that the value is zigzagged. The reader has to know this separately.
                ProtoWriter.WriteFieldHeader(1, WireType.SignedVariant, dest);
                ProtoWriter.WriteInt32(tmp, dest);
            }
        }
        ProtoWriter.AppendExtensionData(x, dest);
    }
    /// <summary>
    /// Reads the FTUE sub-message that AppStatistics brackets as a sub-item. Field 1 is
    /// zigzag-decoded, and any other field goes to extension data.
    /// </summary>
    private static AppStatistics.FTUE Read(AppStatistics.FTUE x, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        if (x == null)
                        {
                            var newTmp = new AppStatistics.FTUE();
                            ProtoReader.NoteObject(newTmp, source);
                            x = newTmp;
                        }
                        // Hint tells the reader to zigzag-decode this varint, and it must come
                        // before ReadInt32. Without it, the 5 written for -3 would be returned as
                        // 5.
                        source.Hint(global::ProtoBuf.WireType.SignedVariant);
                        int tmp = source.ReadInt32();
                        x.intPerformedFTUEs = tmp;
                        break;
                    }
                default:
                    {
                        if (x == null)
                        {
                            var tmp = new AppStatistics.FTUE();
                            ProtoReader.NoteObject(tmp, source);
                            x = tmp;
                        }
                        source.AppendExtensionData(x);
                        break;
                    }
            }
        }
        // When the FTUE sub-message is empty, a new instance is created here, which is why the
        // AppStatistics reader always gets a non-null result.
        if (x == null)
        {
            var tmp = new AppStatistics.FTUE();
            ProtoReader.NoteObject(tmp, source);
            x = tmp;
        }
        return x;
    }
}
