/*
 * Maps four tournament data types to and from the protobuf wire format through static Read and
 * Write methods on the partial ProtoSerializer type model. Every Read method takes a possibly null
 * instance and fills it from the reader field by field. It creates the object lazily and always
 * returns a non-null result. Every Write method rejects subclasses, skips fields that hold default
 * values, and writes the remaining ones in field-number order. Nested messages are handled by
 * calling the matching Read or Write overload between StartSubItem and EndSubItem. Unrecognised
 * fields are kept as extension data on read and written back out at the end of each Write.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class ProtoSerializer : TypeModel {
    /// <summary>
    /// Deserializes an Earnings message, merging into the passed instance when it is non-null.
    /// Scalar and string fields read later in the stream overwrite earlier values. Field 1 is
    /// merged as a nested PlayerProfileId, so a repeated field 1 refines the existing profile id
    /// instead of replacing it.
    /// </summary>
    private static LorriTra.DataModel.Tournament.Earnings Read(LorriTra.DataModel.Tournament.Earnings instance, ProtoBuf.ProtoReader source)
    {
        int num;
        // ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends the
        // loop. Each positive value is the field number of the next entry and selects the case
        // below.
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        // Each case creates the instance on the first field it sees and registers
                        // it with NoteObject before any value is assigned. The same block is
                        // repeated in every case because the first field in the stream can have
                        // any number.
                        if (instance == null)
                        {
                            LorriTra.DataModel.Tournament.Earnings earnings = new LorriTra.DataModel.Tournament.Earnings();
                            ProtoReader.NoteObject(earnings, source);
                            instance = earnings;
                        }
                        // The current profile id, which may be null, is passed to the nested Read
                        // so that a second occurrence of field 1 merges into the object already
                        // built by the first.
                        LorriTra.DataModel.PlayerProfileId playerProfileId = instance.playerProfileId;
                        // StartSubItem limits the reader to the length-delimited bytes of this
                        // field, and EndSubItem checks that the nested Read consumed all of them
                        // before the outer loop resumes.
                        SubItemToken subItemToken = ProtoReader.StartSubItem(source);
                        LorriTra.DataModel.PlayerProfileId playerProfileId2 = ProtoSerializer.Read(playerProfileId, source);
                        ProtoReader.EndSubItem(subItemToken, source);
                        LorriTra.DataModel.PlayerProfileId val = playerProfileId2;
                        // When the nested Read returns null, the existing profile id is left in
                        // place.
                        if (val != null)
                        {
                            instance.playerProfileId = val;
                        }
                        continue;
                    }
                case 2:
                    {
                        if (instance == null)
                        {
                            LorriTra.DataModel.Tournament.Earnings earnings2 = new LorriTra.DataModel.Tournament.Earnings();
                            ProtoReader.NoteObject(earnings2, source);
                            instance = earnings2;
                        }
                        // Field 2 is read as a 64-bit integer. Because it is assigned with no
                        // condition, a later field 2 in the stream replaces an earlier one.
                        long num2 = source.ReadInt64();
                        instance.creationTimestamp = num2;
                        continue;
                    }
                case 3:
                    {
                        if (instance == null)
                        {
                            LorriTra.DataModel.Tournament.Earnings earnings3 = new LorriTra.DataModel.Tournament.Earnings();
                            ProtoReader.NoteObject(earnings3, source);
                            instance = earnings3;
                        }
                        long num2 = source.ReadInt64();
                        instance.consumedTimestamp = num2;
                        continue;
                    }
                case 4:
                    {
                        if (instance == null)
                        {
                            LorriTra.DataModel.Tournament.Earnings earnings4 = new LorriTra.DataModel.Tournament.Earnings();
                            ProtoReader.NoteObject(earnings4, source);
                            instance = earnings4;
                        }
                        // Booleans arrive as varints and are stored directly. A value that is
                        // absent from the stream leaves isConsumed as it already was.
                        bool flag = source.ReadBoolean();
                        instance.isConsumed = flag;
                        continue;
                    }
                case 5:
                    {
                        if (instance == null)
                        {
                            LorriTra.DataModel.Tournament.Earnings earnings5 = new LorriTra.DataModel.Tournament.Earnings();
                            ProtoReader.NoteObject(earnings5, source);
                            instance = earnings5;
                        }
                        // A null string from the reader leaves the stored value unchanged. An
                        // empty string is stored, which replaces any earlier value.
                        string text = source.ReadString();
                        if (text != null)
                        {
                            instance.chestClassId = text;
                        }
                        continue;
                    }
                case 6:
                    {
                        if (instance == null)
                        {
                            LorriTra.DataModel.Tournament.Earnings earnings6 = new LorriTra.DataModel.Tournament.Earnings();
                            ProtoReader.NoteObject(earnings6, source);
                            instance = earnings6;
                        }
                        string text = source.ReadString();
                        if (text != null)
                        {
                            instance.chestInstanceId = text;
                        }
                        continue;
                    }
                // Field numbers jump from 6 to 9 here. A field 7 or 8 in the stream is not matched
                // by any case and falls through to the extension-data path after the switch.
                case 9:
                    {
                        if (instance == null)
                        {
                            LorriTra.DataModel.Tournament.Earnings earnings7 = new LorriTra.DataModel.Tournament.Earnings();
                            ProtoReader.NoteObject(earnings7, source);
                            instance = earnings7;
                        }
                        bool flag = source.ReadBoolean();
                        instance.chestConsumed = flag;
                        continue;
                    }
                case 10:
                    {
                        if (instance == null)
                        {
                            LorriTra.DataModel.Tournament.Earnings earnings8 = new LorriTra.DataModel.Tournament.Earnings();
                            ProtoReader.NoteObject(earnings8, source);
                            instance = earnings8;
                        }
                        string text = source.ReadString();
                        if (text != null)
                        {
                            instance.eventChestId = text;
                        }
                        continue;
                    }
            }
            // Control reaches here only for field numbers with no case. The raw field is attached
            // to the instance as extension data, so a Write on the same object can emit it again
            // unchanged.
            if (instance == null)
            {
                LorriTra.DataModel.Tournament.Earnings earnings9 = new LorriTra.DataModel.Tournament.Earnings();
                ProtoReader.NoteObject(earnings9, source);
                instance = earnings9;
            }
            source.AppendExtensionData((IExtensible)instance);
        }
        // An empty message, or one whose header ends the loop straight away, still produces a
        // fresh registered instance, so callers never receive null.
        if (instance == null)
        {
            LorriTra.DataModel.Tournament.Earnings earnings10 = new LorriTra.DataModel.Tournament.Earnings();
            ProtoReader.NoteObject(earnings10, source);
            instance = earnings10;
        }
        return instance;
    }

    /// <summary>
    /// Serializes the four surface-colour strings of TournamentBracketGUIParameters as fields 1 to
    /// 4, each length-delimited.
    /// </summary>
    private static void Write(LorriTra.DataModel.TournamentBracketGUIParameters instance, ProtoBuf.ProtoWriter dest)
    {
        // Only the exact declared type is accepted. A subclass instance makes
        // ThrowUnexpectedSubtype throw before anything is written, so no partial output is
        // produced.
        if (instance.GetType() != typeof(LorriTra.DataModel.TournamentBracketGUIParameters))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(LorriTra.DataModel.TournamentBracketGUIParameters), instance.GetType());
        }
        string text = instance.colorPlayerPathClay;
        // Null and empty strings are both left out. Because Read does not assign absent fields, an
        // empty colour round-trips to whatever default the fresh instance holds. For example, ""
        // written here is omitted, and on read a new object keeps its initial value.
        if (text != null && text != "")
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            ProtoWriter.WriteString(text, dest);
        }
        string text3 = instance.colorPlayerPathHard;
        if (text3 != null && text3 != "")
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
            ProtoWriter.WriteString(text3, dest);
        }
        string text5 = instance.colorPlayerPathGrass;
        if (text5 != null && text5 != "")
        {
            ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
            ProtoWriter.WriteString(text5, dest);
        }
        string text7 = instance.colorPlayerPathIndoor;
        if (text7 != null && text7 != "")
        {
            ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
            ProtoWriter.WriteString(text7, dest);
        }
        // Unknown fields stored by an earlier Read are appended after the known fields, which
        // keeps them through a read/write round trip.
        ProtoWriter.AppendExtensionData((IExtensible)instance, dest);
    }

    /// <summary>
    /// Deserializes TournamentBracketGUIParameters. It follows the same lazy-creation and merge
    /// rules as the Earnings reader, and all four known fields are strings.
    /// </summary>
    private static LorriTra.DataModel.TournamentBracketGUIParameters Read(LorriTra.DataModel.TournamentBracketGUIParameters instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        if (instance == null)
                        {
                            LorriTra.DataModel.TournamentBracketGUIParameters tournamentBracketGUIParameters = new LorriTra.DataModel.TournamentBracketGUIParameters();
                            ProtoReader.NoteObject(tournamentBracketGUIParameters, source);
                            instance = tournamentBracketGUIParameters;
                        }
                        // When field 1 appears twice, the last non-null value wins.
                        string text = source.ReadString();
                        if (text != null)
                        {
                            instance.colorPlayerPathClay = text;
                        }
                        continue;
                    }
                case 2:
                    {
                        if (instance == null)
                        {
                            LorriTra.DataModel.TournamentBracketGUIParameters tournamentBracketGUIParameters2 = new LorriTra.DataModel.TournamentBracketGUIParameters();
                            ProtoReader.NoteObject(tournamentBracketGUIParameters2, source);
                            instance = tournamentBracketGUIParameters2;
                        }
                        string text = source.ReadString();
                        if (text != null)
                        {
                            instance.colorPlayerPathHard = text;
                        }
                        continue;
                    }
                case 3:
                    {
                        if (instance == null)
                        {
                            LorriTra.DataModel.TournamentBracketGUIParameters tournamentBracketGUIParameters3 = new LorriTra.DataModel.TournamentBracketGUIParameters();
                            ProtoReader.NoteObject(tournamentBracketGUIParameters3, source);
                            instance = tournamentBracketGUIParameters3;
                        }
                        string text = source.ReadString();
                        if (text != null)
                        {
                            instance.colorPlayerPathGrass = text;
                        }
                        continue;
                    }
                case 4:
                    {
                        if (instance == null)
                        {
                            LorriTra.DataModel.TournamentBracketGUIParameters tournamentBracketGUIParameters4 = new LorriTra.DataModel.TournamentBracketGUIParameters();
                            ProtoReader.NoteObject(tournamentBracketGUIParameters4, source);
                            instance = tournamentBracketGUIParameters4;
                        }
                        string text = source.ReadString();
                        if (text != null)
                        {
                            instance.colorPlayerPathIndoor = text;
                        }
                        continue;
                    }
            }
            // Field numbers other than 1 to 4 are kept as extension data and are not discarded.
            if (instance == null)
            {
                LorriTra.DataModel.TournamentBracketGUIParameters tournamentBracketGUIParameters5 = new LorriTra.DataModel.TournamentBracketGUIParameters();
                ProtoReader.NoteObject(tournamentBracketGUIParameters5, source);
                instance = tournamentBracketGUIParameters5;
            }
            source.AppendExtensionData((IExtensible)instance);
        }
        // Returns a new instance when the stream held no fields, so the result is never null.
        if (instance == null)
        {
            LorriTra.DataModel.TournamentBracketGUIParameters tournamentBracketGUIParameters6 = new LorriTra.DataModel.TournamentBracketGUIParameters();
            ProtoReader.NoteObject(tournamentBracketGUIParameters6, source);
            instance = tournamentBracketGUIParameters6;
        }
        return instance;
    }

    /// <summary>
    /// Serializes a TournamentCalendarSave: two integer counters, two string ids and two repeated
    /// nested messages. The order in which fields are written follows their field numbers 1 to 6.
    /// </summary>
    private static void Write(LorriTra.DataModel.TournamentCalendarSave instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(LorriTra.DataModel.TournamentCalendarSave))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(LorriTra.DataModel.TournamentCalendarSave), instance.GetType());
        }
        int num = instance.seasonNumber;
        // Zero is treated as the default and is not written. For example, seasonNumber 3 is
        // emitted as tag byte 0x08, from (1 << 3) | 0 for a varint, followed by 0x03, while
        // seasonNumber 0 emits nothing at all.
        if (num != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(num, dest);
        }
        int num2 = instance.weekNumber;
        if (num2 != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoWriter.WriteInt32(num2, dest);
        }
        string text = instance.tournamentDefinitionId;
        if (text != null && text != "")
        {
            ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
            ProtoWriter.WriteString(text, dest);
        }
        // The list is written unpacked. Each element gets its own field-4 header, which is tag
        // 0x22 for a length-delimited field, so three matches produce three separate entries. A
        // null list and an empty list both write nothing.
        List<LorriTra.DataModel.TournamentMatchCalendarSave> list = instance.playerTournamentMatchs;
        if (list != null)
        {
            foreach (LorriTra.DataModel.TournamentMatchCalendarSave item in list)
            {
                ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
                // StartSubItem reserves the length prefix for this element, and EndSubItem fills
                // it in once the nested Write has finished.
                SubItemToken token = ProtoWriter.StartSubItem(item, dest);
                Write(item, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
        }
        // The group results use the same one-header-per-element layout as field 4, under field
        // number 5.
        List<LorriTra.DataModel.GroupPlayerResult> list3 = instance.playerGroupResult;
        if (list3 != null)
        {
            foreach (LorriTra.DataModel.GroupPlayerResult item2 in list3)
            {
                ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
                SubItemToken token2 = ProtoWriter.StartSubItem(item2, dest);
                Write(item2, dest);
                ProtoWriter.EndSubItem(token2, dest);
            }
        }
        string text3 = instance.playerGroupId;
        if (text3 != null && text3 != "")
        {
            ProtoWriter.WriteFieldHeader(6, WireType.String, dest);
            ProtoWriter.WriteString(text3, dest);
        }
        // Unknown fields retained from a previous Read are emitted last.
        ProtoWriter.AppendExtensionData((IExtensible)instance, dest);
    }

    /// <summary>
    /// Deserializes TournamentCalendarSave. It handles the repeated nested fields 4 and 5 with an
    /// inner loop that reads a run of same-numbered entries.
    /// </summary>
    private static LorriTra.DataModel.TournamentCalendarSave Read(LorriTra.DataModel.TournamentCalendarSave instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        if (instance == null)
                        {
                            LorriTra.DataModel.TournamentCalendarSave tournamentCalendarSave = new LorriTra.DataModel.TournamentCalendarSave();
                            ProtoReader.NoteObject(tournamentCalendarSave, source);
                            instance = tournamentCalendarSave;
                        }
                        // The integer counters are assigned as read. A counter that is absent from
                        // the stream keeps its existing value, which is 0 on a fresh instance.
                        int num2 = source.ReadInt32();
                        instance.seasonNumber = num2;
                        continue;
                    }
                case 2:
                    {
                        if (instance == null)
                        {
                            LorriTra.DataModel.TournamentCalendarSave tournamentCalendarSave2 = new LorriTra.DataModel.TournamentCalendarSave();
                            ProtoReader.NoteObject(tournamentCalendarSave2, source);
                            instance = tournamentCalendarSave2;
                        }
                        int num2 = source.ReadInt32();
                        instance.weekNumber = num2;
                        continue;
                    }
                case 3:
                    {
                        if (instance == null)
                        {
                            LorriTra.DataModel.TournamentCalendarSave tournamentCalendarSave3 = new LorriTra.DataModel.TournamentCalendarSave();
                            ProtoReader.NoteObject(tournamentCalendarSave3, source);
                            instance = tournamentCalendarSave3;
                        }
                        string text = source.ReadString();
                        if (text != null)
                        {
                            instance.tournamentDefinitionId = text;
                        }
                        continue;
                    }
                case 4:
                    {
                        if (instance == null)
                        {
                            LorriTra.DataModel.TournamentCalendarSave tournamentCalendarSave4 = new LorriTra.DataModel.TournamentCalendarSave();
                            ProtoReader.NoteObject(tournamentCalendarSave4, source);
                            instance = tournamentCalendarSave4;
                        }
                        // The existing list on the instance is reused when there is one, so that
                        // decoded items are appended after any items already present.
                        List<LorriTra.DataModel.TournamentMatchCalendarSave> list = instance.playerTournamentMatchs ?? new List<LorriTra.DataModel.TournamentMatchCalendarSave>();
                        // The field number is captured so that the inner loop can keep consuming
                        // entries for as long as the next header has this same number.
                        int fieldNumber = source.FieldNumber;
                        // Each element is read into a fresh object by passing null, so elements
                        // are never merged into each other. TryReadFieldHeader consumes the next
                        // header only if it matches. For example, entries 4,4,4,6 give three loop
                        // passes here, and field 6 is then handled by the outer loop.
                        do
                        {
                            List<LorriTra.DataModel.TournamentMatchCalendarSave> list2 = list;
                            SubItemToken subItemToken = ProtoReader.StartSubItem(source);
                            LorriTra.DataModel.TournamentMatchCalendarSave tournamentMatchCalendarSave = ProtoSerializer.Read((LorriTra.DataModel.TournamentMatchCalendarSave)null, source);
                            ProtoReader.EndSubItem(subItemToken, source);
                            list2.Add(tournamentMatchCalendarSave);
                        }
                        while (source.TryReadFieldHeader(fieldNumber));
                        continue;
                    }
                case 5:
                    {
                        if (instance == null)
                        {
                            LorriTra.DataModel.TournamentCalendarSave tournamentCalendarSave5 = new LorriTra.DataModel.TournamentCalendarSave();
                            ProtoReader.NoteObject(tournamentCalendarSave5, source);
                            instance = tournamentCalendarSave5;
                        }
                        // Group results follow the same pattern as field 4. An existing list is
                        // reused, and consecutive field-5 entries are drained in a single pass.
                        List<LorriTra.DataModel.GroupPlayerResult> list3 = instance.playerGroupResult ?? new List<LorriTra.DataModel.GroupPlayerResult>();
                        int fieldNumber2 = source.FieldNumber;
                        do
                        {
                            List<LorriTra.DataModel.GroupPlayerResult> list4 = list3;
                            SubItemToken subItemToken2 = ProtoReader.StartSubItem(source);
                            // GroupPlayerResult elements are each decoded from their own
                            // length-delimited sub-item, starting from a null target.
                            LorriTra.DataModel.GroupPlayerResult groupPlayerResult = ProtoSerializer.Read((LorriTra.DataModel.GroupPlayerResult)null, source);
                            ProtoReader.EndSubItem(subItemToken2, source);
                            list4.Add(groupPlayerResult);
                        }
                        while (source.TryReadFieldHeader(fieldNumber2));
                        continue;
                    }
                case 6:
                    {
                        if (instance == null)
                        {
                            LorriTra.DataModel.TournamentCalendarSave tournamentCalendarSave6 = new LorriTra.DataModel.TournamentCalendarSave();
                            ProtoReader.NoteObject(tournamentCalendarSave6, source);
                            instance = tournamentCalendarSave6;
                        }
                        string text = source.ReadString();
                        if (text != null)
                        {
                            instance.playerGroupId = text;
                        }
                        continue;
                    }
            }
            if (instance == null)
            {
                LorriTra.DataModel.TournamentCalendarSave tournamentCalendarSave7 = new LorriTra.DataModel.TournamentCalendarSave();
                ProtoReader.NoteObject(tournamentCalendarSave7, source);
                instance = tournamentCalendarSave7;
            }
            // Field numbers above 6 or otherwise unmatched are kept as extension data on the
            // instance.
            source.AppendExtensionData((IExtensible)instance);
        }
        // Guarantees a non-null, registered result even when no fields were present.
        if (instance == null)
        {
            LorriTra.DataModel.TournamentCalendarSave tournamentCalendarSave8 = new LorriTra.DataModel.TournamentCalendarSave();
            ProtoReader.NoteObject(tournamentCalendarSave8, source);
            instance = tournamentCalendarSave8;
        }
        return instance;
    }

    /// <summary>
    /// Serializes a TournamentCategory, which has 32 numbered fields. These are strings, a nested
    /// OperationStatus, repeated int, float and string lists, int counters, a bool and two floats.
    /// Each field is written only when it holds a non-default value.
    /// </summary>
    private static void Write(LorriTra.DataModel.TournamentCategory instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(LorriTra.DataModel.TournamentCategory))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(LorriTra.DataModel.TournamentCategory), instance.GetType());
        }
        string text = instance.tournamentCategoryId;
        if (text != null && text != "")
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            ProtoWriter.WriteString(text, dest);
        }
        LorriTra.DataModel.OperationStatus operationStatus = instance.operationStatus;
        // The status is written as a nested length-delimited message under field 2. When it is
        // null the field is omitted entirely.
        if (operationStatus != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
            SubItemToken token = ProtoWriter.StartSubItem(operationStatus, dest);
            Write(operationStatus, dest);
            ProtoWriter.EndSubItem(token, dest);
        }
        string text3 = instance.nameId;
        if (text3 != null && text3 != "")
        {
            ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
            ProtoWriter.WriteString(text3, dest);
        }
        string text5 = instance.iconId;
        if (text5 != null && text5 != "")
        {
            ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
            ProtoWriter.WriteString(text5, dest);
        }
        // The int lists for fields 5 and 8 are written unpacked, one varint entry per element.
        // Elements equal to 0 are still written, because only the list itself is checked for null.
        List<int> list = instance.points;
        if (list != null)
        {
            foreach (int item in list)
            {
                ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
                ProtoWriter.WriteInt32(item, dest);
            }
        }
        List<float> list3 = instance.winnerSimulationConfiguration;
        if (list3 != null)
        {
            foreach (float item2 in list3)
            {
                // Each float is written as a Fixed32 value, which is always four bytes regardless
                // of its magnitude. Zero elements in the list are still written.
                ProtoWriter.WriteFieldHeader(6, WireType.Fixed32, dest);
                ProtoWriter.WriteSingle(item2, dest);
            }
        }
        string text7 = instance.trophyIconId;
        if (text7 != null && text7 != "")
        {
            ProtoWriter.WriteFieldHeader(7, WireType.String, dest);
            ProtoWriter.WriteString(text7, dest);
        }
        List<int> list5 = instance.hardCurrencyReward;
        if (list5 != null)
        {
            foreach (int item3 in list5)
            {
                ProtoWriter.WriteFieldHeader(8, WireType.Variant, dest);
                ProtoWriter.WriteInt32(item3, dest);
            }
        }
        string text9 = instance.categoryImageId;
        if (text9 != null && text9 != "")
        {
            ProtoWriter.WriteFieldHeader(9, WireType.String, dest);
            ProtoWriter.WriteString(text9, dest);
        }
        List<string> list7 = instance.rewardChestClassIds;
        if (list7 != null)
        {
            // Each element of the string lists for fields 10 and 18 becomes its own
            // length-delimited entry. Unlike the single string fields, empty elements are not
            // filtered out here.
            foreach (string item4 in list7)
            {
                ProtoWriter.WriteFieldHeader(10, WireType.String, dest);
                ProtoWriter.WriteString(item4, dest);
            }
        }
        string text11 = instance.audioIDPreMatch;
        if (text11 != null && text11 != "")
        {
            ProtoWriter.WriteFieldHeader(11, WireType.String, dest);
            ProtoWriter.WriteString(text11, dest);
        }
        string text13 = instance.audioIDBreak;
        if (text13 != null && text13 != "")
        {
            ProtoWriter.WriteFieldHeader(12, WireType.String, dest);
            ProtoWriter.WriteString(text13, dest);
        }
        string text15 = instance.audioIDSetWon;
        if (text15 != null && text15 != "")
        {
            ProtoWriter.WriteFieldHeader(13, WireType.String, dest);
            ProtoWriter.WriteString(text15, dest);
        }
        string text17 = instance.audioIDFinalSet;
        if (text17 != null && text17 != "")
        {
            ProtoWriter.WriteFieldHeader(14, WireType.String, dest);
            ProtoWriter.WriteString(text17, dest);
        }
        string text19 = instance.audioIDGameSetmatch;
        if (text19 != null && text19 != "")
        {
            ProtoWriter.WriteFieldHeader(15, WireType.String, dest);
            ProtoWriter.WriteString(text19, dest);
        }
        string text21 = instance.audioIDYouWon;
        if (text21 != null && text21 != "")
        {
            ProtoWriter.WriteFieldHeader(16, WireType.String, dest);
            ProtoWriter.WriteString(text21, dest);
        }
        string text23 = instance.audioIDYouLost;
        if (text23 != null && text23 != "")
        {
            ProtoWriter.WriteFieldHeader(17, WireType.String, dest);
            ProtoWriter.WriteString(text23, dest);
        }
        List<string> list9 = instance.audioIDBracket;
        if (list9 != null)
        {
            foreach (string item5 in list9)
            {
                ProtoWriter.WriteFieldHeader(18, WireType.String, dest);
                ProtoWriter.WriteString(item5, dest);
            }
        }
        // The nine integer settings in fields 19 to 27 are each left out when they are 0. A reader
        // therefore cannot tell a stored 0 from a field that was never set.
        int num = instance.minRank;
        if (num != 0)
        {
            ProtoWriter.WriteFieldHeader(19, WireType.Variant, dest);
            ProtoWriter.WriteInt32(num, dest);
        }
        int num2 = instance.starCount;
        if (num2 != 0)
        {
            ProtoWriter.WriteFieldHeader(20, WireType.Variant, dest);
            ProtoWriter.WriteInt32(num2, dest);
        }
        int num3 = instance.weekDuration;
        if (num3 != 0)
        {
            ProtoWriter.WriteFieldHeader(21, WireType.Variant, dest);
            ProtoWriter.WriteInt32(num3, dest);
        }
        int num4 = instance.turnCount;
        if (num4 != 0)
        {
            ProtoWriter.WriteFieldHeader(22, WireType.Variant, dest);
            ProtoWriter.WriteInt32(num4, dest);
        }
        int num5 = instance.groupCount;
        if (num5 != 0)
        {
            ProtoWriter.WriteFieldHeader(23, WireType.Variant, dest);
            ProtoWriter.WriteInt32(num5, dest);
        }
        int num6 = instance.totalGroupParticipants;
        if (num6 != 0)
        {
            ProtoWriter.WriteFieldHeader(24, WireType.Variant, dest);
            ProtoWriter.WriteInt32(num6, dest);
        }
        int num7 = instance.seedCount;
        if (num7 != 0)
        {
            ProtoWriter.WriteFieldHeader(25, WireType.Variant, dest);
            ProtoWriter.WriteInt32(num7, dest);
        }
        int num8 = instance.playerInitialPosition;
        if (num8 != 0)
        {
            ProtoWriter.WriteFieldHeader(26, WireType.Variant, dest);
            ProtoWriter.WriteInt32(num8, dest);
        }
        int num9 = instance.setsGagnants;
        if (num9 != 0)
        {
            ProtoWriter.WriteFieldHeader(27, WireType.Variant, dest);
            ProtoWriter.WriteInt32(num9, dest);
        }
        // The configuration id in field 28 follows the same null-or-empty omission rule as the
        // other single strings.
        string text25 = instance.tournamentCategoryConfigurationId;
        if (text25 != null && text25 != "")
        {
            ProtoWriter.WriteFieldHeader(28, WireType.String, dest);
            ProtoWriter.WriteString(text25, dest);
        }
        bool flag = instance.tieBreakEnabledInLastSet;
        // Only true is written. False is the default, and leaving it out matches how Read treats
        // absent fields.
        if (flag)
        {
            ProtoWriter.WriteFieldHeader(29, WireType.Variant, dest);
            ProtoWriter.WriteBoolean(flag, dest);
        }
        float num10 = instance.trophyIconVerticalOffset;
        // The comparison treats -0f as equal to 0f, so negative zero is omitted as well. NaN is
        // not equal to 0f, so a NaN value is written. Field 30 with wire type Fixed32 needs a
        // two-byte tag, 0xF5 0x01, from (30 << 3) | 5 = 245.
        if (num10 != 0f)
        {
            ProtoWriter.WriteFieldHeader(30, WireType.Fixed32, dest);
            ProtoWriter.WriteSingle(num10, dest);
        }
        float num11 = instance.trophyIconScale;
        if (num11 != 0f)
        {
            ProtoWriter.WriteFieldHeader(31, WireType.Fixed32, dest);
            ProtoWriter.WriteSingle(num11, dest);
        }
        // Field 32 is the first field whose tag does not fit in one byte: (32 << 3) | 2 = 258,
        // which is encoded as 0x82 0x02 before the string length and bytes.
        string text27 = instance.audioIDMatch;
        if (text27 != null && text27 != "")
        {
            ProtoWriter.WriteFieldHeader(32, WireType.String, dest);
            ProtoWriter.WriteString(text27, dest);
        }
        // Unknown fields kept from a previous Read are emitted after the last known field, field
        // 32.
        ProtoWriter.AppendExtensionData((IExtensible)instance, dest);
    }
}
