/*
 * Converts training-related data model objects to and from the protobuf wire format, with one
 * static Write and one static Read overload per type inside the partial ProtoSerializer type
 * model. Each message Write checks the exact runtime type, writes the known fields in field-number
 * order, skips values equal to a chosen default, and then re-emits stored unknown fields. Each
 * message Read loops over field headers, creates the object on the first field it sees, maps enum
 * numbers back to members and keeps unknown fields as extension data. The two enum-only overloads
 * write a header plus a varint, but their readers consume only the bare varint.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
    public sealed partial class ProtoSerializer : ProtoBuf.Meta.TypeModel
    {
        /// <summary>
        /// Fills the object passed in, or a new one when it is null, and returns it. Fields that
        /// are absent from the message keep whatever the object already held. Field 1 carries the
        /// skill type as a varint enum number and field 2 carries the impact as a float.
        /// </summary>
        private static LorriTra.DataModel.TrainingClass.SkillImpact Read(LorriTra.DataModel.TrainingClass.SkillImpact value, ProtoBuf.ProtoReader source)
        {
            int num;
            // ReadFieldHeader returns 0 at the end of the message, which ends the loop. Fields may
            // arrive in any order, and a repeated scalar field overwrites the earlier value.
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        // The object is created on the first field seen and passed to NoteObject
                        // before any member is set. Each branch repeats this check, so creation
                        // happens once whichever field comes first.
                        if (value is null) { value = new LorriTra.DataModel.TrainingClass.SkillImpact(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                        // Example: the bytes 0x08 0x0D give field 1 the number 13, which sets
                        // skillType to Speed.
                        int tmpEnumVal3 = source.ReadInt32();
                        // The wire values are not contiguous: 1 to 5, 9, 12 to 15, 17, 18, 22, 23,
                        // 25 to 28, 50 and 51. Any other number, such as 6, 19 or 24, throws and
                        // is not kept as extension data. A skill type added to the enum must also
                        // get a case here.
                        switch (tmpEnumVal3)
                        {
                            case 1:
                                value.skillType = LorriTra.DataModel.SkillType.Serve;
                                break;
                            case 2:
                                value.skillType = LorriTra.DataModel.SkillType.Return;
                                break;
                            case 3:
                                value.skillType = LorriTra.DataModel.SkillType.Forehand;
                                break;
                            case 4:
                                value.skillType = LorriTra.DataModel.SkillType.Backhand;
                                break;
                            case 5:
                                value.skillType = LorriTra.DataModel.SkillType.Technique;
                                break;
                            case 9:
                                value.skillType = LorriTra.DataModel.SkillType.Volley;
                                break;
                            case 12:
                                value.skillType = LorriTra.DataModel.SkillType.Power;
                                break;
                            case 13:
                                value.skillType = LorriTra.DataModel.SkillType.Speed;
                                break;
                            case 14:
                                value.skillType = LorriTra.DataModel.SkillType.Endurance;
                                break;
                            case 15:
                                value.skillType = LorriTra.DataModel.SkillType.Footwork;
                                break;
                            case 17:
                                value.skillType = LorriTra.DataModel.SkillType.Recovery;
                                break;
                            case 18:
                                value.skillType = LorriTra.DataModel.SkillType.Explosiveness;
                                break;
                            // Focus is read from 26 even though it is listed before 22, 23, 27 and
                            // 25. Only the number in each case label matters, not the order of the
                            // cases.
                            case 26:
                                value.skillType = LorriTra.DataModel.SkillType.Focus;
                                break;
                            case 22:
                                value.skillType = LorriTra.DataModel.SkillType.FightingSpirit;
                                break;
                            case 23:
                                value.skillType = LorriTra.DataModel.SkillType.Momentum;
                                break;
                            case 27:
                                value.skillType = LorriTra.DataModel.SkillType.PressureControl;
                                break;
                            case 25:
                                value.skillType = LorriTra.DataModel.SkillType.HardWorker;
                                break;
                            case 28:
                                value.skillType = LorriTra.DataModel.SkillType.EagerForPlaying;
                                break;
                            case 50:
                                value.skillType = LorriTra.DataModel.SkillType._NEGATIVE_STATES;
                                break;
                            case 51:
                                value.skillType = LorriTra.DataModel.SkillType._POSITIVE_STATES;
                                break;
                            default:
                                // Throws, so a partly filled object is never returned for an
                                // unknown skill type.
                                source.ThrowEnumException(typeof(LorriTra.DataModel.SkillType), tmpEnumVal3);
                                break;
                        }
                        break;
                    case 2:
                        if (value is null) { value = new LorriTra.DataModel.TrainingClass.SkillImpact(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                        // Example: header 0x15 (field 2, 32-bit) followed by the little-endian
                        // bytes 0x00 0x00 0x80 0x3F reads as an impact of 1.0.
                        value.impact = source.ReadSingle();
                        break;
                    default:
                        // Any field other than 1 and 2, such as a field 3, also creates the object
                        // first, so the stored extension data has an object to live on.
                        if (value is null) { value = new LorriTra.DataModel.TrainingClass.SkillImpact(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                        // Unknown field numbers are stored on the object instead of being dropped,
                        // and the writer emits them again.
                        source.AppendExtensionData(value);
                        break;
                }
            }
            // An empty message still yields a new object, so Read never returns null.
            if (value is null) { value = new LorriTra.DataModel.TrainingClass.SkillImpact(); ProtoBuf.ProtoReader.NoteObject(value, source); }
            return value;

        }

        /// <summary>
        /// Writes staffCategory as field 1 and level as field 2, both as varints, followed by any
        /// kept unknown fields. Example: MASSEUR with level 3 becomes 0x08 0x04 0x10 0x03. A null
        /// value is not accepted, because calling GetType on null throws before any byte is
        /// written.
        /// </summary>
        private static void Write(LorriTra.DataModel.TrainingClass.StaffCategoryRequirement value, ProtoBuf.ProtoWriter dest)
        {
            // Only the exact declared type is written. A derived instance throws, because only the
            // members listed here would be kept.
            if (((object)value).GetType() != typeof(LorriTra.DataModel.TrainingClass.StaffCategoryRequirement)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(LorriTra.DataModel.TrainingClass.StaffCategoryRequirement), ((object)value).GetType()); }
            // The guard below compares against TENNIS_COACH, so a requirement for that category
            // writes no field 1 at all. Every other mapped member, NONE included, is written.
            LorriTra.DataModel.StaffCategory tmpEnumVal5 = value.staffCategory;
            // Baggage counts as the default and is never written, so the Baggage case below is
            // never reached. When field 1 is absent, Read leaves staffCategory at the new object's
            // initial value. Baggage therefore round-trips only while that initial value is
            // Baggage.
            if (tmpEnumVal5 != LorriTra.DataModel.StaffCategory.TENNIS_COACH)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
                // Wire values are written as explicit literals (1, 2, 4, 8, 16), not cast from the
                // enum, and Read maps the same numbers back. A new StaffCategory member needs a
                // case both here and in Read, otherwise writing it throws.
                switch (tmpEnumVal5)
                {
                    case LorriTra.DataModel.StaffCategory.TENNIS_COACH:
                        ProtoBuf.ProtoWriter.WriteInt32((int)1, dest);
                        break;
                    case LorriTra.DataModel.StaffCategory.FITNESS_TRAINER:
                        ProtoBuf.ProtoWriter.WriteInt32((int)2, dest);
                        break;
                    case LorriTra.DataModel.StaffCategory.MASSEUR:
                        ProtoBuf.ProtoWriter.WriteInt32((int)4, dest);
                        break;
                    case LorriTra.DataModel.StaffCategory.PSYCHOLOGIST:
                        ProtoBuf.ProtoWriter.WriteInt32((int)8, dest);
                        break;
                    case LorriTra.DataModel.StaffCategory.DOCTOR:
                        ProtoBuf.ProtoWriter.WriteInt32((int)16, dest);
                        break;
                    // NONE is written explicitly as 0 together with its header, so it costs two
                    // bytes, 0x08 0x00, instead of being omitted.
                    case LorriTra.DataModel.StaffCategory.NONE:
                        ProtoBuf.ProtoWriter.WriteInt32((int)0, dest);
                        break;
                    default:
                        // A value that matches none of the six members throws here. By then the
                        // field-1 header is already in dest, so dest holds an incomplete message.
                        ProtoBuf.ProtoWriter.ThrowEnumException(dest, tmpEnumVal5);
                        break;
                }
            }
            int num6 = value.level;
            // A level of 0 is not written. A reader treats 0 and an absent field the same.
            if (num6 != default(int))
            {
                // level is a signed varint. A level of 3 takes one byte, while -1 takes ten
                // because of sign extension.
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(num6, dest);
            }
            // Re-emits fields kept from an earlier read, after the known fields. Fields this
            // schema does not know therefore survive a read-write round trip.
            ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
        }

        /// <summary>
        /// Mirrors the Write above. Field 1 maps 0, 1, 2, 4, 8 and 16 back to the six categories,
        /// and field 2 sets level. The loop, the lazy creation and the extension handling work as
        /// in the SkillImpact reader.
        /// </summary>
        private static LorriTra.DataModel.TrainingClass.StaffCategoryRequirement Read(LorriTra.DataModel.TrainingClass.StaffCategoryRequirement value, ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        if (value is null) { value = new LorriTra.DataModel.TrainingClass.StaffCategoryRequirement(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                        // Example: 0x08 0x10 reads 16 and sets DOCTOR, while 0x08 0x03 reads 3,
                        // which has no case and throws.
                        int tmpEnumVal3 = source.ReadInt32();
                        switch (tmpEnumVal3)
                        {
                            case 1:
                                value.staffCategory = LorriTra.DataModel.StaffCategory.TENNIS_COACH;
                                break;
                            case 2:
                                value.staffCategory = LorriTra.DataModel.StaffCategory.FITNESS_TRAINER;
                                break;
                            case 4:
                                value.staffCategory = LorriTra.DataModel.StaffCategory.MASSEUR;
                                break;
                            case 8:
                                value.staffCategory = LorriTra.DataModel.StaffCategory.PSYCHOLOGIST;
                                break;
                            case 16:
                                value.staffCategory = LorriTra.DataModel.StaffCategory.DOCTOR;
                                break;
                            // 0 is accepted and means NONE, which matches the explicit 0 that the
                            // writer emits for that member.
                            case 0:
                                value.staffCategory = LorriTra.DataModel.StaffCategory.NONE;
                                break;
                            default:
                                source.ThrowEnumException(typeof(LorriTra.DataModel.StaffCategory), tmpEnumVal3);
                                break;
                        }
                        break;
                    case 2:
                        if (value is null) { value = new LorriTra.DataModel.TrainingClass.StaffCategoryRequirement(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                        // Any int32 is stored, negative values included, and the reader applies no
                        // range check to level.
                        value.level = source.ReadInt32();
                        break;
                    default:
                        if (value is null) { value = new LorriTra.DataModel.TrainingClass.StaffCategoryRequirement(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                        source.AppendExtensionData(value);
                        break;
                }
            }
            if (value is null) { value = new LorriTra.DataModel.TrainingClass.StaffCategoryRequirement(); ProtoBuf.ProtoReader.NoteObject(value, source); }
            return value;

        }

        /// <summary>
        /// Writes the two strings as length-delimited fields 1 and 2 and the two minimum levels as
        /// varint fields 3 and 4. Example: an object whose only set members are trainingType "A"
        /// and a ribbon minimum of 2 becomes 0x12 0x01 0x41 0x18 0x02.
        /// </summary>
        private static void Write(LorriTra.DataModel.TrainingDisplayDecimals value, ProtoBuf.ProtoWriter dest)
        {
            if (((object)value).GetType() != typeof(LorriTra.DataModel.TrainingDisplayDecimals)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(LorriTra.DataModel.TrainingDisplayDecimals), ((object)value).GetType()); }
            string tmpStrVal3 = value.trainingDisplayDecimalsId;
            // Null and empty strings both skip the field.
            if (tmpStrVal3 is not null && tmpStrVal3 != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                // WriteString emits the UTF-8 byte length as a varint ahead of the bytes, so a
                // 3-byte id is written as 0x0A 0x03 followed by those three bytes.
                ProtoBuf.ProtoWriter.WriteString(tmpStrVal3, dest);
            }
            string tmpStrVal4 = value.trainingType;
            if (tmpStrVal4 is not null && tmpStrVal4 != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(tmpStrVal4, dest);
            }
            // Zero minimum levels are not written, so 0 and an absent field read back the same.
            int num5 = value.ribbonTwoDecimalTrainingLevelMin;
            if (num5 != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(num5, dest);
            }
            // detailsTwoDecimalTrainingLevelMin follows the same zero-skipping rule as the ribbon
            // minimum, under field 4 with header 0x20.
            int num6 = value.detailsTwoDecimalTrainingLevelMin;
            if (num6 != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(num6, dest);
            }
            // Unknown fields always come after field 4, whatever their own field numbers are.
            ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
        }

        /// <summary>
        /// Reads fields 1 to 4 into the matching members of the given or new object. Nothing here
        /// checks that the minimum levels are non-negative or ordered relative to each other.
        /// </summary>
        private static LorriTra.DataModel.TrainingDisplayDecimals Read(LorriTra.DataModel.TrainingDisplayDecimals value, ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                string tmpStrVal;
                switch (num)
                {
                    case 1:
                        if (value is null) { value = new LorriTra.DataModel.TrainingDisplayDecimals(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                        tmpStrVal = source.ReadString();
                        // A null result leaves the current string in place. Because Write skips
                        // null and empty strings, both read back as the field's initial value.
                        if (tmpStrVal is not null) value.trainingDisplayDecimalsId = tmpStrVal;
                        break;
                    case 2:
                        if (value is null) { value = new LorriTra.DataModel.TrainingDisplayDecimals(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                        tmpStrVal = source.ReadString();
                        // A zero-length field 2 in the input, which Write never produces, still
                        // overwrites trainingType with an empty string, because only a null result
                        // is ignored.
                        if (tmpStrVal is not null) value.trainingType = tmpStrVal;
                        break;
                    case 3:
                        if (value is null) { value = new LorriTra.DataModel.TrainingDisplayDecimals(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                        value.ribbonTwoDecimalTrainingLevelMin = source.ReadInt32();
                        break;
                    case 4:
                        if (value is null) { value = new LorriTra.DataModel.TrainingDisplayDecimals(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                        value.detailsTwoDecimalTrainingLevelMin = source.ReadInt32();
                        break;
                    default:
                        if (value is null) { value = new LorriTra.DataModel.TrainingDisplayDecimals(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                        source.AppendExtensionData(value);
                        break;
                }
            }
            if (value is null) { value = new LorriTra.DataModel.TrainingDisplayDecimals(); ProtoBuf.ProtoReader.NoteObject(value, source); }
            return value;

        }

        /// <summary>
        /// Unlike the message writers, this always writes field 1 and skips no default. Any value
        /// outside the four named members throws.
        /// </summary>
        private static void Write(LorriTra.DataModel.TrainingEffectDisplay value, ProtoBuf.ProtoWriter dest)
        {
            // The field-1 header 0x08 comes first, so EnergyGain is written as 0x08 0x03 and
            // TennisLevel as 0x08 0x01.
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            switch (value)
            {
                case LorriTra.DataModel.TrainingEffectDisplay.TennisLevel:
                    ProtoBuf.ProtoWriter.WriteInt32((int)1, dest);
                    break;
                case LorriTra.DataModel.TrainingEffectDisplay.TrainingSlots:
                    ProtoBuf.ProtoWriter.WriteInt32((int)2, dest);
                    break;
                case LorriTra.DataModel.TrainingEffectDisplay.EnergyGain:
                    ProtoBuf.ProtoWriter.WriteInt32((int)3, dest);
                    break;
                case LorriTra.DataModel.TrainingEffectDisplay.EnergyLoss:
                    ProtoBuf.ProtoWriter.WriteInt32((int)4, dest);
                    break;
                default:
                    // A value outside the four members throws after the header has already been
                    // written to dest.
                    ProtoBuf.ProtoWriter.ThrowEnumException(dest, value);
                    break;
            }
        }

        /// <summary>
        /// The incoming value is never used. Every path either assigns one of the four members or
        /// throws, so the result depends only on the varint that is read.
        /// </summary>
        private static LorriTra.DataModel.TrainingEffectDisplay Read(LorriTra.DataModel.TrainingEffectDisplay value, ProtoBuf.ProtoReader source)
        {
            // No field header is read here, so the reader must already be positioned on the varint
            // value.
            int tmpEnumVal1 = source.ReadInt32();
            // Example: a varint 2 yields TrainingSlots, while 0 or 5 throws.
            switch (tmpEnumVal1)
            {
                case 1:
                    value = LorriTra.DataModel.TrainingEffectDisplay.TennisLevel;
                    break;
                case 2:
                    value = LorriTra.DataModel.TrainingEffectDisplay.TrainingSlots;
                    break;
                case 3:
                    value = LorriTra.DataModel.TrainingEffectDisplay.EnergyGain;
                    break;
                case 4:
                    value = LorriTra.DataModel.TrainingEffectDisplay.EnergyLoss;
                    break;
                default:
                    source.ThrowEnumException(typeof(LorriTra.DataModel.TrainingEffectDisplay), tmpEnumVal1);
                    break;
            }

            // Reached only with one of the four mapped values, because every other number throws.
            return value;
        }

        /// <summary>
        /// Writes eight fields in order: two strings, two enums with explicit wire numbers, an
        /// int64 timestamp, two flags and an int32 second count, each omitted at its default,
        /// followed by extension data. Example: an instance whose only non-default member is
        /// secondsToReduceTraining = 60 is written as 0x40 0x3C. A null value throws at GetType.
        /// </summary>
        private static void Write(LorriTra.DataModel.TrainingInstance value, ProtoBuf.ProtoWriter dest)
        {
            if (((object)value).GetType() != typeof(LorriTra.DataModel.TrainingInstance)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(LorriTra.DataModel.TrainingInstance), ((object)value).GetType()); }
            string tmpStrVal7 = value.trainingInstanceId;
            if (tmpStrVal7 is not null && tmpStrVal7 != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(tmpStrVal7, dest);
            }
            string tmpStrVal8 = value.trainingClassId;
            if (tmpStrVal8 is not null && tmpStrVal8 != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(tmpStrVal8, dest);
            }
            LorriTra.DataModel.TrainingInstance.Status tmpEnumVal3 = value.status;
            // Same rule as staffCategory: Unavailable is never written. An absent field 3 leaves
            // status at its initial value when read.
            if (tmpEnumVal3 != LorriTra.DataModel.TrainingInstance.Status.Unavailable)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
                // Unavailable is mapped to 1 here, but the guard above keeps it from being
                // written. InProgress becomes 0x18 0x02 and Available becomes 0x18 0x04.
                switch (tmpEnumVal3)
                {
                    case LorriTra.DataModel.TrainingInstance.Status.Unavailable:
                        ProtoBuf.ProtoWriter.WriteInt32((int)1, dest);
                        break;
                    case LorriTra.DataModel.TrainingInstance.Status.InProgress:
                        ProtoBuf.ProtoWriter.WriteInt32((int)2, dest);
                        break;
                    case LorriTra.DataModel.TrainingInstance.Status.Available:
                        ProtoBuf.ProtoWriter.WriteInt32((int)4, dest);
                        break;
                    default:
                        ProtoBuf.ProtoWriter.ThrowEnumException(dest, tmpEnumVal3);
                        break;
                }
            }
            LorriTra.DataModel.TrainingCategory tmpEnumVal8 = value.category;
            // Goa is skipped on write in the same way, so it comes back only as the initial value
            // of category.
            if (tmpEnumVal8 != LorriTra.DataModel.TrainingCategory.Physical)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
                // Physical is filtered out by the guard, so only Technical (0x20 0x02) and Mental
                // (0x20 0x03) are ever written under field 4.
                switch (tmpEnumVal8)
                {
                    case LorriTra.DataModel.TrainingCategory.Physical:
                        ProtoBuf.ProtoWriter.WriteInt32((int)1, dest);
                        break;
                    case LorriTra.DataModel.TrainingCategory.Technical:
                        ProtoBuf.ProtoWriter.WriteInt32((int)2, dest);
                        break;
                    case LorriTra.DataModel.TrainingCategory.Mental:
                        ProtoBuf.ProtoWriter.WriteInt32((int)3, dest);
                        break;
                    default:
                        // A category outside the three mapped members throws after the field-4
                        // header has been written.
                        ProtoBuf.ProtoWriter.ThrowEnumException(dest, tmpEnumVal8);
                        break;
                }
            }
            // A timestamp of 0 is not written. An absent field 5 leaves the initial value in place
            // when read.
            long num9 = value.trainingStartTimestamp;
            if (num9 != default(long))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
                // The timestamp is a signed int64 varint, so any nonzero value, negative included,
                // is written. A negative one takes ten bytes.
                ProtoBuf.ProtoWriter.WriteInt64(num9, dest);
            }
            bool tmpBoolVal10 = value.justUnlocked;
            // Only true is written, so false is represented by the field's absence.
            if (tmpBoolVal10)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest);
                // WriteBoolean writes 1 for true, so a set flag costs two bytes, for example 0x30
                // 0x01 for justUnlocked.
                ProtoBuf.ProtoWriter.WriteBoolean(tmpBoolVal10, dest);
            }
            bool tmpBoolVal11 = value.justUnlockedPopup;
            if (tmpBoolVal11)
            {
                // justUnlockedPopup is independent of justUnlocked, so either can be written
                // without the other, under field 7 with header 0x38.
                ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteBoolean(tmpBoolVal11, dest);
            }
            // Zero is skipped. A negative value takes ten bytes on the wire, because an int32
            // varint is sign-extended to 64 bits.
            int num12 = value.secondsToReduceTraining;
            if (num12 != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(num12, dest);
            }
            ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
        }

        /// <summary>
        /// Reads all eight fields back under the same numbers the writer uses. status accepts only
        /// 1, 2 and 4, category accepts only 1, 2 and 3, and any other number throws through
        /// ThrowEnumException.
        /// </summary>
        private static LorriTra.DataModel.TrainingInstance Read(LorriTra.DataModel.TrainingInstance value, ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                string tmpStrVal;
                switch (num)
                {
                    case 1:
                        if (value is null) { value = new LorriTra.DataModel.TrainingInstance(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                        tmpStrVal = source.ReadString();
                        if (tmpStrVal is not null) value.trainingInstanceId = tmpStrVal;
                        break;
                    case 2:
                        if (value is null) { value = new LorriTra.DataModel.TrainingInstance(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                        tmpStrVal = source.ReadString();
                        if (tmpStrVal is not null) value.trainingClassId = tmpStrVal;
                        break;
                    case 3:
                        if (value is null) { value = new LorriTra.DataModel.TrainingInstance(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                        // Example: 0x18 0x04 sets Available, while 0x18 0x03 throws because 3 is
                        // not one of the status numbers.
                        int tmpEnumVal7 = source.ReadInt32();
                        switch (tmpEnumVal7)
                        {
                            case 1:
                                value.status = LorriTra.DataModel.TrainingInstance.Status.Unavailable;
                                break;
                            case 2:
                                value.status = LorriTra.DataModel.TrainingInstance.Status.InProgress;
                                break;
                            case 4:
                                value.status = LorriTra.DataModel.TrainingInstance.Status.Available;
                                break;
                            default:
                                source.ThrowEnumException(typeof(LorriTra.DataModel.TrainingInstance.Status), tmpEnumVal7);
                                break;
                        }
                        break;
                    case 4:
                        if (value is null) { value = new LorriTra.DataModel.TrainingInstance(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                        // Example: 0x20 0x03 sets Mental, while 0x20 0x04 throws.
                        int tmpEnumVal8 = source.ReadInt32();
                        switch (tmpEnumVal8)
                        {
                            case 1:
                                value.category = LorriTra.DataModel.TrainingCategory.Physical;
                                break;
                            case 2:
                                value.category = LorriTra.DataModel.TrainingCategory.Technical;
                                break;
                            case 3:
                                value.category = LorriTra.DataModel.TrainingCategory.Mental;
                                break;
                            default:
                                source.ThrowEnumException(typeof(LorriTra.DataModel.TrainingCategory), tmpEnumVal8);
                                break;
                        }
                        break;
                    case 5:
                        if (value is null) { value = new LorriTra.DataModel.TrainingInstance(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                        // The value is read as a signed 64-bit varint, which matches WriteInt64 in
                        // the writer.
                        value.trainingStartTimestamp = source.ReadInt64();
                        break;
                    case 6:
                        if (value is null) { value = new LorriTra.DataModel.TrainingInstance(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                        // A present field 6 normally holds 1 from the writer, which sets
                        // justUnlocked to true. A present 0 sets it to false.
                        value.justUnlocked = source.ReadBoolean();
                        break;
                    case 7:
                        if (value is null) { value = new LorriTra.DataModel.TrainingInstance(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                        value.justUnlockedPopup = source.ReadBoolean();
                        break;
                    case 8:
                        if (value is null) { value = new LorriTra.DataModel.TrainingInstance(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                        // A negative value written as a ten-byte sign-extended varint reads back
                        // as the same int32.
                        value.secondsToReduceTraining = source.ReadInt32();
                        break;
                    default:
                        if (value is null) { value = new LorriTra.DataModel.TrainingInstance(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                        source.AppendExtensionData(value);
                        break;
                }
            }
            if (value is null) { value = new LorriTra.DataModel.TrainingInstance(); ProtoBuf.ProtoReader.NoteObject(value, source); }
            return value;

        }

        /// <summary>
        /// Always writes field 1, Available included, unlike the status field inside
        /// TrainingInstance, which skips Available.
        /// </summary>
        private static void Write(LorriTra.DataModel.TrainingInstance.Status value, ProtoBuf.ProtoWriter dest)
        {
            // Each of the three members is written here. Unavailable is written as 0x08 0x01,
            // InProgress as 0x08 0x02 and Available as 0x08 0x04.
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            switch (value)
            {
                case LorriTra.DataModel.TrainingInstance.Status.Unavailable:
                    ProtoBuf.ProtoWriter.WriteInt32((int)1, dest);
                    break;
                case LorriTra.DataModel.TrainingInstance.Status.InProgress:
                    ProtoBuf.ProtoWriter.WriteInt32((int)2, dest);
                    break;
                case LorriTra.DataModel.TrainingInstance.Status.Available:
                    ProtoBuf.ProtoWriter.WriteInt32((int)4, dest);
                    break;
                default:
                    ProtoBuf.ProtoWriter.ThrowEnumException(dest, value);
                    break;
            }
        }

        /// <summary>
        /// As in the TrainingEffectDisplay reader, the argument is either overwritten or an
        /// exception is thrown, so the value passed in never affects the result.
        /// </summary>
        private static LorriTra.DataModel.TrainingInstance.Status Read(LorriTra.DataModel.TrainingInstance.Status value, ProtoBuf.ProtoReader source)
        {
            // Reads the bare varint with no header, like the TrainingEffectDisplay reader. Only 1,
            // 2 and 4 are accepted.
            int tmpEnumVal1 = source.ReadInt32();
            // Example: 4 yields Available, while 3 throws because the status numbers skip 3.
            switch (tmpEnumVal1)
            {
                case 1:
                    value = LorriTra.DataModel.TrainingInstance.Status.Unavailable;
                    break;
                case 2:
                    value = LorriTra.DataModel.TrainingInstance.Status.InProgress;
                    break;
                case 4:
                    value = LorriTra.DataModel.TrainingInstance.Status.Available;
                    break;
                default:
                    source.ThrowEnumException(typeof(LorriTra.DataModel.TrainingInstance.Status), tmpEnumVal1);
                    break;
            }

            return value;
        }

        /// <summary>
        /// Writes the id and the training type as strings, the ages as repeated unpacked varints
        /// and the max level reference as a varint, each omitted at its default, followed by
        /// extension data. A null value throws at GetType.
        /// </summary>
        private static void Write(LorriTra.DataModel.TrainingLimits value, ProtoBuf.ProtoWriter dest)
        {
            if (((object)value).GetType() != typeof(LorriTra.DataModel.TrainingLimits)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(LorriTra.DataModel.TrainingLimits), ((object)value).GetType()); }
            string tmpStrVal3 = value.trainingLimitId;
            if (tmpStrVal3 is not null && tmpStrVal3 != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(tmpStrVal3, dest);
            }
            string tmpStrVal4 = value.trainingType;
            if (tmpStrVal4 is not null && tmpStrVal4 != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(tmpStrVal4, dest);
            }
            // The list is taken into a local once, and its items are written in list order with
            // duplicates kept.
            System.Collections.Generic.List<int> tmpMemberVal5 = value.ageLimits;
            if (tmpMemberVal5 is not null)
            {
                // Each age is written unpacked, with its own field-3 header. For ageLimits [18,
                // 65] the bytes are 0x18 0x12 0x18 0x41. A null list and an empty list both write
                // nothing, so the two cannot be told apart after reading.
                foreach (int item in tmpMemberVal5)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
                    // An age from 0 to 127 takes one value byte after its header, while a negative
                    // age takes ten.
                    ProtoBuf.ProtoWriter.WriteInt32(item, dest);
                }
            }
            // A reference of 0 is not written and reads back as the initial value.
            int num6 = value.trainingMaxLevelReference;
            if (num6 != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
                // The reference is written with header 0x20. A negative reference is written too,
                // because only 0 is skipped.
                ProtoBuf.ProtoWriter.WriteInt32(num6, dest);
            }
            ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
        }

        /// <summary>
        /// Reads ids, ages and the reference into the given or new object. Field 3 may arrive in
        /// several runs separated by other fields, and every run adds to the same list.
        /// </summary>
        private static LorriTra.DataModel.TrainingLimits Read(LorriTra.DataModel.TrainingLimits value, ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                string tmpStrVal;
                switch (num)
                {
                    case 1:
                        if (value is null) { value = new LorriTra.DataModel.TrainingLimits(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                        tmpStrVal = source.ReadString();
                        if (tmpStrVal is not null) value.trainingLimitId = tmpStrVal;
                        break;
                    case 2:
                        if (value is null) { value = new LorriTra.DataModel.TrainingLimits(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                        tmpStrVal = source.ReadString();
                        if (tmpStrVal is not null) value.trainingType = tmpStrVal;
                        break;
                    case 3:
                        if (value is null) { value = new LorriTra.DataModel.TrainingLimits(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                        // Items are appended to any list already present. Reading into an existing
                        // object adds to its ages instead of replacing them, and duplicates are
                        // kept.
                        System.Collections.Generic.List<int> tmpInt32RepVal3 = value.ageLimits;
                        if (tmpInt32RepVal3 is null)
                        {
                            // The list is created as soon as field 3 appears, even for an empty
                            // packed block. If field 3 never appears, ageLimits keeps its initial
                            // value, which may be null.
                            value.ageLimits = tmpInt32RepVal3 = new();
                        }
                        // Both encodings are accepted. One is a packed block with wire type
                        // String, for example 0x1A 0x02 0x12 0x41 for [18, 65]. The other is
                        // repeated varint fields, as Write produces.
                        if (source.WireType == ProtoBuf.WireType.String)
                        {
                            ProtoBuf.SubItemToken tmpSubTok3 = ProtoBuf.ProtoReader.StartSubItem(source);
                            while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source))
                            {
                                // HasSubValue returns false once the block's length is used up. A
                                // block of length 2 holding 0x12 0x41 therefore adds exactly 18
                                // and 65.
                                tmpInt32RepVal3.Add(source.ReadInt32());
                            }
                            // EndSubItem closes the block, so the outer loop resumes at the next
                            // field header.
                            ProtoBuf.ProtoReader.EndSubItem(tmpSubTok3, source);
                        }
                        else
                        {
                            // Consumes every directly following field-3 entry in one pass. It
                            // stops at the first different field number, which the outer loop then
                            // reads.
                            int fieldNumber3 = source.FieldNumber;
                            do
                            {
                                // The do-while adds the value whose header the outer loop already
                                // read before it checks for more entries, so a single field-3
                                // entry adds exactly one item.
                                tmpInt32RepVal3.Add(source.ReadInt32());
                            } while (source.TryReadFieldHeader(fieldNumber3));
                        }
                        break;
                    case 4:
                        if (value is null) { value = new LorriTra.DataModel.TrainingLimits(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                        // Any int32 reference is stored as read, negative values included.
                        value.trainingMaxLevelReference = source.ReadInt32();
                        break;
                    default:
                        if (value is null) { value = new LorriTra.DataModel.TrainingLimits(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                        // An unknown field, such as a field 5, is kept on the object so the writer
                        // can append it after field 4.
                        source.AppendExtensionData(value);
                        break;
                }
            }
            if (value is null) { value = new LorriTra.DataModel.TrainingLimits(); ProtoBuf.ProtoReader.NoteObject(value, source); }
            // When a non-null object was passed in, this returns that same object with the message
            // merged into it.
            return value;

        }
    }
