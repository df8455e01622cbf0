/*
 * Reads ParticipantDistributionPerRank values from a protobuf stream and writes PlayerBodyPart
 * values to one, as part of the ProtoSerializer type model. Read loops over field headers until
 * none remain, creates the target object when it first needs one, and keeps unknown fields as
 * extension data. Write emits each PlayerBodyPart member under a fixed field number and skips
 * members that hold their default value. It checks each enum member against the values it accepts
 * before writing it. Extension data held on the object is appended after all known fields.
 */
#pragma warning disable CS0612, CS0618, CS1591, CS3021
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protogen", null)]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public sealed partial class ProtoSerializer : global::ProtoBuf.Meta.TypeModel {
        /// <summary>
        /// Fills obj, or a new instance when obj is null, from the reader's current message. Fields
        /// are handled in stream order, so the same number may arrive more than once. For field 1
        /// only the last value read is kept in rank.
        /// </summary>
        private static LorriTra.DataModel.ParticipantDistributionPerRank Read(LorriTra.DataModel.ParticipantDistributionPerRank obj, global::ProtoBuf.ProtoReader reader) {
            // ReadFieldHeader returns 0 at the end of the message, which ends the loop. A message
            // with no fields never enters it.
            while (reader.ReadFieldHeader() > 0) {
                global::System.Int32 tmp;
                switch (reader.FieldNumber) {
                    default:
                        // Any field number other than 1 or 2 is stored on the object as extension
                        // data instead of being dropped. The object is created first because the
                        // data needs a target to attach to.
                        if (obj == default(LorriTra.DataModel.ParticipantDistributionPerRank)) { global::ProtoBuf.ProtoReader.NoteObject(obj = new LorriTra.DataModel.ParticipantDistributionPerRank(), reader); }
                        reader.AppendExtensionData(obj);
                        break;
                    case 1:
                        // Every case creates obj and registers it with the reader through
                        // NoteObject before using it. An instance passed in by the caller is
                        // updated in place and not replaced.
                        if (obj == default(LorriTra.DataModel.ParticipantDistributionPerRank)) { global::ProtoBuf.ProtoReader.NoteObject(obj = new LorriTra.DataModel.ParticipantDistributionPerRank(), reader); }
                        // Field 1 is a varint Int32. A later field 1 in the same message
                        // overwrites rank.
                        tmp = reader.ReadInt32();
                        obj.rank = tmp;
                        break;
                    case 2:
                        if (obj == default(LorriTra.DataModel.ParticipantDistributionPerRank)) { global::ProtoBuf.ProtoReader.NoteObject(obj = new LorriTra.DataModel.ParticipantDistributionPerRank(), reader); }
                        var list = obj.participantDistribution;
                        if (list == null) list = new global::System.Collections.Generic.List<float>();
                        // Field 2 may arrive in two encodings. WireType.String marks a packed
                        // block: a length prefix followed by four-byte floats, so a 12-byte block
                        // yields three values.
                        if (reader.WireType == global::ProtoBuf.WireType.String) {
                            // StartSubItem returns a token that must be handed to EndSubItem after
                            // the loop, which returns the reader to the enclosing message.
                            var tmp2 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            // HasSubValue stays true while bytes remain in the packed block, and
                            // each value is read as Fixed32.
                            while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Fixed32, reader)) {
                                list.Add(reader.ReadSingle());
                            }
                            global::ProtoBuf.ProtoReader.EndSubItem(tmp2, reader);
                        } else {
                            // In the unpacked form each float has its own header. The field number
                            // is saved so that TryReadFieldHeader can take consecutive headers
                            // with the same number in this loop. It stops at the first different
                            // number and leaves that header for the outer loop.
                            int field = reader.FieldNumber;
                            do {
                                list.Add(reader.ReadSingle());
                            } while (reader.TryReadFieldHeader(field));
                        }
                        break;
                }
            }
            // An empty message still yields a fresh instance, so a null obj never comes back as
            // null.
            if (obj == default(LorriTra.DataModel.ParticipantDistributionPerRank)) global::ProtoBuf.ProtoReader.NoteObject(obj = new LorriTra.DataModel.ParticipantDistributionPerRank(), reader);
            return obj;
        }
        /// <summary>
        /// Writes obj's members in ascending field-number order, and field 5 is never written. obj
        /// must be exactly PlayerBodyPart: a derived type makes ThrowUnexpectedSubtype raise an
        /// error before anything is written. Members equal to zero, false, null or an empty string
        /// produce no output at all.
        /// </summary>
        private static void Write(LorriTra.DataModel.PlayerBodyPart obj, global::ProtoBuf.ProtoWriter writer) {
            // Write sub-type
            if (obj.GetType() != typeof(LorriTra.DataModel.PlayerBodyPart)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(LorriTra.DataModel.PlayerBodyPart), obj.GetType());
            {
                var tmp = obj.playerPortraitId;
                // Null and empty strings are both skipped, so the output cannot tell them apart.
                if (tmp != default(string) && tmp != "")
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.ProtoWriter.WriteString(tmp, writer);
                }
            }
            {
                var tmp = obj.playerPortraitSlot;
                // The enum is written as its Int32 value with varint encoding, and only when that
                // value is nonzero.
                if (tmp != (LorriTra.DataModel.SlotPortrait)0)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                    switch (tmp){
                        // Only SlotPortrait values 0 through 22 are accepted. Any other value,
                        // such as one cast from 23, goes to ThrowEnumException, which raises an
                        // error.
                        default: global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, tmp); break;
                        case (LorriTra.DataModel.SlotPortrait)0: global::ProtoBuf.ProtoWriter.WriteInt32(0, writer); break;
                        case (LorriTra.DataModel.SlotPortrait)1: global::ProtoBuf.ProtoWriter.WriteInt32(1, writer); break;
                        case (LorriTra.DataModel.SlotPortrait)2: global::ProtoBuf.ProtoWriter.WriteInt32(2, writer); break;
                        case (LorriTra.DataModel.SlotPortrait)3: global::ProtoBuf.ProtoWriter.WriteInt32(3, writer); break;
                        case (LorriTra.DataModel.SlotPortrait)4: global::ProtoBuf.ProtoWriter.WriteInt32(4, writer); break;
                        case (LorriTra.DataModel.SlotPortrait)5: global::ProtoBuf.ProtoWriter.WriteInt32(5, writer); break;
                        case (LorriTra.DataModel.SlotPortrait)6: global::ProtoBuf.ProtoWriter.WriteInt32(6, writer); break;
                        case (LorriTra.DataModel.SlotPortrait)7: global::ProtoBuf.ProtoWriter.WriteInt32(7, writer); break;
                        case (LorriTra.DataModel.SlotPortrait)8: global::ProtoBuf.ProtoWriter.WriteInt32(8, writer); break;
                        case (LorriTra.DataModel.SlotPortrait)9: global::ProtoBuf.ProtoWriter.WriteInt32(9, writer); break;
                        case (LorriTra.DataModel.SlotPortrait)10: global::ProtoBuf.ProtoWriter.WriteInt32(10, writer); break;
                        case (LorriTra.DataModel.SlotPortrait)11: global::ProtoBuf.ProtoWriter.WriteInt32(11, writer); break;
                        case (LorriTra.DataModel.SlotPortrait)12: global::ProtoBuf.ProtoWriter.WriteInt32(12, writer); break;
                        case (LorriTra.DataModel.SlotPortrait)13: global::ProtoBuf.ProtoWriter.WriteInt32(13, writer); break;
                        case (LorriTra.DataModel.SlotPortrait)14: global::ProtoBuf.ProtoWriter.WriteInt32(14, writer); break;
                        case (LorriTra.DataModel.SlotPortrait)15: global::ProtoBuf.ProtoWriter.WriteInt32(15, writer); break;
                        case (LorriTra.DataModel.SlotPortrait)16: global::ProtoBuf.ProtoWriter.WriteInt32(16, writer); break;
                        case (LorriTra.DataModel.SlotPortrait)17: global::ProtoBuf.ProtoWriter.WriteInt32(17, writer); break;
                        case (LorriTra.DataModel.SlotPortrait)18: global::ProtoBuf.ProtoWriter.WriteInt32(18, writer); break;
                        case (LorriTra.DataModel.SlotPortrait)19: global::ProtoBuf.ProtoWriter.WriteInt32(19, writer); break;
                        case (LorriTra.DataModel.SlotPortrait)20: global::ProtoBuf.ProtoWriter.WriteInt32(20, writer); break;
                        case (LorriTra.DataModel.SlotPortrait)21: global::ProtoBuf.ProtoWriter.WriteInt32(21, writer); break;
                        case (LorriTra.DataModel.SlotPortrait)22: global::ProtoBuf.ProtoWriter.WriteInt32(22, writer); break;
                    }
                }
            }
            {
                var tmp = obj.playerPortraitColor;
                if (tmp != (LorriTra.DataModel.ColorPortrait)0)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
                    switch (tmp){
                        // ColorPortrait accepts 0 through 19. A value of 20 or more, or a negative
                        // one, reaches ThrowEnumException.
                        default: global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, tmp); break;
                        case (LorriTra.DataModel.ColorPortrait)0: global::ProtoBuf.ProtoWriter.WriteInt32(0, writer); break;
                        case (LorriTra.DataModel.ColorPortrait)1: global::ProtoBuf.ProtoWriter.WriteInt32(1, writer); break;
                        case (LorriTra.DataModel.ColorPortrait)2: global::ProtoBuf.ProtoWriter.WriteInt32(2, writer); break;
                        case (LorriTra.DataModel.ColorPortrait)3: global::ProtoBuf.ProtoWriter.WriteInt32(3, writer); break;
                        case (LorriTra.DataModel.ColorPortrait)4: global::ProtoBuf.ProtoWriter.WriteInt32(4, writer); break;
                        case (LorriTra.DataModel.ColorPortrait)5: global::ProtoBuf.ProtoWriter.WriteInt32(5, writer); break;
                        case (LorriTra.DataModel.ColorPortrait)6: global::ProtoBuf.ProtoWriter.WriteInt32(6, writer); break;
                        case (LorriTra.DataModel.ColorPortrait)7: global::ProtoBuf.ProtoWriter.WriteInt32(7, writer); break;
                        case (LorriTra.DataModel.ColorPortrait)8: global::ProtoBuf.ProtoWriter.WriteInt32(8, writer); break;
                        case (LorriTra.DataModel.ColorPortrait)9: global::ProtoBuf.ProtoWriter.WriteInt32(9, writer); break;
                        case (LorriTra.DataModel.ColorPortrait)10: global::ProtoBuf.ProtoWriter.WriteInt32(10, writer); break;
                        case (LorriTra.DataModel.ColorPortrait)11: global::ProtoBuf.ProtoWriter.WriteInt32(11, writer); break;
                        case (LorriTra.DataModel.ColorPortrait)12: global::ProtoBuf.ProtoWriter.WriteInt32(12, writer); break;
                        case (LorriTra.DataModel.ColorPortrait)13: global::ProtoBuf.ProtoWriter.WriteInt32(13, writer); break;
                        case (LorriTra.DataModel.ColorPortrait)14: global::ProtoBuf.ProtoWriter.WriteInt32(14, writer); break;
                        case (LorriTra.DataModel.ColorPortrait)15: global::ProtoBuf.ProtoWriter.WriteInt32(15, writer); break;
                        case (LorriTra.DataModel.ColorPortrait)16: global::ProtoBuf.ProtoWriter.WriteInt32(16, writer); break;
                        case (LorriTra.DataModel.ColorPortrait)17: global::ProtoBuf.ProtoWriter.WriteInt32(17, writer); break;
                        case (LorriTra.DataModel.ColorPortrait)18: global::ProtoBuf.ProtoWriter.WriteInt32(18, writer); break;
                        case (LorriTra.DataModel.ColorPortrait)19: global::ProtoBuf.ProtoWriter.WriteInt32(19, writer); break;
                    }
                }
            }
            {
                var tmp = obj.playerPortraitShape;
                // playerPortraitShape has no range check. Under standard protobuf encoding a
                // negative Int32 is written as a ten-byte varint.
                if (tmp != default(global::System.Int32))
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteInt32(tmp, writer);
                }
            }
            {
                var tmp = obj.playerPortraitSpriteName;
                if (tmp != default(string) && tmp != "")
                {
                    // Field 6 follows the same null-or-empty skip as field 1.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.ProtoWriter.WriteString(tmp, writer);
                }
            }
            {
                var tmp = obj.isDefault;
                if (tmp != (LorriTra.DataModel.DefaultEntryPortrait)0)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
                    switch (tmp){
                        // Zero is skipped above and only 0 and 1 are valid here, so 1 is the only
                        // value ever written for isDefault. Anything else throws.
                        default: global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, tmp); break;
                        case (LorriTra.DataModel.DefaultEntryPortrait)0: global::ProtoBuf.ProtoWriter.WriteInt32(0, writer); break;
                        case (LorriTra.DataModel.DefaultEntryPortrait)1: global::ProtoBuf.ProtoWriter.WriteInt32(1, writer); break;
                    }
                }
            }
            {
                var tmp = obj.itemState;
                if (tmp != (LorriTra.DataModel.BodyItemState)0)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, writer);
                    switch (tmp){
                        // As with isDefault, only BodyItemState values 1 and 2 reach the output.
                        // Zero is skipped and any other value throws.
                        default: global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, tmp); break;
                        case (LorriTra.DataModel.BodyItemState)0: global::ProtoBuf.ProtoWriter.WriteInt32(0, writer); break;
                        case (LorriTra.DataModel.BodyItemState)1: global::ProtoBuf.ProtoWriter.WriteInt32(1, writer); break;
                        case (LorriTra.DataModel.BodyItemState)2: global::ProtoBuf.ProtoWriter.WriteInt32(2, writer); break;
                    }
                }
            }
            {
                var tmp = obj.ethniesWeights;
                // Each element goes out under its own field 9 header and not as one packed block,
                // so [3, 7] produces field 9 twice. A null or empty list writes nothing.
                if (tmp != null)
                {
                    for (int i = 0; i < tmp.Count; ++i)
                    {
                        var listItemTmp = tmp[i];
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, writer);
                        global::ProtoBuf.ProtoWriter.WriteInt32(listItemTmp, writer);
                    }
                }
            }
            {
                // Uses the same unpacked layout as field 9, under field 10, and keeps the element
                // order of the list.
                var tmp = obj.indexDependanceListen;
                if (tmp != null)
                {
                    for (int i = 0; i < tmp.Count; ++i)
                    {
                        var listItemTmp = tmp[i];
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, writer);
                        global::ProtoBuf.ProtoWriter.WriteInt32(listItemTmp, writer);
                    }
                }
            }
            {
                // Uses the same unpacked layout under field 11. Duplicates in the list are written
                // as separate entries.
                var tmp = obj.indexDependanceTrigger;
                if (tmp != null)
                {
                    for (int i = 0; i < tmp.Count; ++i)
                    {
                        var listItemTmp = tmp[i];
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Variant, writer);
                        global::ProtoBuf.ProtoWriter.WriteInt32(listItemTmp, writer);
                    }
                }
            }
            {
                // Fields 12, 14 and 15 each use the same rule as field 1: a null or empty string
                // is left out.
                var tmp = obj.playerPortraitSpriteNameDependance;
                if (tmp != default(string) && tmp != "")
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.ProtoWriter.WriteString(tmp, writer);
                }
            }
            {
                var tmp = obj.shouldHideColor;
                // Only true is written, as a varint under field 13. False produces nothing.
                if (tmp != default(global::System.Boolean))
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteBoolean(tmp, writer);
                }
            }
            {
                var tmp = obj.playerPortraitSpriteNameIfNotAvailable;
                if (tmp != default(string) && tmp != "")
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(14, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.ProtoWriter.WriteString(tmp, writer);
                }
            }
            {
                // Field 15 is the last known field. Nothing after it depends on whether it was
                // written.
                var tmp = obj.playerPortraitSpriteNameIfWimbledon;
                if (tmp != default(string) && tmp != "")
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(15, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.ProtoWriter.WriteString(tmp, writer);
                }
            }
            // Any extension data held by obj is appended after every known field, so it follows
            // field 15 in the output.
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
    }
#pragma warning restore CS0612, CS0618, CS1591, CS3021
