/*
 * Converts several data-model types to and from the protobuf wire format: a log container and its
 * entries, the entry kind enum, a popup setting, a gender enum and a grinding-energy definition.
 * Each type has a paired Write and Read over a shared ProtoWriter or ProtoReader. The Write side
 * skips fields holding their default (zero, false, null or empty string) and replays stored
 * extension data at the end. The Read side loops over field headers, creates the target instance
 * only when it first needs one, and keeps unrecognised fields as extension data. Nested messages
 * such as the log entries, player profile id, chest and tournament are written and read as
 * length-delimited sub-items.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;
using System.Collections.Generic;

public sealed partial class ProtoSerializer : TypeModel
{
    /// <summary>
    /// Writes a GameStateLogs as zero or more field-100 sub-messages, one per list entry, followed
    /// by any extension data kept from an earlier read.
    /// </summary>
    private static void Write(LorriTra.DataModel.GameStateLogs value, global::ProtoBuf.ProtoWriter writer)
    {
        // Exact type check: an instance of a derived type throws here instead of being written
        // with a layout that only knows this type's fields.
        if (value.GetType() != typeof(LorriTra.DataModel.GameStateLogs))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(LorriTra.DataModel.GameStateLogs), value.GetType());
        }

        List<LorriTra.DataModel.GameStateLogs.Log> logs = value.logs;
        // A null list writes no field 100 at all, which looks the same on the wire as an empty
        // list.
        if (logs != null)
        {
            List<LorriTra.DataModel.GameStateLogs.Log>.Enumerator enumerator = logs.GetEnumerator();
            while (enumerator.MoveNext())
            {
                LorriTra.DataModel.GameStateLogs.Log log = enumerator.Current;
                // Repeated and unpacked, so every element gets its own header: three logs give
                // three separate field-100 entries, each with its own length prefix.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(100, global::ProtoBuf.WireType.String, writer);
                // StartSubItem sets aside the length prefix and EndSubItem fills it in once the
                // nested Write has finished, so the token must be passed back to the same writer
                // after the element is written.
                SubItemToken token = ProtoWriter.StartSubItem(log, writer);
                ProtoSerializer.Write(log, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }

        // Fields that an earlier Read did not recognise are written back after the known ones, so
        // a read-then-write round trip keeps them.
        ProtoWriter.AppendExtensionData(value, writer);
    }

    /// <summary>
    /// Reads a GameStateLogs, merging into value when the caller passes one, or creating an
    /// instance on the first field that needs it.
    /// </summary>
    private static LorriTra.DataModel.GameStateLogs Read(LorriTra.DataModel.GameStateLogs value, global::ProtoBuf.ProtoReader reader)
    {
        int field;
        // ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends the
        // loop.
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (field == 100)
            {
                if (value == null)
                {
                    // NoteObject registers the new instance with the reader before any of its
                    // fields are filled in.
                    LorriTra.DataModel.GameStateLogs created = new LorriTra.DataModel.GameStateLogs();
                    ProtoReader.NoteObject(created, reader);
                    value = created;
                }
                List<LorriTra.DataModel.GameStateLogs.Log> logs = value.logs;
                if (logs == null)
                {
                    logs = new List<LorriTra.DataModel.GameStateLogs.Log>();
                }

                // The current field number is kept so that the do-while can consume a run of
                // back-to-back field-100 entries in one pass; TryReadFieldHeader only advances
                // when the next header carries the same number.
                int fieldNumber = reader.FieldNumber;
                do
                {
                    List<LorriTra.DataModel.GameStateLogs.Log> list = logs;
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    // Each element starts from null, so the Log reader builds a new instance for
                    // every entry instead of merging into an earlier one.
                    LorriTra.DataModel.GameStateLogs.Log instance = ProtoSerializer.Read(default(LorriTra.DataModel.GameStateLogs.Log), reader);
                    ProtoReader.EndSubItem(token, reader);
                    list.Add(instance);
                } while (reader.TryReadFieldHeader(fieldNumber));

                // Skips the extension-data step below, which is only for fields this method does
                // not handle.
                continue;
            }

            // Any other field number is unrecognised here; an instance is created if needed so
            // that the raw field has an object to be stored on.
            if (value == null)
            {
                LorriTra.DataModel.GameStateLogs created = new LorriTra.DataModel.GameStateLogs();
                ProtoReader.NoteObject(created, reader);
                value = created;
            }
            reader.AppendExtensionData(value);
        }

        // A message with no fields at all still produces a new, empty instance, so callers never
        // get null back from this method.
        if (value == null)
        {
            LorriTra.DataModel.GameStateLogs created = new LorriTra.DataModel.GameStateLogs();
            ProtoReader.NoteObject(created, reader);
            value = created;
        }

        return value;
    }

    /// <summary>
    /// Writes one log entry: logType as field 1, the timestamp as field 2, three nested messages as
    /// fields 100–102, integers as fields 103–112 and two strings as fields 113–114. Each field is
    /// written only when it differs from its default.
    /// </summary>
    private static void Write(LorriTra.DataModel.GameStateLogs.Log value, global::ProtoBuf.ProtoWriter writer)
    {
        if (value.GetType() != typeof(LorriTra.DataModel.GameStateLogs.Log))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(LorriTra.DataModel.GameStateLogs.Log), value.GetType());
        }

        LorriTra.DataModel.GameStateLogs.Log.LogType logType = value.logType;
        // An UnlockedChest entry writes no field 1, so when it is read back, logType stays at
        // whatever the newly built instance holds.
        if (logType != LorriTra.DataModel.GameStateLogs.Log.LogType.UnlockedChest)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            // Enum members are mapped to fixed wire numbers instead of being cast, so the numbers
            // on the wire do not depend on the enum's underlying values; for example,
            // TournamentRankingDelta is written as field 1 with varint 3.
            switch (logType)
            {
                case LorriTra.DataModel.GameStateLogs.Log.LogType.UnlockedChest:
                    ProtoWriter.WriteInt32(0, writer);
                    break;
                case LorriTra.DataModel.GameStateLogs.Log.LogType.TournamentComplete:
                    ProtoWriter.WriteInt32(1, writer);
                    break;
                case LorriTra.DataModel.GameStateLogs.Log.LogType.TournamentWonChest:
                    ProtoWriter.WriteInt32(2, writer);
                    break;
                case LorriTra.DataModel.GameStateLogs.Log.LogType.TournamentRankingDelta:
                    ProtoWriter.WriteInt32(3, writer);
                    break;
                default:
                    // Any value outside the four listed members, such as an integer cast to
                    // LogType, throws instead of being written.
                    ProtoWriter.ThrowEnumException(writer, logType);
                    break;
            }
        }

        long creationTimestamp = value.creationTimestamp;
        // A zero timestamp is left out; otherwise it is written as a 64-bit varint under field 2.
        if (creationTimestamp != 0L)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteInt64(creationTimestamp, writer);
        }

        LorriTra.DataModel.PlayerProfileId playerProfileId = value.playerProfileId;
        // A single token variable serves all three nested messages; this works because each
        // Start/End pair closes before the next one opens.
        SubItemToken token;
        // A null reference writes nothing, so when read back the field keeps whatever the instance
        // already holds.
        if (playerProfileId != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(100, global::ProtoBuf.WireType.String, writer);
            token = ProtoWriter.StartSubItem(playerProfileId, writer);
            ProtoSerializer.Write(playerProfileId, writer);
            ProtoWriter.EndSubItem(token, writer);
        }

        LorriTra.DataModel.ChestInstance chestInstance = value.chestInstance;
        if (chestInstance != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(101, global::ProtoBuf.WireType.String, writer);
            token = ProtoWriter.StartSubItem(chestInstance, writer);
            ProtoSerializer.Write(chestInstance, writer);
            ProtoWriter.EndSubItem(token, writer);
        }

        LorriTra.DataModel.Tournament tournament = value.tournament;
        if (tournament != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(102, global::ProtoBuf.WireType.String, writer);
            token = ProtoWriter.StartSubItem(tournament, writer);
            ProtoSerializer.Write(tournament, writer);
            ProtoWriter.EndSubItem(token, writer);
        }

        // Each integer in fields 103–112 is omitted when it is zero; a negative value is still
        // written, as a sign-extended varint that takes ten bytes.
        int seasonNumber = value.seasonNumber;
        if (seasonNumber != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(103, global::ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteInt32(seasonNumber, writer);
        }

        int weekNumber = value.weekNumber;
        if (weekNumber != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(104, global::ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteInt32(weekNumber, writer);
        }

        int rankPreviousValue = value.rankPreviousValue;
        if (rankPreviousValue != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(105, global::ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteInt32(rankPreviousValue, writer);
        }

        int rankNextValue = value.rankNextValue;
        if (rankNextValue != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(106, global::ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteInt32(rankNextValue, writer);
        }

        int rankScorePreviousValue = value.rankScorePreviousValue;
        if (rankScorePreviousValue != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(107, global::ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteInt32(rankScorePreviousValue, writer);
        }

        int rankScoreNextValue = value.rankScoreNextValue;
        if (rankScoreNextValue != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(108, global::ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteInt32(rankScoreNextValue, writer);
        }

        int tournamentRankScorePreviousValue = value.tournamentRankScorePreviousValue;
        if (tournamentRankScorePreviousValue != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(109, global::ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteInt32(tournamentRankScorePreviousValue, writer);
        }

        int tournamentRankScoreNextValue = value.tournamentRankScoreNextValue;
        if (tournamentRankScoreNextValue != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(110, global::ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteInt32(tournamentRankScoreNextValue, writer);
        }

        int tournamentPreviousTurn = value.tournamentPreviousTurn;
        if (tournamentPreviousTurn != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(111, global::ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteInt32(tournamentPreviousTurn, writer);
        }

        int tournamentNextTurn = value.tournamentNextTurn;
        if (tournamentNextTurn != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(112, global::ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteInt32(tournamentNextTurn, writer);
        }

        string tournamentClassId = value.tournamentClassId;
        // Null and empty strings are both left out, so a reader cannot tell them apart; both leave
        // the field as constructed.
        if (tournamentClassId != null && tournamentClassId != "")
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(113, global::ProtoBuf.WireType.String, writer);
            ProtoWriter.WriteString(tournamentClassId, writer);
        }

        string tournamentCurrentTurn = value.tournamentCurrentTurn;
        if (tournamentCurrentTurn != null && tournamentCurrentTurn != "")
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(114, global::ProtoBuf.WireType.String, writer);
            ProtoWriter.WriteString(tournamentCurrentTurn, writer);
        }

        // Unknown fields kept from an earlier read come after every known field.
        ProtoWriter.AppendExtensionData(value, writer);
    }

    /// <summary>
    /// Reads one log entry by matching each field header against fields 2 and 100–114, with field 1
    /// (the log kind) handled in the else branch. Each branch creates the instance on demand before
    /// setting its member.
    /// </summary>
    private static LorriTra.DataModel.GameStateLogs.Log Read(LorriTra.DataModel.GameStateLogs.Log value, global::ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            int enumNumber;
            if (field != 1)
            {
                if (field == 2)
                {
                    if (value == null)
                    {
                        LorriTra.DataModel.GameStateLogs.Log created = new LorriTra.DataModel.GameStateLogs.Log();
                        ProtoReader.NoteObject(created, reader);
                        value = created;
                    }

                    // If field 2 appears more than once, the last value read wins.
                    long longValue = reader.ReadInt64();
                    value.creationTimestamp = longValue;
                    continue;
                }

                if (field == 100)
                {
                    if (value == null)
                    {
                        LorriTra.DataModel.GameStateLogs.Log created = new LorriTra.DataModel.GameStateLogs.Log();
                        ProtoReader.NoteObject(created, reader);
                        value = created;
                    }

                    // The existing nested object is passed in, so the nested Read merges new
                    // fields into it instead of replacing it.
                    LorriTra.DataModel.PlayerProfileId playerProfileId = value.playerProfileId;
                    // StartSubItem reads the length prefix and limits the reader to that many
                    // bytes; EndSubItem then checks that the sub-message was fully consumed and
                    // lifts the limit.
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    LorriTra.DataModel.PlayerProfileId playerProfileId2 = ProtoSerializer.Read(playerProfileId, reader);
                    ProtoReader.EndSubItem(token, reader);
                    // The field is only replaced when the nested read returns an object, so an
                    // existing profile id is never cleared here.
                    if (playerProfileId2 != null)
                    {
                        value.playerProfileId = playerProfileId2;
                    }
                    continue;
                }

                if (field == 101)
                {
                    if (value == null)
                    {
                        LorriTra.DataModel.GameStateLogs.Log created = new LorriTra.DataModel.GameStateLogs.Log();
                        ProtoReader.NoteObject(created, reader);
                        value = created;
                    }

                    LorriTra.DataModel.ChestInstance chestInstance = value.chestInstance;
                    SubItemToken token2 = ProtoReader.StartSubItem(reader);
                    LorriTra.DataModel.ChestInstance chestInstance2 = ProtoSerializer.Read(chestInstance, reader);
                    ProtoReader.EndSubItem(token2, reader);
                    if (chestInstance2 != null)
                    {
                        value.chestInstance = chestInstance2;
                    }
                    continue;
                }

                if (field == 102)
                {
                    if (value == null)
                    {
                        LorriTra.DataModel.GameStateLogs.Log created = new LorriTra.DataModel.GameStateLogs.Log();
                        ProtoReader.NoteObject(created, reader);
                        value = created;
                    }

                    LorriTra.DataModel.Tournament tournament = value.tournament;
                    SubItemToken token3 = ProtoReader.StartSubItem(reader);
                    LorriTra.DataModel.Tournament tournament2 = ProtoSerializer.Read(tournament, reader);
                    ProtoReader.EndSubItem(token3, reader);
                    if (tournament2 != null)
                    {
                        value.tournament = tournament2;
                    }
                    continue;
                }

                if (field == 103)
                {
                    if (value == null)
                    {
                        LorriTra.DataModel.GameStateLogs.Log created = new LorriTra.DataModel.GameStateLogs.Log();
                        ProtoReader.NoteObject(created, reader);
                        value = created;
                    }

                    // Fields 103–112 are read the same way: a varint read as Int32 that overwrites
                    // the member, with the last occurrence winning.
                    int intValue = reader.ReadInt32();
                    value.seasonNumber = intValue;
                    continue;
                }

                if (field == 104)
                {
                    if (value == null)
                    {
                        LorriTra.DataModel.GameStateLogs.Log created = new LorriTra.DataModel.GameStateLogs.Log();
                        ProtoReader.NoteObject(created, reader);
                        value = created;
                    }

                    int intValue = reader.ReadInt32();
                    value.weekNumber = intValue;
                    continue;
                }

                if (field == 105)
                {
                    if (value == null)
                    {
                        LorriTra.DataModel.GameStateLogs.Log created = new LorriTra.DataModel.GameStateLogs.Log();
                        ProtoReader.NoteObject(created, reader);
                        value = created;
                    }

                    int intValue = reader.ReadInt32();
                    value.rankPreviousValue = intValue;
                    continue;
                }

                if (field == 106)
                {
                    if (value == null)
                    {
                        LorriTra.DataModel.GameStateLogs.Log created = new LorriTra.DataModel.GameStateLogs.Log();
                        ProtoReader.NoteObject(created, reader);
                        value = created;
                    }

                    int intValue = reader.ReadInt32();
                    value.rankNextValue = intValue;
                    continue;
                }

                if (field == 107)
                {
                    if (value == null)
                    {
                        LorriTra.DataModel.GameStateLogs.Log created = new LorriTra.DataModel.GameStateLogs.Log();
                        ProtoReader.NoteObject(created, reader);
                        value = created;
                    }

                    int intValue = reader.ReadInt32();
                    value.rankScorePreviousValue = intValue;
                    continue;
                }

                if (field == 108)
                {
                    if (value == null)
                    {
                        LorriTra.DataModel.GameStateLogs.Log created = new LorriTra.DataModel.GameStateLogs.Log();
                        ProtoReader.NoteObject(created, reader);
                        value = created;
                    }

                    int intValue = reader.ReadInt32();
                    value.rankScoreNextValue = intValue;
                    continue;
                }

                if (field == 109)
                {
                    if (value == null)
                    {
                        LorriTra.DataModel.GameStateLogs.Log created = new LorriTra.DataModel.GameStateLogs.Log();
                        ProtoReader.NoteObject(created, reader);
                        value = created;
                    }

                    int intValue = reader.ReadInt32();
                    value.tournamentRankScorePreviousValue = intValue;
                    continue;
                }

                if (field == 110)
                {
                    if (value == null)
                    {
                        LorriTra.DataModel.GameStateLogs.Log created = new LorriTra.DataModel.GameStateLogs.Log();
                        ProtoReader.NoteObject(created, reader);
                        value = created;
                    }

                    int intValue = reader.ReadInt32();
                    value.tournamentRankScoreNextValue = intValue;
                    continue;
                }

                if (field == 111)
                {
                    if (value == null)
                    {
                        LorriTra.DataModel.GameStateLogs.Log created = new LorriTra.DataModel.GameStateLogs.Log();
                        ProtoReader.NoteObject(created, reader);
                        value = created;
                    }

                    int intValue = reader.ReadInt32();
                    value.tournamentPreviousTurn = intValue;
                    continue;
                }

                if (field == 112)
                {
                    if (value == null)
                    {
                        LorriTra.DataModel.GameStateLogs.Log created = new LorriTra.DataModel.GameStateLogs.Log();
                        ProtoReader.NoteObject(created, reader);
                        value = created;
                    }

                    int intValue = reader.ReadInt32();
                    value.tournamentNextTurn = intValue;
                    continue;
                }

                if (field == 113)
                {
                    if (value == null)
                    {
                        LorriTra.DataModel.GameStateLogs.Log created = new LorriTra.DataModel.GameStateLogs.Log();
                        ProtoReader.NoteObject(created, reader);
                        value = created;
                    }

                    string text = reader.ReadString();
                    // The null check means a string read here can only replace the existing value,
                    // never clear it.
                    if (text != null)
                    {
                        value.tournamentClassId = text;
                    }
                    continue;
                }

                if (field == 114)
                {
                    if (value == null)
                    {
                        LorriTra.DataModel.GameStateLogs.Log created = new LorriTra.DataModel.GameStateLogs.Log();
                        ProtoReader.NoteObject(created, reader);
                        value = created;
                    }

                    string text = reader.ReadString();
                    if (text != null)
                    {
                        value.tournamentCurrentTurn = text;
                    }
                    continue;
                }
            }
            else
            {
                // Field 1 holds the log kind as a varint wire number.
                if (value == null)
                {
                    LorriTra.DataModel.GameStateLogs.Log created = new LorriTra.DataModel.GameStateLogs.Log();
                    ProtoReader.NoteObject(created, reader);
                    value = created;
                }

                enumNumber = reader.ReadInt32();
                // Wire numbers 0–3 map back to the four members in the same order the writer uses;
                // a number such as 7 throws, so the whole read fails instead of the value being
                // stored as extension data.
                switch (enumNumber)
                {
                    case 0:
                        value.logType = LorriTra.DataModel.GameStateLogs.Log.LogType.UnlockedChest;
                        break;
                    case 1:
                        value.logType = LorriTra.DataModel.GameStateLogs.Log.LogType.TournamentComplete;
                        break;
                    case 2:
                        value.logType = LorriTra.DataModel.GameStateLogs.Log.LogType.TournamentWonChest;
                        break;
                    case 3:
                        value.logType = LorriTra.DataModel.GameStateLogs.Log.LogType.TournamentRankingDelta;
                        break;
                    default:
                        reader.ThrowEnumException(typeof(LorriTra.DataModel.GameStateLogs.Log.LogType), enumNumber);
                        break;
                }

                continue;
            }
            // Reached for any field number the chain above does not handle, for example 3 or 115.
            if (value == null)
            {
                LorriTra.DataModel.GameStateLogs.Log created = new LorriTra.DataModel.GameStateLogs.Log();
                ProtoReader.NoteObject(created, reader);
                value = created;
            }

            reader.AppendExtensionData(value);
        }

        // An empty sub-message still gives a new Log instance, so the container reader never adds
        // null entries.
        if (value == null)
        {
            LorriTra.DataModel.GameStateLogs.Log created = new LorriTra.DataModel.GameStateLogs.Log();
            ProtoReader.NoteObject(created, reader);
            value = created;
        }

        return value;
    }

    /// <summary>
    /// Writes the log kind on its own under field 1. Unlike the Log writer, it always writes the
    /// header, even for UnlockedChest (wire number 0).
    /// </summary>
    private static void Write(LorriTra.DataModel.GameStateLogs.Log.LogType value, global::ProtoBuf.ProtoWriter writer)
    {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        switch (value)
        {
            case LorriTra.DataModel.GameStateLogs.Log.LogType.UnlockedChest:
                ProtoWriter.WriteInt32(0, writer);
                break;
            case LorriTra.DataModel.GameStateLogs.Log.LogType.TournamentComplete:
                ProtoWriter.WriteInt32(1, writer);
                break;
            case LorriTra.DataModel.GameStateLogs.Log.LogType.TournamentWonChest:
                ProtoWriter.WriteInt32(2, writer);
                break;
            case LorriTra.DataModel.GameStateLogs.Log.LogType.TournamentRankingDelta:
                ProtoWriter.WriteInt32(3, writer);
                break;
            default:
                ProtoWriter.ThrowEnumException(writer, value);
                break;
        }
    }

    /// <summary>
    /// Reads the log kind from a bare varint with no field header of its own, using the same 0–3
    /// mapping as the Log reader.
    /// </summary>
    private static LorriTra.DataModel.GameStateLogs.Log.LogType Read(LorriTra.DataModel.GameStateLogs.Log.LogType value, global::ProtoBuf.ProtoReader reader)
    {
        // The default value is only a placeholder; every case either sets result or throws.
        LorriTra.DataModel.GameStateLogs.Log.LogType result = new LorriTra.DataModel.GameStateLogs.Log.LogType();
        int number = reader.ReadInt32();
        switch (number)
        {
            case 0:
                result = LorriTra.DataModel.GameStateLogs.Log.LogType.UnlockedChest;
                break;
            case 1:
                result = LorriTra.DataModel.GameStateLogs.Log.LogType.TournamentComplete;
                break;
            case 2:
                result = LorriTra.DataModel.GameStateLogs.Log.LogType.TournamentWonChest;
                break;
            case 3:
                result = LorriTra.DataModel.GameStateLogs.Log.LogType.TournamentRankingDelta;
                break;
            default:
                reader.ThrowEnumException(typeof(LorriTra.DataModel.GameStateLogs.Log.LogType), number);
                break;
        }

        return result;
    }

    /// <summary>
    /// Writes the popup setting: the id as string field 1 when non-empty, and the enable flag as
    /// varint field 2 only when it is true.
    /// </summary>
    private static void Write(LorriTra.DataModel.GDPRPopups value, global::ProtoBuf.ProtoWriter writer)
    {
        if (value.GetType() != typeof(LorriTra.DataModel.GDPRPopups))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(LorriTra.DataModel.GDPRPopups), value.GetType());
        }

        string gdprPopupID = value.gdprPopupID;
        if (gdprPopupID != null && gdprPopupID != "")
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
            ProtoWriter.WriteString(gdprPopupID, writer);
        }

        bool gdprPopupEnable = value.gdprPopupEnable;
        // A false flag is left out, so on read the field stays at whatever value the new instance
        // starts with.
        if (gdprPopupEnable)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteBoolean(gdprPopupEnable, writer);
        }

        ProtoWriter.AppendExtensionData(value, writer);
    }

    /// <summary>
    /// Reads the popup setting, merging into value or creating an instance the first time a field
    /// needs one.
    /// </summary>
    private static LorriTra.DataModel.GDPRPopups Read(LorriTra.DataModel.GDPRPopups value, global::ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (field == 1)
            {
                if (value == null)
                {
                    LorriTra.DataModel.GDPRPopups created = new LorriTra.DataModel.GDPRPopups();
                    ProtoReader.NoteObject(created, reader);
                    value = created;
                }

                // A null string result leaves the id unchanged.
                string text = reader.ReadString();
                if (text != null)
                {
                    value.gdprPopupID = text;
                }
                continue;
            }

            if (field == 2)
            {
                if (value == null)
                {
                    LorriTra.DataModel.GDPRPopups created = new LorriTra.DataModel.GDPRPopups();
                    ProtoReader.NoteObject(created, reader);
                    value = created;
                }

                bool enabled = reader.ReadBoolean();
                value.gdprPopupEnable = enabled;
                continue;
            }

            // Field numbers other than 1 and 2 are kept as extension data so the writer can put
            // them back out.
            if (value == null)
            {
                LorriTra.DataModel.GDPRPopups created = new LorriTra.DataModel.GDPRPopups();
                ProtoReader.NoteObject(created, reader);
                value = created;
            }

            reader.AppendExtensionData(value);
        }

        // With no fields present, a new default instance is returned instead of null.
        if (value == null)
        {
            LorriTra.DataModel.GDPRPopups created = new LorriTra.DataModel.GDPRPopups();
            ProtoReader.NoteObject(created, reader);
            value = created;
        }

        return value;
    }

    /// <summary>
    /// Writes the gender under field 1, with MALE as 1 and FEMALE as 2; there is no member for 0,
    /// so any other value throws.
    /// </summary>
    private static void Write(LorriTra.DataModel.Gender value, global::ProtoBuf.ProtoWriter writer)
    {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        switch (value)
        {
            case LorriTra.DataModel.Gender.MALE:
                ProtoWriter.WriteInt32(1, writer);
                break;
            case LorriTra.DataModel.Gender.FEMALE:
                ProtoWriter.WriteInt32(2, writer);
                break;
            default:
                ProtoWriter.ThrowEnumException(writer, value);
                break;
        }
    }

    /// <summary>
    /// Reads a bare varint for the gender: 1 gives MALE, 2 gives FEMALE, and anything else throws,
    /// including 0.
    /// </summary>
    private static LorriTra.DataModel.Gender Read(LorriTra.DataModel.Gender value, global::ProtoBuf.ProtoReader reader)
    {
        LorriTra.DataModel.Gender result = new LorriTra.DataModel.Gender();
        int number = reader.ReadInt32();
        switch (number)
        {
            case 1:
                result = LorriTra.DataModel.Gender.MALE;
                break;
            case 2:
                result = LorriTra.DataModel.Gender.FEMALE;
                break;
            default:
                reader.ThrowEnumException(typeof(LorriTra.DataModel.Gender), number);
                break;
        }

        return result;
    }

    /// <summary>
    /// Writes a grinding-energy definition: the id as string field 1, four floats as Fixed32 fields
    /// 2, 3, 4 and 6, and an integer type as varint field 5.
    /// </summary>
    private static void Write(LorriTra.DataModel.GrindingEnergyUsageDefinition value, global::ProtoBuf.ProtoWriter writer)
    {
        if (value.GetType() != typeof(LorriTra.DataModel.GrindingEnergyUsageDefinition))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(LorriTra.DataModel.GrindingEnergyUsageDefinition), value.GetType());
        }

        string grindingEnergyId = value.grindingEnergyId;
        // Null and empty ids are both left out.
        if (grindingEnergyId != null && grindingEnergyId != "")
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
            ProtoWriter.WriteString(grindingEnergyId, writer);
        }

        float grindingEnergyLossFactor = value.grindingEnergyLossFactor;
        // The float test treats negative zero as equal to 0f, so it is left out too, while NaN is
        // unequal to 0f and is written; each float takes four bytes after its header.
        if (grindingEnergyLossFactor != 0f)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Fixed32, writer);
            ProtoWriter.WriteSingle(grindingEnergyLossFactor, writer);
        }

        float grindingSCRewardFactor = value.grindingSCRewardFactor;
        if (grindingSCRewardFactor != 0f)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Fixed32, writer);
            ProtoWriter.WriteSingle(grindingSCRewardFactor, writer);
        }

        float grindingXPRewardFactor = value.grindingXPRewardFactor;
        if (grindingXPRewardFactor != 0f)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Fixed32, writer);
            ProtoWriter.WriteSingle(grindingXPRewardFactor, writer);
        }

        // The type goes out as a plain integer varint under field 5, with 0 left out.
        int grindingType = value.grindingType;
        if (grindingType != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteInt32(grindingType, writer);
        }

        float grindingProbability = value.grindingProbability;
        if (grindingProbability != 0f)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Fixed32, writer);
            ProtoWriter.WriteSingle(grindingProbability, writer);
        }

        // Extension data goes last, after field 6.
        ProtoWriter.AppendExtensionData(value, writer);
    }

    /// <summary>
    /// Reads a grinding-energy definition. Fields 2 to 6 are checked in the chain and the id (field
    /// 1) is handled in the else branch, with an instance created on demand.
    /// </summary>
    private static LorriTra.DataModel.GrindingEnergyUsageDefinition Read(LorriTra.DataModel.GrindingEnergyUsageDefinition value, global::ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            string text;
            if (field != 1)
            {
                if (field == 2)
                {
                    if (value == null)
                    {
                        LorriTra.DataModel.GrindingEnergyUsageDefinition created = new LorriTra.DataModel.GrindingEnergyUsageDefinition();
                        ProtoReader.NoteObject(created, reader);
                        value = created;
                    }

                    // ReadSingle expects the four-byte Fixed32 encoding that the writer uses for
                    // fields 2, 3, 4 and 6.
                    float floatValue = reader.ReadSingle();
                    value.grindingEnergyLossFactor = floatValue;
                    continue;
                }

                if (field == 3)
                {
                    if (value == null)
                    {
                        LorriTra.DataModel.GrindingEnergyUsageDefinition created = new LorriTra.DataModel.GrindingEnergyUsageDefinition();
                        ProtoReader.NoteObject(created, reader);
                        value = created;
                    }

                    float floatValue = reader.ReadSingle();
                    value.grindingSCRewardFactor = floatValue;
                    continue;
                }

                if (field == 4)
                {
                    if (value == null)
                    {
                        LorriTra.DataModel.GrindingEnergyUsageDefinition created = new LorriTra.DataModel.GrindingEnergyUsageDefinition();
                        ProtoReader.NoteObject(created, reader);
                        value = created;
                    }

                    float floatValue = reader.ReadSingle();
                    value.grindingXPRewardFactor = floatValue;
                    continue;
                }

                if (field == 5)
                {
                    if (value == null)
                    {
                        LorriTra.DataModel.GrindingEnergyUsageDefinition created = new LorriTra.DataModel.GrindingEnergyUsageDefinition();
                        ProtoReader.NoteObject(created, reader);
                        value = created;
                    }

                    // Field 5 is read as a varint integer, matching the writer.
                    int intValue = reader.ReadInt32();
                    value.grindingType = intValue;
                    continue;
                }

                if (field == 6)
                {
                    if (value == null)
                    {
                        LorriTra.DataModel.GrindingEnergyUsageDefinition created = new LorriTra.DataModel.GrindingEnergyUsageDefinition();
                        ProtoReader.NoteObject(created, reader);
                        value = created;
                    }

                    float floatValue = reader.ReadSingle();
                    value.grindingProbability = floatValue;
                    continue;
                }
            }
            else
            {
                if (value == null)
                {
                    LorriTra.DataModel.GrindingEnergyUsageDefinition created = new LorriTra.DataModel.GrindingEnergyUsageDefinition();
                    ProtoReader.NoteObject(created, reader);
                    value = created;
                }

                // A null result keeps the existing id instead of clearing it.
                text = reader.ReadString();
                if (text != null)
                {
                    value.grindingEnergyId = text;
                }
                continue;
            }
            // Fields above 6 (and any other unmatched numbers) are stored as extension data rather
            // than dropped.
            if (value == null)
            {
                LorriTra.DataModel.GrindingEnergyUsageDefinition created = new LorriTra.DataModel.GrindingEnergyUsageDefinition();
                ProtoReader.NoteObject(created, reader);
                value = created;
            }

            reader.AppendExtensionData(value);
        }

        // An empty message still returns a fresh instance, so the result is never null.
        if (value == null)
        {
            LorriTra.DataModel.GrindingEnergyUsageDefinition created = new LorriTra.DataModel.GrindingEnergyUsageDefinition();
            ProtoReader.NoteObject(created, reader);
            value = created;
        }

        return value;
    }
}
