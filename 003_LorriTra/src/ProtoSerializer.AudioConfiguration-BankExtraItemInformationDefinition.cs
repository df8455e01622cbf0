/*
 * Converts several data-model types to and from the protocol buffer wire format, with one static
 * Write and one static Read per type, working directly on protobuf-net's ProtoWriter and
 * ProtoReader. Each Write emits the type's fields in ascending field-number order and skips any
 * field still holding its zero, null, empty or first-enum-member value, then appends any unknown
 * fields kept from an earlier read. Each Read loops over field headers until the reader reports
 * the end, creates the target object on first need, and copies each recognised field onto it.
 * Unrecognised field numbers are kept as extension data, so Write can emit them again on the next
 * save. AudioType is serialised both as a field inside AudioConfiguration and on its own through a
 * dedicated pair.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class ProtoSerializer : global::ProtoBuf.Meta.TypeModel {
    /// <summary>
    /// Serialises an AudioConfiguration into fields 1 to 8 of the current message. The nested
    /// object framing is left to the caller, so this method writes only the field headers and
    /// values.
    /// </summary>
    private static void Write(global::LorriTra.DataModel.AudioConfiguration obj, global::ProtoBuf.ProtoWriter dest) {
        // Only the exact type is accepted: a derived instance throws here rather than being
        // written as its base type. Any extra fields that subclass might hold would otherwise be
        // lost without warning.
        if ((object)obj.GetType() != (object)typeof(global::LorriTra.DataModel.AudioConfiguration)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::LorriTra.DataModel.AudioConfiguration), obj.GetType());
        string val2 = obj.audioID;
        if (val2 != null) {
            // Both null and "" are left out of the stream, so the reader cannot tell them apart.
            // Read leaves an absent field at whatever value the object already holds.
            if (val2 != "") {
                // The header packs field number and wire type into one varint: (1 << 3) | 2 gives
                // the byte 10, followed by the string's length and its UTF-8 bytes.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(val2, dest);
            }
        }
        string val3 = obj.audioFileName;
        if (val3 != null) {
            if (val3 != "") {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(val3, dest);
            }
        }
        int val4 = obj.volume;
        // Zero is never written, so a round trip keeps zero only if a newly constructed
        // AudioConfiguration also holds zero here. For example, volume 75 becomes the header byte
        // (3 << 3) | 0 = 24 followed by the single varint byte 75. A negative value is
        // sign-extended and takes ten bytes.
        if (val4 != 0) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(val4, dest);
        }
        float val5 = obj.fadeInDuration;
        // Fixed32 stores the float in four bytes, header (4 << 3) | 5 = 37. Because -0.0f compares
        // equal to 0, it is skipped like 0. NaN never equals 0, so it is always written.
        if (val5 != 0) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Fixed32, dest);
            global::ProtoBuf.ProtoWriter.WriteSingle(val5, dest);
        }
        float val6 = obj.fadeOutDuration;
        if (val6 != 0) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Fixed32, dest);
            global::ProtoBuf.ProtoWriter.WriteSingle(val6, dest);
        }
        int val7 = obj.crossfade;
        if (val7 != 0) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(val7, dest);
        }
        global::LorriTra.DataModel.AudioType val8 = obj.type;
        // MUSIC is treated as the default and omitted, so a fresh object must also default to
        // MUSIC for the value to survive a round trip. Only SFX and SFX_AMBIANCE ever reach the
        // switch below.
        if (val8 != global::LorriTra.DataModel.AudioType.MUSIC) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, dest);
            // Each enum member is mapped to an explicit wire number instead of being cast, so the
            // stream keeps 0, 1 and 2 even if the enum's underlying values are reordered.
            switch (val8) {
                case global::LorriTra.DataModel.AudioType.MUSIC: global::ProtoBuf.ProtoWriter.WriteInt32(0, dest); break;
                case global::LorriTra.DataModel.AudioType.SFX: global::ProtoBuf.ProtoWriter.WriteInt32(1, dest); break;
                case global::LorriTra.DataModel.AudioType.SFX_AMBIANCE: global::ProtoBuf.ProtoWriter.WriteInt32(2, dest); break;
                // Any value outside the three named members, such as (AudioType)5, throws. This
                // happens after the field header has been written, so the writer is left holding a
                // partial field.
                default: global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, val8); break;
            }
        }
        int val9 = obj.mustLoop;
        if (val9 != 0) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(val9, dest);
        }
        // Writes back any unknown fields that Read stored on this object. This keeps fields it
        // does not understand instead of dropping them on save.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
/// <summary>
/// Reads fields until ReadFieldHeader returns 0, which marks the end of the current message. When
/// obj is non-null the stream is merged into it: fields that are present overwrite, and fields that
/// are absent keep their current values. When a field number appears twice, the last occurrence
/// wins.
/// </summary>
private static global::LorriTra.DataModel.AudioConfiguration Read(global::LorriTra.DataModel.AudioConfiguration obj, global::ProtoBuf.ProtoReader source) {
        // Declared outside the loop, so an enum value from one field-7 occurrence stays in this
        // variable into later iterations. Each assignment to obj.type still comes right after a
        // fresh mapping or a throw.
        global::LorriTra.DataModel.AudioType val12 = default;
        int num;
        while ((num = source.ReadFieldHeader()) > 0) {
            string val10;
            switch (num) {
                case 1:
                    // The object is created lazily on the first field and registered with the
                    // reader through NoteObject. Every case repeats this because any field may
                    // arrive first.
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::LorriTra.DataModel.AudioConfiguration(), source);
                    val10 = source.ReadString();
                    // A null from ReadString leaves the existing value alone, while an empty
                    // string on the wire is assigned as "".
                    if (val10 != null) obj.audioID = val10;
                    continue;
                case 2:
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::LorriTra.DataModel.AudioConfiguration(), source);
                    val10 = source.ReadString();
                    if (val10 != null) obj.audioFileName = val10;
                    continue;
                case 3:
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::LorriTra.DataModel.AudioConfiguration(), source);
                    int val13 = source.ReadInt32();
                    obj.volume = val13;
                    continue;
                case 4:
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::LorriTra.DataModel.AudioConfiguration(), source);
                    float val14 = source.ReadSingle();
                    obj.fadeInDuration = val14;
                    continue;
                case 5:
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::LorriTra.DataModel.AudioConfiguration(), source);
                    val14 = source.ReadSingle();
                    obj.fadeOutDuration = val14;
                    continue;
                case 6:
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::LorriTra.DataModel.AudioConfiguration(), source);
                    val13 = source.ReadInt32();
                    obj.crossfade = val13;
                    continue;
                case 7:
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::LorriTra.DataModel.AudioConfiguration(), source);
                    // The wire number is mapped back through the same table Write uses. For
                    // example, 2 becomes SFX_AMBIANCE, and 3 or -1 throws before obj.type is
                    // touched.
                    val13 = source.ReadInt32();
                    switch (val13) {
                        case 0: val12 = global::LorriTra.DataModel.AudioType.MUSIC; break;
                        case 1: val12 = global::LorriTra.DataModel.AudioType.SFX; break;
                        case 2: val12 = global::LorriTra.DataModel.AudioType.SFX_AMBIANCE; break;
                        default: source.ThrowEnumException(typeof(global::LorriTra.DataModel.AudioType), val13); break;
                    }
                    obj.type = val12;
                    continue;
                case 8:
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::LorriTra.DataModel.AudioConfiguration(), source);
                    val13 = source.ReadInt32();
                    obj.mustLoop = val13;
                    continue;
                default:
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::LorriTra.DataModel.AudioConfiguration(), source);
                    // Any field number other than 1 to 8 is stored on the object, in the wire form
                    // the reader reports for it, for AppendExtensionData to emit again later.
                    source.AppendExtensionData(obj);
                    continue;
            }
        }
        // An empty message never enters the loop, so this still yields a new, registered instance
        // instead of null.
        if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::LorriTra.DataModel.AudioConfiguration(), source);
        return obj;
    }

    /// <summary>
    /// Writes a standalone AudioType as field 1. Unlike the field inside AudioConfiguration, MUSIC
    /// is written here too, as 0.
    /// </summary>
    private static void Write(global::LorriTra.DataModel.AudioType obj, global::ProtoBuf.ProtoWriter dest) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        switch (obj) {
            case global::LorriTra.DataModel.AudioType.MUSIC: global::ProtoBuf.ProtoWriter.WriteInt32(0, dest); break;
            case global::LorriTra.DataModel.AudioType.SFX: global::ProtoBuf.ProtoWriter.WriteInt32(1, dest); break;
            case global::LorriTra.DataModel.AudioType.SFX_AMBIANCE: global::ProtoBuf.ProtoWriter.WriteInt32(2, dest); break;
            default: global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, obj); break;
        }
    }

/// <summary>
/// Reads only the value, so the field header must already have been consumed by the caller's
/// ReadFieldHeader for ReadInt32 to know the wire type. The obj parameter is ignored.
/// </summary>
private static global::LorriTra.DataModel.AudioType Read(global::LorriTra.DataModel.AudioType obj, global::ProtoBuf.ProtoReader source) {
        // This default is returned only if ThrowEnumException returns, because each known number
        // assigns a member explicitly.
        global::LorriTra.DataModel.AudioType result = default;
        int num = source.ReadInt32();
        switch (num) {
            case 0: result = global::LorriTra.DataModel.AudioType.MUSIC; break;
            case 1: result = global::LorriTra.DataModel.AudioType.SFX; break;
            case 2: result = global::LorriTra.DataModel.AudioType.SFX_AMBIANCE; break;
            default: source.ThrowEnumException(typeof(global::LorriTra.DataModel.AudioType), num); break;
        }
        return result;
    }

    /// <summary>
    /// Serialises an AuthorDefinition into fields 1 to 14. Strings 1 to 6 are skipped when null or
    /// empty, and the numeric fields 7 to 14 are skipped when zero.
    /// </summary>
    private static void Write(global::LorriTra.DataModel.AuthorDefinition obj, global::ProtoBuf.ProtoWriter dest) {
        // The same exact-type rule as for AudioConfiguration applies: a derived instance throws
        // instead of being written.
        if ((object)obj.GetType() != (object)typeof(global::LorriTra.DataModel.AuthorDefinition)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::LorriTra.DataModel.AuthorDefinition), obj.GetType());
        string val2 = obj.authorId;
        if (val2 != null) {
            if (val2 != "") {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(val2, dest);
            }
        }
        string val3 = obj.typeId;
        if (val3 != null) {
            if (val3 != "") {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(val3, dest);
            }
        }
        string val4 = obj.name;
        if (val4 != null) {
            if (val4 != "") {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(val4, dest);
            }
        }
        string val5 = obj.nickname;
        if (val5 != null) {
            if (val5 != "") {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(val5, dest);
            }
        }
        string val6 = obj.countryCode;
        if (val6 != null) {
            if (val6 != "") {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(val6, dest);
            }
        }
        string val7 = obj.idLogo;
        if (val7 != null) {
            if (val7 != "") {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(val7, dest);
            }
        }
        // Fields 7 to 10 and 11 to 14 follow the same int, float, float, int pattern. Their
        // numbers differ by exactly 4, and Read must use the same pairing.
        int val8 = obj.baseNumberOfLikes;
        if (val8 != 0) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(val8, dest);
        }
        float val9 = obj.roundFactor;
        if (val9 != 0) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Fixed32, dest);
            global::ProtoBuf.ProtoWriter.WriteSingle(val9, dest);
        }
        float val10 = obj.playerRankFactor;
        // For example, playerRankFactor 1.5f is written as header byte (9 << 3) | 5 = 77 followed
        // by four little-endian bytes. Zero is omitted.
        if (val10 != 0) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Fixed32, dest);
            global::ProtoBuf.ProtoWriter.WriteSingle(val10, dest);
        }
        int val11 = obj.random;
        if (val11 != 0) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(val11, dest);
        }
        int val12 = obj.baseNumberOfLikesNewRank;
        if (val12 != 0) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(val12, dest);
        }
        float val13 = obj.roundFactorNewRank;
        if (val13 != 0) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.Fixed32, dest);
            global::ProtoBuf.ProtoWriter.WriteSingle(val13, dest);
        }
        float val14 = obj.playerRankFactorNewRank;
        if (val14 != 0) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.Fixed32, dest);
            global::ProtoBuf.ProtoWriter.WriteSingle(val14, dest);
        }
        int val15 = obj.randomNewRank;
        if (val15 != 0) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(14, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(val15, dest);
        }
        // Unknown fields kept by the matching Read are emitted after field 14.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Mirrors the AuthorDefinition Write. Fields may arrive in any order, absent fields keep obj's
    /// values, and unknown numbers are stored as extension data.
    /// </summary>
    private static global::LorriTra.DataModel.AuthorDefinition Read(global::LorriTra.DataModel.AuthorDefinition obj, global::ProtoBuf.ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0) {
            // One string local is reused by all six string cases. Each case assigns it from
            // ReadString before testing it for null.
            string val17;
            switch (num) {
                case 1:
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::LorriTra.DataModel.AuthorDefinition(), source);
                    val17 = source.ReadString();
                    if (val17 != null) obj.authorId = val17;
                    continue;
                case 2:
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::LorriTra.DataModel.AuthorDefinition(), source);
                    val17 = source.ReadString();
                    if (val17 != null) obj.typeId = val17;
                    continue;
                case 3:
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::LorriTra.DataModel.AuthorDefinition(), source);
                    val17 = source.ReadString();
                    if (val17 != null) obj.name = val17;
                    continue;
                case 4:
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::LorriTra.DataModel.AuthorDefinition(), source);
                    val17 = source.ReadString();
                    if (val17 != null) obj.nickname = val17;
                    continue;
                case 5:
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::LorriTra.DataModel.AuthorDefinition(), source);
                    val17 = source.ReadString();
                    if (val17 != null) obj.countryCode = val17;
                    continue;
                case 6:
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::LorriTra.DataModel.AuthorDefinition(), source);
                    val17 = source.ReadString();
                    if (val17 != null) obj.idLogo = val17;
                    continue;
                case 7:
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::LorriTra.DataModel.AuthorDefinition(), source);
                    // val18 and val19 are declared inside one case but stay in scope for the whole
                    // switch block, so later cases reassign them. This is valid because every case
                    // writes them before reading.
                    int val18 = source.ReadInt32();
                    obj.baseNumberOfLikes = val18;
                    continue;
                case 8:
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::LorriTra.DataModel.AuthorDefinition(), source);
                    float val19 = source.ReadSingle();
                    obj.roundFactor = val19;
                    continue;
                case 9:
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::LorriTra.DataModel.AuthorDefinition(), source);
                    val19 = source.ReadSingle();
                    obj.playerRankFactor = val19;
                    continue;
                case 10:
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::LorriTra.DataModel.AuthorDefinition(), source);
                    val18 = source.ReadInt32();
                    obj.random = val18;
                    continue;
                case 11:
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::LorriTra.DataModel.AuthorDefinition(), source);
                    val18 = source.ReadInt32();
                    obj.baseNumberOfLikesNewRank = val18;
                    continue;
                case 12:
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::LorriTra.DataModel.AuthorDefinition(), source);
                    val19 = source.ReadSingle();
                    obj.roundFactorNewRank = val19;
                    continue;
                case 13:
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::LorriTra.DataModel.AuthorDefinition(), source);
                    val19 = source.ReadSingle();
                    obj.playerRankFactorNewRank = val19;
                    continue;
                case 14:
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::LorriTra.DataModel.AuthorDefinition(), source);
                    val18 = source.ReadInt32();
                    obj.randomNewRank = val18;
                    continue;
                default:
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::LorriTra.DataModel.AuthorDefinition(), source);
                    source.AppendExtensionData(obj);
                    continue;
            }
        }
        // An empty AuthorDefinition message still returns a new, registered instance.
        if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::LorriTra.DataModel.AuthorDefinition(), source);
        return obj;
    }
/// <summary>
/// Writes three int32 fields as varints, skipping any that is zero. It has no strings, so every
/// written field uses the Variant wire type.
/// </summary>
private static void Write(global::LorriTra.DataModel.AuthorizeLocalPushNotificationSpam obj, global::ProtoBuf.ProtoWriter dest) {
        // A derived instance is rejected here, as in the other Write methods.
        if ((object)obj.GetType() != (object)typeof(global::LorriTra.DataModel.AuthorizeLocalPushNotificationSpam)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::LorriTra.DataModel.AuthorizeLocalPushNotificationSpam), obj.GetType());
        int val2 = obj.notifNumber;
        if (val2 != 0) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(val2, dest);
        }
        int val3 = obj.numberTimers;
        if (val3 != 0) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(val3, dest);
        }
        int val4 = obj.timeElapsed;
        if (val4 != 0) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(val4, dest);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// A fresh object is created only if none was passed, and then only when the first field
    /// arrives or after the loop for an empty message. Fields 1 to 3 overwrite in arrival order.
    /// </summary>
    private static global::LorriTra.DataModel.AuthorizeLocalPushNotificationSpam Read(global::LorriTra.DataModel.AuthorizeLocalPushNotificationSpam obj, global::ProtoBuf.ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0) {
            switch (num) {
                case 1:
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::LorriTra.DataModel.AuthorizeLocalPushNotificationSpam(), source);
                    // A negative value written as ten sign-extended bytes reads back here as the
                    // same int32.
                    int val18 = source.ReadInt32();
                    obj.notifNumber = val18;
                    continue;
                case 2:
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::LorriTra.DataModel.AuthorizeLocalPushNotificationSpam(), source);
                    val18 = source.ReadInt32();
                    obj.numberTimers = val18;
                    continue;
                case 3:
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::LorriTra.DataModel.AuthorizeLocalPushNotificationSpam(), source);
                    val18 = source.ReadInt32();
                    obj.timeElapsed = val18;
                    continue;
                default:
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::LorriTra.DataModel.AuthorizeLocalPushNotificationSpam(), source);
                    source.AppendExtensionData(obj);
                    continue;
            }
        }
        if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::LorriTra.DataModel.AuthorizeLocalPushNotificationSpam(), source);
        return obj;
    }

    /// <summary>
    /// Writes a string id as field 1 and two floats as Fixed32 fields 2 and 3. A null or empty id
    /// and a zero float are all omitted.
    /// </summary>
    private static void Write(global::LorriTra.DataModel.AutoBalancingAITennisLevel obj, global::ProtoBuf.ProtoWriter dest) {
        if ((object)obj.GetType() != (object)typeof(global::LorriTra.DataModel.AutoBalancingAITennisLevel)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::LorriTra.DataModel.AutoBalancingAITennisLevel), obj.GetType());
        string val2 = obj.balancingTableId;
        if (val2 != null) {
            if (val2 != "") {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(val2, dest);
            }
        }
        float val3 = obj.tennisLevelDifferencePercent;
        if (val3 != 0) {
            // For example, tennisLevelDifferencePercent 0.25f becomes header byte (2 << 3) | 5 =
            // 21 followed by four bytes. The value is stored exactly as given, with no scaling.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Fixed32, dest);
            global::ProtoBuf.ProtoWriter.WriteSingle(val3, dest);
        }
        float val4 = obj.tennisLevelAIModifier;
        if (val4 != 0) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Fixed32, dest);
            global::ProtoBuf.ProtoWriter.WriteSingle(val4, dest);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Reads the three known fields and stores any other field number as extension data. A null
    /// string from the reader leaves balancingTableId unchanged.
    /// </summary>
    private static global::LorriTra.DataModel.AutoBalancingAITennisLevel Read(global::LorriTra.DataModel.AutoBalancingAITennisLevel obj, global::ProtoBuf.ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0) {
            // Only case 1 uses this string local. The float local val20 is declared in case 2 and
            // reused by case 3.
            string val19;
            switch (num) {
                case 1:
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::LorriTra.DataModel.AutoBalancingAITennisLevel(), source);
                    val19 = source.ReadString();
                    if (val19 != null) obj.balancingTableId = val19;
                    continue;
                case 2:
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::LorriTra.DataModel.AutoBalancingAITennisLevel(), source);
                    float val20 = source.ReadSingle();
                    obj.tennisLevelDifferencePercent = val20;
                    continue;
                case 3:
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::LorriTra.DataModel.AutoBalancingAITennisLevel(), source);
                    val20 = source.ReadSingle();
                    obj.tennisLevelAIModifier = val20;
                    continue;
                default:
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::LorriTra.DataModel.AutoBalancingAITennisLevel(), source);
                    source.AppendExtensionData(obj);
                    continue;
            }
        }
        if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::LorriTra.DataModel.AutoBalancingAITennisLevel(), source);
        return obj;
    }

    /// <summary>
    /// bankCategory is a plain int on the wire, not mapped through an enum table, so any int32
    /// value is written and read back without range checks.
    /// </summary>
    private static void Write(global::LorriTra.DataModel.BankCategoryOrderDefinition obj, global::ProtoBuf.ProtoWriter dest) {
        if ((object)obj.GetType() != (object)typeof(global::LorriTra.DataModel.BankCategoryOrderDefinition)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::LorriTra.DataModel.BankCategoryOrderDefinition), obj.GetType());
        string val2 = obj.categoryOrderId;
        if (val2 != null) {
            if (val2 != "") {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(val2, dest);
            }
        }
        // Zero counts as the default and is skipped, so a round trip keeps zero only if a new
        // BankCategoryOrderDefinition also starts at zero.
        int val3 = obj.bankCategory;
        if (val3 != 0) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(val3, dest);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Reads categoryOrderId and bankCategory, merging into obj when one is supplied and creating
    /// it lazily otherwise.
    /// </summary>
    private static global::LorriTra.DataModel.BankCategoryOrderDefinition Read(global::LorriTra.DataModel.BankCategoryOrderDefinition obj, global::ProtoBuf.ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0) {
            switch (num) {
                case 1:
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::LorriTra.DataModel.BankCategoryOrderDefinition(), source);
                    string val20 = source.ReadString();
                    if (val20 != null) obj.categoryOrderId = val20;
                    continue;
                case 2:
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::LorriTra.DataModel.BankCategoryOrderDefinition(), source);
                    int val21 = source.ReadInt32();
                    obj.bankCategory = val21;
                    continue;
                default:
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::LorriTra.DataModel.BankCategoryOrderDefinition(), source);
                    source.AppendExtensionData(obj);
                    continue;
            }
        }
        // Guarantees a non-null result even for a message with no fields.
        if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::LorriTra.DataModel.BankCategoryOrderDefinition(), source);
        return obj;
    }

    /// <summary>
    /// Writes two string fields, id then value, skipping each that is null or empty, so an instance
    /// with both empty produces only its extension data.
    /// </summary>
    private static void Write(global::LorriTra.DataModel.BankExtraItemInformationDefinition obj, global::ProtoBuf.ProtoWriter dest) {
        // Exact-type check, so subclasses of BankExtraItemInformationDefinition throw instead of
        // being written as the base type.
        if ((object)obj.GetType() != (object)typeof(global::LorriTra.DataModel.BankExtraItemInformationDefinition)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::LorriTra.DataModel.BankExtraItemInformationDefinition), obj.GetType());
        string val2 = obj.bankExtraItemInformationId;
        if (val2 != null) {
            if (val2 != "") {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(val2, dest);
            }
        }
        string val3 = obj.bankExtraItemInformationValue;
        if (val3 != null) {
            if (val3 != "") {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(val3, dest);
            }
        }
        // Emits unknown fields kept on this object after the two known strings, keeping them
        // through a read and save cycle.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
}
