/*
 * Converts six tournament data-model types to and from the protobuf wire format inside a TypeModel
 * subclass. Each Write first rejects any runtime subtype and then emits fields in ascending number
 * order. It skips values equal to their defaults: null references, null or empty strings, zero
 * ints and false bools. Nested PlayerProfileId and TournamentMatch values go out as
 * length-delimited sub-items through their own Write overloads. Each Read loops over field
 * headers, creates its target lazily the first time it needs one, and merges into the instance
 * passed in. Unknown field numbers are kept as extension data, so a later Write emits them again.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class ProtoSerializer : TypeModel
{
    /// <summary>
    /// Writes player (1) and npc (2) as sub-messages, then playerScore (3) and npcScore (4) as
    /// repeated varints, then playerWon (5), then any extension data; the field numbers must stay
    /// in step with the matching Read below.
    /// </summary>
    private static void Write(LorriTra.DataModel.TournamentMatchCalendarSave obj, ProtoBuf.ProtoWriter writer)
    {
        // The comparison is on the exact runtime type, so an instance of a derived class is
        // refused through ThrowUnexpectedSubtype instead of being written as the base type, which
        // would drop the derived data without any sign.
        if ((object)obj.GetType() != (object)typeof(LorriTra.DataModel.TournamentMatchCalendarSave)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(LorriTra.DataModel.TournamentMatchCalendarSave), obj.GetType());
        LorriTra.DataModel.PlayerProfileId player = obj.player;
        // A null player writes nothing, so the reader sees no field 1 and leaves the target's
        // player as it was; StartSubItem and EndSubItem bracket the nested write so the length
        // prefix that WireType.String needs is filled in once the body's size is known.
        if (player == null) { } else { ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.String, writer); var token = ProtoBuf.ProtoWriter.StartSubItem(player, writer); Write(player, writer); ProtoBuf.ProtoWriter.EndSubItem(token, writer); }
        LorriTra.DataModel.PlayerProfileId npc = obj.npc;
        if (npc == null) { } else { ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.String, writer); var token = ProtoBuf.ProtoWriter.StartSubItem(npc, writer); Write(npc, writer); ProtoBuf.ProtoWriter.EndSubItem(token, writer); }
        // Scores are written unpacked: each element gets its own header, so a list such as [3, 0,
        // 5] becomes three field-3 entries, zero included, and Read rebuilds the count and order
        // exactly; an empty list writes no bytes at all.
        List<int> playerScore = obj.playerScore;
        if (playerScore == null) { } else
        {
            List<int> scores = playerScore;
            foreach (int score in scores)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer); ProtoBuf.ProtoWriter.WriteInt32(score, writer);
            }
        }
        // Same unpacked layout as playerScore, but under field 4 so the two lists stay apart on
        // the wire even when their entries are interleaved.
        List<int> npcScore = obj.npcScore;
        if (npcScore == null) { } else
        {
            List<int> scores = npcScore;
            foreach (int score in scores)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer); ProtoBuf.ProtoWriter.WriteInt32(score, writer);
            }
        }
        bool playerWon = obj.playerWon;
        // Only true is written; when the flag is false the field is absent, and Read leaves
        // playerWon at whatever the target already holds.
        if (playerWon) { ProtoBuf.ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer); ProtoBuf.ProtoWriter.WriteBoolean(playerWon, writer); } else { }
        // Re-emits fields that an earlier Read stored on this object because it did not recognise
        // their numbers, so data from a newer schema survives a load-and-save round trip.
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// obj is either an existing instance to merge into or null; ReadFieldHeader returns 0 at the
    /// end of the message or the enclosing sub-item, which ends the loop.
    /// </summary>
    private static LorriTra.DataModel.TournamentMatchCalendarSave Read(LorriTra.DataModel.TournamentMatchCalendarSave obj, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            if (fieldNumber == 1)
            {
                // The instance is built only once a field actually arrives, and NoteObject
                // registers it with the reader before any nested read runs.
                if (obj == null) { LorriTra.DataModel.TournamentMatchCalendarSave created = new LorriTra.DataModel.TournamentMatchCalendarSave(); ProtoBuf.ProtoReader.NoteObject(created, reader); obj = created; }
                LorriTra.DataModel.PlayerProfileId current = obj.player;
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                // Passing the current value lets the PlayerProfileId reader merge into an existing
                // profile id instead of always building a new one.
                LorriTra.DataModel.PlayerProfileId read = Read(current, reader);
                ProtoBuf.ProtoReader.EndSubItem(token, reader);
                LorriTra.DataModel.PlayerProfileId result = read;
                // The nested Read creates an object even for an empty sub-message, so in practice
                // this keeps player from being cleared by a field that is present.
                if (result != null) { obj.player = result; }
                continue;
            }
            else if (fieldNumber == 2)
            {
                if (obj == null) { LorriTra.DataModel.TournamentMatchCalendarSave created = new LorriTra.DataModel.TournamentMatchCalendarSave(); ProtoBuf.ProtoReader.NoteObject(created, reader); obj = created; }
                LorriTra.DataModel.PlayerProfileId current = obj.npc;
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                LorriTra.DataModel.PlayerProfileId read = Read(current, reader);
                ProtoBuf.ProtoReader.EndSubItem(token, reader);
                LorriTra.DataModel.PlayerProfileId result = read;
                if (result != null) { obj.npc = result; }
                continue;
            }
            else if (fieldNumber == 3)
            {
                if (obj == null) { LorriTra.DataModel.TournamentMatchCalendarSave created = new LorriTra.DataModel.TournamentMatchCalendarSave(); ProtoBuf.ProtoReader.NoteObject(created, reader); obj = created; }
                // New values are appended to whatever the list already holds, so reading into an
                // object that already has scores lengthens the list rather than replacing it.
                List<int> list = obj.playerScore;
                if (list == null) { list = new List<int>(); }
                // Both encodings are accepted. Unpacked varints loop through TryReadFieldHeader,
                // which consumes further headers only while they repeat the same field number. A
                // packed block (WireType.String) is one length-delimited run read value by value
                // while HasSubValue reports bytes left; a packed block holding 3, 0, 5 gives three
                // Adds.
                if (reader.WireType != WireType.String) { int field = reader.FieldNumber; do { list.Add(reader.ReadInt32()); } while (reader.TryReadFieldHeader(field)); }
                else { ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader); while (ProtoBuf.ProtoReader.HasSubValue(WireType.Variant, reader)) list.Add(reader.ReadInt32()); ProtoBuf.ProtoReader.EndSubItem(token, reader); }
                continue;
            }
            else if (fieldNumber == 4)
            {
                if (obj == null) { LorriTra.DataModel.TournamentMatchCalendarSave created = new LorriTra.DataModel.TournamentMatchCalendarSave(); ProtoBuf.ProtoReader.NoteObject(created, reader); obj = created; }
                List<int> list = obj.npcScore;
                if (list == null) { list = new List<int>(); }
                // Same dual-encoding loop as field 3, filling npcScore; the Write method above
                // always produces the unpacked form.
                if (reader.WireType != WireType.String) { int field = reader.FieldNumber; do { list.Add(reader.ReadInt32()); } while (reader.TryReadFieldHeader(field)); }
                else { ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader); while (ProtoBuf.ProtoReader.HasSubValue(WireType.Variant, reader)) list.Add(reader.ReadInt32()); ProtoBuf.ProtoReader.EndSubItem(token, reader); }
                continue;
            }
            else if (fieldNumber == 5)
            {
                if (obj == null) { LorriTra.DataModel.TournamentMatchCalendarSave created = new LorriTra.DataModel.TournamentMatchCalendarSave(); ProtoBuf.ProtoReader.NoteObject(created, reader); obj = created; }
                // Scalar fields are overwritten each time they appear, so if field 5 occurs twice
                // the later value wins, which matches protobuf merge rules.
                bool playerWon = reader.ReadBoolean(); obj.playerWon = playerWon;
                continue;
            }
            // An unrecognised field number still needs a target object, because the raw bytes are
            // stored on it for the extension-data round trip.
            if (obj == null) { LorriTra.DataModel.TournamentMatchCalendarSave created = new LorriTra.DataModel.TournamentMatchCalendarSave(); ProtoBuf.ProtoReader.NoteObject(created, reader); obj = created; }
            reader.AppendExtensionData(obj);
        }
        // A message with no fields at all still yields a fresh default instance, so this Read
        // never returns null.
        if (obj == null) { LorriTra.DataModel.TournamentMatchCalendarSave created = new LorriTra.DataModel.TournamentMatchCalendarSave(); ProtoBuf.ProtoReader.NoteObject(created, reader); obj = created; }
        return obj;
    }

    /// <summary>
    /// Writes id (1) as a string, then the six int weights similarPlayer through worsePlayerTL as
    /// fields 2 to 7, each left out when it is zero.
    /// </summary>
    private static void Write(LorriTra.DataModel.TournamentPlayerProbabilityModifier obj, ProtoBuf.ProtoWriter writer)
    {
        if ((object)obj.GetType() != (object)typeof(LorriTra.DataModel.TournamentPlayerProbabilityModifier)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(LorriTra.DataModel.TournamentPlayerProbabilityModifier), obj.GetType());
        string id = obj.id;
        // Null and empty strings are both left out, so after a round trip an empty id cannot be
        // told apart from an unset one; the reader keeps whatever value the constructor gave.
        if (id == null) { } else if (!(id == ""))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.String, writer); ProtoBuf.ProtoWriter.WriteString(id, writer);
        } else { }
        int similarPlayer = obj.similarPlayer;
        // WriteInt32 with WireType.Variant encodes a negative value as a ten-byte varint, so
        // negative weights cost more space but still read back exactly.
        if (similarPlayer != 0) { ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer); ProtoBuf.ProtoWriter.WriteInt32(similarPlayer, writer); } else { }
        int similarPlayerTL = obj.similarPlayerTL;
        if (similarPlayerTL != 0) { ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer); ProtoBuf.ProtoWriter.WriteInt32(similarPlayerTL, writer); } else { }
        int betterPlayer = obj.betterPlayer;
        if (betterPlayer != 0) { ProtoBuf.ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer); ProtoBuf.ProtoWriter.WriteInt32(betterPlayer, writer); } else { }
        int betterPlayerTL = obj.betterPlayerTL;
        if (betterPlayerTL != 0) { ProtoBuf.ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer); ProtoBuf.ProtoWriter.WriteInt32(betterPlayerTL, writer); } else { }
        int worsePlayer = obj.worsePlayer;
        if (worsePlayer != 0) { ProtoBuf.ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer); ProtoBuf.ProtoWriter.WriteInt32(worsePlayer, writer); } else { }
        int worsePlayerTL = obj.worsePlayerTL;
        if (worsePlayerTL != 0) { ProtoBuf.ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer); ProtoBuf.ProtoWriter.WriteInt32(worsePlayerTL, writer); } else { }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Field numbers 1 to 7 map onto the same members that Write emits; a field that is missing
    /// leaves that member at its constructed or merged value.
    /// </summary>
    private static LorriTra.DataModel.TournamentPlayerProbabilityModifier Read(LorriTra.DataModel.TournamentPlayerProbabilityModifier obj, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            if (fieldNumber == 1)
            {
                if (obj == null) { LorriTra.DataModel.TournamentPlayerProbabilityModifier created = new LorriTra.DataModel.TournamentPlayerProbabilityModifier(); ProtoBuf.ProtoReader.NoteObject(created, reader); obj = created; }
                // The null check keeps the current id when ReadString yields null; an empty string
                // read from the wire is still assigned.
                string value = reader.ReadString(); if (value != null) obj.id = value;
                continue;
            }
            else if (fieldNumber == 2)
            {
                if (obj == null) { LorriTra.DataModel.TournamentPlayerProbabilityModifier created = new LorriTra.DataModel.TournamentPlayerProbabilityModifier(); ProtoBuf.ProtoReader.NoteObject(created, reader); obj = created; }
                int value = reader.ReadInt32(); obj.similarPlayer = value;
                continue;
            }
            else if (fieldNumber == 3)
            {
                if (obj == null) { LorriTra.DataModel.TournamentPlayerProbabilityModifier created = new LorriTra.DataModel.TournamentPlayerProbabilityModifier(); ProtoBuf.ProtoReader.NoteObject(created, reader); obj = created; }
                int value = reader.ReadInt32(); obj.similarPlayerTL = value;
                continue;
            }
            else if (fieldNumber == 4)
            {
                if (obj == null) { LorriTra.DataModel.TournamentPlayerProbabilityModifier created = new LorriTra.DataModel.TournamentPlayerProbabilityModifier(); ProtoBuf.ProtoReader.NoteObject(created, reader); obj = created; }
                int value = reader.ReadInt32(); obj.betterPlayer = value;
                continue;
            }
            else if (fieldNumber == 5)
            {
                if (obj == null) { LorriTra.DataModel.TournamentPlayerProbabilityModifier created = new LorriTra.DataModel.TournamentPlayerProbabilityModifier(); ProtoBuf.ProtoReader.NoteObject(created, reader); obj = created; }
                int value = reader.ReadInt32(); obj.betterPlayerTL = value;
                continue;
            }
            else if (fieldNumber == 6)
            {
                if (obj == null) { LorriTra.DataModel.TournamentPlayerProbabilityModifier created = new LorriTra.DataModel.TournamentPlayerProbabilityModifier(); ProtoBuf.ProtoReader.NoteObject(created, reader); obj = created; }
                int value = reader.ReadInt32(); obj.worsePlayer = value;
                continue;
            }
            else if (fieldNumber == 7)
            {
                if (obj == null) { LorriTra.DataModel.TournamentPlayerProbabilityModifier created = new LorriTra.DataModel.TournamentPlayerProbabilityModifier(); ProtoBuf.ProtoReader.NoteObject(created, reader); obj = created; }
                int value = reader.ReadInt32(); obj.worsePlayerTL = value;
                continue;
            }
            if (obj == null) { LorriTra.DataModel.TournamentPlayerProbabilityModifier created = new LorriTra.DataModel.TournamentPlayerProbabilityModifier(); ProtoBuf.ProtoReader.NoteObject(created, reader); obj = created; }
            reader.AppendExtensionData(obj);
        }
        if (obj == null) { LorriTra.DataModel.TournamentPlayerProbabilityModifier created = new LorriTra.DataModel.TournamentPlayerProbabilityModifier(); ProtoBuf.ProtoReader.NoteObject(created, reader); obj = created; }
        return obj;
    }

    /// <summary>
    /// Writes the two identifier strings (1, 2), seasonNumber (3), the profileId sub-message (4),
    /// turnPassed (5) and score (6), each skipped when it holds its default.
    /// </summary>
    private static void Write(LorriTra.DataModel.TournamentRanking obj, ProtoBuf.ProtoWriter writer)
    {
        if ((object)obj.GetType() != (object)typeof(LorriTra.DataModel.TournamentRanking)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(LorriTra.DataModel.TournamentRanking), obj.GetType());
        string tournamentId = obj.tournamentId;
        if (tournamentId == null) { } else if (!(tournamentId == ""))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.String, writer); ProtoBuf.ProtoWriter.WriteString(tournamentId, writer);
        } else { }
        string tournamentDefinitionId = obj.tournamentDefinitionId;
        if (tournamentDefinitionId == null) { } else if (!(tournamentDefinitionId == ""))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.String, writer); ProtoBuf.ProtoWriter.WriteString(tournamentDefinitionId, writer);
        } else { }
        int seasonNumber = obj.seasonNumber;
        if (seasonNumber != 0) { ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer); ProtoBuf.ProtoWriter.WriteInt32(seasonNumber, writer); } else { }
        LorriTra.DataModel.PlayerProfileId profileId = obj.profileId;
        // The profileId goes out as a length-prefixed sub-item in the same way as the player field
        // of the calendar save, and it is left out entirely when null.
        if (profileId == null) { } else { ProtoBuf.ProtoWriter.WriteFieldHeader(4, WireType.String, writer); var token = ProtoBuf.ProtoWriter.StartSubItem(profileId, writer); Write(profileId, writer); ProtoBuf.ProtoWriter.EndSubItem(token, writer); }
        int turnPassed = obj.turnPassed;
        if (turnPassed != 0) { ProtoBuf.ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer); ProtoBuf.ProtoWriter.WriteInt32(turnPassed, writer); } else { }
        int score = obj.score;
        if (score != 0) { ProtoBuf.ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer); ProtoBuf.ProtoWriter.WriteInt32(score, writer); } else { }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Reads fields 1 to 6 back into a TournamentRanking, merging field 4 into any existing
    /// profileId and keeping unknown fields as extension data.
    /// </summary>
    private static LorriTra.DataModel.TournamentRanking Read(LorriTra.DataModel.TournamentRanking obj, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            if (fieldNumber == 1)
            {
                if (obj == null) { LorriTra.DataModel.TournamentRanking created = new LorriTra.DataModel.TournamentRanking(); ProtoBuf.ProtoReader.NoteObject(created, reader); obj = created; }
                string value = reader.ReadString(); if (value != null) obj.tournamentId = value;
                continue;
            }
            else if (fieldNumber == 2)
            {
                if (obj == null) { LorriTra.DataModel.TournamentRanking created = new LorriTra.DataModel.TournamentRanking(); ProtoBuf.ProtoReader.NoteObject(created, reader); obj = created; }
                string value = reader.ReadString(); if (value != null) obj.tournamentDefinitionId = value;
                continue;
            }
            else if (fieldNumber == 3)
            {
                if (obj == null) { LorriTra.DataModel.TournamentRanking created = new LorriTra.DataModel.TournamentRanking(); ProtoBuf.ProtoReader.NoteObject(created, reader); obj = created; }
                int value = reader.ReadInt32(); obj.seasonNumber = value;
                continue;
            }
            else if (fieldNumber == 4)
            {
                if (obj == null) { LorriTra.DataModel.TournamentRanking created = new LorriTra.DataModel.TournamentRanking(); ProtoBuf.ProtoReader.NoteObject(created, reader); obj = created; }
                // Merging through the current profileId means a partial sub-message updates only
                // the fields it carries on an existing id.
                LorriTra.DataModel.PlayerProfileId current = obj.profileId;
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                LorriTra.DataModel.PlayerProfileId read = Read(current, reader);
                ProtoBuf.ProtoReader.EndSubItem(token, reader);
                LorriTra.DataModel.PlayerProfileId result = read;
                if (result != null) { obj.profileId = result; }
                continue;
            }
            else if (fieldNumber == 5)
            {
                if (obj == null) { LorriTra.DataModel.TournamentRanking created = new LorriTra.DataModel.TournamentRanking(); ProtoBuf.ProtoReader.NoteObject(created, reader); obj = created; }
                int value = reader.ReadInt32(); obj.turnPassed = value;
                continue;
            }
            else if (fieldNumber == 6)
            {
                if (obj == null) { LorriTra.DataModel.TournamentRanking created = new LorriTra.DataModel.TournamentRanking(); ProtoBuf.ProtoReader.NoteObject(created, reader); obj = created; }
                int value = reader.ReadInt32(); obj.score = value;
                continue;
            }
            if (obj == null) { LorriTra.DataModel.TournamentRanking created = new LorriTra.DataModel.TournamentRanking(); ProtoBuf.ProtoReader.NoteObject(created, reader); obj = created; }
            reader.AppendExtensionData(obj);
        }
        if (obj == null) { LorriTra.DataModel.TournamentRanking created = new LorriTra.DataModel.TournamentRanking(); ProtoBuf.ProtoReader.NoteObject(created, reader); obj = created; }
        return obj;
    }

    /// <summary>
    /// Writes seven int weights as fields 1 to 7; an instance whose weights are all zero produces
    /// no field bytes apart from any extension data, and reads back as a default instance.
    /// </summary>
    private static void Write(LorriTra.DataModel.TournamentresultProbability obj, ProtoBuf.ProtoWriter writer)
    {
        if ((object)obj.GetType() != (object)typeof(LorriTra.DataModel.TournamentresultProbability)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(LorriTra.DataModel.TournamentresultProbability), obj.GetType());
        int tlPlayerOverNPC = obj.tlPlayerOverNPC;
        if (tlPlayerOverNPC != 0) { ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); ProtoBuf.ProtoWriter.WriteInt32(tlPlayerOverNPC, writer); } else { }
        int easyVictory = obj.easyVictory;
        if (easyVictory != 0) { ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer); ProtoBuf.ProtoWriter.WriteInt32(easyVictory, writer); } else { }
        int normalVictory = obj.normalVictory;
        if (normalVictory != 0) { ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer); ProtoBuf.ProtoWriter.WriteInt32(normalVictory, writer); } else { }
        int tightVictory = obj.tightVictory;
        if (tightVictory != 0) { ProtoBuf.ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer); ProtoBuf.ProtoWriter.WriteInt32(tightVictory, writer); } else { }
        int easyDefeat = obj.easyDefeat;
        if (easyDefeat != 0) { ProtoBuf.ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer); ProtoBuf.ProtoWriter.WriteInt32(easyDefeat, writer); } else { }
        int normalDefeat = obj.normalDefeat;
        if (normalDefeat != 0) { ProtoBuf.ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer); ProtoBuf.ProtoWriter.WriteInt32(normalDefeat, writer); } else { }
        int tightDefeat = obj.tightDefeat;
        if (tightDefeat != 0) { ProtoBuf.ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer); ProtoBuf.ProtoWriter.WriteInt32(tightDefeat, writer); } else { }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Each known field overwrites its member; because zeros are never written, a member reads as
    /// zero only if the constructor leaves it at zero.
    /// </summary>
    private static LorriTra.DataModel.TournamentresultProbability Read(LorriTra.DataModel.TournamentresultProbability obj, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            if (fieldNumber == 1)
            {
                if (obj == null) { LorriTra.DataModel.TournamentresultProbability created = new LorriTra.DataModel.TournamentresultProbability(); ProtoBuf.ProtoReader.NoteObject(created, reader); obj = created; }
                int value = reader.ReadInt32(); obj.tlPlayerOverNPC = value;
                continue;
            }
            else if (fieldNumber == 2)
            {
                if (obj == null) { LorriTra.DataModel.TournamentresultProbability created = new LorriTra.DataModel.TournamentresultProbability(); ProtoBuf.ProtoReader.NoteObject(created, reader); obj = created; }
                int value = reader.ReadInt32(); obj.easyVictory = value;
                continue;
            }
            else if (fieldNumber == 3)
            {
                if (obj == null) { LorriTra.DataModel.TournamentresultProbability created = new LorriTra.DataModel.TournamentresultProbability(); ProtoBuf.ProtoReader.NoteObject(created, reader); obj = created; }
                int value = reader.ReadInt32(); obj.normalVictory = value;
                continue;
            }
            else if (fieldNumber == 4)
            {
                if (obj == null) { LorriTra.DataModel.TournamentresultProbability created = new LorriTra.DataModel.TournamentresultProbability(); ProtoBuf.ProtoReader.NoteObject(created, reader); obj = created; }
                int value = reader.ReadInt32(); obj.tightVictory = value;
                continue;
            }
            else if (fieldNumber == 5)
            {
                if (obj == null) { LorriTra.DataModel.TournamentresultProbability created = new LorriTra.DataModel.TournamentresultProbability(); ProtoBuf.ProtoReader.NoteObject(created, reader); obj = created; }
                int value = reader.ReadInt32(); obj.easyDefeat = value;
                continue;
            }
            else if (fieldNumber == 6)
            {
                if (obj == null) { LorriTra.DataModel.TournamentresultProbability created = new LorriTra.DataModel.TournamentresultProbability(); ProtoBuf.ProtoReader.NoteObject(created, reader); obj = created; }
                int value = reader.ReadInt32(); obj.normalDefeat = value;
                continue;
            }
            else if (fieldNumber == 7)
            {
                if (obj == null) { LorriTra.DataModel.TournamentresultProbability created = new LorriTra.DataModel.TournamentresultProbability(); ProtoBuf.ProtoReader.NoteObject(created, reader); obj = created; }
                int value = reader.ReadInt32(); obj.tightDefeat = value;
                continue;
            }
            if (obj == null) { LorriTra.DataModel.TournamentresultProbability created = new LorriTra.DataModel.TournamentresultProbability(); ProtoBuf.ProtoReader.NoteObject(created, reader); obj = created; }
            reader.AppendExtensionData(obj);
        }
        if (obj == null) { LorriTra.DataModel.TournamentresultProbability created = new LorriTra.DataModel.TournamentresultProbability(); ProtoBuf.ProtoReader.NoteObject(created, reader); obj = created; }
        return obj;
    }

    /// <summary>
    /// Writes numStarsTournament (1) when it is non-zero, then every element of probabilities as
    /// its own unpacked field-2 varint, in list order.
    /// </summary>
    private static void Write(LorriTra.DataModel.TournamentRoundProbabilityModifier obj, ProtoBuf.ProtoWriter writer)
    {
        if ((object)obj.GetType() != (object)typeof(LorriTra.DataModel.TournamentRoundProbabilityModifier)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(LorriTra.DataModel.TournamentRoundProbabilityModifier), obj.GetType());
        int numStarsTournament = obj.numStarsTournament;
        if (numStarsTournament != 0) { ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); ProtoBuf.ProtoWriter.WriteInt32(numStarsTournament, writer); } else { }
        List<int> probabilities = obj.probabilities;
        if (probabilities == null) { } else
        {
            List<int> items = probabilities;
            foreach (int probability in items)
            {
                // Zero entries are written like any other value, so the positions of the later
                // entries in probabilities are kept.
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer); ProtoBuf.ProtoWriter.WriteInt32(probability, writer);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Reads numStarsTournament and the probabilities list; list entries are appended in the order
    /// they arrive, whether they come packed or unpacked.
    /// </summary>
    private static LorriTra.DataModel.TournamentRoundProbabilityModifier Read(LorriTra.DataModel.TournamentRoundProbabilityModifier obj, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            if (fieldNumber == 1)
            {
                if (obj == null) { LorriTra.DataModel.TournamentRoundProbabilityModifier created = new LorriTra.DataModel.TournamentRoundProbabilityModifier(); ProtoBuf.ProtoReader.NoteObject(created, reader); obj = created; }
                int value = reader.ReadInt32(); obj.numStarsTournament = value;
                continue;
            }
            else if (fieldNumber == 2)
            {
                if (obj == null) { LorriTra.DataModel.TournamentRoundProbabilityModifier created = new LorriTra.DataModel.TournamentRoundProbabilityModifier(); ProtoBuf.ProtoReader.NoteObject(created, reader); obj = created; }
                // Values are appended to any list the target already holds, the same merge
                // behaviour as the score lists.
                List<int> list = obj.probabilities;
                if (list == null) { list = new List<int>(); }
                // TryReadFieldHeader loops over consecutive field-2 headers; if a field-2 run is
                // broken by another field, the outer loop comes back to this branch and appends
                // the rest.
                if (reader.WireType != WireType.String) { int field = reader.FieldNumber; do { list.Add(reader.ReadInt32()); } while (reader.TryReadFieldHeader(field)); }
                else { ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader); while (ProtoBuf.ProtoReader.HasSubValue(WireType.Variant, reader)) list.Add(reader.ReadInt32()); ProtoBuf.ProtoReader.EndSubItem(token, reader); }
                continue;
            }
            if (obj == null) { LorriTra.DataModel.TournamentRoundProbabilityModifier created = new LorriTra.DataModel.TournamentRoundProbabilityModifier(); ProtoBuf.ProtoReader.NoteObject(created, reader); obj = created; }
            reader.AppendExtensionData(obj);
        }
        if (obj == null) { LorriTra.DataModel.TournamentRoundProbabilityModifier created = new LorriTra.DataModel.TournamentRoundProbabilityModifier(); ProtoBuf.ProtoReader.NoteObject(created, reader); obj = created; }
        return obj;
    }

    /// <summary>
    /// Writes every match as a field-1 sub-message, in list order, and then isGroupTurn as field 2
    /// only when it is true.
    /// </summary>
    private static void Write(LorriTra.DataModel.TournamentTurn obj, ProtoBuf.ProtoWriter writer)
    {
        if ((object)obj.GetType() != (object)typeof(LorriTra.DataModel.TournamentTurn)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(LorriTra.DataModel.TournamentTurn), obj.GetType());
        List<LorriTra.DataModel.TournamentMatch> matches = obj.matches;
        if (matches == null) { } else
        {
            List<LorriTra.DataModel.TournamentMatch> items = matches;
            foreach (LorriTra.DataModel.TournamentMatch match in items)
            {
                // Each match gets its own header and length prefix, so the number of matches and
                // their order survive the round trip; a null or empty list writes no field 1.
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.String, writer); var token = ProtoBuf.ProtoWriter.StartSubItem(match, writer); Write(match, writer); ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        bool isGroupTurn = obj.isGroupTurn;
        // A false isGroupTurn is left out, so a reader sees the field as absent and keeps the
        // target's existing value.
        if (isGroupTurn) { ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer); ProtoBuf.ProtoWriter.WriteBoolean(isGroupTurn, writer); } else { }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
}
