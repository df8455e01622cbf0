#pragma warning disable CS1591, CS0612, CS3021
using global::System;
using pb = global::ProtoBuf;
using pbm = global::ProtoBuf.Meta;

public sealed partial class ProtoSerializer : global::ProtoBuf.Meta.TypeModel {
    /// <summary>
    /// Writes the three victory counters under field numbers 2, 3 and 4, so there is no field 1.
    /// The instance must be non-null, because GetType is called on it before anything else.
    /// </summary>
    private static void Write(global::LorriTra.DataModel.AdsPostMatchAdditionalReward instance, global::ProtoBuf.ProtoWriter writer) {
        // Only the exact type is accepted here; a derived instance throws instead of being written
        // as its base type, which would drop the derived members.
        if (instance.GetType() != typeof(global::LorriTra.DataModel.AdsPostMatchAdditionalReward)) pbm.TypeModel.ThrowUnexpectedSubtype(typeof(global::LorriTra.DataModel.AdsPostMatchAdditionalReward), instance.GetType());
        // Zero is the Int32 default and is left out of the stream. For example, with easyVictory
        // 0, normalVictory 5 and tightVictory 0, only field 3 is written: tag byte 24, which is (3
        // << 3) | Variant, followed by the varint 5. On reading, the fields that were left out
        // keep whatever value the target object already has.
        if (instance.easyVictory != (Int32)default(Int32)) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(instance.easyVictory, writer);
        }

        if (instance.normalVictory != (Int32)default(Int32)) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(instance.normalVictory, writer);
        }

        if (instance.tightVictory != (Int32)default(Int32)) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(instance.tightVictory, writer);
        }

        // Unknown fields that a previous Read stored through AppendExtensionData are written back
        // here, after the known fields, so data from a newer schema can round-trip through this
        // type.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Fills the given instance, or a new one if it is null, from the reader's current message.
    /// Known field numbers set members, and any other number is kept as extension data. Passing an
    /// existing instance merges the stream into it: fields that are present overwrite, and fields
    /// that are absent stay unchanged.
    /// </summary>
    private static global::LorriTra.DataModel.AdsPostMatchAdditionalReward Read(global::LorriTra.DataModel.AdsPostMatchAdditionalReward instance, global::ProtoBuf.ProtoReader reader) {
        int num;
        // ReadFieldHeader returns 0 at the end of the current message or stream, which ends the
        // loop. Each case ends with continue, so the loop moves on to the next header.
        while ((num = reader.ReadFieldHeader()) > 0) switch (num) {
                case 2: {
                    // The object is created only when the first field arrives. NoteObject
                    // registers it with the reader before any members are filled, so the reader's
                    // object tracking already knows it. The same guard is repeated in every case
                    // because any field may come first.
                    if (instance == null) {
                        global::LorriTra.DataModel.AdsPostMatchAdditionalReward __newInstance = new global::LorriTra.DataModel.AdsPostMatchAdditionalReward();
                        pb::ProtoReader.NoteObject(__newInstance, reader);
                        instance = __newInstance;
                    }

                    // If field 2 appears more than once, each occurrence overwrites the one
                    // before, so the last value in the stream wins.
                    Int32 _easyVictory = reader.ReadInt32();
                    instance.easyVictory = _easyVictory;
                    continue;
                }

                case 3: {
                    if (instance == null) {
                        global::LorriTra.DataModel.AdsPostMatchAdditionalReward __newInstance = new global::LorriTra.DataModel.AdsPostMatchAdditionalReward();
                        pb::ProtoReader.NoteObject(__newInstance, reader);
                        instance = __newInstance;
                    }

                    Int32 _normalVictory = reader.ReadInt32();
                    instance.normalVictory = _normalVictory;
                    continue;
                }

                case 4: {
                    if (instance == null) {
                        global::LorriTra.DataModel.AdsPostMatchAdditionalReward __newInstance = new global::LorriTra.DataModel.AdsPostMatchAdditionalReward();
                        pb::ProtoReader.NoteObject(__newInstance, reader);
                        instance = __newInstance;
                    }

                    Int32 _tightVictory = reader.ReadInt32();
                    instance.tightVictory = _tightVictory;
                    continue;
                }

                // Field numbers this method does not know, including 1, are not skipped and lost.
                // They are stored on the instance, and the matching Write method sends them again.
                default: {
                    if (instance == null) {
                        global::LorriTra.DataModel.AdsPostMatchAdditionalReward __newInstance = new global::LorriTra.DataModel.AdsPostMatchAdditionalReward();
                        pb::ProtoReader.NoteObject(__newInstance, reader);
                        instance = __newInstance;
                    }

                    reader.AppendExtensionData(instance);
                    continue;
                }
            }

        // Empty input, where the first header read is 0, still yields a new, registered instance
        // with all counters at 0, so the method never returns null.
        if (instance == null) {
            global::LorriTra.DataModel.AdsPostMatchAdditionalReward __newInstance = new global::LorriTra.DataModel.AdsPostMatchAdditionalReward();
            pb::ProtoReader.NoteObject(__newInstance, reader);
            instance = __newInstance;
        }

        return instance;
    }

    /// <summary>
    /// Writes the victoryProbabilities list as repeated field 1, one element at a time, followed by
    /// any kept extension data. A null list writes nothing, and an empty list also writes nothing,
    /// so after a round trip the two cannot be told apart.
    /// </summary>
    private static void Write(global::LorriTra.DataModel.AdsPostMatchTournamentProbabilities instance, global::ProtoBuf.ProtoWriter writer) {
        if (instance.GetType() != typeof(global::LorriTra.DataModel.AdsPostMatchTournamentProbabilities)) pbm.TypeModel.ThrowUnexpectedSubtype(typeof(global::LorriTra.DataModel.AdsPostMatchTournamentProbabilities), instance.GetType());
        if (instance.victoryProbabilities != null) {
            // The write path needs the stored collection to be a List<Int32>. Any other collection
            // type fails this cast with an InvalidCastException.
            global::System.Collections.Generic.List<Int32> listValue = (global::System.Collections.Generic.List<Int32>)instance.victoryProbabilities;
            for (int i = 0; i < listValue.Count; i++) {
                // Each element gets its own header, which is the unpacked form. For the values 10
                // and 20 the output is tag 8, then 10, then tag 8, then 20. Reading this form goes
                // through the do/while branch of the matching Read.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(listValue[i], writer);
            }
        }

        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Reads repeated field 1 into victoryProbabilities and accepts both the packed and the
    /// unpacked encoding. Values are appended to any list that is already on the instance, so it is
    /// never replaced.
    /// </summary>
    private static global::LorriTra.DataModel.AdsPostMatchTournamentProbabilities Read(global::LorriTra.DataModel.AdsPostMatchTournamentProbabilities instance, global::ProtoBuf.ProtoReader reader) {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0) switch (num) {
                case 1: {
                    if (instance == null) {
                        global::LorriTra.DataModel.AdsPostMatchTournamentProbabilities __newInstance = new global::LorriTra.DataModel.AdsPostMatchTournamentProbabilities();
                        pb::ProtoReader.NoteObject(__newInstance, reader);
                        instance = __newInstance;
                    }

                    // The list is created only if the member is null. Otherwise new values are
                    // added after the existing ones. For example, an existing list of [5] that
                    // reads the values 1 and 2 becomes [5, 1, 2]. Callers that want a fresh result
                    // must pass a null instance or clear the list first.
                    var value = (System.Collections.Generic.ICollection<Int32>)(instance.victoryProbabilities ?? (instance.victoryProbabilities = new System.Collections.Generic.List<Int32>()));

                    // A length-delimited wire type on this field means the packed form: one
                    // header, a byte length, and then back-to-back varints.
                    if (reader.WireType == global::ProtoBuf.WireType.String) {
                        global::ProtoBuf.SubItemToken token2 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        // HasSubValue returns true while bytes of the sub-item remain. For a
                        // packed payload of length 2 that holds the bytes 10 and 20, the loop adds
                        // 10 and then 20, and then stops.
                        while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader)) {
                            Int32 _victoryProbabilities = reader.ReadInt32();
                            value.Add(_victoryProbabilities);
                        }
                        // EndSubItem has to pair with StartSubItem through the token. It closes
                        // the length-limited region, so that the outer ReadFieldHeader continues
                        // reading from the right position.
                        global::ProtoBuf.ProtoReader.EndSubItem(token2, reader);
                    } else {
                        // The unpacked form has one header per element. The first value belongs to
                        // the header already read, and TryReadFieldHeader consumes the next header
                        // only when it has the same field number. This gathers a run of
                        // consecutive elements in one pass and leaves any other header for the
                        // outer loop.
                        var field = reader.FieldNumber;
                        do {
                            Int32 _victoryProbabilities = reader.ReadInt32();
                            value.Add(_victoryProbabilities);
                        } while (reader.TryReadFieldHeader(field));
                    }

                    continue;
                }

                // Any field other than 1 is kept as extension data, so only victoryProbabilities
                // is filled from the stream.
                default: {
                    if (instance == null) {
                        global::LorriTra.DataModel.AdsPostMatchTournamentProbabilities __newInstance = new global::LorriTra.DataModel.AdsPostMatchTournamentProbabilities();
                        pb::ProtoReader.NoteObject(__newInstance, reader);
                        instance = __newInstance;
                    }

                    reader.AppendExtensionData(instance);
                    continue;
                }
            }

        // With no fields in the input, the result is a new instance whose victoryProbabilities
        // stays null. No empty list is created.
        if (instance == null) {
            global::LorriTra.DataModel.AdsPostMatchTournamentProbabilities __newInstance = new global::LorriTra.DataModel.AdsPostMatchTournamentProbabilities();
            pb::ProtoReader.NoteObject(__newInstance, reader);
            instance = __newInstance;
        }

        return instance;
    }

    /// <summary>
    /// Has the same wire layout as AdsPostMatchAdditionalReward: fields 2, 3 and 4 as varint Int32
    /// values, zero values left out, and then extension data. A stream written by either type
    /// therefore reads into the other with the same counters.
    /// </summary>
    private static void Write(global::LorriTra.DataModel.AdsPostMatchVictoryProbabilities instance, global::ProtoBuf.ProtoWriter writer) {
        if (instance.GetType() != typeof(global::LorriTra.DataModel.AdsPostMatchVictoryProbabilities)) pbm.TypeModel.ThrowUnexpectedSubtype(typeof(global::LorriTra.DataModel.AdsPostMatchVictoryProbabilities), instance.GetType());
        // A zero value writes nothing. A negative value is still written, because only the exact
        // default 0 is skipped.
        if (instance.easyVictory != (Int32)default(Int32)) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(instance.easyVictory, writer);
        }

        if (instance.normalVictory != (Int32)default(Int32)) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(instance.normalVictory, writer);
        }

        if (instance.tightVictory != (Int32)default(Int32)) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(instance.tightVictory, writer);
        }

        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Uses the same lazy-create, last-value-wins and extension-data rules as the AdditionalReward
    /// reader. Field 1 is not known here and goes to extension data.
    /// </summary>
    private static global::LorriTra.DataModel.AdsPostMatchVictoryProbabilities Read(global::LorriTra.DataModel.AdsPostMatchVictoryProbabilities instance, global::ProtoBuf.ProtoReader reader) {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0) switch (num) {
                case 2: {
                    if (instance == null) {
                        global::LorriTra.DataModel.AdsPostMatchVictoryProbabilities __newInstance = new global::LorriTra.DataModel.AdsPostMatchVictoryProbabilities();
                        pb::ProtoReader.NoteObject(__newInstance, reader);
                        instance = __newInstance;
                    }

                    Int32 _easyVictory = reader.ReadInt32();
                    instance.easyVictory = _easyVictory;
                    continue;
                }

                case 3: {
                    if (instance == null) {
                        global::LorriTra.DataModel.AdsPostMatchVictoryProbabilities __newInstance = new global::LorriTra.DataModel.AdsPostMatchVictoryProbabilities();
                        pb::ProtoReader.NoteObject(__newInstance, reader);
                        instance = __newInstance;
                    }

                    Int32 _normalVictory = reader.ReadInt32();
                    instance.normalVictory = _normalVictory;
                    continue;
                }

                case 4: {
                    if (instance == null) {
                        global::LorriTra.DataModel.AdsPostMatchVictoryProbabilities __newInstance = new global::LorriTra.DataModel.AdsPostMatchVictoryProbabilities();
                        pb::ProtoReader.NoteObject(__newInstance, reader);
                        instance = __newInstance;
                    }

                    Int32 _tightVictory = reader.ReadInt32();
                    instance.tightVictory = _tightVictory;
                    continue;
                }

                default: {
                    if (instance == null) {
                        global::LorriTra.DataModel.AdsPostMatchVictoryProbabilities __newInstance = new global::LorriTra.DataModel.AdsPostMatchVictoryProbabilities();
                        pb::ProtoReader.NoteObject(__newInstance, reader);
                        instance = __newInstance;
                    }

                    reader.AppendExtensionData(instance);
                    continue;
                }
            }

        // Guarantees a non-null result when the message is empty.
        if (instance == null) {
            global::LorriTra.DataModel.AdsPostMatchVictoryProbabilities __newInstance = new global::LorriTra.DataModel.AdsPostMatchVictoryProbabilities();
            pb::ProtoReader.NoteObject(__newInstance, reader);
            instance = __newInstance;
        }

        return instance;
    }

    /// <summary>
    /// Writes rank as field 1 and reward as field 2. Each is skipped when it is 0, and extension
    /// data follows.
    /// </summary>
    private static void Write(global::LorriTra.DataModel.AdsSponsorLikes instance, global::ProtoBuf.ProtoWriter writer) {
        if (instance.GetType() != typeof(global::LorriTra.DataModel.AdsSponsorLikes)) pbm.TypeModel.ThrowUnexpectedSubtype(typeof(global::LorriTra.DataModel.AdsSponsorLikes), instance.GetType());
        if (instance.rank != (Int32)default(Int32)) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(instance.rank, writer);
        }

        if (instance.reward != (Int32)default(Int32)) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(instance.reward, writer);
        }

        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Maps field 1 to rank and field 2 to reward. Any repeat overwrites the value before it, and
    /// other fields are kept for writing back.
    /// </summary>
    private static global::LorriTra.DataModel.AdsSponsorLikes Read(global::LorriTra.DataModel.AdsSponsorLikes instance, global::ProtoBuf.ProtoReader reader) {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0) switch (num) {
                case 1: {
                    if (instance == null) {
                        global::LorriTra.DataModel.AdsSponsorLikes __newInstance = new global::LorriTra.DataModel.AdsSponsorLikes();
                        pb::ProtoReader.NoteObject(__newInstance, reader);
                        instance = __newInstance;
                    }

                    Int32 _rank = reader.ReadInt32();
                    instance.rank = _rank;
                    continue;
                }

                case 2: {
                    if (instance == null) {
                        global::LorriTra.DataModel.AdsSponsorLikes __newInstance = new global::LorriTra.DataModel.AdsSponsorLikes();
                        pb::ProtoReader.NoteObject(__newInstance, reader);
                        instance = __newInstance;
                    }

                    Int32 _reward = reader.ReadInt32();
                    instance.reward = _reward;
                    continue;
                }

                default: {
                    if (instance == null) {
                        global::LorriTra.DataModel.AdsSponsorLikes __newInstance = new global::LorriTra.DataModel.AdsSponsorLikes();
                        pb::ProtoReader.NoteObject(__newInstance, reader);
                        instance = __newInstance;
                    }

                    reader.AppendExtensionData(instance);
                    continue;
                }
            }

        // Empty input gives a new instance with rank and reward both 0.
        if (instance == null) {
            global::LorriTra.DataModel.AdsSponsorLikes __newInstance = new global::LorriTra.DataModel.AdsSponsorLikes();
            pb::ProtoReader.NoteObject(__newInstance, reader);
            instance = __newInstance;
        }

        return instance;
    }

    /// <summary>
    /// Writes the ad unit kind as enum field 1, and then three Int32 lists as unpacked repeated
    /// fields 2, 3 and 4, followed by extension data. Each list is written only when it is
    /// non-null.
    /// </summary>
    private static void Write(global::LorriTra.DataModel.AdsUnitConfig instance, global::ProtoBuf.ProtoWriter writer) {
        if (instance.GetType() != typeof(global::LorriTra.DataModel.AdsUnitConfig)) pbm.TypeModel.ThrowUnexpectedSubtype(typeof(global::LorriTra.DataModel.AdsUnitConfig), instance.GetType());
        // The enum is compared with its default value. When idField holds that default, field 1 is
        // left out completely, and a reader then leaves the member at whatever it already holds.
        if (instance.idField != (global::LorriTra.DataModel.AdsUnitType)default(global::LorriTra.DataModel.AdsUnitType)) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            // Each enum member is written as an explicit wire number from 0 to 13, not as its
            // underlying value. This keeps the stream fixed to this table, and the Read switch
            // below uses the same table in reverse.
            switch (instance.idField) {
                case global::LorriTra.DataModel.AdsUnitType.Unknow:
                    global::ProtoBuf.ProtoWriter.WriteInt32(0, writer);
                    break;
                case global::LorriTra.DataModel.AdsUnitType.RVStaff:
                    global::ProtoBuf.ProtoWriter.WriteInt32(1, writer);
                    break;
                case global::LorriTra.DataModel.AdsUnitType.RVTraining:
                    global::ProtoBuf.ProtoWriter.WriteInt32(2, writer);
                    break;
                case global::LorriTra.DataModel.AdsUnitType.RVEnergy:
                    global::ProtoBuf.ProtoWriter.WriteInt32(3, writer);
                    break;
                case global::LorriTra.DataModel.AdsUnitType.RVHardCurrency:
                    global::ProtoBuf.ProtoWriter.WriteInt32(4, writer);
                    break;
                case global::LorriTra.DataModel.AdsUnitType.RVSoftCurrency:
                    global::ProtoBuf.ProtoWriter.WriteInt32(5, writer);
                    break;
                case global::LorriTra.DataModel.AdsUnitType.RVWorldMap:
                    global::ProtoBuf.ProtoWriter.WriteInt32(6, writer);
                    break;
                case global::LorriTra.DataModel.AdsUnitType.RVPostMatch:
                    global::ProtoBuf.ProtoWriter.WriteInt32(7, writer);
                    break;
                case global::LorriTra.DataModel.AdsUnitType.Offerwall:
                    global::ProtoBuf.ProtoWriter.WriteInt32(8, writer);
                    break;
                case global::LorriTra.DataModel.AdsUnitType.All:
                    global::ProtoBuf.ProtoWriter.WriteInt32(9, writer);
                    break;
                case global::LorriTra.DataModel.AdsUnitType.AllRV:
                    global::ProtoBuf.ProtoWriter.WriteInt32(10, writer);
                    break;
                case global::LorriTra.DataModel.AdsUnitType.InterWorldMap:
                    global::ProtoBuf.ProtoWriter.WriteInt32(11, writer);
                    break;
                case global::LorriTra.DataModel.AdsUnitType.InterPostMatch:
                    global::ProtoBuf.ProtoWriter.WriteInt32(12, writer);
                    break;
                case global::LorriTra.DataModel.AdsUnitType.AllInter:
                    global::ProtoBuf.ProtoWriter.WriteInt32(13, writer);
                    break;
                // A value that matches none of the 14 listed members, such as an integer cast to
                // the enum, throws through ThrowEnumException instead of writing an unmapped
                // number.
                default:
                    global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, instance.idField);
                    break;
            }

        }

        // minimumTime, timeToAdd and energyGranted all need to be List<Int32> for these casts to
        // succeed. They are written one element per header, with field numbers 2, 3 and 4 in that
        // order.
        if (instance.minimumTime != null) {
            global::System.Collections.Generic.List<Int32> listValue = (global::System.Collections.Generic.List<Int32>)instance.minimumTime;
            for (int i = 0; i < listValue.Count; i++) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(listValue[i], writer);
            }
        }

        // A null timeToAdd list writes nothing for field 3. The other lists are handled on their
        // own.
        if (instance.timeToAdd != null) {
            global::System.Collections.Generic.List<Int32> listValue = (global::System.Collections.Generic.List<Int32>)instance.timeToAdd;
            for (int i = 0; i < listValue.Count; i++) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(listValue[i], writer);
            }
        }

        // energyGranted is written last among the known fields, just before the extension data.
        if (instance.energyGranted != null) {
            global::System.Collections.Generic.List<Int32> listValue = (global::System.Collections.Generic.List<Int32>)instance.energyGranted;
            for (int i = 0; i < listValue.Count; i++) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(listValue[i], writer);
            }
        }

        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Reads the enum from field 1 through the reverse number table, and appends field 2, 3 and 4
    /// values to their lists in either the packed or the unpacked form. Other fields are kept as
    /// extension data.
    /// </summary>
    private static global::LorriTra.DataModel.AdsUnitConfig Read(global::LorriTra.DataModel.AdsUnitConfig instance, global::ProtoBuf.ProtoReader reader) {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0) switch (num) {
                case 1: {
                    if (instance == null) {
                        global::LorriTra.DataModel.AdsUnitConfig __newInstance = new global::LorriTra.DataModel.AdsUnitConfig();
                        pb::ProtoReader.NoteObject(__newInstance, reader);
                        instance = __newInstance;
                    }

                    // The raw wire number is read first and translated only afterwards, so that an
                    // unmapped number can be reported together with the target enum type.
                    int _idFieldValue = reader.ReadInt32();
                    global::LorriTra.DataModel.AdsUnitType _idField = default(global::LorriTra.DataModel.AdsUnitType);
                    // For example, wire value 7 becomes RVPostMatch and wire value 0 becomes
                    // Unknow.
                    switch (_idFieldValue) {
                        case 0:
                            _idField = global::LorriTra.DataModel.AdsUnitType.Unknow;
                            break;
                        case 1:
                            _idField = global::LorriTra.DataModel.AdsUnitType.RVStaff;
                            break;
                        case 2:
                            _idField = global::LorriTra.DataModel.AdsUnitType.RVTraining;
                            break;
                        case 3:
                            _idField = global::LorriTra.DataModel.AdsUnitType.RVEnergy;
                            break;
                        case 4:
                            _idField = global::LorriTra.DataModel.AdsUnitType.RVHardCurrency;
                            break;
                        case 5:
                            _idField = global::LorriTra.DataModel.AdsUnitType.RVSoftCurrency;
                            break;
                        case 6:
                            _idField = global::LorriTra.DataModel.AdsUnitType.RVWorldMap;
                            break;
                        case 7:
                            _idField = global::LorriTra.DataModel.AdsUnitType.RVPostMatch;
                            break;
                        case 8:
                            _idField = global::LorriTra.DataModel.AdsUnitType.Offerwall;
                            break;
                        case 9:
                            _idField = global::LorriTra.DataModel.AdsUnitType.All;
                            break;
                        case 10:
                            _idField = global::LorriTra.DataModel.AdsUnitType.AllRV;
                            break;
                        case 11:
                            _idField = global::LorriTra.DataModel.AdsUnitType.InterWorldMap;
                            break;
                        case 12:
                            _idField = global::LorriTra.DataModel.AdsUnitType.InterPostMatch;
                            break;
                        case 13:
                            _idField = global::LorriTra.DataModel.AdsUnitType.AllInter;
                            break;
                        // A number outside 0 to 13, such as 14 or -1, throws here. The instance is
                        // left with whatever fields were read before this one.
                        default:
                            reader.ThrowEnumException(typeof(global::LorriTra.DataModel.AdsUnitType), _idFieldValue);
                            break;
                    }
                    // Only a mapped value reaches this assignment. If field 1 appears more than
                    // once, the last one wins.
                    instance.idField = _idField;
                    continue;
                }

                case 2: {
                    if (instance == null) {
                        global::LorriTra.DataModel.AdsUnitConfig __newInstance = new global::LorriTra.DataModel.AdsUnitConfig();
                        pb::ProtoReader.NoteObject(__newInstance, reader);
                        instance = __newInstance;
                    }

                    // As with the other list fields, existing minimumTime entries are kept and the
                    // new values are appended after them.
                    var value = (System.Collections.Generic.ICollection<Int32>)(instance.minimumTime ?? (instance.minimumTime = new System.Collections.Generic.List<Int32>()));

                    // A length-delimited wire type means packed values. Any other wire type is
                    // handled as a single unpacked element, followed by any repeats of the same
                    // field.
                    if (reader.WireType == global::ProtoBuf.WireType.String) {
                        global::ProtoBuf.SubItemToken token2 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader)) {
                            Int32 _minimumTime = reader.ReadInt32();
                            value.Add(_minimumTime);
                        }
                        global::ProtoBuf.ProtoReader.EndSubItem(token2, reader);
                    } else {
                        // The field number is captured before the loop, because TryReadFieldHeader
                        // needs it to decide whether the next header continues this list.
                        var field = reader.FieldNumber;
                        do {
                            Int32 _minimumTime = reader.ReadInt32();
                            value.Add(_minimumTime);
                        } while (reader.TryReadFieldHeader(field));
                    }

                    continue;
                }

                case 3: {
                    if (instance == null) {
                        global::LorriTra.DataModel.AdsUnitConfig __newInstance = new global::LorriTra.DataModel.AdsUnitConfig();
                        pb::ProtoReader.NoteObject(__newInstance, reader);
                        instance = __newInstance;
                    }

                    // timeToAdd is created on first use and filled the same way as minimumTime,
                    // but under field 3.
                    var value = (System.Collections.Generic.ICollection<Int32>)(instance.timeToAdd ?? (instance.timeToAdd = new System.Collections.Generic.List<Int32>()));

                    if (reader.WireType == global::ProtoBuf.WireType.String) {
                        global::ProtoBuf.SubItemToken token2 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader)) {
                            Int32 _timeToAdd = reader.ReadInt32();
                            value.Add(_timeToAdd);
                        }
                        global::ProtoBuf.ProtoReader.EndSubItem(token2, reader);
                    } else {
                        var field = reader.FieldNumber;
                        do {
                            Int32 _timeToAdd = reader.ReadInt32();
                            value.Add(_timeToAdd);
                        } while (reader.TryReadFieldHeader(field));
                    }

                    continue;
                }

                case 4: {
                    if (instance == null) {
                        global::LorriTra.DataModel.AdsUnitConfig __newInstance = new global::LorriTra.DataModel.AdsUnitConfig();
                        pb::ProtoReader.NoteObject(__newInstance, reader);
                        instance = __newInstance;
                    }

                    // energyGranted is filled under field 4. Packed and unpacked runs of the same
                    // field can both occur, and each run adds to the same list.
                    var value = (System.Collections.Generic.ICollection<Int32>)(instance.energyGranted ?? (instance.energyGranted = new System.Collections.Generic.List<Int32>()));

                    if (reader.WireType == global::ProtoBuf.WireType.String) {
                        global::ProtoBuf.SubItemToken token2 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader)) {
                            Int32 _energyGranted = reader.ReadInt32();
                            value.Add(_energyGranted);
                        }
                        global::ProtoBuf.ProtoReader.EndSubItem(token2, reader);
                    } else {
                        var field = reader.FieldNumber;
                        do {
                            Int32 _energyGranted = reader.ReadInt32();
                            value.Add(_energyGranted);
                        } while (reader.TryReadFieldHeader(field));
                    }

                    continue;
                }

                // Unknown field numbers are kept, so that Write(AdsUnitConfig) can emit them again
                // after the known fields.
                default: {
                    if (instance == null) {
                        global::LorriTra.DataModel.AdsUnitConfig __newInstance = new global::LorriTra.DataModel.AdsUnitConfig();
                        pb::ProtoReader.NoteObject(__newInstance, reader);
                        instance = __newInstance;
                    }

                    reader.AppendExtensionData(instance);
                    continue;
                }
            }

        // With empty input the result is a new instance. All three lists stay null and idField
        // stays at its default.
        if (instance == null) {
            global::LorriTra.DataModel.AdsUnitConfig __newInstance = new global::LorriTra.DataModel.AdsUnitConfig();
            pb::ProtoReader.NoteObject(__newInstance, reader);
            instance = __newInstance;
        }

        return instance;
    }

    /// <summary>
    /// Writes the ad unit kind as enum field 1 using the same 0 to 13 table, then playerRank as
    /// repeated Int32 field 2, then three float lists as repeated fields 3, 4 and 5, and then
    /// extension data.
    /// </summary>
    private static void Write(global::LorriTra.DataModel.AdsUnitCurrencyGranted instance, global::ProtoBuf.ProtoWriter writer) {
        if (instance.GetType() != typeof(global::LorriTra.DataModel.AdsUnitCurrencyGranted)) pbm.TypeModel.ThrowUnexpectedSubtype(typeof(global::LorriTra.DataModel.AdsUnitCurrencyGranted), instance.GetType());
        // The default enum value is left out, just as in Write(AdsUnitConfig). Any value outside
        // the 14 listed members throws in the switch below.
        if (instance.idField != (global::LorriTra.DataModel.AdsUnitType)default(global::LorriTra.DataModel.AdsUnitType)) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            switch (instance.idField) {
                case global::LorriTra.DataModel.AdsUnitType.Unknow:
                    global::ProtoBuf.ProtoWriter.WriteInt32(0, writer);
                    break;
                case global::LorriTra.DataModel.AdsUnitType.RVStaff:
                    global::ProtoBuf.ProtoWriter.WriteInt32(1, writer);
                    break;
                case global::LorriTra.DataModel.AdsUnitType.RVTraining:
                    global::ProtoBuf.ProtoWriter.WriteInt32(2, writer);
                    break;
                case global::LorriTra.DataModel.AdsUnitType.RVEnergy:
                    global::ProtoBuf.ProtoWriter.WriteInt32(3, writer);
                    break;
                case global::LorriTra.DataModel.AdsUnitType.RVHardCurrency:
                    global::ProtoBuf.ProtoWriter.WriteInt32(4, writer);
                    break;
                case global::LorriTra.DataModel.AdsUnitType.RVSoftCurrency:
                    global::ProtoBuf.ProtoWriter.WriteInt32(5, writer);
                    break;
                case global::LorriTra.DataModel.AdsUnitType.RVWorldMap:
                    global::ProtoBuf.ProtoWriter.WriteInt32(6, writer);
                    break;
                case global::LorriTra.DataModel.AdsUnitType.RVPostMatch:
                    global::ProtoBuf.ProtoWriter.WriteInt32(7, writer);
                    break;
                case global::LorriTra.DataModel.AdsUnitType.Offerwall:
                    global::ProtoBuf.ProtoWriter.WriteInt32(8, writer);
                    break;
                case global::LorriTra.DataModel.AdsUnitType.All:
                    global::ProtoBuf.ProtoWriter.WriteInt32(9, writer);
                    break;
                case global::LorriTra.DataModel.AdsUnitType.AllRV:
                    global::ProtoBuf.ProtoWriter.WriteInt32(10, writer);
                    break;
                case global::LorriTra.DataModel.AdsUnitType.InterWorldMap:
                    global::ProtoBuf.ProtoWriter.WriteInt32(11, writer);
                    break;
                case global::LorriTra.DataModel.AdsUnitType.InterPostMatch:
                    global::ProtoBuf.ProtoWriter.WriteInt32(12, writer);
                    break;
                case global::LorriTra.DataModel.AdsUnitType.AllInter:
                    global::ProtoBuf.ProtoWriter.WriteInt32(13, writer);
                    break;
                default:
                    global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, instance.idField);
                    break;
            }

        }

        // playerRank needs to be a List<Int32>. Its elements are written as varints, one header
        // each.
        if (instance.playerRank != null) {
            global::System.Collections.Generic.List<Int32> listValue = (global::System.Collections.Generic.List<Int32>)instance.playerRank;
            for (int i = 0; i < listValue.Count; i++) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(listValue[i], writer);
            }
        }

        // Float lists use the Fixed32 wire type, so each element takes a one-byte tag plus four
        // bytes, whatever its value. For example, a currencyGranted list of three floats adds 3 ×
        // (1 + 4) = 15 bytes under tag 29, which is (3 << 3) | Fixed32. The stored collection must
        // be a List<float>, or the cast fails.
        if (instance.currencyGranted != null) {
            global::System.Collections.Generic.List<float> listValue = (global::System.Collections.Generic.List<float>)instance.currencyGranted;
            for (int i = 0; i < listValue.Count; i++) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Fixed32, writer);
                global::ProtoBuf.ProtoWriter.WriteSingle(listValue[i], writer);
            }
        }

        // factorPerVideo uses the same per-element Fixed32 encoding, under field 4. A zero element
        // is still written, because no default check is applied to list items.
        if (instance.factorPerVideo != null) {
            global::System.Collections.Generic.List<float> listValue = (global::System.Collections.Generic.List<float>)instance.factorPerVideo;
            for (int i = 0; i < listValue.Count; i++) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Fixed32, writer);
                global::ProtoBuf.ProtoWriter.WriteSingle(listValue[i], writer);
            }
        }

        // finalRounding is written under field 5 with WriteSingle, so the values keep full float
        // precision on the wire and are not rounded during serialization.
        if (instance.finalRounding != null) {
            global::System.Collections.Generic.List<float> listValue = (global::System.Collections.Generic.List<float>)instance.finalRounding;
            for (int i = 0; i < listValue.Count; i++) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Fixed32, writer);
                global::ProtoBuf.ProtoWriter.WriteSingle(listValue[i], writer);
            }
        }

        // Extension data comes after all known fields, as it does in every Write method here.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
    }
}

#pragma warning restore CS1591, CS0612, CS3021
