/*
 * Converts tournament data objects to and from the protobuf wire format with protobuf-net's
 * ProtoReader and ProtoWriter, using one static Write or Read overload per type inside the
 * ProtoSerializer type model. Each Write emits known fields in ascending field-number order, skips
 * nulls and default values, wraps nested messages and list elements in length-prefixed sub-items,
 * and appends any stored extension data last. Each Read loops over field headers until the current
 * message or sub-item ends, creates the target object on first need or merges into one passed in,
 * dispatches on field number, and keeps unrecognized fields as extension data. Nested types reach
 * each other through overload resolution, as in TournamentMatch to Participant to PlayerProfileId,
 * and every StartSubItem must be matched by its EndSubItem.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class ProtoSerializer : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Reads a TournamentDefinition by merging fields into value, or into a new instance if value
    /// is null, until ReadFieldHeader returns 0 at the end of the message or enclosing sub-item.
    /// Fields may arrive in any order and a repeated scalar field simply overwrites the earlier
    /// value.
    /// </summary>
    private static LorriTra.DataModel.TournamentDefinition Read(LorriTra.DataModel.TournamentDefinition value, ProtoBuf.ProtoReader source)
    {
        int num;
        // ReadFieldHeader yields the next field number, or 0 when no data is left in the current
        // scope, which ends the loop.
        while((num = source.ReadFieldHeader()) > 0) {
        // Shared scratch variable for every string-valued case, so each case reads into it before
        // the null check.
        string s;
        switch (num)
        {
            case 1:
                // The object is created only when the first field arrives. NoteObject registers it
                // with the reader so reference tracking can resolve later references to it.
                if(object.ReferenceEquals(value, null)) { value = new LorriTra.DataModel.TournamentDefinition(); ProtoReader.NoteObject(value, source); }
                s = source.ReadString();
                // A null read leaves the existing field untouched instead of clearing it, which
                // matters when merging into an object passed in by the caller.
                if (s!=null) {
                    value.tournamentDefinitionId = s;
                };
                continue;
            case 2:
                if(object.ReferenceEquals(value, null)) { value = new LorriTra.DataModel.TournamentDefinition(); ProtoReader.NoteObject(value, source); }
                // The current operationStatus is handed to the nested Read so incoming fields
                // merge into it rather than replacing it wholesale.
                LorriTra.DataModel.OperationStatus val0 = value.operationStatus;
                // StartSubItem limits reading to the length prefix of the nested message, so the
                // inner loop stops at its end and not at the end of the whole stream.
                SubItemToken token0 = ProtoReader.StartSubItem(source);
                LorriTra.DataModel.OperationStatus newval0 = Read(val0, source);
                // EndSubItem restores the outer scope. Skipping it would leave the reader confined
                // to the nested message's bounds.
                ProtoReader.EndSubItem(token0, source);
                // The nested Read always returns an instance, so in practice this assignment
                // always happens.
                if(!object.ReferenceEquals(newval0, null)) {
                    value.operationStatus = newval0;
                };
                continue;
            case 3:
                if(object.ReferenceEquals(value, null)) { value = new LorriTra.DataModel.TournamentDefinition(); ProtoReader.NoteObject(value, source); }
                // Read as a plain varint, so a negative number here is expected in the standard
                // ten-byte two's-complement encoding.
                value.seasonNumber = source.ReadInt32();
                continue;
            case 4:
                if(object.ReferenceEquals(value, null)) { value = new LorriTra.DataModel.TournamentDefinition(); ProtoReader.NoteObject(value, source); }
                value.weekNumber = source.ReadInt32();
                continue;
            case 5:
                if(object.ReferenceEquals(value, null)) { value = new LorriTra.DataModel.TournamentDefinition(); ProtoReader.NoteObject(value, source); }
                s = source.ReadString();
                if (s!=null) {
                    value.nameId = s;
                };
                continue;
            case 6:
                if(object.ReferenceEquals(value, null)) { value = new LorriTra.DataModel.TournamentDefinition(); ProtoReader.NoteObject(value, source); }
                s = source.ReadString();
                if (s!=null) {
                    value.descriptionId = s;
                };
                continue;
            case 7:
                if(object.ReferenceEquals(value, null)) { value = new LorriTra.DataModel.TournamentDefinition(); ProtoReader.NoteObject(value, source); }
                s = source.ReadString();
                if (s!=null) {
                    value.iconId = s;
                };
                continue;
            case 8:
                if(object.ReferenceEquals(value, null)) { value = new LorriTra.DataModel.TournamentDefinition(); ProtoReader.NoteObject(value, source); }
                s = source.ReadString();
                if (s!=null) {
                    value.cityId = s;
                };
                continue;
            case 9:
                if(object.ReferenceEquals(value, null)) { value = new LorriTra.DataModel.TournamentDefinition(); ProtoReader.NoteObject(value, source); }
                s = source.ReadString();
                if (s!=null) {
                    value.surfaceId = s;
                };
                continue;
            case 10:
                if(object.ReferenceEquals(value, null)) { value = new LorriTra.DataModel.TournamentDefinition(); ProtoReader.NoteObject(value, source); }
                value.minimumRankRequired = source.ReadInt32();
                continue;
            case 11:
                if(object.ReferenceEquals(value, null)) { value = new LorriTra.DataModel.TournamentDefinition(); ProtoReader.NoteObject(value, source); }
                value.turnCount = source.ReadInt32();
                continue;
            case 12:
                if(object.ReferenceEquals(value, null)) { value = new LorriTra.DataModel.TournamentDefinition(); ProtoReader.NoteObject(value, source); }
                s = source.ReadString();
                if (s!=null) {
                    value.categoryId = s;
                };
                continue;
            case 13:
                if(object.ReferenceEquals(value, null)) { value = new LorriTra.DataModel.TournamentDefinition(); ProtoReader.NoteObject(value, source); }
                value.seedCount = source.ReadInt32();
                continue;
            case 14:
                if(object.ReferenceEquals(value, null)) { value = new LorriTra.DataModel.TournamentDefinition(); ProtoReader.NoteObject(value, source); }
                // Hint makes the reader zigzag-decode if the field arrived as a plain varint. A
                // writer must zigzag-encode this field, so for example -1 travels as 1 and decodes
                // back to -1.
                source.Hint(ProtoBuf.WireType.SignedVariant);
                value.playerInitialPosition = source.ReadInt32();
                continue;
            case 15:
                {
                    if(object.ReferenceEquals(value, null)) { value = new LorriTra.DataModel.TournamentDefinition(); ProtoReader.NoteObject(value, source); }
                    // Floats are appended to the existing participantDistribution list when there
                    // is one, so merging into a prepared object extends it rather than replacing
                    // it.
                    var list1 = value.participantDistribution ?? new List<System.Single>();
                    // Repeated floats can arrive unpacked, with one Fixed32 header per element, or
                    // packed as a single length-delimited block. The wire type of the current
                    // header tells the two apart.
                    if (source.WireType != WireType.String)
                    {
                        // In the unpacked form, TryReadFieldHeader consumes the next header only
                        // if it repeats this field number. Any other header is left in place for
                        // the outer loop.
                        int field = source.FieldNumber;
                        do
                        {
                            list1.Add(source.ReadSingle());
                        }
                        while (source.TryReadFieldHeader(field));
                    }
                    else
                    {
                        // In the packed form, the block's length prefix bounds the loop.
                        // HasSubValue stays true while Fixed32 values remain, so for example an
                        // 8-byte block yields two floats.
                        var token1 = ProtoReader.StartSubItem(source);
                        while (ProtoReader.HasSubValue(WireType.Fixed32, source))
                        {
                            list1.Add(source.ReadSingle());
                        }
                        ProtoReader.EndSubItem(token1, source);
                    }
                }
                continue;
            case 16:
                if(object.ReferenceEquals(value, null)) { value = new LorriTra.DataModel.TournamentDefinition(); ProtoReader.NoteObject(value, source); }
                value.starCount = source.ReadInt32();
                continue;
            case 17:
                if(object.ReferenceEquals(value, null)) { value = new LorriTra.DataModel.TournamentDefinition(); ProtoReader.NoteObject(value, source); }
                value.participationFeeSC = source.ReadInt32();
                continue;
            case 18:
                if(object.ReferenceEquals(value, null)) { value = new LorriTra.DataModel.TournamentDefinition(); ProtoReader.NoteObject(value, source); }
                value.weekDuration = source.ReadInt32();
                continue;
            case 19:
                if(object.ReferenceEquals(value, null)) { value = new LorriTra.DataModel.TournamentDefinition(); ProtoReader.NoteObject(value, source); }
                // Zigzag hint as for field 14, so negative values of this field decode correctly
                // from their compact form.
                source.Hint(ProtoBuf.WireType.SignedVariant);
                value.overridenQuadrant = source.ReadInt32();
                continue;
            case 20:
                if(object.ReferenceEquals(value, null)) { value = new LorriTra.DataModel.TournamentDefinition(); ProtoReader.NoteObject(value, source); }
                value.setsGagnants = source.ReadInt32();
                continue;
            case 21:
                if(object.ReferenceEquals(value, null)) { value = new LorriTra.DataModel.TournamentDefinition(); ProtoReader.NoteObject(value, source); }
                s = source.ReadString();
                if (s!=null) {
                    value.stadiumSprideID = s;
                };
                continue;
            case 22:
                if(object.ReferenceEquals(value, null)) { value = new LorriTra.DataModel.TournamentDefinition(); ProtoReader.NoteObject(value, source); }
                value.weekPlayable = source.ReadInt32();
                continue;
            case 23:
                if(object.ReferenceEquals(value, null)) { value = new LorriTra.DataModel.TournamentDefinition(); ProtoReader.NoteObject(value, source); }
                // Floats are read as 32-bit fixed-width values, matching the Fixed32 wire type.
                value.LogoXPosition = source.ReadSingle();
                continue;
            case 24:
                if(object.ReferenceEquals(value, null)) { value = new LorriTra.DataModel.TournamentDefinition(); ProtoReader.NoteObject(value, source); }
                value.LogoYPosition = source.ReadSingle();
                continue;
            case 25:
                if(object.ReferenceEquals(value, null)) { value = new LorriTra.DataModel.TournamentDefinition(); ProtoReader.NoteObject(value, source); }
                value.groupCount = source.ReadInt32();
                continue;
            case 26:
                if(object.ReferenceEquals(value, null)) { value = new LorriTra.DataModel.TournamentDefinition(); ProtoReader.NoteObject(value, source); }
                value.totalGroupParticipants = source.ReadInt32();
                continue;
            case 27:
                if(object.ReferenceEquals(value, null)) { value = new LorriTra.DataModel.TournamentDefinition(); ProtoReader.NoteObject(value, source); }
                s = source.ReadString();
                if (s!=null) {
                    value.categoryConfigurationID = s;
                };
                continue;
            case 28:
                if(object.ReferenceEquals(value, null)) { value = new LorriTra.DataModel.TournamentDefinition(); ProtoReader.NoteObject(value, source); }
                s = source.ReadString();
                if (s!=null) {
                    value.dynamicDifficultyConfigurationID = s;
                };
                continue;
            case 29:
                if(object.ReferenceEquals(value, null)) { value = new LorriTra.DataModel.TournamentDefinition(); ProtoReader.NoteObject(value, source); }
                // Booleans are read as a varint. Any nonzero value gives true.
                System.Boolean b2 = source.ReadBoolean();
                value.tieBreakEnabledInLastSet = b2;
                continue;
            case 30:
                if(object.ReferenceEquals(value, null)) { value = new LorriTra.DataModel.TournamentDefinition(); ProtoReader.NoteObject(value, source); }
                s = source.ReadString();
                if (s!=null) {
                    value.idLayoutTournament = s;
                };
                continue;
            case 31:
                if(object.ReferenceEquals(value, null)) { value = new LorriTra.DataModel.TournamentDefinition(); ProtoReader.NoteObject(value, source); }
                s = source.ReadString();
                if (s!=null) {
                    value.matchSCConfigurationID = s;
                };
                continue;
            case 32:
                if(object.ReferenceEquals(value, null)) { value = new LorriTra.DataModel.TournamentDefinition(); ProtoReader.NoteObject(value, source); }
                s = source.ReadString();
                if (s!=null) {
                    value.campaignID = s;
                };
                continue;
            // Unknown field numbers are kept as extension data on the object, so a later Write can
            // emit them again.
            default:
                if(object.ReferenceEquals(value, null)) { value = new LorriTra.DataModel.TournamentDefinition(); ProtoReader.NoteObject(value, source); }
                source.AppendExtensionData(value);
                continue;
        }}
        // An empty message never enters a case, so this still returns a fresh, registered instance
        // rather than null.
        if(object.ReferenceEquals(value, null)) { value = new LorriTra.DataModel.TournamentDefinition(); ProtoReader.NoteObject(value, source); }
        return value;
    }

    /// <summary>
    /// Writes a TournamentLogsDB as a sequence of field 1 entries, one per week log, followed by
    /// its extension data.
    /// </summary>
    private static void Write(LorriTra.DataModel.TournamentLogsDB value, ProtoBuf.ProtoWriter dest)
    {
        // Only the exact declared type is accepted. A subclass instance throws here because only
        // the base type's fields would be written.
        if (value.GetType() != typeof(LorriTra.DataModel.TournamentLogsDB)) TypeModel.ThrowUnexpectedSubtype(typeof(LorriTra.DataModel.TournamentLogsDB), value.GetType());
        List<LorriTra.DataModel.TournamentLogsDB.TournamentWeekLog> list0 = value.weekLogs;
        // A null list and an empty list both produce no bytes, so a reader cannot tell them apart.
        if (list0 != null)
        { 
            
            // Elements are written unpacked, each one repeating the field 1 header, which is the
            // form the matching Read loop expects.
            foreach(LorriTra.DataModel.TournamentLogsDB.TournamentWeekLog obj0 in list0)
            {
            ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                // StartSubItem reserves the length prefix and EndSubItem fills it in once the
                // nested Write has finished, so the pair must stay together around the call.
                SubItemToken token0 = ProtoWriter.StartSubItem(obj0, dest);
                Write(obj0, dest);
                ProtoWriter.EndSubItem(token0, dest);
            }
        }
        // Extension data goes after all known fields, so unknown fields read earlier are carried
        // through unchanged.
        ProtoWriter.AppendExtensionData(value, dest);
    }
    /// <summary>
    /// Reads a TournamentLogsDB, gathering every field 1 entry into weekLogs and keeping other
    /// fields as extension data.
    /// </summary>
    private static LorriTra.DataModel.TournamentLogsDB Read(LorriTra.DataModel.TournamentLogsDB value, ProtoBuf.ProtoReader source)
    {
        int num;
        while((num = source.ReadFieldHeader()) > 0) {
        switch (num)
        {
            case 1:
                if(object.ReferenceEquals(value, null)) { value = new LorriTra.DataModel.TournamentLogsDB(); ProtoReader.NoteObject(value, source); }
                // The existing list is extended rather than replaced. Field 1 entries that are not
                // consecutive are still collected, because case 1 runs again for each later run of
                // them.
                var list0 = value.weekLogs ?? new List<LorriTra.DataModel.TournamentLogsDB.TournamentWeekLog>();
                { int field = source.FieldNumber;
                    do {
                        var tmp0 = list0;
                    var token0 = ProtoReader.StartSubItem(source);
                            // Passing null makes each element a new TournamentWeekLog instead of
                            // merging into an earlier one.
                            var newVal0 = Read((LorriTra.DataModel.TournamentLogsDB.TournamentWeekLog)null, source);
                ProtoReader.EndSubItem(token0, source);
                
                        // newVal0 is never null because the element Read creates an instance even
                        // for an empty sub-message, so the list holds no null entries.
                        tmp0.Add(newVal0);
                } while (source.TryReadFieldHeader(field)); }
                continue;
            default:
                if(object.ReferenceEquals(value, null)) { value = new LorriTra.DataModel.TournamentLogsDB(); ProtoReader.NoteObject(value, source); }
                source.AppendExtensionData(value);
                continue;
        }}
        if(object.ReferenceEquals(value, null)) { value = new LorriTra.DataModel.TournamentLogsDB(); ProtoReader.NoteObject(value, source); }
        return value;
    }

    /// <summary>
    /// Writes a TournamentWeekLog's four fields, omitting any field that holds its default value.
    /// </summary>
    private static void Write(LorriTra.DataModel.TournamentLogsDB.TournamentWeekLog value, ProtoBuf.ProtoWriter dest)
    {
        if (value.GetType() != typeof(LorriTra.DataModel.TournamentLogsDB.TournamentWeekLog)) TypeModel.ThrowUnexpectedSubtype(typeof(LorriTra.DataModel.TournamentLogsDB.TournamentWeekLog), value.GetType());
        int i0 = value.seasonNumber;
        // Zero is not written. On read the field then keeps the constructor's value, so for
        // example seasonNumber 0 sends no bytes at all.
        if (i0!=default(System.Int32)) {
            // Plain Variant wire type with no zigzag, matching the unhinted ReadInt32 calls on the
            // reading side.
            ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoWriter.WriteInt32(i0, dest);
        }
        int i1 = value.weekNumber;
        if (i1!=default(System.Int32)) {
            ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
            ProtoWriter.WriteInt32(i1, dest);
        }
        string s2 = value.tournamentDefinitionId;
        // Null and empty strings are both skipped, so an empty winnerId comes back as whatever the
        // type's constructor assigns.
        if (s2!=null&&s2!="") {
            ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
            ProtoWriter.WriteString(s2, dest);
        }
        string s3 = value.winnerId;
        if (s3!=null&&s3!="") {
            ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
            ProtoWriter.WriteString(s3, dest);
        }
        ProtoWriter.AppendExtensionData(value, dest);
    }
    /// <summary>
    /// Reads a TournamentWeekLog field by field. Ints are read without a zigzag hint because the
    /// matching Write uses plain varints.
    /// </summary>
    private static LorriTra.DataModel.TournamentLogsDB.TournamentWeekLog Read(LorriTra.DataModel.TournamentLogsDB.TournamentWeekLog value, ProtoBuf.ProtoReader source)
    {
        int num;
        while((num = source.ReadFieldHeader()) > 0) {
        switch (num)
        {
            case 1:
                if(object.ReferenceEquals(value, null)) { value = new LorriTra.DataModel.TournamentLogsDB.TournamentWeekLog(); ProtoReader.NoteObject(value, source); }
                int i3 = source.ReadInt32();
                value.seasonNumber = i3;
                continue;
            case 2:
                if(object.ReferenceEquals(value, null)) { value = new LorriTra.DataModel.TournamentLogsDB.TournamentWeekLog(); ProtoReader.NoteObject(value, source); }
                int i4 = source.ReadInt32();
                value.weekNumber = i4;
                continue;
            case 3:
                if(object.ReferenceEquals(value, null)) { value = new LorriTra.DataModel.TournamentLogsDB.TournamentWeekLog(); ProtoReader.NoteObject(value, source); }
                string s5 = source.ReadString();
                if (s5!=null) {
                    value.tournamentDefinitionId = s5;
                };
                continue;
            case 4:
                if(object.ReferenceEquals(value, null)) { value = new LorriTra.DataModel.TournamentLogsDB.TournamentWeekLog(); ProtoReader.NoteObject(value, source); }
                string s6 = source.ReadString();
                if (s6!=null) {
                    value.winnerId = s6;
                };
                continue;
            default:
                if(object.ReferenceEquals(value, null)) { value = new LorriTra.DataModel.TournamentLogsDB.TournamentWeekLog(); ProtoReader.NoteObject(value, source); }
                source.AppendExtensionData(value);
                continue;
        }}
        if(object.ReferenceEquals(value, null)) { value = new LorriTra.DataModel.TournamentLogsDB.TournamentWeekLog(); ProtoReader.NoteObject(value, source); }
        return value;
    }

    /// <summary>
    /// Writes a TournamentMatch: the match log as field 1 if present, then each participant as a
    /// separate field 2 sub-message, then extension data.
    /// </summary>
    private static void Write(LorriTra.DataModel.TournamentMatch value, ProtoBuf.ProtoWriter dest)
    {
        if (value.GetType() != typeof(LorriTra.DataModel.TournamentMatch)) TypeModel.ThrowUnexpectedSubtype(typeof(LorriTra.DataModel.TournamentMatch), value.GetType());
        LorriTra.DataModel.MatchLog obj0 = value.matchLog;
        // A null matchLog is omitted entirely, so on read the object keeps its constructor's
        // matchLog.
        if(!object.ReferenceEquals(obj0, null)) {
            ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
            SubItemToken token0 = ProtoWriter.StartSubItem(obj0, dest);
            Write(obj0, dest);
            ProtoWriter.EndSubItem(token0, dest);
        }
        List<LorriTra.DataModel.TournamentMatch.Participant> list0 = value.participants;
        if (list0 != null)
        { 
            
            foreach(LorriTra.DataModel.TournamentMatch.Participant obj1 in list0)
            {
            ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
                SubItemToken token1 = ProtoWriter.StartSubItem(obj1, dest);
                Write(obj1, dest);
                ProtoWriter.EndSubItem(token1, dest);
            }
        }
        ProtoWriter.AppendExtensionData(value, dest);
    }
    /// <summary>
    /// Reads a TournamentMatch. The match log merges into any existing one, and participants are
    /// appended to the existing list.
    /// </summary>
    private static LorriTra.DataModel.TournamentMatch Read(LorriTra.DataModel.TournamentMatch value, ProtoBuf.ProtoReader source)
    {
        int num;
        while((num = source.ReadFieldHeader()) > 0) {
        switch (num)
        {
            case 1:
                if(object.ReferenceEquals(value, null)) { value = new LorriTra.DataModel.TournamentMatch(); ProtoReader.NoteObject(value, source); }
                LorriTra.DataModel.MatchLog val7 = value.matchLog;
                SubItemToken token7 = ProtoReader.StartSubItem(source);
                // The current matchLog is passed in, so the nested fields merge into it when it
                // already exists.
                LorriTra.DataModel.MatchLog newval7 = Read(val7, source);
                ProtoReader.EndSubItem(token7, source);
                if(!object.ReferenceEquals(newval7, null)) {
                    value.matchLog = newval7;
                };
                continue;
            case 2:
                if(object.ReferenceEquals(value, null)) { value = new LorriTra.DataModel.TournamentMatch(); ProtoReader.NoteObject(value, source); }
                // Same element-collection pattern as weekLogs: each field 2 sub-message becomes a
                // new Participant appended to the list.
                var list0 = value.participants ?? new List<LorriTra.DataModel.TournamentMatch.Participant>();
                { int field = source.FieldNumber;
                    do {
                        var tmp0 = list0;
                    var token0 = ProtoReader.StartSubItem(source);
                            // A null seed object forces a new Participant for each list entry.
                            var newVal0 = Read((LorriTra.DataModel.TournamentMatch.Participant)null, source);
                ProtoReader.EndSubItem(token0, source);
                
                        tmp0.Add(newVal0);
                } while (source.TryReadFieldHeader(field)); }
                continue;
            default:
                if(object.ReferenceEquals(value, null)) { value = new LorriTra.DataModel.TournamentMatch(); ProtoReader.NoteObject(value, source); }
                source.AppendExtensionData(value);
                continue;
        }}
        if(object.ReferenceEquals(value, null)) { value = new LorriTra.DataModel.TournamentMatch(); ProtoReader.NoteObject(value, source); }
        return value;
    }

    /// <summary>
    /// Writes a Participant: profileId as a nested message, then three int fields as zigzag
    /// varints, each skipped when zero.
    /// </summary>
    private static void Write(LorriTra.DataModel.TournamentMatch.Participant value, ProtoBuf.ProtoWriter dest)
    {
        if (value.GetType() != typeof(LorriTra.DataModel.TournamentMatch.Participant)) TypeModel.ThrowUnexpectedSubtype(typeof(LorriTra.DataModel.TournamentMatch.Participant), value.GetType());
        LorriTra.DataModel.PlayerProfileId obj0 = value.profileId;
        if(!object.ReferenceEquals(obj0, null)) {
            ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
            SubItemToken token0 = ProtoWriter.StartSubItem(obj0, dest);
            Write(obj0, dest);
            ProtoWriter.EndSubItem(token0, dest);
        }
        int i1 = value.teamId;
        if (i1!=default(System.Int32)) {
            // SignedVariant zigzag-encodes the value, so small negatives stay short. For example
            // teamId -1 is sent as 1 and teamId 2 is sent as 4.
            ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.SignedVariant, dest);
            ProtoWriter.WriteInt32(i1, dest);
        }
        int i2 = value.seed;
        if (i2!=default(System.Int32)) {
            ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.SignedVariant, dest);
            ProtoWriter.WriteInt32(i2, dest);
        }
        int i3 = value.distributedSeed;
        if (i3!=default(System.Int32)) {
            ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.SignedVariant, dest);
            ProtoWriter.WriteInt32(i3, dest);
        }
        ProtoWriter.AppendExtensionData(value, dest);
    }
    /// <summary>
    /// Reads a Participant. Its int fields need the zigzag hint to match the SignedVariant encoding
    /// used by the Write above.
    /// </summary>
    private static LorriTra.DataModel.TournamentMatch.Participant Read(LorriTra.DataModel.TournamentMatch.Participant value, ProtoBuf.ProtoReader source)
    {
        int num;
        while((num = source.ReadFieldHeader()) > 0) {
        switch (num)
        {
            case 1:
                if(object.ReferenceEquals(value, null)) { value = new LorriTra.DataModel.TournamentMatch.Participant(); ProtoReader.NoteObject(value, source); }
                LorriTra.DataModel.PlayerProfileId val2 = value.profileId;
                SubItemToken token2 = ProtoReader.StartSubItem(source);
                // profileId is merged into its existing instance when there is one, bounded by the
                // sub-item's length prefix.
                LorriTra.DataModel.PlayerProfileId newval2 = Read(val2, source);
                ProtoReader.EndSubItem(token2, source);
                if(!object.ReferenceEquals(newval2, null)) {
                    value.profileId = newval2;
                };
                continue;
            case 2:
                if(object.ReferenceEquals(value, null)) { value = new LorriTra.DataModel.TournamentMatch.Participant(); ProtoReader.NoteObject(value, source); }
                // Without this hint a zigzag-encoded -1, sent as 1, would be read back as 1
                // instead of -1.
                source.Hint(ProtoBuf.WireType.SignedVariant);
                int i2 = source.ReadInt32();
                value.teamId = i2;
                continue;
            case 3:
                if(object.ReferenceEquals(value, null)) { value = new LorriTra.DataModel.TournamentMatch.Participant(); ProtoReader.NoteObject(value, source); }
                source.Hint(ProtoBuf.WireType.SignedVariant);
                int i3 = source.ReadInt32();
                value.seed = i3;
                continue;
            case 4:
                if(object.ReferenceEquals(value, null)) { value = new LorriTra.DataModel.TournamentMatch.Participant(); ProtoReader.NoteObject(value, source); }
                source.Hint(ProtoBuf.WireType.SignedVariant);
                int i4 = source.ReadInt32();
                value.distributedSeed = i4;
                continue;
            default:
                if(object.ReferenceEquals(value, null)) { value = new LorriTra.DataModel.TournamentMatch.Participant(); ProtoReader.NoteObject(value, source); }
                source.AppendExtensionData(value);
                continue;
        }}
        // Returns a new Participant even for an empty sub-message, which is why list entries read
        // from field 2 are never null.
        if(object.ReferenceEquals(value, null)) { value = new LorriTra.DataModel.TournamentMatch.Participant(); ProtoReader.NoteObject(value, source); }
        return value;
    }

}
