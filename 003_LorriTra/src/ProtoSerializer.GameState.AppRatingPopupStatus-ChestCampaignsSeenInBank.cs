/*
 * Converts several game-state save types to and from the protobuf wire format through
 * protobuf-net's low-level ProtoWriter and ProtoReader. Each Write overload first rejects
 * subclasses, then emits only the fields that hold a non-default value, each with its field number
 * and wire type. Nested messages and list elements are framed by StartSubItem/EndSubItem calls,
 * and each of those calls the ProtoSerializer overload for the element's type. Each Read overload
 * loops over field headers, creates the target object on the first field it sees, and stores
 * unknown field numbers as extension data. Each Write must use the same field numbers as the
 * matching Read.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using LorriTra.DataModel;

public sealed partial class ProtoSerializer : TypeModel
{
    /// <summary>
    /// Fills an existing instance, or a new one when obj is null, with fields 1 to 6. A field that
    /// is absent from the stream leaves the instance's current value in place, so the defaults come
    /// from the constructor or from the object passed in.
    /// </summary>
    private static LorriTra.DataModel.GameState.AppRatingPopupStatus Read(LorriTra.DataModel.GameState.AppRatingPopupStatus obj, ProtoBuf.ProtoReader reader)
    {
        int field;
        // ReadFieldHeader returns 0 at the end of the current message or sub-message, which ends
        // the loop. Fields can arrive in any order, and a repeated scalar field simply overwrites
        // the earlier value.
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (field == 1)
            {
                // The object is built lazily inside each branch so that a caller-supplied instance
                // is reused. NoteObject registers a newly created instance with the reader at the
                // moment it comes into being.
                if (obj == null)
                {
                    obj = new LorriTra.DataModel.GameState.AppRatingPopupStatus();
                    ProtoBuf.ProtoReader.NoteObject((object) obj, reader);
                }
                // Field 1 is a varint. For example, the bytes 0x08 0x05 decode to field 1 with the
                // value 5, which is stored in lastDisplayTimeRatingPopup.
                int int32 = reader.ReadInt32();
                obj.lastDisplayTimeRatingPopup = int32;
            }
            else if (field == 2)
            {
                if (obj == null)
                {
                    obj = new LorriTra.DataModel.GameState.AppRatingPopupStatus();
                    ProtoBuf.ProtoReader.NoteObject((object) obj, reader);
                }
                int int32 = reader.ReadInt32();
                obj.lastDisplayMatchesNumberRatingPopup = int32;
            }
            else if (field == 3)
            {
                if (obj == null)
                {
                    obj = new LorriTra.DataModel.GameState.AppRatingPopupStatus();
                    ProtoBuf.ProtoReader.NoteObject((object) obj, reader);
                }
                // Booleans arrive as varints, where 0 is false and any other value is true.
                bool flag = reader.ReadBoolean();
                obj.hasDisplayedAppRatingPopup = flag;
            }
            else if (field == 4)
            {
                if (obj == null)
                {
                    obj = new LorriTra.DataModel.GameState.AppRatingPopupStatus();
                    ProtoBuf.ProtoReader.NoteObject((object) obj, reader);
                }
                int int32 = reader.ReadInt32();
                obj.numberOfDisplayTimes = int32;
            }
            else if (field == 5)
            {
                if (obj == null)
                {
                    obj = new LorriTra.DataModel.GameState.AppRatingPopupStatus();
                    ProtoBuf.ProtoReader.NoteObject((object) obj, reader);
                }
                bool flag = reader.ReadBoolean();
                obj.neverAskAgain = flag;
            }
            else if (field == 6)
            {
                if (obj == null)
                {
                    obj = new LorriTra.DataModel.GameState.AppRatingPopupStatus();
                    ProtoBuf.ProtoReader.NoteObject((object) obj, reader);
                }
                int int32 = reader.ReadInt32();
                obj.userRating = int32;
            }
            else
            {
                // Any field number other than 1 to 6 is kept as extension data rather than
                // dropped. This lets a later Write re-emit the field when the type supports it.
                if (obj == null)
                {
                    obj = new LorriTra.DataModel.GameState.AppRatingPopupStatus();
                    ProtoBuf.ProtoReader.NoteObject((object) obj, reader);
                }
                reader.AppendExtensionData((IExtensible) obj);
            }
        }
        // An empty message, or a stream with no fields, still yields a non-null instance. Callers
        // never receive null from this method.
        if (obj == null)
        {
            obj = new LorriTra.DataModel.GameState.AppRatingPopupStatus();
            ProtoBuf.ProtoReader.NoteObject((object) obj, reader);
        }
        return obj;
    }

    /// <summary>
    /// Writes the three string fields of AssetBundleConfig and then any preserved extension data.
    /// </summary>
    private static void Write(LorriTra.DataModel.GameState.AssetBundleConfig obj, ProtoBuf.ProtoWriter writer)
    {
        // Only the exact type is accepted. A subclass would have fields this method cannot emit,
        // so it is rejected with an exception instead of being written partially.
        if ((object) obj.GetType() != (object) typeof(LorriTra.DataModel.GameState.AssetBundleConfig))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(LorriTra.DataModel.GameState.AssetBundleConfig), obj.GetType());
        string filename = obj.filename;
        // Both null and empty strings are skipped. A reader therefore cannot tell them apart, and
        // the field ends up with the instance's default value after a round trip.
        if (filename != null && filename != "")
        {
            // The key byte is (field << 3) | wire type. For field 1 with the length-delimited type
            // 2, that is 0x0A, followed by the UTF-8 length and then the bytes.
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(filename, writer);
        }
        string baseURL = obj.baseURL;
        if (baseURL != null && baseURL != "")
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(baseURL, writer);
        }
        string assetName = obj.assetName;
        if (assetName != null && assetName != "")
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(assetName, writer);
        }
        // Extension data is appended last, so unknown fields read earlier are written back after
        // the known fields.
        ProtoBuf.ProtoWriter.AppendExtensionData((IExtensible) obj, writer);
    }

    /// <summary>
    /// Reads fields 1 to 3 into an AssetBundleConfig, reusing obj when it is supplied and creating
    /// one when it is null.
    /// </summary>
    private static LorriTra.DataModel.GameState.AssetBundleConfig Read(LorriTra.DataModel.GameState.AssetBundleConfig obj, ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (field == 1)
            {
                if (obj == null)
                {
                    obj = new LorriTra.DataModel.GameState.AssetBundleConfig();
                    ProtoBuf.ProtoReader.NoteObject((object) obj, reader);
                }
                string str = reader.ReadString();
                // A null result leaves the existing value untouched rather than clearing it.
                if (str != null)
                    obj.filename = str;
            }
            else if (field == 2)
            {
                if (obj == null)
                {
                    obj = new LorriTra.DataModel.GameState.AssetBundleConfig();
                    ProtoBuf.ProtoReader.NoteObject((object) obj, reader);
                }
                string str = reader.ReadString();
                if (str != null)
                    obj.baseURL = str;
            }
            else if (field == 3)
            {
                if (obj == null)
                {
                    obj = new LorriTra.DataModel.GameState.AssetBundleConfig();
                    ProtoBuf.ProtoReader.NoteObject((object) obj, reader);
                }
                string str = reader.ReadString();
                if (str != null)
                    obj.assetName = str;
            }
            else
            {
                if (obj == null)
                {
                    obj = new LorriTra.DataModel.GameState.AssetBundleConfig();
                    ProtoBuf.ProtoReader.NoteObject((object) obj, reader);
                }
                // Unrecognised field numbers go into the extension store, matching the
                // AppendExtensionData call in Write.
                reader.AppendExtensionData((IExtensible) obj);
            }
        }
        if (obj == null)
        {
            obj = new LorriTra.DataModel.GameState.AssetBundleConfig();
            ProtoBuf.ProtoReader.NoteObject((object) obj, reader);
        }
        return obj;
    }

    /// <summary>
    /// Writes a CareerHistory. The lists and nested profile are written as length-delimited
    /// sub-messages, and the scalar fields are written only when they are non-zero.
    /// </summary>
    private static void Write(LorriTra.DataModel.GameState.CareerHistory obj, ProtoBuf.ProtoWriter writer)
    {
        if ((object) obj.GetType() != (object) typeof(LorriTra.DataModel.GameState.CareerHistory))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(LorriTra.DataModel.GameState.CareerHistory), obj.GetType());
        List<LorriTra.DataModel.TournamentCalendarSave> calendarTournaments = obj.calendarTournaments;
        if (calendarTournaments != null)
        {
            // This is the expanded form of foreach. The enumerator is disposed in finally, and it
            // throws if the list is modified while it is being written.
            List<LorriTra.DataModel.TournamentCalendarSave>.Enumerator enumerator = calendarTournaments.GetEnumerator();
            try
            {
                while (enumerator.MoveNext())
                {
                    LorriTra.DataModel.TournamentCalendarSave current = enumerator.Current;
                    // Every element gets its own field-1 header, so the list is written unpacked.
                    // Three tournaments produce three separate field-1 entries, and a null or
                    // empty list writes nothing.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                    // StartSubItem reserves the length prefix, and EndSubItem fills it in once the
                    // nested Write has finished. The token must be passed back to the same writer.
                    SubItemToken token1 = ProtoBuf.ProtoWriter.StartSubItem((object) current, writer);
                    ProtoSerializer.Write(current, writer);
                    ProtoBuf.ProtoWriter.EndSubItem(token1, writer);
                }
            }
            finally
            {
                enumerator.Dispose();
            }
        }
        List<LorriTra.DataModel.MatchFactsStats> matchFactsCareer = obj.matchFactsCareer;
        if (matchFactsCareer != null)
        {
            List<LorriTra.DataModel.MatchFactsStats>.Enumerator enumerator = matchFactsCareer.GetEnumerator();
            try
            {
                while (enumerator.MoveNext())
                {
                    LorriTra.DataModel.MatchFactsStats current = enumerator.Current;
                    ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                    SubItemToken token1 = ProtoBuf.ProtoWriter.StartSubItem((object) current, writer);
                    ProtoSerializer.Write(current, writer);
                    ProtoBuf.ProtoWriter.EndSubItem(token1, writer);
                }
            }
            finally
            {
                enumerator.Dispose();
            }
        }
        // The nested profile is written only when it is non-null. Its Read counterpart merges into
        // any existing oldPlayer.
        LorriTra.DataModel.PlayerProfile oldPlayer = obj.oldPlayer;
        if (oldPlayer != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
            SubItemToken token1 = ProtoBuf.ProtoWriter.StartSubItem((object) oldPlayer, writer);
            ProtoSerializer.Write(oldPlayer, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token1, writer);
        }
        List<LorriTra.DataModel.GameState.MostFacedOpponent> mostFacedOpponents = obj.mostFacedOpponents;
        if (mostFacedOpponents != null)
        {
            List<LorriTra.DataModel.GameState.MostFacedOpponent>.Enumerator enumerator = mostFacedOpponents.GetEnumerator();
            try
            {
                while (enumerator.MoveNext())
                {
                    LorriTra.DataModel.GameState.MostFacedOpponent current = enumerator.Current;
                    ProtoBuf.ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
                    SubItemToken token1 = ProtoBuf.ProtoWriter.StartSubItem((object) current, writer);
                    ProtoSerializer.Write(current, writer);
                    ProtoBuf.ProtoWriter.EndSubItem(token1, writer);
                }
            }
            finally
            {
                enumerator.Dispose();
            }
        }
        // Zero is treated as the default and is not written. A negative int32 is still written as
        // a sign-extended varint that takes 10 bytes.
        int lastSeason = obj.lastSeason;
        if (lastSeason != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(lastSeason, writer);
        }
        int lastWeek = obj.lastWeek;
        if (lastWeek != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(lastWeek, writer);
        }
        // Field 7 is a 64-bit varint. Like the other numbers, it is omitted when it equals 0.
        long restartDateTicks = obj.restartDateTicks;
        if (restartDateTicks != 0L)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt64(restartDateTicks, writer);
        }
        // The test is written as !(x == 0) so that NaN is still emitted, because NaN == 0 is
        // false. Negative zero compares equal to 0, so it is skipped and reads back as the
        // instance's default.
        float bestTennisLevel = obj.bestTennisLevel;
        if (!(bestTennisLevel == 0.0f))
        {
            // Fixed32 writes exactly 4 little-endian bytes after the key. For field 8 the key is
            // (8 << 3) | 5, which is 0x45.
            ProtoBuf.ProtoWriter.WriteFieldHeader(8, WireType.Fixed32, writer);
            ProtoBuf.ProtoWriter.WriteSingle(bestTennisLevel, writer);
        }
        float endTennisLevel = obj.endTennisLevel;
        if (!(endTennisLevel == 0.0f))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(9, WireType.Fixed32, writer);
            ProtoBuf.ProtoWriter.WriteSingle(endTennisLevel, writer);
        }
        // Ranks are written unpacked, with one field-10 varint per element. For example, [3, 7]
        // becomes 0x50 0x03 0x50 0x07.
        List<int> rankHistory = obj.rankHistory;
        if (rankHistory != null)
        {
            List<int>.Enumerator enumerator = rankHistory.GetEnumerator();
            try
            {
                while (enumerator.MoveNext())
                {
                    int current = enumerator.Current;
                    ProtoBuf.ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
                    ProtoBuf.ProtoWriter.WriteInt32(current, writer);
                }
            }
            finally
            {
                enumerator.Dispose();
            }
        }
        int bestRank = obj.bestRank;
        if (bestRank != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(11, WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(bestRank, writer);
        }
        // This list holds the same element type as matchFactsCareer but uses its own field 12. The
        // two lists therefore stay separate on the wire.
        List<LorriTra.DataModel.MatchFactsStats> compressedMatchFactsCareer = obj.compressedMatchFactsCareer;
        if (compressedMatchFactsCareer != null)
        {
            List<LorriTra.DataModel.MatchFactsStats>.Enumerator enumerator = compressedMatchFactsCareer.GetEnumerator();
            try
            {
                while (enumerator.MoveNext())
                {
                    LorriTra.DataModel.MatchFactsStats current = enumerator.Current;
                    ProtoBuf.ProtoWriter.WriteFieldHeader(12, WireType.String, writer);
                    SubItemToken token1 = ProtoBuf.ProtoWriter.StartSubItem((object) current, writer);
                    ProtoSerializer.Write(current, writer);
                    ProtoBuf.ProtoWriter.EndSubItem(token1, writer);
                }
            }
            finally
            {
                enumerator.Dispose();
            }
        }
        // Unknown fields captured when this object was read are re-emitted after the twelve known
        // fields.
        ProtoBuf.ProtoWriter.AppendExtensionData((IExtensible) obj, writer);
    }

    /// <summary>
    /// Reads a CareerHistory. Repeated message fields are consumed in runs, and field 10 accepts
    /// both the packed and the unpacked encoding.
    /// </summary>
    private static LorriTra.DataModel.GameState.CareerHistory Read(LorriTra.DataModel.GameState.CareerHistory obj, ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (field == 1)
            {
                if (obj == null)
                {
                    obj = new LorriTra.DataModel.GameState.CareerHistory();
                    ProtoBuf.ProtoReader.NoteObject((object) obj, reader);
                }
                List<LorriTra.DataModel.TournamentCalendarSave> list1 = obj.calendarTournaments ?? new List<LorriTra.DataModel.TournamentCalendarSave>();
                // The current field number is kept so that TryReadFieldHeader keeps consuming
                // entries only while the next header has the same number. A different header stays
                // unread for the outer loop.
                int tag1 = reader.FieldNumber;
                do
                {
                    List<LorriTra.DataModel.TournamentCalendarSave> list2 = list1;
                    // Each element is its own length-delimited sub-message. StartSubItem limits
                    // the reader to that length, so the nested Read stops at the element's end.
                    SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // A null first argument makes the nested Read create a fresh element, so every
                    // entry is a new object.
                    LorriTra.DataModel.TournamentCalendarSave tournamentCalendarSave = ProtoSerializer.Read((LorriTra.DataModel.TournamentCalendarSave) null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    // Elements are appended in stream order, so list order matches the order in
                    // which they were written.
                    list2.Add(tournamentCalendarSave);
                }
                while (reader.TryReadFieldHeader(tag1));
            }
            else if (field == 2)
            {
                if (obj == null)
                {
                    obj = new LorriTra.DataModel.GameState.CareerHistory();
                    ProtoBuf.ProtoReader.NoteObject((object) obj, reader);
                }
                List<LorriTra.DataModel.MatchFactsStats> list1 = obj.matchFactsCareer ?? new List<LorriTra.DataModel.MatchFactsStats>();
                int tag1 = reader.FieldNumber;
                do
                {
                    List<LorriTra.DataModel.MatchFactsStats> list2 = list1;
                    SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    LorriTra.DataModel.MatchFactsStats matchFactsStats = ProtoSerializer.Read((LorriTra.DataModel.MatchFactsStats) null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    list2.Add(matchFactsStats);
                }
                while (reader.TryReadFieldHeader(tag1));
            }
            else if (field == 3)
            {
                if (obj == null)
                {
                    obj = new LorriTra.DataModel.GameState.CareerHistory();
                    ProtoBuf.ProtoReader.NoteObject((object) obj, reader);
                }
                SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                // The current oldPlayer is passed in, so a second field-3 entry merges into the
                // same profile rather than replacing it.
                LorriTra.DataModel.PlayerProfile playerProfile = ProtoSerializer.Read(obj.oldPlayer, reader);
                ProtoBuf.ProtoReader.EndSubItem(token, reader);
                LorriTra.DataModel.PlayerProfile player = playerProfile;
                // The result is assigned only when it is non-null.
                if (player != null)
                    obj.oldPlayer = player;
            }
            else if (field == 4)
            {
                if (obj == null)
                {
                    obj = new LorriTra.DataModel.GameState.CareerHistory();
                    ProtoBuf.ProtoReader.NoteObject((object) obj, reader);
                }
                List<LorriTra.DataModel.GameState.MostFacedOpponent> list1 = obj.mostFacedOpponents ?? new List<LorriTra.DataModel.GameState.MostFacedOpponent>();
                int tag1 = reader.FieldNumber;
                do
                {
                    List<LorriTra.DataModel.GameState.MostFacedOpponent> list2 = list1;
                    SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    LorriTra.DataModel.GameState.MostFacedOpponent mostFacedOpponent = ProtoSerializer.Read((LorriTra.DataModel.GameState.MostFacedOpponent) null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    list2.Add(mostFacedOpponent);
                }
                while (reader.TryReadFieldHeader(tag1));
            }
            else if (field == 5)
            {
                if (obj == null)
                {
                    obj = new LorriTra.DataModel.GameState.CareerHistory();
                    ProtoBuf.ProtoReader.NoteObject((object) obj, reader);
                }
                int int32 = reader.ReadInt32();
                obj.lastSeason = int32;
            }
            else if (field == 6)
            {
                if (obj == null)
                {
                    obj = new LorriTra.DataModel.GameState.CareerHistory();
                    ProtoBuf.ProtoReader.NoteObject((object) obj, reader);
                }
                int int32 = reader.ReadInt32();
                obj.lastWeek = int32;
            }
            else if (field == 7)
            {
                if (obj == null)
                {
                    obj = new LorriTra.DataModel.GameState.CareerHistory();
                    ProtoBuf.ProtoReader.NoteObject((object) obj, reader);
                }
                long int64 = reader.ReadInt64();
                obj.restartDateTicks = int64;
            }
            else if (field == 8)
            {
                if (obj == null)
                {
                    obj = new LorriTra.DataModel.GameState.CareerHistory();
                    ProtoBuf.ProtoReader.NoteObject((object) obj, reader);
                }
                float single = reader.ReadSingle();
                obj.bestTennisLevel = single;
            }
            else if (field == 9)
            {
                if (obj == null)
                {
                    obj = new LorriTra.DataModel.GameState.CareerHistory();
                    ProtoBuf.ProtoReader.NoteObject((object) obj, reader);
                }
                float single = reader.ReadSingle();
                obj.endTennisLevel = single;
            }
            else if (field == 10)
            {
                if (obj == null)
                {
                    obj = new LorriTra.DataModel.GameState.CareerHistory();
                    ProtoBuf.ProtoReader.NoteObject((object) obj, reader);
                }
                List<int> intList = obj.rankHistory ?? new List<int>();
                // A length-delimited wire type here means packed encoding, where all values sit
                // inside one block. For example, 0x52 0x02 0x03 0x07 yields 3 and 7.
                if (reader.WireType == WireType.String)
                {
                    SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // HasSubValue reports whether the packed block still has bytes left, and each
                    // ReadInt32 consumes one varint from it.
                    while (ProtoBuf.ProtoReader.HasSubValue(WireType.Variant, reader))
                        intList.Add(reader.ReadInt32());
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                }
                else
                {
                    // In the unpacked form each value has its own field-10 header. Consecutive
                    // ones are read in this do-while, which matches what Write produces.
                    int tag = reader.FieldNumber;
                    do
                    {
                        intList.Add(reader.ReadInt32());
                    }
                    while (reader.TryReadFieldHeader(tag));
                }
            }
            else if (field == 11)
            {
                if (obj == null)
                {
                    obj = new LorriTra.DataModel.GameState.CareerHistory();
                    ProtoBuf.ProtoReader.NoteObject((object) obj, reader);
                }
                int int32 = reader.ReadInt32();
                obj.bestRank = int32;
            }
            else if (field == 12)
            {
                if (obj == null)
                {
                    obj = new LorriTra.DataModel.GameState.CareerHistory();
                    ProtoBuf.ProtoReader.NoteObject((object) obj, reader);
                }
                // Field 12 fills compressedMatchFactsCareer using the same run-reading pattern as
                // field 2.
                List<LorriTra.DataModel.MatchFactsStats> list1 = obj.compressedMatchFactsCareer ?? new List<LorriTra.DataModel.MatchFactsStats>();
                int tag1 = reader.FieldNumber;
                do
                {
                    List<LorriTra.DataModel.MatchFactsStats> list2 = list1;
                    SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    LorriTra.DataModel.MatchFactsStats matchFactsStats = ProtoSerializer.Read((LorriTra.DataModel.MatchFactsStats) null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    list2.Add(matchFactsStats);
                }
                while (reader.TryReadFieldHeader(tag1));
            }
            else
            {
                // Field numbers 13 and above, or any other unhandled number, are preserved as
                // extension data.
                if (obj == null)
                {
                    obj = new LorriTra.DataModel.GameState.CareerHistory();
                    ProtoBuf.ProtoReader.NoteObject((object) obj, reader);
                }
                reader.AppendExtensionData((IExtensible) obj);
            }
        }
        if (obj == null)
        {
            obj = new LorriTra.DataModel.GameState.CareerHistory();
            ProtoBuf.ProtoReader.NoteObject((object) obj, reader);
        }
        return obj;
    }

    /// <summary>
    /// Writes a ChestBoughInBank. The two string IDs, the flag, the counter and the two timestamps
    /// are each written only when they differ from their default.
    /// </summary>
    private static void Write(LorriTra.DataModel.GameState.ChestBoughInBank obj, ProtoBuf.ProtoWriter writer)
    {
        if ((object) obj.GetType() != (object) typeof(LorriTra.DataModel.GameState.ChestBoughInBank))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(LorriTra.DataModel.GameState.ChestBoughInBank), obj.GetType());
        string chestID = obj.chestID;
        if (chestID != null && chestID != "")
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(chestID, writer);
        }
        string campaignChestID = obj.campaignChestID;
        if (campaignChestID != null && campaignChestID != "")
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(campaignChestID, writer);
        }
        bool isNormalChest = obj.isNormalChest;
        // Only true is written. False is the default, so it is absent from the stream and reads
        // back as the instance's initial value.
        if (isNormalChest)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteBoolean(isNormalChest, writer);
        }
        // The purchase count is written as a varint only when it is non-zero.
        int timesBought = obj.numberOfTimeThisChestBought;
        if (timesBought != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(timesBought, writer);
        }
        // Doubles use Fixed64, which is 8 bytes. Because != is used, NaN is written but both 0.0
        // and -0.0 are skipped.
        double resetTime = obj.timeThisChestWillBeResetted;
        if (resetTime != 0.0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, WireType.Fixed64, writer);
            ProtoBuf.ProtoWriter.WriteDouble(resetTime, writer);
        }
        // Field 6 follows the same rule as field 5: it is written only when the value is non-zero.
        double lastResetTime = obj.lastTimeThisChestWasResetted;
        if (lastResetTime != 0.0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(6, WireType.Fixed64, writer);
            ProtoBuf.ProtoWriter.WriteDouble(lastResetTime, writer);
        }
        // Extension data is written last, after all six known fields.
        ProtoBuf.ProtoWriter.AppendExtensionData((IExtensible) obj, writer);
    }

    /// <summary>
    /// Reads fields 1 to 6 into a ChestBoughInBank and keeps any other field numbers as extension
    /// data.
    /// </summary>
    private static LorriTra.DataModel.GameState.ChestBoughInBank Read(LorriTra.DataModel.GameState.ChestBoughInBank obj, ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (field == 1)
            {
                if (obj == null)
                {
                    obj = new LorriTra.DataModel.GameState.ChestBoughInBank();
                    ProtoBuf.ProtoReader.NoteObject((object) obj, reader);
                }
                string str = reader.ReadString();
                if (str != null)
                    obj.chestID = str;
            }
            else if (field == 2)
            {
                if (obj == null)
                {
                    obj = new LorriTra.DataModel.GameState.ChestBoughInBank();
                    ProtoBuf.ProtoReader.NoteObject((object) obj, reader);
                }
                string str = reader.ReadString();
                if (str != null)
                    obj.campaignChestID = str;
            }
            else if (field == 3)
            {
                if (obj == null)
                {
                    obj = new LorriTra.DataModel.GameState.ChestBoughInBank();
                    ProtoBuf.ProtoReader.NoteObject((object) obj, reader);
                }
                // Field 3 decodes its varint as a boolean, where any non-zero value is true.
                bool flag = reader.ReadBoolean();
                obj.isNormalChest = flag;
            }
            else if (field == 4)
            {
                if (obj == null)
                {
                    obj = new LorriTra.DataModel.GameState.ChestBoughInBank();
                    ProtoBuf.ProtoReader.NoteObject((object) obj, reader);
                }
                int int32 = reader.ReadInt32();
                obj.numberOfTimeThisChestBought = int32;
            }
            else if (field == 5)
            {
                if (obj == null)
                {
                    obj = new LorriTra.DataModel.GameState.ChestBoughInBank();
                    ProtoBuf.ProtoReader.NoteObject((object) obj, reader);
                }
                // ReadDouble consumes the 8-byte Fixed64 payload that Write produced for field 5.
                double num = reader.ReadDouble();
                obj.timeThisChestWillBeResetted = num;
            }
            else if (field == 6)
            {
                if (obj == null)
                {
                    obj = new LorriTra.DataModel.GameState.ChestBoughInBank();
                    ProtoBuf.ProtoReader.NoteObject((object) obj, reader);
                }
                double num = reader.ReadDouble();
                obj.lastTimeThisChestWasResetted = num;
            }
            else
            {
                if (obj == null)
                {
                    obj = new LorriTra.DataModel.GameState.ChestBoughInBank();
                    ProtoBuf.ProtoReader.NoteObject((object) obj, reader);
                }
                reader.AppendExtensionData((IExtensible) obj);
            }
        }
        // A message without fields still returns a new instance, so the result is never null.
        if (obj == null)
        {
            obj = new LorriTra.DataModel.GameState.ChestBoughInBank();
            ProtoBuf.ProtoReader.NoteObject((object) obj, reader);
        }
        return obj;
    }

    /// <summary>
    /// Writes a ChestCampaignsSeenInBank, including a list of chest IDs written as repeated
    /// strings.
    /// </summary>
    private static void Write(LorriTra.DataModel.GameState.ChestCampaignsSeenInBank obj, ProtoBuf.ProtoWriter writer)
    {
        if ((object) obj.GetType() != (object) typeof(LorriTra.DataModel.GameState.ChestCampaignsSeenInBank))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(LorriTra.DataModel.GameState.ChestCampaignsSeenInBank), obj.GetType());
        string campaignID = obj.campaignID;
        if (campaignID != null && campaignID != "")
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(campaignID, writer);
        }
        double startTime = obj.timeThisCampaignStarted;
        // The campaign start time is omitted when it is 0.0, like the other double fields.
        if (startTime != 0.0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.Fixed64, writer);
            ProtoBuf.ProtoWriter.WriteDouble(startTime, writer);
        }
        double hideTime = obj.timeThisCampaignWillBeHidden;
        if (hideTime != 0.0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.Fixed64, writer);
            ProtoBuf.ProtoWriter.WriteDouble(hideTime, writer);
        }
        // Unlike the scalar string fields, list elements are not filtered. An empty ID is still
        // written with a zero length, so the element count survives a round trip.
        List<string> chestIDs = obj.chestIDs;
        if (chestIDs != null)
        {
            List<string>.Enumerator enumerator = chestIDs.GetEnumerator();
            try
            {
                while (enumerator.MoveNext())
                {
                    string current = enumerator.Current;
                    // Each ID gets its own field-4 header, with key 0x22, so the list is written
                    // unpacked.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
                    ProtoBuf.ProtoWriter.WriteString(current, writer);
                }
            }
            finally
            {
                enumerator.Dispose();
            }
        }
        // The flag is written only when it is true.
        bool notificationSeen = obj.notificationSeen;
        if (notificationSeen)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteBoolean(notificationSeen, writer);
        }
        // Preserved unknown fields are appended after field 5.
        ProtoBuf.ProtoWriter.AppendExtensionData((IExtensible) obj, writer);
    }
}
