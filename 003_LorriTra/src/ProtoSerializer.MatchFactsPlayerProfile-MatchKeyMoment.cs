/*
 * Serializes and deserializes three LorriTra data model types with protobuf-net: a player profile
 * made of float statistics, a match statistics record mixing ints, floats and one bool, and the
 * MatchKeyMoment enum. Each class Write emits a field header and value for every field whose value
 * is not the type's default, in field-number order, and then re-emits any stored extension data.
 * Each class Read loops over field headers until the message ends, creates the object on first
 * need and registers it with the reader, and keeps unknown fields as extension data. Write and
 * Read must agree on every field number and wire type, so any change goes into both.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;
public sealed partial class ProtoSerializer : TypeModel
{
    /// <summary>
    /// Writes a MatchFactsPlayerProfile as ten float fields numbered 1 to 10, each with the Fixed32
    /// wire type, so every field that is present costs one tag byte plus four value bytes. Fields
    /// equal to zero are left out entirely, so a profile that is all zeros writes nothing except
    /// its extension data.
    /// </summary>
    static void Write(global::LorriTra.DataModel.MatchFactsPlayerProfile obj, global::ProtoBuf.ProtoWriter writer)
    {
        // Only the exact type is accepted: a subclass instance goes to ThrowUnexpectedSubtype
        // rather than being written with just the base fields. obj must be non-null, because
        // GetType is called on it.
        if (obj.GetType() != typeof(global::LorriTra.DataModel.MatchFactsPlayerProfile)) TypeModel.ThrowUnexpectedSubtype(typeof(global::LorriTra.DataModel.MatchFactsPlayerProfile), obj.GetType());
        // One float temporary is reused for all ten fields. The test against default(float) means
        // 0f is skipped, and -0f is also skipped because it compares equal to 0f, so it reads back
        // as 0. NaN compares unequal to everything, so NaN is written.
        global::System.Single tmp = obj.firstServePercent;
        if(tmp != default(global::System.Single))
        {
            // The tag for field 1 with Fixed32 is (1 << 3) | 5 = 13, a single byte. The header
            // must come before the value so that ReadFieldHeader on the reading side can route the
            // value to case 1.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Fixed32, writer);
            global::ProtoBuf.ProtoWriter.WriteSingle((global::System.Single)tmp, writer);
        }
        else {}

        // The same pattern applies to field 2, for example 0.65f writes tag (2 << 3) | 5 = 21 and
        // then the four little-endian bytes of the float.
        tmp = obj.firstServePointsWon;
        if(tmp != default(global::System.Single))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.Fixed32, writer);
            global::ProtoBuf.ProtoWriter.WriteSingle((global::System.Single)tmp, writer);
        }
        else {}

        tmp = obj.secondServePointsWon;
        if(tmp != default(global::System.Single))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.Fixed32, writer);
            global::ProtoBuf.ProtoWriter.WriteSingle((global::System.Single)tmp, writer);
        }
        else {}

        // aces is held as a float, so even a whole count goes out as four fixed bytes. For
        // example, 7f becomes tag (4 << 3) | 5 = 37 plus four bytes, five bytes in all.
        tmp = obj.aces;
        if(tmp != default(global::System.Single))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, WireType.Fixed32, writer);
            global::ProtoBuf.ProtoWriter.WriteSingle((global::System.Single)tmp, writer);
        }
        else {}

        tmp = obj.doubleFaults;
        if(tmp != default(global::System.Single))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, WireType.Fixed32, writer);
            global::ProtoBuf.ProtoWriter.WriteSingle((global::System.Single)tmp, writer);
        }
        else {}

        tmp = obj.winners;
        if(tmp != default(global::System.Single))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, WireType.Fixed32, writer);
            global::ProtoBuf.ProtoWriter.WriteSingle((global::System.Single)tmp, writer);
        }
        else {}

        tmp = obj.unforcedErrors;
        if(tmp != default(global::System.Single))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, WireType.Fixed32, writer);
            global::ProtoBuf.ProtoWriter.WriteSingle((global::System.Single)tmp, writer);
        }
        else {}

        tmp = obj.fastestServe;
        if(tmp != default(global::System.Single))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, WireType.Fixed32, writer);
            global::ProtoBuf.ProtoWriter.WriteSingle((global::System.Single)tmp, writer);
        }
        else {}

        tmp = obj.averageSpeedFirstServe;
        if(tmp != default(global::System.Single))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, WireType.Fixed32, writer);
            global::ProtoBuf.ProtoWriter.WriteSingle((global::System.Single)tmp, writer);
        }
        else {}

        // Field 10 has tag (10 << 3) | 5 = 85, still one byte, because field numbers up to 15 fit
        // in a single tag byte.
        tmp = obj.averageSpeedSecondServe;
        if(tmp != default(global::System.Single))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, WireType.Fixed32, writer);
            global::ProtoBuf.ProtoWriter.WriteSingle((global::System.Single)tmp, writer);
        }
        else {}

        // Fields that Read's default case stored for unknown numbers are written back after the
        // known ones, so data carrying extra field numbers survives a read and write round trip.
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Reads a MatchFactsPlayerProfile and returns it. If obj is passed in, incoming fields are
    /// merged into it; if obj is null, an instance is created the first time it is needed.
    /// </summary>
    static global::LorriTra.DataModel.MatchFactsPlayerProfile Read(global::LorriTra.DataModel.MatchFactsPlayerProfile obj, global::ProtoBuf.ProtoReader reader)
    {
        int field;

        // ReadFieldHeader returns 0 at the end of the message, which ends the loop. Fields may
        // arrive in any order. If a field number repeats, each value is assigned in turn, so the
        // last one wins.
        while((field = reader.ReadFieldHeader()) > 0) switch(field)
        {
            case 1:
                // Every case repeats the lazy creation because any field can be the first one
                // read. NoteObject registers the new instance with the reader straight after
                // construction, before any of its fields are filled.
                if(obj == null) ProtoReader.NoteObject(obj = new global::LorriTra.DataModel.MatchFactsPlayerProfile(), reader);
                // The float declared in this case is visible to the later cases, because all
                // switch sections share one scope, and each case assigns it before using it.
                global::System.Single tmp = reader.ReadSingle();
                obj.firstServePercent = tmp;
                break;
            case 2:
                if(obj == null) ProtoReader.NoteObject(obj = new global::LorriTra.DataModel.MatchFactsPlayerProfile(), reader);
                tmp = reader.ReadSingle();
                obj.firstServePointsWon = tmp;
                break;
            case 3:
                if(obj == null) ProtoReader.NoteObject(obj = new global::LorriTra.DataModel.MatchFactsPlayerProfile(), reader);
                tmp = reader.ReadSingle();
                obj.secondServePointsWon = tmp;
                break;
            case 4:
                if(obj == null) ProtoReader.NoteObject(obj = new global::LorriTra.DataModel.MatchFactsPlayerProfile(), reader);
                tmp = reader.ReadSingle();
                obj.aces = tmp;
                break;
            case 5:
                if(obj == null) ProtoReader.NoteObject(obj = new global::LorriTra.DataModel.MatchFactsPlayerProfile(), reader);
                tmp = reader.ReadSingle();
                obj.doubleFaults = tmp;
                break;
            case 6:
                if(obj == null) ProtoReader.NoteObject(obj = new global::LorriTra.DataModel.MatchFactsPlayerProfile(), reader);
                tmp = reader.ReadSingle();
                obj.winners = tmp;
                break;
            case 7:
                if(obj == null) ProtoReader.NoteObject(obj = new global::LorriTra.DataModel.MatchFactsPlayerProfile(), reader);
                tmp = reader.ReadSingle();
                obj.unforcedErrors = tmp;
                break;
            case 8:
                if(obj == null) ProtoReader.NoteObject(obj = new global::LorriTra.DataModel.MatchFactsPlayerProfile(), reader);
                tmp = reader.ReadSingle();
                obj.fastestServe = tmp;
                break;
            case 9:
                if(obj == null) ProtoReader.NoteObject(obj = new global::LorriTra.DataModel.MatchFactsPlayerProfile(), reader);
                tmp = reader.ReadSingle();
                obj.averageSpeedFirstServe = tmp;
                break;
            case 10:
                if(obj == null) ProtoReader.NoteObject(obj = new global::LorriTra.DataModel.MatchFactsPlayerProfile(), reader);
                tmp = reader.ReadSingle();
                obj.averageSpeedSecondServe = tmp;
                break;
            // Unknown field numbers, for example an 11 in a profile message, are not dropped: they
            // are stored on the object and written again by Write.
            default:
                if(obj == null) ProtoReader.NoteObject(obj = new global::LorriTra.DataModel.MatchFactsPlayerProfile(), reader);
                reader.AppendExtensionData(obj);
                break;
        }
        // An empty message, where the first header is 0, still returns a fresh instance rather
        // than null. Absent fields keep their current values: zero on a new object, or the old
        // value on a passed-in object, so a zero skipped by Write cannot clear a value during a
        // merge.
        if(obj == null) ProtoReader.NoteObject(obj = new global::LorriTra.DataModel.MatchFactsPlayerProfile(), reader);
        return obj;
    }

    /// <summary>
    /// Writes a MatchFactsStats as 28 fields. The fields are Int32 with Variant, Single with
    /// Fixed32, and a single Boolean with Variant. The wire type follows each field's C# type, so
    /// changing a field's type means changing both this method and the matching case in Read.
    /// </summary>
    static void Write(global::LorriTra.DataModel.MatchFactsStats obj, global::ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(global::LorriTra.DataModel.MatchFactsStats)) TypeModel.ThrowUnexpectedSubtype(typeof(global::LorriTra.DataModel.MatchFactsStats), obj.GetType());
        // An Int32 is written as a varint: 12 becomes tag (1 << 3) | 0 = 8 and then the one byte
        // 0x0C, while 128 or more takes two or more bytes. Under protobuf int32 encoding a
        // negative value takes ten bytes.
        global::System.Int32 tmp = obj.acesPlayer;
        if(tmp != default(global::System.Int32))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32((global::System.Int32)tmp, writer);
        }
        else {}

        tmp = obj.acesOpponent;
        if(tmp != default(global::System.Int32))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32((global::System.Int32)tmp, writer);
        }
        else {}

        // Fields 3 to 12 are floats, even though the ace counts in fields 1 and 2 are ints. A
        // separate temporary holds each value type, so int and float values never pass through the
        // same variable.
        global::System.Single tmp2 = obj.doubleFaultsPlayer;
        if(tmp2 != default(global::System.Single))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.Fixed32, writer);
            global::ProtoBuf.ProtoWriter.WriteSingle((global::System.Single)tmp2, writer);
        }
        else {}

        tmp2 = obj.doubleFaultsOpponent;
        if(tmp2 != default(global::System.Single))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, WireType.Fixed32, writer);
            global::ProtoBuf.ProtoWriter.WriteSingle((global::System.Single)tmp2, writer);
        }
        else {}

        tmp2 = obj.firstServePercentPlayer;
        if(tmp2 != default(global::System.Single))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, WireType.Fixed32, writer);
            global::ProtoBuf.ProtoWriter.WriteSingle((global::System.Single)tmp2, writer);
        }
        else {}

        tmp2 = obj.firstServePercentOpponent;
        if(tmp2 != default(global::System.Single))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, WireType.Fixed32, writer);
            global::ProtoBuf.ProtoWriter.WriteSingle((global::System.Single)tmp2, writer);
        }
        else {}

        tmp2 = obj.firstServePointsWonPlayer;
        if(tmp2 != default(global::System.Single))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, WireType.Fixed32, writer);
            global::ProtoBuf.ProtoWriter.WriteSingle((global::System.Single)tmp2, writer);
        }
        else {}

        tmp2 = obj.firstServePointsWonOpponent;
        if(tmp2 != default(global::System.Single))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, WireType.Fixed32, writer);
            global::ProtoBuf.ProtoWriter.WriteSingle((global::System.Single)tmp2, writer);
        }
        else {}

        tmp2 = obj.secondServePointsWonPlayer;
        if(tmp2 != default(global::System.Single))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, WireType.Fixed32, writer);
            global::ProtoBuf.ProtoWriter.WriteSingle((global::System.Single)tmp2, writer);
        }
        else {}

        tmp2 = obj.secondServePointsWonOpponent;
        if(tmp2 != default(global::System.Single))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, WireType.Fixed32, writer);
            global::ProtoBuf.ProtoWriter.WriteSingle((global::System.Single)tmp2, writer);
        }
        else {}

        tmp2 = obj.winnersPlayer;
        if(tmp2 != default(global::System.Single))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, WireType.Fixed32, writer);
            global::ProtoBuf.ProtoWriter.WriteSingle((global::System.Single)tmp2, writer);
        }
        else {}

        tmp2 = obj.winnersOpponent;
        if(tmp2 != default(global::System.Single))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, WireType.Fixed32, writer);
            global::ProtoBuf.ProtoWriter.WriteSingle((global::System.Single)tmp2, writer);
        }
        else {}

        // Fields 13 to 27 switch back to the int temporary and to Variant encoding.
        tmp = obj.unforcedErrorsPlayer;
        if(tmp != default(global::System.Int32))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(13, WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32((global::System.Int32)tmp, writer);
        }
        else {}

        tmp = obj.unforcedErrorsOpponent;
        if(tmp != default(global::System.Int32))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(14, WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32((global::System.Int32)tmp, writer);
        }
        else {}

        // From field 16 on, the tag needs two varint bytes: (16 << 3) | 0 = 128 encodes as 0x80
        // 0x01. Field 15 still fits in one byte, as tag 120.
        tmp = obj.breakPointsBallsWonPlayer;
        if(tmp != default(global::System.Int32))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(15, WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32((global::System.Int32)tmp, writer);
        }
        else {}

        tmp = obj.breakPointsBallsTotalPlayer;
        if(tmp != default(global::System.Int32))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(16, WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32((global::System.Int32)tmp, writer);
        }
        else {}

        tmp = obj.breakPointsBallsWonOpponent;
        if(tmp != default(global::System.Int32))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(17, WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32((global::System.Int32)tmp, writer);
        }
        else {}

        tmp = obj.breakPointsBallsTotalOpponent;
        if(tmp != default(global::System.Int32))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(18, WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32((global::System.Int32)tmp, writer);
        }
        else {}

        tmp = obj.fastestServePlayer;
        if(tmp != default(global::System.Int32))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(19, WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32((global::System.Int32)tmp, writer);
        }
        else {}

        tmp = obj.averageFirstServePlayer;
        if(tmp != default(global::System.Int32))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(20, WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32((global::System.Int32)tmp, writer);
        }
        else {}

        tmp = obj.averageSecondServePlayer;
        if(tmp != default(global::System.Int32))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(21, WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32((global::System.Int32)tmp, writer);
        }
        else {}

        tmp = obj.fastestServeOpponent;
        if(tmp != default(global::System.Int32))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(22, WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32((global::System.Int32)tmp, writer);
        }
        else {}

        tmp = obj.averageFirstServeOpponent;
        if(tmp != default(global::System.Int32))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(23, WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32((global::System.Int32)tmp, writer);
        }
        else {}

        tmp = obj.averageSecondServeOpponent;
        if(tmp != default(global::System.Int32))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(24, WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32((global::System.Int32)tmp, writer);
        }
        else {}

        // A week, season or round number of 0 is not written, so a reader cannot tell 0 apart from
        // a value that was never set.
        tmp = obj.weekNumber;
        if(tmp != default(global::System.Int32))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(25, WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32((global::System.Int32)tmp, writer);
        }
        else {}

        tmp = obj.seasonNumber;
        if(tmp != default(global::System.Int32))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(26, WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32((global::System.Int32)tmp, writer);
        }
        else {}

        tmp = obj.roundNumber;
        if(tmp != default(global::System.Int32))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(27, WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32((global::System.Int32)tmp, writer);
        }
        else {}

        // The bool is written only when it is true, as tag (28 << 3) | 0 = 224, which takes two
        // bytes, followed by the value byte 1. When it is false, nothing is written, and the field
        // reads back as false on a new object.
        global::System.Boolean tmp3 = obj.isHistory;
        if(tmp3 != default(global::System.Boolean))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(28, WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteBoolean((global::System.Boolean)tmp3, writer);
        }
        else {}

        // Extension data goes last here as well, after all 28 known fields.
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Reads a MatchFactsStats with the same lazy creation, merging and extension rules as the
    /// profile Read. Each case's read method has to match the wire type that Write uses for that
    /// field number.
    /// </summary>
    static global::LorriTra.DataModel.MatchFactsStats Read(global::LorriTra.DataModel.MatchFactsStats obj, global::ProtoBuf.ProtoReader reader)
    {
        int field;

        while((field = reader.ReadFieldHeader()) > 0) switch(field)
        {
            case 1:
                if(obj == null) ProtoReader.NoteObject(obj = new global::LorriTra.DataModel.MatchFactsStats(), reader);
                // The int, float and bool temporaries are first declared in the first case that
                // uses each type, and the later sections share them through the switch's single
                // scope.
                global::System.Int32 tmp = reader.ReadInt32();
                obj.acesPlayer = tmp;
                break;
            case 2:
                if(obj == null) ProtoReader.NoteObject(obj = new global::LorriTra.DataModel.MatchFactsStats(), reader);
                tmp = reader.ReadInt32();
                obj.acesOpponent = tmp;
                break;
            case 3:
                if(obj == null) ProtoReader.NoteObject(obj = new global::LorriTra.DataModel.MatchFactsStats(), reader);
                global::System.Single tmp2 = reader.ReadSingle();
                obj.doubleFaultsPlayer = tmp2;
                break;
            case 4:
                if(obj == null) ProtoReader.NoteObject(obj = new global::LorriTra.DataModel.MatchFactsStats(), reader);
                tmp2 = reader.ReadSingle();
                obj.doubleFaultsOpponent = tmp2;
                break;
            case 5:
                if(obj == null) ProtoReader.NoteObject(obj = new global::LorriTra.DataModel.MatchFactsStats(), reader);
                tmp2 = reader.ReadSingle();
                obj.firstServePercentPlayer = tmp2;
                break;
            case 6:
                if(obj == null) ProtoReader.NoteObject(obj = new global::LorriTra.DataModel.MatchFactsStats(), reader);
                tmp2 = reader.ReadSingle();
                obj.firstServePercentOpponent = tmp2;
                break;
            case 7:
                if(obj == null) ProtoReader.NoteObject(obj = new global::LorriTra.DataModel.MatchFactsStats(), reader);
                tmp2 = reader.ReadSingle();
                obj.firstServePointsWonPlayer = tmp2;
                break;
            case 8:
                if(obj == null) ProtoReader.NoteObject(obj = new global::LorriTra.DataModel.MatchFactsStats(), reader);
                tmp2 = reader.ReadSingle();
                obj.firstServePointsWonOpponent = tmp2;
                break;
            case 9:
                if(obj == null) ProtoReader.NoteObject(obj = new global::LorriTra.DataModel.MatchFactsStats(), reader);
                tmp2 = reader.ReadSingle();
                obj.secondServePointsWonPlayer = tmp2;
                break;
            case 10:
                if(obj == null) ProtoReader.NoteObject(obj = new global::LorriTra.DataModel.MatchFactsStats(), reader);
                tmp2 = reader.ReadSingle();
                obj.secondServePointsWonOpponent = tmp2;
                break;
            case 11:
                if(obj == null) ProtoReader.NoteObject(obj = new global::LorriTra.DataModel.MatchFactsStats(), reader);
                tmp2 = reader.ReadSingle();
                obj.winnersPlayer = tmp2;
                break;
            case 12:
                if(obj == null) ProtoReader.NoteObject(obj = new global::LorriTra.DataModel.MatchFactsStats(), reader);
                tmp2 = reader.ReadSingle();
                obj.winnersOpponent = tmp2;
                break;
            case 13:
                if(obj == null) ProtoReader.NoteObject(obj = new global::LorriTra.DataModel.MatchFactsStats(), reader);
                tmp = reader.ReadInt32();
                obj.unforcedErrorsPlayer = tmp;
                break;
            case 14:
                if(obj == null) ProtoReader.NoteObject(obj = new global::LorriTra.DataModel.MatchFactsStats(), reader);
                tmp = reader.ReadInt32();
                obj.unforcedErrorsOpponent = tmp;
                break;
            case 15:
                if(obj == null) ProtoReader.NoteObject(obj = new global::LorriTra.DataModel.MatchFactsStats(), reader);
                tmp = reader.ReadInt32();
                obj.breakPointsBallsWonPlayer = tmp;
                break;
            case 16:
                if(obj == null) ProtoReader.NoteObject(obj = new global::LorriTra.DataModel.MatchFactsStats(), reader);
                tmp = reader.ReadInt32();
                obj.breakPointsBallsTotalPlayer = tmp;
                break;
            case 17:
                if(obj == null) ProtoReader.NoteObject(obj = new global::LorriTra.DataModel.MatchFactsStats(), reader);
                tmp = reader.ReadInt32();
                obj.breakPointsBallsWonOpponent = tmp;
                break;
            case 18:
                if(obj == null) ProtoReader.NoteObject(obj = new global::LorriTra.DataModel.MatchFactsStats(), reader);
                tmp = reader.ReadInt32();
                obj.breakPointsBallsTotalOpponent = tmp;
                break;
            case 19:
                if(obj == null) ProtoReader.NoteObject(obj = new global::LorriTra.DataModel.MatchFactsStats(), reader);
                tmp = reader.ReadInt32();
                obj.fastestServePlayer = tmp;
                break;
            case 20:
                if(obj == null) ProtoReader.NoteObject(obj = new global::LorriTra.DataModel.MatchFactsStats(), reader);
                tmp = reader.ReadInt32();
                obj.averageFirstServePlayer = tmp;
                break;
            case 21:
                if(obj == null) ProtoReader.NoteObject(obj = new global::LorriTra.DataModel.MatchFactsStats(), reader);
                tmp = reader.ReadInt32();
                obj.averageSecondServePlayer = tmp;
                break;
            case 22:
                if(obj == null) ProtoReader.NoteObject(obj = new global::LorriTra.DataModel.MatchFactsStats(), reader);
                tmp = reader.ReadInt32();
                obj.fastestServeOpponent = tmp;
                break;
            case 23:
                if(obj == null) ProtoReader.NoteObject(obj = new global::LorriTra.DataModel.MatchFactsStats(), reader);
                tmp = reader.ReadInt32();
                obj.averageFirstServeOpponent = tmp;
                break;
            case 24:
                if(obj == null) ProtoReader.NoteObject(obj = new global::LorriTra.DataModel.MatchFactsStats(), reader);
                tmp = reader.ReadInt32();
                obj.averageSecondServeOpponent = tmp;
                break;
            case 25:
                if(obj == null) ProtoReader.NoteObject(obj = new global::LorriTra.DataModel.MatchFactsStats(), reader);
                tmp = reader.ReadInt32();
                obj.weekNumber = tmp;
                break;
            case 26:
                if(obj == null) ProtoReader.NoteObject(obj = new global::LorriTra.DataModel.MatchFactsStats(), reader);
                tmp = reader.ReadInt32();
                obj.seasonNumber = tmp;
                break;
            case 27:
                if(obj == null) ProtoReader.NoteObject(obj = new global::LorriTra.DataModel.MatchFactsStats(), reader);
                tmp = reader.ReadInt32();
                obj.roundNumber = tmp;
                break;
            case 28:
                if(obj == null) ProtoReader.NoteObject(obj = new global::LorriTra.DataModel.MatchFactsStats(), reader);
                // ReadBoolean reads the varint that Write emitted only when the value was true.
                global::System.Boolean tmp3 = reader.ReadBoolean();
                obj.isHistory = tmp3;
                break;
            // A field number above 28, or one this schema does not use, is stored as extension
            // data on the object.
            default:
                if(obj == null) ProtoReader.NoteObject(obj = new global::LorriTra.DataModel.MatchFactsStats(), reader);
                reader.AppendExtensionData(obj);
                break;
        }
        // An empty stats message still produces a new instance, with every int and float at zero
        // and isHistory false.
        if(obj == null) ProtoReader.NoteObject(obj = new global::LorriTra.DataModel.MatchFactsStats(), reader);
        return obj;
    }

    /// <summary>
    /// Writes a MatchKeyMoment as field 1 with the Variant wire type. Each member is mapped
    /// explicitly to a wire number, TieBreak to 1 and FinalSet to 2, rather than cast from its C#
    /// value, so the wire format does not depend on the enum's numeric values. Any value other than
    /// these two members reaches ThrowEnumException.
    /// </summary>
    static void Write(global::LorriTra.DataModel.MatchKeyMoment obj, global::ProtoBuf.ProtoWriter writer)
    {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        switch(obj)
        {
            case global::LorriTra.DataModel.MatchKeyMoment.TieBreak: global::ProtoBuf.ProtoWriter.WriteInt32((global::System.Int32)1, writer); break;
            case global::LorriTra.DataModel.MatchKeyMoment.FinalSet: global::ProtoBuf.ProtoWriter.WriteInt32((global::System.Int32)2, writer); break;
            default: global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, obj); break;
        }
    }

    /// <summary>
    /// Reads only the varint value, without calling ReadFieldHeader itself, so the reader is
    /// expected to be positioned at the value already. The wire number is mapped back explicitly,
    /// the reverse of Write.
    /// </summary>
    static global::LorriTra.DataModel.MatchKeyMoment Read(global::LorriTra.DataModel.MatchKeyMoment obj, global::ProtoBuf.ProtoReader reader)
    {
        // result is given a definite value up front, because the default branch of the switch does
        // not assign it.
        global::LorriTra.DataModel.MatchKeyMoment result = default(global::LorriTra.DataModel.MatchKeyMoment);
        var val = reader.ReadInt32();
        switch(val)
        {
            case 1: result = global::LorriTra.DataModel.MatchKeyMoment.TieBreak; break;
            case 2: result = global::LorriTra.DataModel.MatchKeyMoment.FinalSet; break;
            // Wire values other than 1 and 2, such as 0, 3 or a negative number, are reported
            // through ThrowEnumException with the enum type and the value that was read.
            default: reader.ThrowEnumException(typeof(global::LorriTra.DataModel.MatchKeyMoment), val); break;
        }

        return result;
    }
}
