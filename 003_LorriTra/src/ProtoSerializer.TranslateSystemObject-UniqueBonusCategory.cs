/*
 * Converts several data-model types to and from the protobuf wire format using protobuf-net's
 * ProtoWriter and ProtoReader. Each message type gets a Write that emits only non-default members
 * under fixed field numbers and then replays any unknown fields kept from an earlier read. Its
 * matching Read loops over field headers, creates the object lazily on the first field, and stores
 * unrecognised fields as extension data so they survive a round trip. Enum types are written as a
 * varint under field 1 through an explicit if/else chain and read back through a switch, so a
 * numeric value outside the named members raises an enum exception. Write and Read for one type
 * must agree on field numbers and wire types. The static methods have no access modifier, so they
 * are private and callable only from within ProtoSerializer, selected by the overload of their
 * first parameter.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

public sealed partial class ProtoSerializer : global::ProtoBuf.Meta.TypeModel {
    /// <summary>
    /// Emits a TranslateSystemObject as fields 1 to 10. Strings (fields 1 to 5, 7, 8 and 10) are
    /// written only when neither null nor empty, Position (field 6) only when non-zero, and
    /// shouldOverrideNameDisplay (field 9) only when true. A null and an empty string therefore
    /// look the same on the wire, and after a read both leave the member at whatever a freshly
    /// constructed object holds. Adding a member means giving it an unused field number here and a
    /// matching case in Read below.
    /// </summary>
    static void Write(global::LorriTra.DataModel.TranslateSystemObject obj, ProtoWriter dest) {
        // Only the exact runtime type passes; a subclass instance reaches ThrowUnexpectedSubtype
        // instead of being written with only the base members.
        if (object.ReferenceEquals(obj.GetType(), typeof(global::LorriTra.DataModel.TranslateSystemObject)))
        {
        } else { global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::LorriTra.DataModel.TranslateSystemObject), obj.GetType()); }
    { string val = obj.IDSystem; if (val != null && val != "") { ProtoWriter.WriteFieldHeader(1, WireType.String, dest); ProtoWriter.WriteString(val, dest); } }
    { string val = obj.IDDorrobex; if (val != null && val != "") { ProtoWriter.WriteFieldHeader(2, WireType.String, dest); ProtoWriter.WriteString(val, dest); } }
    { string val = obj.CultureInfo; if (val != null && val != "") { ProtoWriter.WriteFieldHeader(3, WireType.String, dest); ProtoWriter.WriteString(val, dest); } }
    { string val = obj.DorrobexIDSystem; if (val != null && val != "") { ProtoWriter.WriteFieldHeader(4, WireType.String, dest); ProtoWriter.WriteString(val, dest); } }
    { string val = obj.IDFlag; if (val != null && val != "") { ProtoWriter.WriteFieldHeader(5, WireType.String, dest); ProtoWriter.WriteString(val, dest); } }
    { int val = obj.Position; if (val != default(int)) { ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest); ProtoWriter.WriteInt32(val, dest); } }
    { string val = obj.Translation; if (val != null && val != "") { ProtoWriter.WriteFieldHeader(7, WireType.String, dest); ProtoWriter.WriteString(val, dest); } }
    { string val = obj.regexExclude; if (val != null && val != "") { ProtoWriter.WriteFieldHeader(8, WireType.String, dest); ProtoWriter.WriteString(val, dest); } }
    { bool val = obj.shouldOverrideNameDisplay; if(val) { ProtoWriter.WriteFieldHeader(9, WireType.Variant, dest); ProtoWriter.WriteBoolean(val, dest); } }
    { string val = obj.IDFont; if (val != null && val != "") { ProtoWriter.WriteFieldHeader(10, WireType.String, dest); ProtoWriter.WriteString(val, dest); } }
    // Writes back the unknown fields that Read stored on this object through AppendExtensionData.
    // This keeps fields from a newer schema intact when an object is read, changed and written
    // again.
    ProtoWriter.AppendExtensionData(obj, dest);}

    /// <summary>
    /// Fills obj from the stream, or builds a new object when obj is null, and returns it. Fields
    /// may arrive in any order and repeats overwrite, so for a scalar field the last occurrence
    /// wins. For example, two field-7 records "a" then "b" leave Translation as "b".
    /// </summary>
    static global::LorriTra.DataModel.TranslateSystemObject Read(global::LorriTra.DataModel.TranslateSystemObject obj, ProtoReader source) {
        int field;
        // ReadFieldHeader returns zero or less at the end of the current message, which stops the
        // loop; each case must consume its field's payload or the next header would be read out of
        // the payload bytes.
        while ((field = source.ReadFieldHeader()) > 0) switch (field) {
            // Every case repeats the same lazy creation so that obj exists before the first
            // assignment, whichever field arrives first.
            case 1: {
                if (obj == null) {
                    obj = new global::LorriTra.DataModel.TranslateSystemObject();
                    // NoteObject registers the new instance with the reader, which protobuf-net
                    // uses for reference tracking; it must happen right after construction, before
                    // any member is read.
                    ProtoReader.NoteObject(obj, source);
                }
                { string tmp = source.ReadString(); if (tmp != null) obj.IDSystem = tmp; }
                 // A null result from ReadString leaves the member untouched rather than clearing
                 // it.
                 break;
            }
            case 2: {
                if (obj == null) {
                    obj = new global::LorriTra.DataModel.TranslateSystemObject();
                    ProtoReader.NoteObject(obj, source);
                }
                { string tmp = source.ReadString(); if (tmp != null) obj.IDDorrobex = tmp; }
                 break;
            }
            case 3: {
                if (obj == null) {
                    obj = new global::LorriTra.DataModel.TranslateSystemObject();
                    ProtoReader.NoteObject(obj, source);
                }
                { string tmp = source.ReadString(); if (tmp != null) obj.CultureInfo = tmp; }
                 break;
            }
            case 4: {
                if (obj == null) {
                    obj = new global::LorriTra.DataModel.TranslateSystemObject();
                    ProtoReader.NoteObject(obj, source);
                }
                { string tmp = source.ReadString(); if (tmp != null) obj.DorrobexIDSystem = tmp; }
                 break;
            }
            case 5: {
                if (obj == null) {
                    obj = new global::LorriTra.DataModel.TranslateSystemObject();
                    ProtoReader.NoteObject(obj, source);
                }
                { string tmp = source.ReadString(); if (tmp != null) obj.IDFlag = tmp; }
                 break;
            }
            // Position is assigned unconditionally, so an explicit zero on the wire does overwrite
            // a previous value. A negative Int32 is carried as a ten-byte varint under the
            // protobuf rules.
            case 6: {
                if (obj == null) {
                    obj = new global::LorriTra.DataModel.TranslateSystemObject();
                    ProtoReader.NoteObject(obj, source);
                }
                { int val = source.ReadInt32(); obj.Position = val; }
                 break;
            }
            case 7: {
                if (obj == null) {
                    obj = new global::LorriTra.DataModel.TranslateSystemObject();
                    ProtoReader.NoteObject(obj, source);
                }
                { string tmp = source.ReadString(); if (tmp != null) obj.Translation = tmp; }
                 break;
            }
            case 8: {
                if (obj == null) {
                    obj = new global::LorriTra.DataModel.TranslateSystemObject();
                    ProtoReader.NoteObject(obj, source);
                }
                { string tmp = source.ReadString(); if (tmp != null) obj.regexExclude = tmp; }
                 break;
            }
            case 9: {
                if (obj == null) {
                    obj = new global::LorriTra.DataModel.TranslateSystemObject();
                    ProtoReader.NoteObject(obj, source);
                }
                // Any non-zero varint decodes as true; only a zero payload yields false.
                bool tmp = source.ReadBoolean();
                obj.shouldOverrideNameDisplay = tmp;
                 break;
            }
            case 10: {
                if (obj == null) {
                    obj = new global::LorriTra.DataModel.TranslateSystemObject();
                    ProtoReader.NoteObject(obj, source);
                }
                { string tmp = source.ReadString(); if (tmp != null) obj.IDFont = tmp; }
                 break;
            }
            // Unknown field numbers are neither skipped nor rejected: AppendExtensionData copies
            // the raw field onto obj so the matching Write can emit it again.
            default: {
                if (obj == null) {
                    obj = new global::LorriTra.DataModel.TranslateSystemObject();
                    ProtoReader.NoteObject(obj, source);
                }
                source.AppendExtensionData(obj);
                 break;
            }
        }
        // An empty message never enters the loop, so the object is created here; as a result Read
        // never returns null, even for zero bytes of input.
        if (obj == null) {
                    obj = new global::LorriTra.DataModel.TranslateSystemObject();
                    ProtoReader.NoteObject(obj, source);
                }
        return obj;
    }

    /// <summary>
    /// Emits a Tweet: three strings on fields 1 to 3 under the same non-empty rule as above, then
    /// the values list as repeated field 4.
    /// </summary>
    static void Write(global::LorriTra.DataModel.Tweet obj, ProtoWriter dest) {
        if (object.ReferenceEquals(obj.GetType(), typeof(global::LorriTra.DataModel.Tweet)))
        {
        } else { global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::LorriTra.DataModel.Tweet), obj.GetType()); }
    { string val = obj.tweetTopicId; if (val != null && val != "") { ProtoWriter.WriteFieldHeader(1, WireType.String, dest); ProtoWriter.WriteString(val, dest); } }
    { string val = obj.tweetFormat; if (val != null && val != "") { ProtoWriter.WriteFieldHeader(2, WireType.String, dest); ProtoWriter.WriteString(val, dest); } }
    { string val = obj.authorTypeId; if (val != null && val != "") { ProtoWriter.WriteFieldHeader(3, WireType.String, dest); ProtoWriter.WriteString(val, dest); } }
    { List<string> list = obj.values;
    // A null list and an empty list both produce no field-4 records, so a reader cannot tell them
    // apart.
    if (list != null) {
        List<string>.Enumerator en = list.GetEnumerator();
        // Each element gets its own header, so the list is written unpacked; three entries produce
        // three field-4 records in list order.
        while (en.MoveNext()) {
            string val = en.Current; ProtoWriter.WriteFieldHeader(4, WireType.String, dest); ProtoWriter.WriteString(val, dest);
        }
    }
    }
    // Stored unknown fields come last, after the repeated values.
    ProtoWriter.AppendExtensionData(obj, dest);}

    /// <summary>
    /// Rebuilds a Tweet with the same lazy-creation and last-wins rules as the other readers; only
    /// field 4 differs, because it collects several values.
    /// </summary>
    static global::LorriTra.DataModel.Tweet Read(global::LorriTra.DataModel.Tweet obj, ProtoReader source) {
        int field;
        while ((field = source.ReadFieldHeader()) > 0) switch (field) {
            case 1: {
                if (obj == null) {
                    obj = new global::LorriTra.DataModel.Tweet();
                    ProtoReader.NoteObject(obj, source);
                }
                { string tmp = source.ReadString(); if (tmp != null) obj.tweetTopicId = tmp; }
                 break;
            }
            case 2: {
                if (obj == null) {
                    obj = new global::LorriTra.DataModel.Tweet();
                    ProtoReader.NoteObject(obj, source);
                }
                { string tmp = source.ReadString(); if (tmp != null) obj.tweetFormat = tmp; }
                 break;
            }
            case 3: {
                if (obj == null) {
                    obj = new global::LorriTra.DataModel.Tweet();
                    ProtoReader.NoteObject(obj, source);
                }
                { string tmp = source.ReadString(); if (tmp != null) obj.authorTypeId = tmp; }
                 break;
            }
            // Field 4 may appear many times in a row; this case reads the whole run at once.
            case 4: {
                if (obj == null) {
                    obj = new global::LorriTra.DataModel.Tweet();
                    ProtoReader.NoteObject(obj, source);
                }
                // Uses the existing list when there is one, so reading into a populated object
                // appends to it instead of replacing it. TryReadFieldHeader advances only when the
                // next header has the same field number; for records 4, 4, 4, 2 it adds three
                // strings and leaves header 2 for the outer loop.
                List<string> tmp = obj.values; if (tmp == null) tmp = new List<string>(); int tmpFld = source.FieldNumber; do { tmp.Add(source.ReadString()); } while(source.TryReadFieldHeader(tmpFld));
                 break;
            }
            // Unrecognised fields are kept as extension data for the next Write.
            default: {
                if (obj == null) {
                    obj = new global::LorriTra.DataModel.Tweet();
                    ProtoReader.NoteObject(obj, source);
                }
                source.AppendExtensionData(obj);
                 break;
            }
        }
        // An empty message still yields a new, registered Tweet rather than null.
        if (obj == null) {
                    obj = new global::LorriTra.DataModel.Tweet();
                    ProtoReader.NoteObject(obj, source);
                }
        return obj;
    }

    /// <summary>
    /// Emits a TweetTopic on fields 1 to 5. Four are strings skipped when null or empty, and rank
    /// (field 4) is a varint skipped when zero.
    /// </summary>
    static void Write(global::LorriTra.DataModel.TweetTopic obj, ProtoWriter dest) {
        if (object.ReferenceEquals(obj.GetType(), typeof(global::LorriTra.DataModel.TweetTopic)))
        {
        } else { global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::LorriTra.DataModel.TweetTopic), obj.GetType()); }
    { string val = obj.tweetTopicId; if (val != null && val != "") { ProtoWriter.WriteFieldHeader(1, WireType.String, dest); ProtoWriter.WriteString(val, dest); } }
    { string val = obj.topic; if (val != null && val != "") { ProtoWriter.WriteFieldHeader(2, WireType.String, dest); ProtoWriter.WriteString(val, dest); } }
    { string val = obj.statusVictoryOrDefeat; if (val != null && val != "") { ProtoWriter.WriteFieldHeader(3, WireType.String, dest); ProtoWriter.WriteString(val, dest); } }
    { int val = obj.rank; if (val != default(int)) { ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest); ProtoWriter.WriteInt32(val, dest); } }
    { string val = obj.statusStaff; if (val != null && val != "") { ProtoWriter.WriteFieldHeader(5, WireType.String, dest); ProtoWriter.WriteString(val, dest); } }
    // Unknown fields captured on a previous Read are written after the known ones.
    ProtoWriter.AppendExtensionData(obj, dest);}

    /// <summary>
    /// Reads a TweetTopic field by field; any field may be missing, in which case the member keeps
    /// its constructed value.
    /// </summary>
    static global::LorriTra.DataModel.TweetTopic Read(global::LorriTra.DataModel.TweetTopic obj, ProtoReader source) {
        int field;
        while ((field = source.ReadFieldHeader()) > 0) switch (field) {
            case 1: {
                if (obj == null) {
                    obj = new global::LorriTra.DataModel.TweetTopic();
                    ProtoReader.NoteObject(obj, source);
                }
                { string tmp = source.ReadString(); if (tmp != null) obj.tweetTopicId = tmp; }
                 break;
            }
            case 2: {
                if (obj == null) {
                    obj = new global::LorriTra.DataModel.TweetTopic();
                    ProtoReader.NoteObject(obj, source);
                }
                { string tmp = source.ReadString(); if (tmp != null) obj.topic = tmp; }
                 break;
            }
            case 3: {
                if (obj == null) {
                    obj = new global::LorriTra.DataModel.TweetTopic();
                    ProtoReader.NoteObject(obj, source);
                }
                { string tmp = source.ReadString(); if (tmp != null) obj.statusVictoryOrDefeat = tmp; }
                 break;
            }
            // rank is assigned even when the wire carries zero, unlike Write, which omits zero.
            case 4: {
                if (obj == null) {
                    obj = new global::LorriTra.DataModel.TweetTopic();
                    ProtoReader.NoteObject(obj, source);
                }
                { int val = source.ReadInt32(); obj.rank = val; }
                 break;
            }
            case 5: {
                if (obj == null) {
                    obj = new global::LorriTra.DataModel.TweetTopic();
                    ProtoReader.NoteObject(obj, source);
                }
                { string tmp = source.ReadString(); if (tmp != null) obj.statusStaff = tmp; }
                 break;
            }
            default: {
                if (obj == null) {
                    obj = new global::LorriTra.DataModel.TweetTopic();
                    ProtoReader.NoteObject(obj, source);
                }
                source.AppendExtensionData(obj);
                 break;
            }
        }
        // With no fields at all the method still creates, registers and returns an instance.
        if (obj == null) {
                    obj = new global::LorriTra.DataModel.TweetTopic();
                    ProtoReader.NoteObject(obj, source);
                }
        return obj;
    }

    /// <summary>
    /// Writes a TypeStartingDatePushNotification as a bare enum under field 1.
    /// </summary>
    static void Write(global::LorriTra.DataModel.TypeStartingDatePushNotification val, ProtoWriter dest) {
        // The header is written before the value is checked, and unlike the member fields no value
        // is skipped as a default, so even the NO_TYPE member produces a field-1 record.
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        // Each named member is written as its own numeric value; a value outside these three, such
        // as one produced by a cast from int, falls through to ThrowEnumException.
        if (val == global::LorriTra.DataModel.TypeStartingDatePushNotification.NO_TYPE) { ProtoWriter.WriteInt32((int)global::LorriTra.DataModel.TypeStartingDatePushNotification.NO_TYPE, dest); }
        else if (val == global::LorriTra.DataModel.TypeStartingDatePushNotification.EVENT_LIVEOPS) { ProtoWriter.WriteInt32((int)global::LorriTra.DataModel.TypeStartingDatePushNotification.EVENT_LIVEOPS, dest); }
        else if (val == global::LorriTra.DataModel.TypeStartingDatePushNotification.EVENT_IRL) { ProtoWriter.WriteInt32((int)global::LorriTra.DataModel.TypeStartingDatePushNotification.EVENT_IRL, dest); }
        else ProtoWriter.ThrowEnumException(dest, val);
    }
    /// <summary>
    /// Decodes the varint of an enum already positioned by the caller; the incoming val is
    /// overwritten on success and returned unchanged only when the raw number matches no member.
    /// </summary>
    static global::LorriTra.DataModel.TypeStartingDatePushNotification Read(global::LorriTra.DataModel.TypeStartingDatePushNotification val, ProtoReader source) {
        // The raw number is read as Int32, so a stored negative member value round-trips through
        // its ten-byte varint form.
        int raw = source.ReadInt32();
        switch (raw) {
            case (int)global::LorriTra.DataModel.TypeStartingDatePushNotification.NO_TYPE: val = global::LorriTra.DataModel.TypeStartingDatePushNotification.NO_TYPE; break;
            case (int)global::LorriTra.DataModel.TypeStartingDatePushNotification.EVENT_LIVEOPS: val = global::LorriTra.DataModel.TypeStartingDatePushNotification.EVENT_LIVEOPS; break;
            case (int)global::LorriTra.DataModel.TypeStartingDatePushNotification.EVENT_IRL: val = global::LorriTra.DataModel.TypeStartingDatePushNotification.EVENT_IRL; break;
            // A number not among the three members goes to ThrowEnumException with the raw value,
            // so stale data holding a removed member fails the read.
            default: source.ThrowEnumException(typeof(global::LorriTra.DataModel.TypeStartingDatePushNotification), raw); break;
        }
        // Reached after a successful match, with val set to the member whose numeric value equals
        // raw.
        return val;
    }
    /// <summary>
    /// UIConfiguration has no mapped members, so Write only checks the exact type and replays
    /// stored unknown fields.
    /// </summary>
    static void Write(global::LorriTra.DataModel.UIConfiguration obj, ProtoWriter dest) {
        if (object.ReferenceEquals(obj.GetType(), typeof(global::LorriTra.DataModel.UIConfiguration)))
        {
        } else { global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::LorriTra.DataModel.UIConfiguration), obj.GetType()); }
    // This is the only output for the type: an object never read from the wire writes an empty
    // message.
    ProtoWriter.AppendExtensionData(obj, dest);}

    /// <summary>
    /// Every field of a UIConfiguration message is unknown to this model, so each one goes to
    /// extension data.
    /// </summary>
    static global::LorriTra.DataModel.UIConfiguration Read(global::LorriTra.DataModel.UIConfiguration obj, ProtoReader source) {
        int field;
        while ((field = source.ReadFieldHeader()) > 0) switch (field) {
            // The only branch: it creates the object on the first field and stores that field for
            // a later Write.
            default: {
                if (obj == null) {
                    obj = new global::LorriTra.DataModel.UIConfiguration();
                    ProtoReader.NoteObject(obj, source);
                }
                source.AppendExtensionData(obj);
                 break;
            }
        }
        // An empty message still yields a fresh, registered instance.
        if (obj == null) {
                    obj = new global::LorriTra.DataModel.UIConfiguration();
                    ProtoReader.NoteObject(obj, source);
                }
        return obj;
    }

    /// <summary>
    /// Emits a TimeDisplayConfiguration: context on field 1, threshold on field 2 and format on
    /// field 3, each omitted when equal to its default.
    /// </summary>
    static void Write(global::LorriTra.DataModel.UIConfiguration.TimeDisplayConfiguration obj, ProtoWriter dest) {
        // The exact-type check rejects subclasses before any field is written.
        if (object.ReferenceEquals(obj.GetType(), typeof(global::LorriTra.DataModel.UIConfiguration.TimeDisplayConfiguration)))
        {
        } else { global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::LorriTra.DataModel.UIConfiguration.TimeDisplayConfiguration), obj.GetType()); }
    { global::LorriTra.DataModel.UIConfiguration.TimeDisplayConfiguration.Context val = obj.context; if (val != default(global::LorriTra.DataModel.UIConfiguration.TimeDisplayConfiguration.Context)) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        // Reached only when context differs from the enum's zero value. A value that matches none
        // of the four named members throws after its field header is already written.
        if (val == global::LorriTra.DataModel.UIConfiguration.TimeDisplayConfiguration.Context.None) { ProtoWriter.WriteInt32((int)global::LorriTra.DataModel.UIConfiguration.TimeDisplayConfiguration.Context.None, dest); }
        else if (val == global::LorriTra.DataModel.UIConfiguration.TimeDisplayConfiguration.Context.TimeLeft) { ProtoWriter.WriteInt32((int)global::LorriTra.DataModel.UIConfiguration.TimeDisplayConfiguration.Context.TimeLeft, dest); }
        else if (val == global::LorriTra.DataModel.UIConfiguration.TimeDisplayConfiguration.Context.TimeLeftFull) { ProtoWriter.WriteInt32((int)global::LorriTra.DataModel.UIConfiguration.TimeDisplayConfiguration.Context.TimeLeftFull, dest); }
        else if (val == global::LorriTra.DataModel.UIConfiguration.TimeDisplayConfiguration.Context.TimeLeftHoursMax) { ProtoWriter.WriteInt32((int)global::LorriTra.DataModel.UIConfiguration.TimeDisplayConfiguration.Context.TimeLeftHoursMax, dest); }
        else ProtoWriter.ThrowEnumException(dest, val);
    } }
    { int val = obj.threshold; if (val != default(int)) { ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest); ProtoWriter.WriteInt32(val, dest); } }
    { string val = obj.format; if (val != null && val != "") { ProtoWriter.WriteFieldHeader(3, WireType.String, dest); ProtoWriter.WriteString(val, dest); } }
    // Stored unknown fields follow the three known ones.
    ProtoWriter.AppendExtensionData(obj, dest);}

    /// <summary>
    /// Reads a TimeDisplayConfiguration; context is decoded inline with the same member check as
    /// the standalone Context reader below.
    /// </summary>
    static global::LorriTra.DataModel.UIConfiguration.TimeDisplayConfiguration Read(global::LorriTra.DataModel.UIConfiguration.TimeDisplayConfiguration obj, ProtoReader source) {
        int field;
        while ((field = source.ReadFieldHeader()) > 0) switch (field) {
            // The enum payload is a varint mapped through the switch; only the four named members
            // are accepted.
            case 1: {
                if (obj == null) {
                    obj = new global::LorriTra.DataModel.UIConfiguration.TimeDisplayConfiguration();
                    ProtoReader.NoteObject(obj, source);
                }
                { global::LorriTra.DataModel.UIConfiguration.TimeDisplayConfiguration.Context tmp; int raw = source.ReadInt32(); switch (raw) {
                    case (int)global::LorriTra.DataModel.UIConfiguration.TimeDisplayConfiguration.Context.None: tmp = global::LorriTra.DataModel.UIConfiguration.TimeDisplayConfiguration.Context.None; break;
                    case (int)global::LorriTra.DataModel.UIConfiguration.TimeDisplayConfiguration.Context.TimeLeft: tmp = global::LorriTra.DataModel.UIConfiguration.TimeDisplayConfiguration.Context.TimeLeft; break;
                    case (int)global::LorriTra.DataModel.UIConfiguration.TimeDisplayConfiguration.Context.TimeLeftFull: tmp = global::LorriTra.DataModel.UIConfiguration.TimeDisplayConfiguration.Context.TimeLeftFull; break;
                    case (int)global::LorriTra.DataModel.UIConfiguration.TimeDisplayConfiguration.Context.TimeLeftHoursMax: tmp = global::LorriTra.DataModel.UIConfiguration.TimeDisplayConfiguration.Context.TimeLeftHoursMax; break;
                    // ThrowEnumException is a method call, so the compiler cannot see that it ends
                    // this branch; the assignment gives tmp a definite value so that the
                    // assignment to obj.context compiles.
                    default: source.ThrowEnumException(typeof(global::LorriTra.DataModel.UIConfiguration.TimeDisplayConfiguration.Context), raw); tmp = default(global::LorriTra.DataModel.UIConfiguration.TimeDisplayConfiguration.Context); break;
                }
                // Runs only after a successful match, so context is never set from an unrecognised
                // number.
                obj.context = tmp; }
                 break;
            }
            // threshold is stored as read, including zero and negative values.
            case 2: {
                if (obj == null) {
                    obj = new global::LorriTra.DataModel.UIConfiguration.TimeDisplayConfiguration();
                    ProtoReader.NoteObject(obj, source);
                }
                { int val = source.ReadInt32(); obj.threshold = val; }
                 break;
            }
            case 3: {
                if (obj == null) {
                    obj = new global::LorriTra.DataModel.UIConfiguration.TimeDisplayConfiguration();
                    ProtoReader.NoteObject(obj, source);
                }
                { string tmp = source.ReadString(); if (tmp != null) obj.format = tmp; }
                 break;
            }
            default: {
                if (obj == null) {
                    obj = new global::LorriTra.DataModel.UIConfiguration.TimeDisplayConfiguration();
                    ProtoReader.NoteObject(obj, source);
                }
                source.AppendExtensionData(obj);
                 break;
            }
        }
        // Without any fields the result is a new, registered instance rather than null.
        if (obj == null) {
                    obj = new global::LorriTra.DataModel.UIConfiguration.TimeDisplayConfiguration();
                    ProtoReader.NoteObject(obj, source);
                }
        return obj;
    }

    /// <summary>
    /// Writes a Context as a bare enum under field 1; unlike the context member above, the zero
    /// value is written too.
    /// </summary>
    static void Write(global::LorriTra.DataModel.UIConfiguration.TimeDisplayConfiguration.Context val, ProtoWriter dest) {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        // Only the four named members are written; any other numeric value throws through
        // ThrowEnumException.
        if (val == global::LorriTra.DataModel.UIConfiguration.TimeDisplayConfiguration.Context.None) { ProtoWriter.WriteInt32((int)global::LorriTra.DataModel.UIConfiguration.TimeDisplayConfiguration.Context.None, dest); }
        else if (val == global::LorriTra.DataModel.UIConfiguration.TimeDisplayConfiguration.Context.TimeLeft) { ProtoWriter.WriteInt32((int)global::LorriTra.DataModel.UIConfiguration.TimeDisplayConfiguration.Context.TimeLeft, dest); }
        else if (val == global::LorriTra.DataModel.UIConfiguration.TimeDisplayConfiguration.Context.TimeLeftFull) { ProtoWriter.WriteInt32((int)global::LorriTra.DataModel.UIConfiguration.TimeDisplayConfiguration.Context.TimeLeftFull, dest); }
        else if (val == global::LorriTra.DataModel.UIConfiguration.TimeDisplayConfiguration.Context.TimeLeftHoursMax) { ProtoWriter.WriteInt32((int)global::LorriTra.DataModel.UIConfiguration.TimeDisplayConfiguration.Context.TimeLeftHoursMax, dest); }
        else ProtoWriter.ThrowEnumException(dest, val);
    }
    /// <summary>
    /// Maps the raw varint back to a Context member, returning the matched member in place of the
    /// incoming val.
    /// </summary>
    static global::LorriTra.DataModel.UIConfiguration.TimeDisplayConfiguration.Context Read(global::LorriTra.DataModel.UIConfiguration.TimeDisplayConfiguration.Context val, ProtoReader source) {
        int raw = source.ReadInt32();
        switch (raw) {
            case (int)global::LorriTra.DataModel.UIConfiguration.TimeDisplayConfiguration.Context.None: val = global::LorriTra.DataModel.UIConfiguration.TimeDisplayConfiguration.Context.None; break;
            case (int)global::LorriTra.DataModel.UIConfiguration.TimeDisplayConfiguration.Context.TimeLeft: val = global::LorriTra.DataModel.UIConfiguration.TimeDisplayConfiguration.Context.TimeLeft; break;
            case (int)global::LorriTra.DataModel.UIConfiguration.TimeDisplayConfiguration.Context.TimeLeftFull: val = global::LorriTra.DataModel.UIConfiguration.TimeDisplayConfiguration.Context.TimeLeftFull; break;
            case (int)global::LorriTra.DataModel.UIConfiguration.TimeDisplayConfiguration.Context.TimeLeftHoursMax: val = global::LorriTra.DataModel.UIConfiguration.TimeDisplayConfiguration.Context.TimeLeftHoursMax; break;
            // An unrecognised number goes to ThrowEnumException; val keeps its incoming value only
            // on that path.
            default: source.ThrowEnumException(typeof(global::LorriTra.DataModel.UIConfiguration.TimeDisplayConfiguration.Context), raw); break;
        }
        return val;
    }
    /// <summary>
    /// Writes a UniqueBonusCategory as a bare enum under field 1, accepting only its fourteen named
    /// members.
    /// </summary>
    static void Write(global::LorriTra.DataModel.UniqueBonusCategory val, ProtoWriter dest) {
        // The header precedes the value check, so an unnamed value throws after the header has
        // been emitted.
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        // Each comparison writes the member's own numeric value. Adding a member to the enum
        // without adding a branch here makes it fall through to ThrowEnumException.
        if (val == global::LorriTra.DataModel.UniqueBonusCategory.TENNIS_LEVEL_ALL_COURTS) { ProtoWriter.WriteInt32((int)global::LorriTra.DataModel.UniqueBonusCategory.TENNIS_LEVEL_ALL_COURTS, dest); }
        else if (val == global::LorriTra.DataModel.UniqueBonusCategory.TENNIS_LEVEL_CLAY) { ProtoWriter.WriteInt32((int)global::LorriTra.DataModel.UniqueBonusCategory.TENNIS_LEVEL_CLAY, dest); }
        else if (val == global::LorriTra.DataModel.UniqueBonusCategory.TENNIS_LEVEL_HARD) { ProtoWriter.WriteInt32((int)global::LorriTra.DataModel.UniqueBonusCategory.TENNIS_LEVEL_HARD, dest); }
        else if (val == global::LorriTra.DataModel.UniqueBonusCategory.TENNIS_LEVEL_GRASS) { ProtoWriter.WriteInt32((int)global::LorriTra.DataModel.UniqueBonusCategory.TENNIS_LEVEL_GRASS, dest); }
        else if (val == global::LorriTra.DataModel.UniqueBonusCategory.TENNIS_LEVEL_INDOOR) { ProtoWriter.WriteInt32((int)global::LorriTra.DataModel.UniqueBonusCategory.TENNIS_LEVEL_INDOOR, dest); }
        else if (val == global::LorriTra.DataModel.UniqueBonusCategory.TENNIS_LEVEL_TIE_BREAK) { ProtoWriter.WriteInt32((int)global::LorriTra.DataModel.UniqueBonusCategory.TENNIS_LEVEL_TIE_BREAK, dest); }
        else if (val == global::LorriTra.DataModel.UniqueBonusCategory.TENNIS_LEVEL_FINAL_SET) { ProtoWriter.WriteInt32((int)global::LorriTra.DataModel.UniqueBonusCategory.TENNIS_LEVEL_FINAL_SET, dest); }
        else if (val == global::LorriTra.DataModel.UniqueBonusCategory.TACTIC_POSITIVE_EFFECT) { ProtoWriter.WriteInt32((int)global::LorriTra.DataModel.UniqueBonusCategory.TACTIC_POSITIVE_EFFECT, dest); }
        else if (val == global::LorriTra.DataModel.UniqueBonusCategory.ENERGY_LOSE_MATCHES) { ProtoWriter.WriteInt32((int)global::LorriTra.DataModel.UniqueBonusCategory.ENERGY_LOSE_MATCHES, dest); }
        else if (val == global::LorriTra.DataModel.UniqueBonusCategory.ENERGY_RECOVERY) { ProtoWriter.WriteInt32((int)global::LorriTra.DataModel.UniqueBonusCategory.ENERGY_RECOVERY, dest); }
        else if (val == global::LorriTra.DataModel.UniqueBonusCategory.ENERGY_GAIN_TACTIC_PLAYED) { ProtoWriter.WriteInt32((int)global::LorriTra.DataModel.UniqueBonusCategory.ENERGY_GAIN_TACTIC_PLAYED, dest); }
        else if (val == global::LorriTra.DataModel.UniqueBonusCategory.REWARD_TOURNAMENT_SC) { ProtoWriter.WriteInt32((int)global::LorriTra.DataModel.UniqueBonusCategory.REWARD_TOURNAMENT_SC, dest); }
        else if (val == global::LorriTra.DataModel.UniqueBonusCategory.REWARD_TOURNAMENT_HC) { ProtoWriter.WriteInt32((int)global::LorriTra.DataModel.UniqueBonusCategory.REWARD_TOURNAMENT_HC, dest); }
        else if (val == global::LorriTra.DataModel.UniqueBonusCategory.NO_UNIQUE_BONUS) { ProtoWriter.WriteInt32((int)global::LorriTra.DataModel.UniqueBonusCategory.NO_UNIQUE_BONUS, dest); }
        else ProtoWriter.ThrowEnumException(dest, val);
    }
}
