/*
 * Reads and writes protocol-buffer messages for several data-model types, field by field, using
 * protobuf-net's ProtoReader and ProtoWriter. Each Read overload loops over field headers until
 * the reader returns zero. It switches on the field number and assigns decoded values, and it
 * creates the instance lazily when the caller passes null. Fields it does not recognise are stored
 * as extension data on the instance. Each Write overload rejects subtypes, omits fields that hold
 * their default (null or empty string, zero number, default enum value, null list), writes
 * repeated fields with one header per element, and ends by writing back the stored extension data.
 * The EventLog writer nests its PointLog as a length-prefixed sub-message written by another Write
 * overload of this class.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
    public sealed partial class ProtoSerializer : ProtoBuf.Meta.TypeModel
    {
        /// <summary>
        /// Decodes an EmojiDefinition: field 1 is a string id and fields 2 to 5 are four Int32
        /// varints. A non-null instance passed in is filled in place, so only the fields present in
        /// the stream change. Example: a payload holding only field 3 = 128 sets emojiDecimalCode2
        /// and leaves the other three codes as they were.
        /// </summary>
        private static LorriTra.DataModel.EmojiDefinition Read(LorriTra.DataModel.EmojiDefinition instance, global::ProtoBuf.ProtoReader reader)
        {
            int num;
            // ReadFieldHeader returns the next field number, or zero at the end of the current
            // message or sub-item, which ends the loop. A field number may appear more than once;
            // for scalar fields the later value overwrites the earlier one.
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        {
                            // The instance is created only when a field arrives and is registered
                            // with the reader through NoteObject before any field is assigned; a
                            // caller-supplied instance skips this and is updated directly.
                            if (instance == null) { global::ProtoBuf.ProtoReader.NoteObject(instance = new LorriTra.DataModel.EmojiDefinition(), reader);}
                            string fieldValue = reader.ReadString();
                            // A null result is not assigned, so the field keeps its prior value;
                            // an empty string is assigned.
                            if (fieldValue != null) { instance.emojiId = fieldValue; }
                            break;
                        }
                    case 2:
                        {
                            if (instance == null) { global::ProtoBuf.ProtoReader.NoteObject(instance = new LorriTra.DataModel.EmojiDefinition(), reader);}
                            int fieldValue = reader.ReadInt32();
                            // ReadInt32 decodes a varint; a negative int written by WriteInt32 as
                            // a ten-byte varint decodes back to the same negative value.
                            instance.emojiDecimalCode1 = fieldValue;
                            break;
                        }
                    case 3:
                        {
                            if (instance == null) { global::ProtoBuf.ProtoReader.NoteObject(instance = new LorriTra.DataModel.EmojiDefinition(), reader);}
                            int fieldValue = reader.ReadInt32();
                            instance.emojiDecimalCode2 = fieldValue;
                            break;
                        }
                    case 4:
                        {
                            if (instance == null) { global::ProtoBuf.ProtoReader.NoteObject(instance = new LorriTra.DataModel.EmojiDefinition(), reader);}
                            int fieldValue = reader.ReadInt32();
                            instance.emojiDecimalCode3 = fieldValue;
                            break;
                        }
                    case 5:
                        {
                            if (instance == null) { global::ProtoBuf.ProtoReader.NoteObject(instance = new LorriTra.DataModel.EmojiDefinition(), reader);}
                            int fieldValue = reader.ReadInt32();
                            instance.emojiDecimalCode4 = fieldValue;
                            break;
                        }
                    default:
                        {
                            // Unknown field numbers are not dropped; AppendExtensionData stores
                            // them on the instance so a later Write can emit them again through
                            // ProtoWriter.AppendExtensionData.
                            if (instance == null) { global::ProtoBuf.ProtoReader.NoteObject(instance = new LorriTra.DataModel.EmojiDefinition(), reader);}
                            reader.AppendExtensionData(instance);
                            break;
                        }
                }
            }
            // Reached when no field set the instance, for example a zero-length payload with a
            // null instance passed in; an empty object is returned, so the result is never null.
            if (instance == null) { global::ProtoBuf.ProtoReader.NoteObject(instance = new LorriTra.DataModel.EmojiDefinition(), reader);}
            return instance;
        }
        /// <summary>
        /// Decodes an EndOfCareerParametersDefinition: field 1 is a string id and field 2 is a
        /// repeated Int32, accepted in both packed and unpacked form.
        /// </summary>
        private static LorriTra.DataModel.EndOfCareerParametersDefinition Read(LorriTra.DataModel.EndOfCareerParametersDefinition instance, global::ProtoBuf.ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        {
                            if (instance == null) { global::ProtoBuf.ProtoReader.NoteObject(instance = new LorriTra.DataModel.EndOfCareerParametersDefinition(), reader);}
                            string fieldValue = reader.ReadString();
                            if (fieldValue != null) { instance.endOfCareerParameterId = fieldValue; }
                            break;
                        }
                    case 2:
                        {
                            if (instance == null) { global::ProtoBuf.ProtoReader.NoteObject(instance = new LorriTra.DataModel.EndOfCareerParametersDefinition(), reader);}
                            // Values are appended to the list held in endOfCareerParameterValue,
                            // or to a new local list when that field is null.
                            System.Collections.Generic.List<int> list = instance.endOfCareerParameterValue;
                            if (list == null) { list = new System.Collections.Generic.List<int>(); }

                            // Wire type String on a numeric repeated field means the values were
                            // packed into one length-delimited block; any other wire type means
                            // one varint per field header.
                            if (reader.WireType != global::ProtoBuf.WireType.String)
                            {
                                var fieldValue = reader.FieldNumber;
                                // TryReadFieldHeader consumes the next header only if it has the
                                // same field number. Consecutive unpacked entries, such as field 2
                                // = 5 followed by field 2 = 7, are therefore gathered in one pass.
                                // A different field number ends the loop and is handled by the
                                // outer switch.
                                do { list.Add(reader.ReadInt32()); } while (reader.TryReadFieldHeader(fieldValue));
                            }
                            else
                            {
                                // handle packed streams
                                global::ProtoBuf.SubItemToken packedItemToken = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                                // HasSubValue reports whether bytes remain inside the packed
                                // block, and each ReadInt32 consumes one varint; the block bytes
                                // 5, 7 yield 5 then 7.
                                while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader))
                                {
                                    list.Add(reader.ReadInt32());
                                }
                            // EndSubItem takes the token from StartSubItem and restores the outer
                            // message's limit, so the pair must always match.
                            global::ProtoBuf.ProtoReader.EndSubItem(packedItemToken, reader);
                            }
                            break;
                        }
                    default:
                        {
                            if (instance == null) { global::ProtoBuf.ProtoReader.NoteObject(instance = new LorriTra.DataModel.EndOfCareerParametersDefinition(), reader);}
                            reader.AppendExtensionData(instance);
                            break;
                        }
                }
            }
            if (instance == null) { global::ProtoBuf.ProtoReader.NoteObject(instance = new LorriTra.DataModel.EndOfCareerParametersDefinition(), reader);}
            return instance;
        }
        /// <summary>
        /// Encodes an EndOfCareerParametersDefinition as field 1 (string) and field 2 (repeated
        /// Int32), followed by any extension data.
        /// </summary>
        private static void Write(LorriTra.DataModel.EndOfCareerParametersDefinition instance, global::ProtoBuf.ProtoWriter writer)
        {
            // Only the exact type is accepted; an instance of a derived type throws through
            // ThrowUnexpectedSubtype rather than being written with this field layout.
            if (!(instance.GetType() == typeof(LorriTra.DataModel.EndOfCareerParametersDefinition))) { global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(LorriTra.DataModel.EndOfCareerParametersDefinition), instance.GetType()); }
            #pragma warning disable CS0162
            string fieldValue1 = instance.endOfCareerParameterId;
            // Null and empty strings are both omitted. After a round trip the reader sees no field
            // 1 and keeps its default, so null and empty cannot be told apart.
            if (fieldValue1 != null && fieldValue1 != "")
            {
                // A field key is the field number shifted left three bits, ORed with the wire
                // type: field 1 with String (2) gives the byte 10.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(fieldValue1, writer);
            }

            System.Collections.Generic.List<int> fieldValue2 = instance.endOfCareerParameterValue;
            if (fieldValue2 != null)
            {
                // The list is written unpacked, which the reader's non-packed branch accepts. [5,
                // 7] becomes key 16 (field 2, Variant 0), value 5, key 16, value 7. A null or
                // empty list writes nothing.
                foreach(var item in fieldValue2)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteInt32(item, writer);
                }
            }
            // Extension data captured by Read is written after all known fields, so unrecognised
            // fields survive a read-then-write round trip.
            global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
            #pragma warning restore CS0162
        }
        /// <summary>
        /// Decodes an EnergyEconomics: field 1 is a string id and field 2 is a 32-bit float.
        /// </summary>
        private static LorriTra.DataModel.EnergyEconomics Read(LorriTra.DataModel.EnergyEconomics instance, global::ProtoBuf.ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        {
                            if (instance == null) { global::ProtoBuf.ProtoReader.NoteObject(instance = new LorriTra.DataModel.EnergyEconomics(), reader);}
                            string fieldValue = reader.ReadString();
                            if (fieldValue != null) { instance.id = fieldValue; }
                            break;
                        }
                    case 2:
                        {
                            if (instance == null) { global::ProtoBuf.ProtoReader.NoteObject(instance = new LorriTra.DataModel.EnergyEconomics(), reader);}
                            // ReadSingle reads the four-byte little-endian float that the matching
                            // Write emits under WireType.Fixed32.
                            float fieldValue = reader.ReadSingle();
                            instance.value = fieldValue;
                            break;
                        }
                    default:
                        {
                            if (instance == null) { global::ProtoBuf.ProtoReader.NoteObject(instance = new LorriTra.DataModel.EnergyEconomics(), reader);}
                            reader.AppendExtensionData(instance);
                            break;
                        }
                }
            }
            if (instance == null) { global::ProtoBuf.ProtoReader.NoteObject(instance = new LorriTra.DataModel.EnergyEconomics(), reader);}
            return instance;
        }
        /// <summary>
        /// Encodes an EnergyEconomics as an optional string id and an optional float, each omitted
        /// when it holds its default.
        /// </summary>
        private static void Write(LorriTra.DataModel.EnergyEconomics instance, global::ProtoBuf.ProtoWriter writer)
        {
            if (!(instance.GetType() == typeof(LorriTra.DataModel.EnergyEconomics))) { global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(LorriTra.DataModel.EnergyEconomics), instance.GetType()); }
            #pragma warning disable CS0162
            string fieldValue1 = instance.id;
            if (fieldValue1 != null && fieldValue1 != "")
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(fieldValue1, writer);
            }
            float fieldValue2 = instance.value;
            // Zero is omitted. -0F compares equal to 0F, so it is omitted too and reads back as
            // the default; NaN compares unequal to zero and is written.
            if (fieldValue2 != 0F)
            {
                // Field 2 with Fixed32 (5) gives the key (2 << 3) | 5 = 21, followed by exactly
                // four bytes.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Fixed32, writer);
                global::ProtoBuf.ProtoWriter.WriteSingle(fieldValue2, writer);
            }

            global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
            #pragma warning restore CS0162
        }
        /// <summary>
        /// Decodes an EnergyPerRank: field 1 is a string id and fields 2 to 8 are seven Int32
        /// varints, each assigned directly to its own member.
        /// </summary>
        private static LorriTra.DataModel.EnergyPerRank Read(LorriTra.DataModel.EnergyPerRank instance, global::ProtoBuf.ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        {
                            if (instance == null) { global::ProtoBuf.ProtoReader.NoteObject(instance = new LorriTra.DataModel.EnergyPerRank(), reader);}
                            string fieldValue = reader.ReadString();
                            if (fieldValue != null) { instance.energyRankId = fieldValue; }
                            break;
                        }
                    case 2:
                        {
                            if (instance == null) { global::ProtoBuf.ProtoReader.NoteObject(instance = new LorriTra.DataModel.EnergyPerRank(), reader);}
                            int fieldValue = reader.ReadInt32();
                            instance.energyRank = fieldValue;
                            break;
                        }
                    case 3:
                        {
                            if (instance == null) { global::ProtoBuf.ProtoReader.NoteObject(instance = new LorriTra.DataModel.EnergyPerRank(), reader);}
                            int fieldValue = reader.ReadInt32();
                            instance.energyDrinkPrice = fieldValue;
                            break;
                        }
                    case 4:
                        {
                            if (instance == null) { global::ProtoBuf.ProtoReader.NoteObject(instance = new LorriTra.DataModel.EnergyPerRank(), reader);}
                            int fieldValue = reader.ReadInt32();
                            instance.energyDrinkRound = fieldValue;
                            break;
                        }
                    case 5:
                        {
                            if (instance == null) { global::ProtoBuf.ProtoReader.NoteObject(instance = new LorriTra.DataModel.EnergyPerRank(), reader);}
                            int fieldValue = reader.ReadInt32();
                            instance.energy3MatchesPrice = fieldValue;
                            break;
                        }
                    case 6:
                        {
                            if (instance == null) { global::ProtoBuf.ProtoReader.NoteObject(instance = new LorriTra.DataModel.EnergyPerRank(), reader);}
                            int fieldValue = reader.ReadInt32();
                            instance.energy3MatchesRound = fieldValue;
                            break;
                        }
                    case 7:
                        {
                            if (instance == null) { global::ProtoBuf.ProtoReader.NoteObject(instance = new LorriTra.DataModel.EnergyPerRank(), reader);}
                            int fieldValue = reader.ReadInt32();
                            instance.energy10MatchesPrice = fieldValue;
                            break;
                        }
                    case 8:
                        {
                            if (instance == null) { global::ProtoBuf.ProtoReader.NoteObject(instance = new LorriTra.DataModel.EnergyPerRank(), reader);}
                            int fieldValue = reader.ReadInt32();
                            instance.energy10MatchesRound = fieldValue;
                            break;
                        }
                    default:
                        {
                            if (instance == null) { global::ProtoBuf.ProtoReader.NoteObject(instance = new LorriTra.DataModel.EnergyPerRank(), reader);}
                            reader.AppendExtensionData(instance);
                            break;
                        }
                }
            }
            if (instance == null) { global::ProtoBuf.ProtoReader.NoteObject(instance = new LorriTra.DataModel.EnergyPerRank(), reader);}
            return instance;
        }
        /// <summary>
        /// Encodes an EnergyPerRank: the id, then seven Int32 members under field numbers 2 to 8 in
        /// ascending order.
        /// </summary>
        private static void Write(LorriTra.DataModel.EnergyPerRank instance, global::ProtoBuf.ProtoWriter writer)
        {
            if (!(instance.GetType() == typeof(LorriTra.DataModel.EnergyPerRank))) { global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(LorriTra.DataModel.EnergyPerRank), instance.GetType()); }
            #pragma warning disable CS0162
            string fieldValue1 = instance.energyRankId;
            if (fieldValue1 != null && fieldValue1 != "")
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(fieldValue1, writer);
            }
            // One local is reused for all seven ints. Each follows the same rule: zero is skipped,
            // and any other value is written as a varint under its own field number.
            int fieldValue2 = instance.energyRank;
            if (fieldValue2 != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                // Example: energyRank = 3 produces key (2 << 3) | 0 = 16 and then the single byte
                // 3. A negative value takes ten bytes as a varint.
                global::ProtoBuf.ProtoWriter.WriteInt32(fieldValue2, writer);
            }
            fieldValue2 = instance.energyDrinkPrice;
            if (fieldValue2 != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(fieldValue2, writer);
            }
            fieldValue2 = instance.energyDrinkRound;
            if (fieldValue2 != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(fieldValue2, writer);
            }
            fieldValue2 = instance.energy3MatchesPrice;
            if (fieldValue2 != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(fieldValue2, writer);
            }
            fieldValue2 = instance.energy3MatchesRound;
            if (fieldValue2 != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(fieldValue2, writer);
            }
            fieldValue2 = instance.energy10MatchesPrice;
            if (fieldValue2 != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(fieldValue2, writer);
            }
            fieldValue2 = instance.energy10MatchesRound;
            if (fieldValue2 != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(fieldValue2, writer);
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
            #pragma warning restore CS0162
        }
        /// <summary>
        /// Decodes an EnergyPopupLayout: field 1 is a string id and field 2 is a repeated string.
        /// </summary>
        private static LorriTra.DataModel.EnergyPopupLayout Read(LorriTra.DataModel.EnergyPopupLayout instance, global::ProtoBuf.ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        {
                            if (instance == null) { global::ProtoBuf.ProtoReader.NoteObject(instance = new LorriTra.DataModel.EnergyPopupLayout(), reader);}
                            string fieldValue = reader.ReadString();
                            if (fieldValue != null) { instance.id = fieldValue; }
                            break;
                        }
                    case 2:
                        {
                            if (instance == null) { global::ProtoBuf.ProtoReader.NoteObject(instance = new LorriTra.DataModel.EnergyPopupLayout(), reader);}
                            // Strings are appended to idPurchases, or to a new local list when
                            // that member is null.
                            System.Collections.Generic.List<string> list = instance.idPurchases;
                            if (list == null) { list = new System.Collections.Generic.List<string>(); }

                            {
                                // Strings cannot be packed, so only the one-header-per-element
                                // form is handled. Successive field-2 entries are collected by
                                // TryReadFieldHeader until a different field number appears.
                                var fieldValue = reader.FieldNumber;
                                do { list.Add(reader.ReadString()); } while (reader.TryReadFieldHeader(fieldValue));
                            }
                            break;
                        }
                    default:
                        {
                            if (instance == null) { global::ProtoBuf.ProtoReader.NoteObject(instance = new LorriTra.DataModel.EnergyPopupLayout(), reader);}
                            reader.AppendExtensionData(instance);
                            break;
                        }
                }
            }
            if (instance == null) { global::ProtoBuf.ProtoReader.NoteObject(instance = new LorriTra.DataModel.EnergyPopupLayout(), reader);}
            return instance;
        }
        /// <summary>
        /// Encodes an EnergyPopupLayout as an optional id followed by one field-2 entry per
        /// purchase string.
        /// </summary>
        private static void Write(LorriTra.DataModel.EnergyPopupLayout instance, global::ProtoBuf.ProtoWriter writer)
        {
            if (!(instance.GetType() == typeof(LorriTra.DataModel.EnergyPopupLayout))) { global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(LorriTra.DataModel.EnergyPopupLayout), instance.GetType()); }
            #pragma warning disable CS0162
            string fieldValue1 = instance.id;
            if (fieldValue1 != null && fieldValue1 != "")
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(fieldValue1, writer);
            }

            System.Collections.Generic.List<string> fieldValue2 = instance.idPurchases;
            if (fieldValue2 != null)
            {
                // Unlike the top-level id, elements are written without an empty-string check, so
                // an empty entry keeps its place in the list.
                foreach(var item in fieldValue2)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.ProtoWriter.WriteString(item, writer);
                }
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
            #pragma warning restore CS0162
        }
        /// <summary>
        /// Decodes an EnergyThreshold made of four floats under fields 1 to 4, each read as a fixed
        /// four-byte value.
        /// </summary>
        private static LorriTra.DataModel.EnergyThreshold Read(LorriTra.DataModel.EnergyThreshold instance, global::ProtoBuf.ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        {
                            if (instance == null) { global::ProtoBuf.ProtoReader.NoteObject(instance = new LorriTra.DataModel.EnergyThreshold(), reader);}
                            float fieldValue = reader.ReadSingle();
                            instance.energyPercentage = fieldValue;
                            break;
                        }
                    case 2:
                        {
                            if (instance == null) { global::ProtoBuf.ProtoReader.NoteObject(instance = new LorriTra.DataModel.EnergyThreshold(), reader);}
                            float fieldValue = reader.ReadSingle();
                            instance.skillImpact = fieldValue;
                            break;
                        }
                    case 3:
                        {
                            if (instance == null) { global::ProtoBuf.ProtoReader.NoteObject(instance = new LorriTra.DataModel.EnergyThreshold(), reader);}
                            float fieldValue = reader.ReadSingle();
                            instance.serveImpact = fieldValue;
                            break;
                        }
                    case 4:
                        {
                            if (instance == null) { global::ProtoBuf.ProtoReader.NoteObject(instance = new LorriTra.DataModel.EnergyThreshold(), reader);}
                            float fieldValue = reader.ReadSingle();
                            instance.visualImpact = fieldValue;
                            break;
                        }
                    default:
                        {
                            if (instance == null) { global::ProtoBuf.ProtoReader.NoteObject(instance = new LorriTra.DataModel.EnergyThreshold(), reader);}
                            reader.AppendExtensionData(instance);
                            break;
                        }
                }
            }
            if (instance == null) { global::ProtoBuf.ProtoReader.NoteObject(instance = new LorriTra.DataModel.EnergyThreshold(), reader);}
            return instance;
        }
        /// <summary>
        /// Encodes an EnergyThreshold as up to four Fixed32 floats in field order 1 to 4.
        /// </summary>
        private static void Write(LorriTra.DataModel.EnergyThreshold instance, global::ProtoBuf.ProtoWriter writer)
        {
            if (!(instance.GetType() == typeof(LorriTra.DataModel.EnergyThreshold))) { global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(LorriTra.DataModel.EnergyThreshold), instance.GetType()); }
            #pragma warning disable CS0162
            // One float local is reused for all four fields. A zero value is omitted, so a reader
            // leaves that member at its default.
            float fieldValue = instance.energyPercentage;
            if (fieldValue != 0F)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Fixed32, writer);
                global::ProtoBuf.ProtoWriter.WriteSingle(fieldValue, writer);
            }
            fieldValue = instance.skillImpact;
            if (fieldValue != 0F)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Fixed32, writer);
                global::ProtoBuf.ProtoWriter.WriteSingle(fieldValue, writer);
            }
            fieldValue = instance.serveImpact;
            if (fieldValue != 0F)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Fixed32, writer);
                global::ProtoBuf.ProtoWriter.WriteSingle(fieldValue, writer);
            }
            fieldValue = instance.visualImpact;
            if (fieldValue != 0F)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Fixed32, writer);
                global::ProtoBuf.ProtoWriter.WriteSingle(fieldValue, writer);
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
            #pragma warning restore CS0162
        }
        /// <summary>
        /// Decodes an EventCampaignIdPair made of two strings: field 1 sets eventCampaignConfigId
        /// and field 2 sets eventCampaignId.
        /// </summary>
        private static LorriTra.DataModel.EventCampaignIdPair Read(LorriTra.DataModel.EventCampaignIdPair instance, global::ProtoBuf.ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        {
                            if (instance == null) { global::ProtoBuf.ProtoReader.NoteObject(instance = new LorriTra.DataModel.EventCampaignIdPair(), reader);}
                            string fieldValue = reader.ReadString();
                            if (fieldValue != null) { instance.eventCampaignConfigId = fieldValue; }
                            break;
                        }
                    case 2:
                        {
                            if (instance == null) { global::ProtoBuf.ProtoReader.NoteObject(instance = new LorriTra.DataModel.EventCampaignIdPair(), reader);}
                            string fieldValue = reader.ReadString();
                            if (fieldValue != null) { instance.eventCampaignId = fieldValue; }
                            break;
                        }
                    default:
                        {
                            if (instance == null) { global::ProtoBuf.ProtoReader.NoteObject(instance = new LorriTra.DataModel.EventCampaignIdPair(), reader);}
                            reader.AppendExtensionData(instance);
                            break;
                        }
                }
            }
            if (instance == null) { global::ProtoBuf.ProtoReader.NoteObject(instance = new LorriTra.DataModel.EventCampaignIdPair(), reader);}
            return instance;
        }
        /// <summary>
        /// Encodes an EventCampaignIdPair as two optional strings.
        /// </summary>
        private static void Write(LorriTra.DataModel.EventCampaignIdPair instance, global::ProtoBuf.ProtoWriter writer)
        {
            if (!(instance.GetType() == typeof(LorriTra.DataModel.EventCampaignIdPair))) { global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(LorriTra.DataModel.EventCampaignIdPair), instance.GetType()); }
            #pragma warning disable CS0162
            string fieldValue1 = instance.eventCampaignConfigId;
            if (fieldValue1 != null && fieldValue1 != "")
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(fieldValue1, writer);
            }
            string fieldValue2 = instance.eventCampaignId;
            // Each string is checked for null and empty on its own, so either can be omitted while
            // the other is written.
            if (fieldValue2 != null && fieldValue2 != "")
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(fieldValue2, writer);
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
            #pragma warning restore CS0162
        }
        /// <summary>
        /// Decodes an EventItemsUnlocked made of two repeated string fields, each collected in the
        /// order the entries appear in the stream.
        /// </summary>
        private static LorriTra.DataModel.EventItemsUnlocked Read(LorriTra.DataModel.EventItemsUnlocked instance, global::ProtoBuf.ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        {
                            if (instance == null) { global::ProtoBuf.ProtoReader.NoteObject(instance = new LorriTra.DataModel.EventItemsUnlocked(), reader);}
                            // Field 1 entries go to listCustomizationUnlocked, or to a new local
                            // list when that member is null.
                            System.Collections.Generic.List<string> list = instance.listCustomizationUnlocked;
                            if (list == null) { list = new System.Collections.Generic.List<string>(); }

                            {
                                var fieldValue = reader.FieldNumber;
                                do { list.Add(reader.ReadString()); } while (reader.TryReadFieldHeader(fieldValue));
                            }
                            break;
                        }
                    case 2:
                        {
                            if (instance == null) { global::ProtoBuf.ProtoReader.NoteObject(instance = new LorriTra.DataModel.EventItemsUnlocked(), reader);}
                            // Field 2 works the same way for listCustomizationUnlockedAndUnseen.
                            System.Collections.Generic.List<string> list = instance.listCustomizationUnlockedAndUnseen;
                            if (list == null) { list = new System.Collections.Generic.List<string>(); }

                            {
                                var fieldValue = reader.FieldNumber;
                                do { list.Add(reader.ReadString()); } while (reader.TryReadFieldHeader(fieldValue));
                            }
                            break;
                        }
                    default:
                        {
                            if (instance == null) { global::ProtoBuf.ProtoReader.NoteObject(instance = new LorriTra.DataModel.EventItemsUnlocked(), reader);}
                            reader.AppendExtensionData(instance);
                            break;
                        }
                }
            }
            if (instance == null) { global::ProtoBuf.ProtoReader.NoteObject(instance = new LorriTra.DataModel.EventItemsUnlocked(), reader);}
            return instance;
        }
        /// <summary>
        /// Encodes an EventItemsUnlocked as two runs of repeated strings, with every field-1 entry
        /// written before any field-2 entry.
        /// </summary>
        private static void Write(LorriTra.DataModel.EventItemsUnlocked instance, global::ProtoBuf.ProtoWriter writer)
        {
            if (!(instance.GetType() == typeof(LorriTra.DataModel.EventItemsUnlocked))) { global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(LorriTra.DataModel.EventItemsUnlocked), instance.GetType()); }
            #pragma warning disable CS0162
            System.Collections.Generic.List<string> fieldValue1 = instance.listCustomizationUnlocked;
            if (fieldValue1 != null)
            {
                // Each element gets its own field-1 String header, and the list order is kept on
                // the wire.
                foreach(var item in fieldValue1)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.ProtoWriter.WriteString(item, writer);
                }
            }

            System.Collections.Generic.List<string> fieldValue2 = instance.listCustomizationUnlockedAndUnseen;
            if (fieldValue2 != null)
            {
                foreach(var item in fieldValue2)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.ProtoWriter.WriteString(item, writer);
                }
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
            #pragma warning restore CS0162
        }
        /// <summary>
        /// Encodes an EventLog: an enum under field 1, a float duration under field 2 and a nested
        /// PointLog under field 3.
        /// </summary>
        private static void Write(LorriTra.DataModel.EventLog instance, global::ProtoBuf.ProtoWriter writer)
        {
            if (!(instance.GetType() == typeof(LorriTra.DataModel.EventLog))) { global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(LorriTra.DataModel.EventLog), instance.GetType()); }
            #pragma warning disable CS0162
            LorriTra.DataModel.EventLog.EventType fieldValue1 = instance.eventType;
            // The enum's default value is skipped like other zero defaults, so a reader sees no
            // field 1 for it.
            if (fieldValue1 != default(LorriTra.DataModel.EventLog.EventType))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                // Only the five listed members are written, each as its int value in a varint. Any
                // other value, such as an int cast to EventType that matches no listed member,
                // goes to ThrowEnumException.
                switch(fieldValue1)
                {
                    case LorriTra.DataModel.EventLog.EventType.ChangeSide:
                        global::ProtoBuf.ProtoWriter.WriteInt32((int)LorriTra.DataModel.EventLog.EventType.ChangeSide, writer);
                        break;
                    case LorriTra.DataModel.EventLog.EventType.PauseBetweenPoints:
                        global::ProtoBuf.ProtoWriter.WriteInt32((int)LorriTra.DataModel.EventLog.EventType.PauseBetweenPoints, writer);
                        break;
                    case LorriTra.DataModel.EventLog.EventType.Ace:
                        global::ProtoBuf.ProtoWriter.WriteInt32((int)LorriTra.DataModel.EventLog.EventType.Ace, writer);
                        break;
                    case LorriTra.DataModel.EventLog.EventType.DoubleFault:
                        global::ProtoBuf.ProtoWriter.WriteInt32((int)LorriTra.DataModel.EventLog.EventType.DoubleFault, writer);
                        break;
                    case LorriTra.DataModel.EventLog.EventType.ClassicRally:
                        global::ProtoBuf.ProtoWriter.WriteInt32((int)LorriTra.DataModel.EventLog.EventType.ClassicRally, writer);
                        break;
                    default:
                        global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, fieldValue1);
                        break;
                }
            }
            float fieldValue2 = instance.simulatedDuration;
            // Same zero rule as the other floats: zero and -0F are omitted, and any other value is
            // written as Fixed32 under field 2.
            if (fieldValue2 != 0F)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Fixed32, writer);
                global::ProtoBuf.ProtoWriter.WriteSingle(fieldValue2, writer);
            }
            LorriTra.DataModel.PointLog fieldValue3 = instance.pointLog;
            // A null pointLog writes nothing, so a reader sees no field 3.
            if (fieldValue3 != null)
            {
                // The nested PointLog is a length-delimited sub-message. StartSubItem opens it,
                // the PointLog Write overload fills it, and EndSubItem with the same token closes
                // it so its length prefix covers exactly those bytes; the three calls must stay in
                // this order.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(fieldValue3, writer);
                Write(fieldValue3, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
            // Stored extension data goes last, after the nested PointLog.
            global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
            #pragma warning restore CS0162
        }
    }
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
