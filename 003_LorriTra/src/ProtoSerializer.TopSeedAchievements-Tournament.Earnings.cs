/*
 * Hand-written protobuf-net read and write routines for TopSeedAchievements, its CommunityGiftType
 * enum, Tournament and Tournament.Earnings, added to a partial TypeModel. Each Read loops over
 * field headers until ReadFieldHeader returns zero or less, dispatches on the field number, and
 * sends unknown numbers to extension data. Each Write emits only non-default fields, in ascending
 * field-number order, and appends extension data last. Nested messages are bracketed by
 * StartSubItem/EndSubItem tokens, and the overload that runs is picked by the static type of the
 * argument, so every nested type needs a matching Read and Write overload.
 */
#pragma warning disable CS1591
#pragma warning disable CS0612
#pragma warning disable CS3021

using System.Collections.Generic;
using LorriTra.DataModel;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class ProtoSerializer : TypeModel
{
    /// <summary>
    /// Fills the passed instance in place, or builds a new one when value is null. The result is
    /// never null. Only message bodies are handled here; the caller owns any sub-item bracket
    /// around them.
    /// </summary>
    private static TopSeedAchievements Read(TopSeedAchievements value, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            // The object is created lazily on the first field, so a caller-supplied instance has
            // incoming fields merged into it rather than being replaced. NoteObject registers the
            // new object with the reader before any nested read can run.
            if (value == null)
            {
                value = new TopSeedAchievements();
                ProtoReader.NoteObject(value, reader);
            }

            string text;
            switch (field)
            {
                case 1:
                    text = reader.ReadString();
                    // A null read leaves any existing string in place instead of clearing it.
                    if (text != null) value.communityGiftId = text;
                    break;
                case 2:
                    // isEnabled is carried as an Int32 varint, not a boolean, so any integer value
                    // round-trips unchanged.
                    value.isEnabled = reader.ReadInt32();
                    break;
                case 3:
                    text = reader.ReadString();
                    if (text != null) value.giftCampaignId = text;
                    break;
                case 4:
                    value.firstAvailableYear = reader.ReadInt32();
                    break;
                case 5:
                    value.firstAvailableWeek = reader.ReadInt32();
                    break;
                case 6:
                    value.lastAvailableYear = reader.ReadInt32();
                    break;
                case 7:
                    value.lastAvailableWeek = reader.ReadInt32();
                    break;
                case 8:
                    value.firstAvailableRank = reader.ReadInt32();
                    break;
                case 9:
                    value.lastAvailableRank = reader.ReadInt32();
                    break;
                case 10:
                    value.timeReference = reader.ReadInt32();
                    break;
                case 11:
                    // startDate is the only field here read as a Double, so it uses the fixed
                    // 64-bit wire format rather than a varint.
                    value.startDate = reader.ReadDouble();
                    break;
                case 12:
                    value.timeDuration = reader.ReadInt32();
                    break;
                case 13:
                    // Field 13 goes to the CommunityGiftType overload, which reads a bare Int32
                    // with no sub-item bracket and throws for numbers outside 1 to 4.
                    value.communityGiftType = Read(value.communityGiftType, reader);
                    break;
                case 14:
                    // Repeated string field: the loop reads consecutive field-14 entries as one
                    // run.
                    List<string> arguments = value.giftArguments;
                    if (arguments == null)
                    {
                        arguments = new List<string>();
                    }
                    // FieldNumber is the number of the header just read, which is 14 here.
                    // TryReadFieldHeader only consumes the next header when it repeats this
                    // number, so the first different field falls back to the outer while loop.
                    int argumentField = reader.FieldNumber;
                    do
                    {
                        // Each entry is appended as read, including duplicates, so three
                        // consecutive field-14 strings add three items in wire order.
                        arguments.Add(reader.ReadString());
                    } while (reader.TryReadFieldHeader(argumentField));
                    break;
                case 15:
                    text = reader.ReadString();
                    if (text != null) value.communityIconPopUp = text;
                    break;
                case 16:
                    text = reader.ReadString();
                    if (text != null) value.communityIconBonus = text;
                    break;
                case 17:
                    text = reader.ReadString();
                    if (text != null) value.popupTitle = text;
                    break;
                case 18:
                    text = reader.ReadString();
                    if (text != null) value.popupLegend = text;
                    break;
                case 19:
                    text = reader.ReadString();
                    if (text != null) value.popupBonusTitle = text;
                    break;
                case 20:
                    text = reader.ReadString();
                    if (text != null) value.popupBonusTitleShort = text;
                    break;
                case 21:
                    text = reader.ReadString();
                    if (text != null) value.popupBonusDesc = text;
                    break;
                case 22:
                    text = reader.ReadString();
                    if (text != null) value.popupButton = text;
                    break;
                case 23:
                    text = reader.ReadString();
                    if (text != null) value.popupExpiredLegend = text;
                    break;
                case 24:
                    text = reader.ReadString();
                    if (text != null) value.communityIconBonusMatch = text;
                    break;
                case 25:
                    // Fields 25 and 26 are also plain Int32 flags rather than booleans.
                    value.activeWithDeepLink = reader.ReadInt32();
                    break;
                case 26:
                    value.activeWithCode = reader.ReadInt32();
                    break;
                default:
                    // Unrecognised field numbers are kept as extension data on the object instead
                    // of being dropped.
                    reader.AppendExtensionData(value);
                    break;
            }
        }

        // A message with no fields never enters the loop, so this still returns a fresh,
        // registered instance rather than null.
        if (value == null)
        {
            value = new TopSeedAchievements();
            ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    /// <summary>
    /// Writes the enum as field 1 with varint wire type. Only the numbers 1 to 4 are accepted: for
    /// example, 3 is written as the varint 3, while 0 or 5 raise an enum exception after the header
    /// has already been written.
    /// </summary>
    private static void Write(TopSeedAchievements.CommunityGiftType value, ProtoWriter writer)
    {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        int number = (int)value;
        if (number >= 1 && number <= 4)
        {
            ProtoWriter.WriteInt32(number, writer);
        }
        else
        {
            ProtoWriter.ThrowEnumException(writer, value);
        }
    }

    /// <summary>
    /// The incoming value argument is ignored, and the result comes only from the wire. For
    /// example, a read of 4 is cast to the enum, while 0 throws before the cast is reached.
    /// </summary>
    private static TopSeedAchievements.CommunityGiftType Read(TopSeedAchievements.CommunityGiftType value, ProtoReader reader)
    {
        int number = reader.ReadInt32();
        if (number < 1 || number > 4)
        {
            reader.ThrowEnumException(typeof(TopSeedAchievements.CommunityGiftType), number);
        }
        return (TopSeedAchievements.CommunityGiftType)number;
    }

    /// <summary>
    /// Writes a Tournament body field by field. Default values are skipped: null or empty strings,
    /// zero integers and null lists. A zero season or a null definition therefore produces no bytes
    /// and reads back as the type's default.
    /// </summary>
    private static void Write(Tournament value, ProtoWriter writer)
    {
        // The exact-type check rejects any subclass, because this writer only knows the fields of
        // Tournament itself.
        if (value.GetType() != typeof(Tournament))
        {
            ThrowUnexpectedSubtype(typeof(Tournament), value.GetType());
        }

        SubItemToken token;

        string tournamentId = value.tournamentId;
        if (!string.IsNullOrEmpty(tournamentId))
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            ProtoWriter.WriteString(tournamentId, writer);
        }

        OperationStatus operationStatus = value.operationStatus;
        if (operationStatus != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            // StartSubItem opens a length-delimited body for the nested message, and EndSubItem
            // with the same token closes it. The two calls must pair up around exactly one nested
            // Write.
            token = ProtoWriter.StartSubItem(operationStatus, writer);
            Write(operationStatus, writer);
            ProtoWriter.EndSubItem(token, writer);
        }

        int season = value.season;
        if (season != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32(season, writer);
        }

        int startWeek = value.startWeek;
        if (startWeek != 0)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteInt32(startWeek, writer);
        }

        TournamentDefinition definition = value.definition;
        if (definition != null)
        {
            ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
            token = ProtoWriter.StartSubItem(definition, writer);
            Write(definition, writer);
            ProtoWriter.EndSubItem(token, writer);
        }

        List<TournamentTurn> turns = value.turns;
        if (turns != null)
        {
            // Repeated message field written unpacked: each element gets its own field-6 header
            // and sub-item. A null list and an empty list both write nothing, so a reader cannot
            // tell them apart.
            foreach (TournamentTurn turn in turns)
            {
                ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
                token = ProtoWriter.StartSubItem(turn, writer);
                Write(turn, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }

        List<PlayerProfile.PlayerEarning> playerEarnings = value.playerEarnings;
        if (playerEarnings != null)
        {
            foreach (PlayerProfile.PlayerEarning playerEarning in playerEarnings)
            {
                ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
                token = ProtoWriter.StartSubItem(playerEarning, writer);
                Write(playerEarning, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }

        // Field 8 writes Tournament.Earnings through the overload at the end of this file.
        List<Tournament.Earnings> earnings = value.earnings;
        if (earnings != null)
        {
            foreach (Tournament.Earnings earning in earnings)
            {
                ProtoWriter.WriteFieldHeader(8, WireType.String, writer);
                token = ProtoWriter.StartSubItem(earning, writer);
                Write(earning, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }

        // Numbering jumps from 8 to 10, and no field 9 is ever written for Tournament.
        int chestSeed = value.chestSeed;
        if (chestSeed != 0)
        {
            ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
            ProtoWriter.WriteInt32(chestSeed, writer);
        }

        int groupDayCount = value.groupDayCount;
        if (groupDayCount != 0)
        {
            ProtoWriter.WriteFieldHeader(11, WireType.Variant, writer);
            ProtoWriter.WriteInt32(groupDayCount, writer);
        }

        int playerGroup = value.playerGroup;
        if (playerGroup != 0)
        {
            ProtoWriter.WriteFieldHeader(12, WireType.Variant, writer);
            ProtoWriter.WriteInt32(playerGroup, writer);
        }

        List<GroupPlayerResults> groupPhaseResults = value.groupPhaseResults;
        if (groupPhaseResults != null)
        {
            foreach (GroupPlayerResults result in groupPhaseResults)
            {
                ProtoWriter.WriteFieldHeader(13, WireType.String, writer);
                token = ProtoWriter.StartSubItem(result, writer);
                Write(result, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }

        int savedGroupDay = value.savedGroupDay;
        if (savedGroupDay != 0)
        {
            ProtoWriter.WriteFieldHeader(14, WireType.Variant, writer);
            ProtoWriter.WriteInt32(savedGroupDay, writer);
        }

        // Extension data collected by Read is written after all known fields, so unknown fields
        // survive a read-then-write cycle.
        ProtoWriter.AppendExtensionData(value, writer);
    }

    /// <summary>
    /// Mirrors Write(Tournament), with the same lazy creation, null-preserving assignments and
    /// repeated-field loops as the TopSeedAchievements reader.
    /// </summary>
    private static Tournament Read(Tournament value, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (value == null)
            {
                value = new Tournament();
                ProtoReader.NoteObject(value, reader);
            }

            SubItemToken token;
            int listField;
            switch (field)
            {
                case 1:
                    string tournamentId = reader.ReadString();
                    if (tournamentId != null) value.tournamentId = tournamentId;
                    break;
                case 2:
                    // The current operationStatus is handed to the nested Read, so a second
                    // field-2 occurrence merges into the existing object. The result is only
                    // assigned when it is non-null.
                    OperationStatus currentStatus = value.operationStatus;
                    // The sub-item token must be ended after the nested Read returns, or the
                    // reader's position stays inside the nested message.
                    token = ProtoReader.StartSubItem(reader);
                    OperationStatus operationStatus = Read(currentStatus, reader);
                    ProtoReader.EndSubItem(token, reader);
                    if (operationStatus != null) value.operationStatus = operationStatus;
                    break;
                case 3:
                    value.season = reader.ReadInt32();
                    break;
                case 4:
                    value.startWeek = reader.ReadInt32();
                    break;
                case 5:
                    TournamentDefinition currentDefinition = value.definition;
                    token = ProtoReader.StartSubItem(reader);
                    TournamentDefinition definition = Read(currentDefinition, reader);
                    ProtoReader.EndSubItem(token, reader);
                    if (definition != null) value.definition = definition;
                    break;
                case 6:
                    List<TournamentTurn> turns = value.turns;
                    if (turns == null)
                    {
                        turns = new List<TournamentTurn>();
                    }
                    // Same run-reading pattern as the string list. Here each element is read
                    // inside its own sub-item, and null is passed in, so every element is a new
                    // object.
                    listField = reader.FieldNumber;
                    do
                    {
                        token = ProtoReader.StartSubItem(reader);
                        // The cast to TournamentTurn selects the overload, because a bare null
                        // would not pick a single Read method.
                        TournamentTurn turn = Read((TournamentTurn)null, reader);
                        ProtoReader.EndSubItem(token, reader);
                        turns.Add(turn);
                    } while (reader.TryReadFieldHeader(listField));
                    break;
                case 7:
                    List<PlayerProfile.PlayerEarning> playerEarnings = value.playerEarnings;
                    if (playerEarnings == null)
                    {
                        playerEarnings = new List<PlayerProfile.PlayerEarning>();
                    }
                    listField = reader.FieldNumber;
                    do
                    {
                        token = ProtoReader.StartSubItem(reader);
                        PlayerProfile.PlayerEarning playerEarning = Read((PlayerProfile.PlayerEarning)null, reader);
                        ProtoReader.EndSubItem(token, reader);
                        playerEarnings.Add(playerEarning);
                    } while (reader.TryReadFieldHeader(listField));
                    break;
                case 8:
                    List<Tournament.Earnings> earnings = value.earnings;
                    if (earnings == null)
                    {
                        earnings = new List<Tournament.Earnings>();
                    }
                    // Earnings are collected in wire order. Two consecutive field-8 entries add
                    // two separately read objects, even when their contents are identical.
                    listField = reader.FieldNumber;
                    do
                    {
                        token = ProtoReader.StartSubItem(reader);
                        Tournament.Earnings earning = Read((Tournament.Earnings)null, reader);
                        ProtoReader.EndSubItem(token, reader);
                        earnings.Add(earning);
                    } while (reader.TryReadFieldHeader(listField));
                    break;
                // Field 9 has no case here, so a field-9 entry falls through to the default branch
                // and is kept as extension data.
                case 10:
                    value.chestSeed = reader.ReadInt32();
                    break;
                case 11:
                    value.groupDayCount = reader.ReadInt32();
                    break;
                case 12:
                    value.playerGroup = reader.ReadInt32();
                    break;
                case 13:
                    List<GroupPlayerResults> groupPhaseResults = value.groupPhaseResults;
                    if (groupPhaseResults == null)
                    {
                        groupPhaseResults = new List<GroupPlayerResults>();
                    }
                    listField = reader.FieldNumber;
                    do
                    {
                        token = ProtoReader.StartSubItem(reader);
                        GroupPlayerResults result = Read((GroupPlayerResults)null, reader);
                        ProtoReader.EndSubItem(token, reader);
                        groupPhaseResults.Add(result);
                    } while (reader.TryReadFieldHeader(listField));
                    break;
                case 14:
                    value.savedGroupDay = reader.ReadInt32();
                    break;
                default:
                    // Unknown fields, including any field 9, are appended to the Tournament's
                    // extension data.
                    reader.AppendExtensionData(value);
                    break;
            }
        }

        // An empty Tournament message yields a new instance, never null.
        if (value == null)
        {
            value = new Tournament();
            ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    /// <summary>
    /// Writes one earnings entry as fields 1 to 6, 9 and 10, skipping null or empty strings, zero
    /// timestamps and false flags. Fields 7 and 8 are never written.
    /// </summary>
    private static void Write(Tournament.Earnings value, ProtoWriter writer)
    {
        // As with Tournament, a subclass instance is rejected before any bytes are written.
        if (value.GetType() != typeof(Tournament.Earnings))
        {
            ThrowUnexpectedSubtype(typeof(Tournament.Earnings), value.GetType());
        }

        PlayerProfileId playerProfileId = value.playerProfileId;
        if (playerProfileId != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            // The PlayerProfileId is the only nested message in an earnings entry, so it alone
            // needs a sub-item token.
            SubItemToken token = ProtoWriter.StartSubItem(playerProfileId, writer);
            Write(playerProfileId, writer);
            ProtoWriter.EndSubItem(token, writer);
        }

        long creationTimestamp = value.creationTimestamp;
        // Timestamps are written as Int64 varints and only when non-zero, so a zero timestamp
        // reads back as the default 0.
        if (creationTimestamp != 0L)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt64(creationTimestamp, writer);
        }

        long consumedTimestamp = value.consumedTimestamp;
        if (consumedTimestamp != 0L)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt64(consumedTimestamp, writer);
        }

        bool isConsumed = value.isConsumed;
        // A false boolean produces no bytes, so only true values appear on the wire for fields 4
        // and 9.
        if (isConsumed)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(isConsumed, writer);
        }

        string chestClassId = value.chestClassId;
        // An empty chestClassId is treated like null and omitted, so an empty string reads back as
        // the field's default.
        if (!string.IsNullOrEmpty(chestClassId))
        {
            ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
            ProtoWriter.WriteString(chestClassId, writer);
        }

        string chestInstanceId = value.chestInstanceId;
        if (!string.IsNullOrEmpty(chestInstanceId))
        {
            ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
            ProtoWriter.WriteString(chestInstanceId, writer);
        }

        bool chestConsumed = value.chestConsumed;
        if (chestConsumed)
        {
            ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(chestConsumed, writer);
        }

        string eventChestId = value.eventChestId;
        if (!string.IsNullOrEmpty(eventChestId))
        {
            ProtoWriter.WriteFieldHeader(10, WireType.String, writer);
            ProtoWriter.WriteString(eventChestId, writer);
        }

        // Any extension data stored on the entry is written after its known fields.
        ProtoWriter.AppendExtensionData(value, writer);
    }
}

#pragma warning restore CS1591
#pragma warning restore CS0612
#pragma warning restore CS3021
