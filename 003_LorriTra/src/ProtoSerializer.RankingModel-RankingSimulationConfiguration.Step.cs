/*
 * Reads and writes ranking data in the Protocol Buffers wire format for the ProtoSerializer type
 * model: the overall ranking model, per-NPC potential tables with per-age bands, and a simulation
 * configuration made of steps that hold deltas. Each Write here emits fields in ascending
 * field-number order and leaves out zero numbers, null or empty strings and null lists. List
 * elements are framed as length-delimited sub-messages and written by the nested Write. Each Read
 * walks field headers until the current message ends and calls the matching nested Read for each
 * sub-message, so the field numbers and wire types in a Write must equal those in the Read for the
 * same type. Field numbers that no case handles are kept on the object as extension data by Read
 * and appended last by each Write here, so they survive a round trip.
 */
using System;
using ProtoBuf.Meta;

#pragma warning disable CS0612, CS0618, CS1591, CS3021, IDE0079, IDE1006
public sealed partial class ProtoSerializer : global::ProtoBuf.Meta.TypeModel {
    /// <summary>
    /// Merges one RankingModel message into value. The instance is created only when the first
    /// field header arrives or, for a message with no fields, after the loop. Passing null
    /// therefore yields a new object, while passing an existing one keeps whatever the stream does
    /// not mention.
    /// </summary>
    private static global::LorriTra.DataModel.RankingModel Read(global::LorriTra.DataModel.RankingModel value, global::ProtoBuf.ProtoReader source) {
        int num;
        // ReadFieldHeader returns 0 at the end of the current message or sub-item, which is what
        // ends this loop.
        while ((num = source.ReadFieldHeader()) > 0) {
            switch (num) {
            // A field number with no case below is stored on the object as extension data instead
            // of being dropped, so a later Write that appends extension data can emit it again.
            default:
                // Each case repeats this lazy creation because the object must exist before a
                // field can be stored in it. NoteObject registers the fresh instance with the
                // reader before its contents are read.
                if (value == null) {
                    value = new global::LorriTra.DataModel.RankingModel();
                    global::ProtoBuf.ProtoReader.NoteObject(value, source);
                }
                source.AppendExtensionData(value);
                break;
            case 1:
                if (value == null) {
                    value = new global::LorriTra.DataModel.RankingModel();
                    global::ProtoBuf.ProtoReader.NoteObject(value, source);
                }
                var list = value.entries;
                if (list == null)
                    list = new global::System.Collections.Generic.List<global::LorriTra.DataModel.RankingEntry>();
                // The field number is captured so the loop keeps reading elements only while the
                // next header repeats it. Three consecutive field-1 records are all read here,
                // whereas a field-1 record that arrives after a different field re-enters this
                // case through the outer switch.
                int field = source.FieldNumber;
                do {
                    // StartSubItem limits reading to the element's length-delimited bytes, so the
                    // nested Read stops at its end. EndSubItem must pair with it before the next
                    // header is read, or the reader's position and the token would not match.
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    // Passing null makes each element a new RankingEntry, even when the element's
                    // bytes are empty.
                    global::LorriTra.DataModel.RankingEntry entry = Read((global::LorriTra.DataModel.RankingEntry)null, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                    list.Add(entry);
                } while (source.TryReadFieldHeader(field));
                break;
            case 2:
                if (value == null) {
                    value = new global::LorriTra.DataModel.RankingModel();
                    global::ProtoBuf.ProtoReader.NoteObject(value, source);
                }
                var list2 = value.weekLogs;
                if (list2 == null)
                    list2 = new global::System.Collections.Generic.List<global::LorriTra.DataModel.RankingWeekLog>();
                int field2 = source.FieldNumber;
                do {
                    global::ProtoBuf.SubItemToken token2 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    // Week logs use the same run-of-repeated-headers loop as field 1, each element
                    // decoded as its own RankingWeekLog sub-message.
                    global::LorriTra.DataModel.RankingWeekLog weekLog = Read((global::LorriTra.DataModel.RankingWeekLog)null, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(token2, source);
                    list2.Add(weekLog);
                } while (source.TryReadFieldHeader(field2));
                break;
            case 3:
                if (value == null) {
                    value = new global::LorriTra.DataModel.RankingModel();
                    global::ProtoBuf.ProtoReader.NoteObject(value, source);
                }
                var list3 = value.tournamentRankingLogs;
                if (list3 == null)
                    list3 = new global::System.Collections.Generic.List<global::LorriTra.DataModel.TournamentRanking>();
                int field3 = source.FieldNumber;
                do {
                    global::ProtoBuf.SubItemToken token3 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    // Tournament rankings follow the same pattern under field 3, added in the
                    // order they appear on the wire.
                    global::LorriTra.DataModel.TournamentRanking tournamentRanking = Read((global::LorriTra.DataModel.TournamentRanking)null, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(token3, source);
                    list3.Add(tournamentRanking);
                } while (source.TryReadFieldHeader(field3));
                break;
            }
        }
        // A message with no field headers at all still yields an instance, so this method never
        // returns null.
        if (value == null) {
            value = new global::LorriTra.DataModel.RankingModel();
            global::ProtoBuf.ProtoReader.NoteObject(value, source);
        }
        return value;
    }
    /// <summary>
    /// Writes one RankingPotentialsNPC as fields 1 to 6. value must be non-null, because GetType is
    /// called on it first.
    /// </summary>
    private static void Write(global::LorriTra.DataModel.RankingPotentialsNPC value, global::ProtoBuf.ProtoWriter dest) {
        // Only the exact type is accepted. An instance of a derived class throws through
        // ThrowUnexpectedSubtype, since these fields could not describe it and Read would rebuild
        // only this type.
        if (value.GetType() != typeof(global::LorriTra.DataModel.RankingPotentialsNPC))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::LorriTra.DataModel.RankingPotentialsNPC), value.GetType());
        string val = value.id;
        // Null and empty strings are both skipped. After a round trip, an id of "" cannot be told
        // apart from one never set, because Read then leaves the field as the new instance holds
        // it.
        if (val == null) {
        } else if (val != "") {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(val, dest);
        }
        int val2 = value.weight;
        // Zero is treated as the default and not written, so a reader that sees no field 2 keeps
        // the instance's own value. A negative weight such as -1 is still written, and as an int32
        // varint it takes ten bytes.
        if (val2 != 0) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(val2, dest);
        }
        int val3 = value.entryAgeMin;
        if (val3 != 0) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(val3, dest);
        }
        int val4 = value.entryAgeMax;
        if (val4 != 0) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(val4, dest);
        }
        // Each band gets its own field-5 header rather than one packed block. A null list and an
        // empty list both write nothing, so they read back the same way.
        global::System.Collections.Generic.List<global::LorriTra.DataModel.RankingPotentialsNPC.RankingPotentialsPerAge> val5 = value.potentialRanks;
        if (val5 == null) {
        } else {
            global::System.Collections.Generic.List<global::LorriTra.DataModel.RankingPotentialsNPC.RankingPotentialsPerAge> list = val5;
            foreach (global::LorriTra.DataModel.RankingPotentialsNPC.RankingPotentialsPerAge item in list) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, dest);
                // StartSubItem reserves the length prefix that EndSubItem fills once the nested
                // Write has emitted the band's fields. The two calls must stay paired and in this
                // order.
                global::ProtoBuf.SubItemToken val6 = global::ProtoBuf.ProtoWriter.StartSubItem(item, dest);
                Write(item, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(val6, dest);
            }
        }
        string val7 = value.labelId;
        if (val7 == null) {
        } else if (val7 != "") {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(val7, dest);
        }
        // Extension data captured by Read is written after every known field.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
    }
    /// <summary>
    /// Mirrors the Write above field for field: numbers 1 to 6 map to the same members with the
    /// same wire types, so a change on one side needs the same change on the other.
    /// </summary>
    private static global::LorriTra.DataModel.RankingPotentialsNPC Read(global::LorriTra.DataModel.RankingPotentialsNPC value, global::ProtoBuf.ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0) {
            switch (num) {
            default:
                if (value == null) {
                    value = new global::LorriTra.DataModel.RankingPotentialsNPC();
                    global::ProtoBuf.ProtoReader.NoteObject(value, source);
                }
                source.AppendExtensionData(value);
                break;
            case 1:
                if (value == null) {
                    value = new global::LorriTra.DataModel.RankingPotentialsNPC();
                    global::ProtoBuf.ProtoReader.NoteObject(value, source);
                }
                // Each occurrence of field 1 overwrites id, so if the field appears twice in one
                // message the later string wins.
                string text = source.ReadString();
                if (text != null)
                    value.id = text;
                break;
            case 2:
                if (value == null) {
                    value = new global::LorriTra.DataModel.RankingPotentialsNPC();
                    global::ProtoBuf.ProtoReader.NoteObject(value, source);
                }
                // Scalar fields also overwrite on each occurrence. If field 2 arrives as 5 and
                // then 7, weight ends at 7.
                value.weight = source.ReadInt32();
                break;
            case 3:
                if (value == null) {
                    value = new global::LorriTra.DataModel.RankingPotentialsNPC();
                    global::ProtoBuf.ProtoReader.NoteObject(value, source);
                }
                value.entryAgeMin = source.ReadInt32();
                break;
            case 4:
                if (value == null) {
                    value = new global::LorriTra.DataModel.RankingPotentialsNPC();
                    global::ProtoBuf.ProtoReader.NoteObject(value, source);
                }
                value.entryAgeMax = source.ReadInt32();
                break;
            case 5:
                if (value == null) {
                    value = new global::LorriTra.DataModel.RankingPotentialsNPC();
                    global::ProtoBuf.ProtoReader.NoteObject(value, source);
                }
                var list = value.potentialRanks;
                if (list == null)
                    list = new global::System.Collections.Generic.List<global::LorriTra.DataModel.RankingPotentialsNPC.RankingPotentialsPerAge>();
                // Bands arrive as repeated field-5 records. Each one is framed and decoded by the
                // per-age Read below and added in stream order, so the order of bands on the wire
                // is kept.
                int field = source.FieldNumber;
                do {
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    global::LorriTra.DataModel.RankingPotentialsNPC.RankingPotentialsPerAge item = Read((global::LorriTra.DataModel.RankingPotentialsNPC.RankingPotentialsPerAge)null, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                    list.Add(item);
                } while (source.TryReadFieldHeader(field));
                break;
            case 6:
                if (value == null) {
                    value = new global::LorriTra.DataModel.RankingPotentialsNPC();
                    global::ProtoBuf.ProtoReader.NoteObject(value, source);
                }
                // labelId follows the same rule as id: the last field-6 string in the message is
                // the one kept.
                string text2 = source.ReadString();
                if (text2 != null)
                    value.labelId = text2;
                break;
            }
        }
        if (value == null) {
            value = new global::LorriTra.DataModel.RankingPotentialsNPC();
            global::ProtoBuf.ProtoReader.NoteObject(value, source);
        }
        return value;
    }
    /// <summary>
    /// Writes one age band as three varint fields, each left out when 0. A band whose three values
    /// are all 0 encodes as no bytes apart from any extension data, so inside its parent it shows
    /// up as a field-5 header followed by length 0.
    /// </summary>
    private static void Write(global::LorriTra.DataModel.RankingPotentialsNPC.RankingPotentialsPerAge value, global::ProtoBuf.ProtoWriter dest) {
        if (value.GetType() != typeof(global::LorriTra.DataModel.RankingPotentialsNPC.RankingPotentialsPerAge))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::LorriTra.DataModel.RankingPotentialsNPC.RankingPotentialsPerAge), value.GetType());
        int val = value.age;
        if (val != 0) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
        }
        int val2 = value.potentialRankMin;
        if (val2 != 0) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(val2, dest);
        }
        int val3 = value.potentialRankMax;
        if (val3 != 0) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(val3, dest);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
    }
    /// <summary>
    /// Decodes one band, filling age, potentialRankMin and potentialRankMax from fields 1 to 3. A
    /// zero-length sub-item still produces a fresh band through the check after the loop.
    /// </summary>
    private static global::LorriTra.DataModel.RankingPotentialsNPC.RankingPotentialsPerAge Read(global::LorriTra.DataModel.RankingPotentialsNPC.RankingPotentialsPerAge value, global::ProtoBuf.ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0) {
            switch (num) {
            default:
                if (value == null) {
                    value = new global::LorriTra.DataModel.RankingPotentialsNPC.RankingPotentialsPerAge();
                    global::ProtoBuf.ProtoReader.NoteObject(value, source);
                }
                source.AppendExtensionData(value);
                break;
            case 1:
                if (value == null) {
                    value = new global::LorriTra.DataModel.RankingPotentialsNPC.RankingPotentialsPerAge();
                    global::ProtoBuf.ProtoReader.NoteObject(value, source);
                }
                value.age = source.ReadInt32();
                break;
            case 2:
                if (value == null) {
                    value = new global::LorriTra.DataModel.RankingPotentialsNPC.RankingPotentialsPerAge();
                    global::ProtoBuf.ProtoReader.NoteObject(value, source);
                }
                value.potentialRankMin = source.ReadInt32();
                break;
            case 3:
                if (value == null) {
                    value = new global::LorriTra.DataModel.RankingPotentialsNPC.RankingPotentialsPerAge();
                    global::ProtoBuf.ProtoReader.NoteObject(value, source);
                }
                value.potentialRankMax = source.ReadInt32();
                break;
            }
        }
        if (value == null) {
            value = new global::LorriTra.DataModel.RankingPotentialsNPC.RankingPotentialsPerAge();
            global::ProtoBuf.ProtoReader.NoteObject(value, source);
        }
        return value;
    }
    /// <summary>
    /// Writes the configuration as one field-1 sub-message per step, in list order. Write(Step)
    /// further down handles each step's own fields, including its deltas.
    /// </summary>
    private static void Write(global::LorriTra.DataModel.RankingSimulationConfiguration value, global::ProtoBuf.ProtoWriter dest) {
        if (value.GetType() != typeof(global::LorriTra.DataModel.RankingSimulationConfiguration))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::LorriTra.DataModel.RankingSimulationConfiguration), value.GetType());
        global::System.Collections.Generic.List<global::LorriTra.DataModel.RankingSimulationConfiguration.Step> val = value.steps;
        if (val == null) {
        } else {
            global::System.Collections.Generic.List<global::LorriTra.DataModel.RankingSimulationConfiguration.Step> list = val;
            foreach (global::LorriTra.DataModel.RankingSimulationConfiguration.Step item in list) {
                // Each step gets its own header. A list of two steps becomes header, length and
                // step bytes, then the same again, and Read rebuilds them in that order.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.SubItemToken val2 = global::ProtoBuf.ProtoWriter.StartSubItem(item, dest);
                Write(item, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(val2, dest);
            }
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
    }
    /// <summary>
    /// Rebuilds the step list from runs of field-1 records, decoding each with the Step overload of
    /// Read. Any other field number goes to extension data.
    /// </summary>
    private static global::LorriTra.DataModel.RankingSimulationConfiguration Read(global::LorriTra.DataModel.RankingSimulationConfiguration value, global::ProtoBuf.ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0) {
            switch (num) {
            default:
                if (value == null) {
                    value = new global::LorriTra.DataModel.RankingSimulationConfiguration();
                    global::ProtoBuf.ProtoReader.NoteObject(value, source);
                }
                source.AppendExtensionData(value);
                break;
            case 1:
                if (value == null) {
                    value = new global::LorriTra.DataModel.RankingSimulationConfiguration();
                    global::ProtoBuf.ProtoReader.NoteObject(value, source);
                }
                var list = value.steps;
                if (list == null)
                    list = new global::System.Collections.Generic.List<global::LorriTra.DataModel.RankingSimulationConfiguration.Step>();
                int field = source.FieldNumber;
                do {
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    // Called with null so that a new Step is built for every record rather than
                    // reusing one.
                    global::LorriTra.DataModel.RankingSimulationConfiguration.Step step = Read((global::LorriTra.DataModel.RankingSimulationConfiguration.Step)null, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                    list.Add(step);
                } while (source.TryReadFieldHeader(field));
                break;
            }
        }
        if (value == null) {
            value = new global::LorriTra.DataModel.RankingSimulationConfiguration();
            global::ProtoBuf.ProtoReader.NoteObject(value, source);
        }
        return value;
    }
    /// <summary>
    /// Writes a delta's integer fields as varints and its two percentages as four-byte fixed
    /// fields, matching the ReadInt32 and ReadSingle calls in the Read below.
    /// </summary>
    private static void Write(global::LorriTra.DataModel.RankingSimulationConfiguration.Delta value, global::ProtoBuf.ProtoWriter dest) {
        if (value.GetType() != typeof(global::LorriTra.DataModel.RankingSimulationConfiguration.Delta))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::LorriTra.DataModel.RankingSimulationConfiguration.Delta), value.GetType());
        int val = value.stepDelta;
        if (val != 0) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
        }
        float val2 = value.gainPercent;
        // The comparison with 0f also treats -0f as zero, so a negative-zero percentage is not
        // written. NaN compares unequal to 0f and is written.
        if (val2 != 0f) {
            // Fixed32 always takes four bytes, so a gainPercent of 0.25 costs a one-byte header
            // plus four bytes, while the varint fields grow with their value.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Fixed32, dest);
            global::ProtoBuf.ProtoWriter.WriteSingle(val2, dest);
        }
        float val3 = value.lossPercent;
        if (val3 != 0f) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Fixed32, dest);
            global::ProtoBuf.ProtoWriter.WriteSingle(val3, dest);
        }
        int val4 = value.climbUpHighestPointsIndex;
        if (val4 != 0) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(val4, dest);
        }
        int val5 = value.climbUpOnlyRankUp;
        if (val5 != 0) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(val5, dest);
        }
        int val6 = value.climbUpVariationFactor;
        if (val6 != 0) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(val6, dest);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
    }
    /// <summary>
    /// Decodes one delta. As in the other Reads, a field that appears twice keeps its last value,
    /// and unknown numbers go to extension data.
    /// </summary>
    private static global::LorriTra.DataModel.RankingSimulationConfiguration.Delta Read(global::LorriTra.DataModel.RankingSimulationConfiguration.Delta value, global::ProtoBuf.ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0) {
            switch (num) {
            default:
                if (value == null) {
                    value = new global::LorriTra.DataModel.RankingSimulationConfiguration.Delta();
                    global::ProtoBuf.ProtoReader.NoteObject(value, source);
                }
                source.AppendExtensionData(value);
                break;
            case 1:
                if (value == null) {
                    value = new global::LorriTra.DataModel.RankingSimulationConfiguration.Delta();
                    global::ProtoBuf.ProtoReader.NoteObject(value, source);
                }
                value.stepDelta = source.ReadInt32();
                break;
            case 2:
                if (value == null) {
                    value = new global::LorriTra.DataModel.RankingSimulationConfiguration.Delta();
                    global::ProtoBuf.ProtoReader.NoteObject(value, source);
                }
                // Fields 2 and 3 must be read with ReadSingle because Write sends them as Fixed32;
                // reading them as varints would misparse the four bytes.
                value.gainPercent = source.ReadSingle();
                break;
            case 3:
                if (value == null) {
                    value = new global::LorriTra.DataModel.RankingSimulationConfiguration.Delta();
                    global::ProtoBuf.ProtoReader.NoteObject(value, source);
                }
                value.lossPercent = source.ReadSingle();
                break;
            case 4:
                if (value == null) {
                    value = new global::LorriTra.DataModel.RankingSimulationConfiguration.Delta();
                    global::ProtoBuf.ProtoReader.NoteObject(value, source);
                }
                value.climbUpHighestPointsIndex = source.ReadInt32();
                break;
            case 5:
                if (value == null) {
                    value = new global::LorriTra.DataModel.RankingSimulationConfiguration.Delta();
                    global::ProtoBuf.ProtoReader.NoteObject(value, source);
                }
                value.climbUpOnlyRankUp = source.ReadInt32();
                break;
            case 6:
                if (value == null) {
                    value = new global::LorriTra.DataModel.RankingSimulationConfiguration.Delta();
                    global::ProtoBuf.ProtoReader.NoteObject(value, source);
                }
                value.climbUpVariationFactor = source.ReadInt32();
                break;
            }
        }
        // An empty delta sub-message still produces an instance, leaving its members as the new
        // instance holds them.
        if (value == null) {
            value = new global::LorriTra.DataModel.RankingSimulationConfiguration.Delta();
            global::ProtoBuf.ProtoReader.NoteObject(value, source);
        }
        return value;
    }
    /// <summary>
    /// Writes a step in this order: points range in fields 1 and 2, deltas as repeated field-3
    /// sub-messages, points as repeated field-4 varints, then four integer settings in fields 5 to
    /// 8.
    /// </summary>
    private static void Write(global::LorriTra.DataModel.RankingSimulationConfiguration.Step value, global::ProtoBuf.ProtoWriter dest) {
        if (value.GetType() != typeof(global::LorriTra.DataModel.RankingSimulationConfiguration.Step))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::LorriTra.DataModel.RankingSimulationConfiguration.Step), value.GetType());
        int val = value.minPoints;
        if (val != 0) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
        }
        int val2 = value.maxPoints;
        if (val2 != 0) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(val2, dest);
        }
        global::System.Collections.Generic.List<global::LorriTra.DataModel.RankingSimulationConfiguration.Delta> val3 = value.deltas;
        if (val3 == null) {
        } else {
            global::System.Collections.Generic.List<global::LorriTra.DataModel.RankingSimulationConfiguration.Delta> list = val3;
            foreach (global::LorriTra.DataModel.RankingSimulationConfiguration.Delta item in list) {
                // Each delta goes through the Delta Write above inside its own length-delimited
                // frame, one header per delta.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.SubItemToken val4 = global::ProtoBuf.ProtoWriter.StartSubItem(item, dest);
                Write(item, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(val4, dest);
            }
        }
        global::System.Collections.Generic.List<int> val5 = value.points;
        if (val5 == null) {
        } else {
            global::System.Collections.Generic.List<int> list2 = val5;
            // The integers are written unpacked, one header per value. Points [10, 20] becomes
            // header 4, 10, header 4, 20, which is four bytes. Unlike the scalar fields, a 0
            // inside the list is still written, so its position survives.
            foreach (int item2 in list2) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(item2, dest);
            }
        }
        int val6 = value.rounding;
        // From here on the scalar settings again skip zero. A step with rounding 0 leaves field 5
        // off the wire, and Read keeps the new instance's value.
        if (val6 != 0) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(val6, dest);
        }
        int val7 = value.safeGuardAttenuation;
        if (val7 != 0) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(val7, dest);
        }
        int val8 = value.safeGuardRankRange;
        if (val8 != 0) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(val8, dest);
        }
        int val9 = value.maxStepDeltaForReplacement;
        if (val9 != 0) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(val9, dest);
        }
        // Extension data goes after field 8, the same trailing position used by the other Write
        // methods here.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
    }
}
#pragma warning restore CS0612, CS0618, CS1591, CS3021, IDE0079, IDE1006
