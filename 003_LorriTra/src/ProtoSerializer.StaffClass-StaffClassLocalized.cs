public sealed partial class ProtoSerializer : ProtoBuf.Meta.TypeModel
{
	/// <summary>
	/// Serializes one StaffClass as protobuf fields 1 to 24, in field-number order. Each field is
	/// emitted only when its value differs from a default: strings that are null or empty, integers
	/// and floats equal to zero, and false booleans are left out, and so are enums holding one
	/// chosen member. A reader therefore sees an absent field and keeps whatever value its own
	/// instance already holds. Fields kept from an earlier read that this type does not know are
	/// written after field 24.
	/// </summary>
	private static void Write(LorriTra.DataModel.StaffClass obj, ProtoBuf.ProtoWriter dest)
	{
		// Only the exact StaffClass type is accepted; an instance of a derived type makes
		// ThrowUnexpectedSubtype throw before anything is written, because this method writes no
		// fields a subclass might add.
		if ((obj.GetType() != typeof(LorriTra.DataModel.StaffClass))) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(LorriTra.DataModel.StaffClass), obj.GetType()); }
		// Strings go out with wire type String, meaning a length prefix followed by UTF-8 bytes.
		// For example, staffClassId "ab" is written as the tag byte 0x0A ((1 << 3) | 2), then the
		// length 0x02, then the two bytes.
		string tmp11 = obj.staffClassId;
		if (tmp11 != null && tmp11 != "")
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(tmp11, dest);
		}
		// Integers use Variant encoding. For example, level 3 becomes the tag byte 0x10 ((2 << 3)
		// | 0) followed by 0x03. A negative level is written in the standard protobuf int32 form,
		// a ten-byte varint. Zero is never written, so Read leaves level untouched when the field
		// is missing.
		int tmp12 = obj.level;
		if (tmp12 != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(tmp12, dest);
		}
		string tmp13 = obj.firstName;
		if (tmp13 != null && tmp13 != "")
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(tmp13, dest);
		}
		string tmp14 = obj.lastName;
		if (tmp14 != null && tmp14 != "")
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(tmp14, dest);
		}
		// Gender is skipped when it equals MALE, so only other values reach the wire. FEMALE is
		// written as field 5 with value 2.
		LorriTra.DataModel.Gender tmp15 = obj.gender;
		if (tmp15 != LorriTra.DataModel.Gender.MALE)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
			LorriTra.DataModel.Gender tmp16 = tmp15;
			// The wire codes are the ones Read decodes: MALE is 1 and FEMALE is 2. Any other value
			// makes ThrowEnumException throw. The MALE branch cannot be reached here, because the
			// outer test has already left MALE out.
			if (tmp16 == LorriTra.DataModel.Gender.MALE)
				ProtoBuf.ProtoWriter.WriteInt32(1, dest);
			else if (tmp16 == LorriTra.DataModel.Gender.FEMALE)
				ProtoBuf.ProtoWriter.WriteInt32(2, dest);
			else ProtoBuf.ProtoWriter.ThrowEnumException(dest, tmp16);
		}
		string tmp17 = obj.portraitId;
		if (tmp17 != null && tmp17 != "")
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(tmp17, dest);
		}
		string tmp18 = obj.countryCode;
		if (tmp18 != null && tmp18 != "")
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(tmp18, dest);
		}
		// requiredExperienceLevel, requiredRank, softCurrencyCost and negociationTime use fields 8
		// to 11 and follow the same rule: they are written only when non-zero.
		int tmp19 = obj.requiredExperienceLevel;
		if (tmp19 != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(tmp19, dest);
		}
		int tmp20 = obj.requiredRank;
		if (tmp20 != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(tmp20, dest);
		}
		int tmp21 = obj.softCurrencyCost;
		if (tmp21 != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(tmp21, dest);
		}
		int tmp22 = obj.negociationTime;
		if (tmp22 != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(tmp22, dest);
		}
		// Floats use wire type Fixed32: four little-endian IEEE bytes after the tag 0x65 ((12 <<
		// 3) | 5). The test against 0F is true for NaN and false for -0F, so NaN is written and
		// negative zero is omitted.
		float tmp23 = obj.salaryPercent;
		if (tmp23 != 0F)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.Fixed32, dest);
			ProtoBuf.ProtoWriter.WriteSingle(tmp23, dest);
		}
		// The category is omitted when it equals TENNIS_COACH. Every other accepted member, NONE
		// included, is written as field 13.
		LorriTra.DataModel.StaffCategory tmp24 = obj.category;
		if (tmp24 != LorriTra.DataModel.StaffCategory.TENNIS_COACH)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(13, ProtoBuf.WireType.Variant, dest);
			LorriTra.DataModel.StaffCategory tmp25 = tmp24;
			// Each category maps to a single-bit code: 1, 2, 4, 8, 16, with NONE as 0. NONE still
			// produces a header and a zero value, because the outer test only leaves out
			// TENNIS_COACH. A value that matches none of these throws after the field header has
			// already gone out.
			if (tmp25 == LorriTra.DataModel.StaffCategory.TENNIS_COACH)
				ProtoBuf.ProtoWriter.WriteInt32(1, dest);
			else if (tmp25 == LorriTra.DataModel.StaffCategory.FITNESS_TRAINER)
				ProtoBuf.ProtoWriter.WriteInt32(2, dest);
			else if (tmp25 == LorriTra.DataModel.StaffCategory.MASSEUR)
				ProtoBuf.ProtoWriter.WriteInt32(4, dest);
			else if (tmp25 == LorriTra.DataModel.StaffCategory.PSYCHOLOGIST)
				ProtoBuf.ProtoWriter.WriteInt32(8, dest);
			else if (tmp25 == LorriTra.DataModel.StaffCategory.DOCTOR)
				ProtoBuf.ProtoWriter.WriteInt32(16, dest);
			else if (tmp25 == LorriTra.DataModel.StaffCategory.NONE)
				ProtoBuf.ProtoWriter.WriteInt32(0, dest);
			else ProtoBuf.ProtoWriter.ThrowEnumException(dest, tmp25);
		}
		int tmp26 = obj.contractWeekDuration;
		if (tmp26 != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(14, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(tmp26, dest);
		}
		int tmp27 = obj.contractEndingWarningBeforeWeek;
		if (tmp27 != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(15, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(tmp27, dest);
		}
		// The bonus type is omitted when it equals TENNIS_LEVEL_ALL_COURTS. The wire codes run 1
		// to 9 and then 16 to 20, leaving 10 to 15 unused. They must match the table in Read
		// exactly, or a round trip throws or changes the member.
		LorriTra.DataModel.UniqueBonusCategory tmp28 = obj.uniqueBonusType;
		if (tmp28 != LorriTra.DataModel.UniqueBonusCategory.TENNIS_LEVEL_ALL_COURTS)
		{
			// Field numbers of 16 and above need a two-byte tag. Here that is (16 << 3) | 0 = 128,
			// which encodes as the varint bytes 0x80 0x01.
			ProtoBuf.ProtoWriter.WriteFieldHeader(16, ProtoBuf.WireType.Variant, dest);
			LorriTra.DataModel.UniqueBonusCategory tmp29 = tmp28;
			if (tmp29 == LorriTra.DataModel.UniqueBonusCategory.TENNIS_LEVEL_ALL_COURTS)
				ProtoBuf.ProtoWriter.WriteInt32(1, dest);
			else if (tmp29 == LorriTra.DataModel.UniqueBonusCategory.TENNIS_LEVEL_CLAY)
				ProtoBuf.ProtoWriter.WriteInt32(2, dest);
			else if (tmp29 == LorriTra.DataModel.UniqueBonusCategory.TENNIS_LEVEL_HARD)
				ProtoBuf.ProtoWriter.WriteInt32(3, dest);
			else if (tmp29 == LorriTra.DataModel.UniqueBonusCategory.TENNIS_LEVEL_GRASS)
				ProtoBuf.ProtoWriter.WriteInt32(4, dest);
			else if (tmp29 == LorriTra.DataModel.UniqueBonusCategory.TENNIS_LEVEL_INDOOR)
				ProtoBuf.ProtoWriter.WriteInt32(5, dest);
			else if (tmp29 == LorriTra.DataModel.UniqueBonusCategory.TENNIS_LEVEL_TIE_BREAK)
				ProtoBuf.ProtoWriter.WriteInt32(6, dest);
			else if (tmp29 == LorriTra.DataModel.UniqueBonusCategory.TENNIS_LEVEL_FINAL_SET)
				ProtoBuf.ProtoWriter.WriteInt32(7, dest);
			else if (tmp29 == LorriTra.DataModel.UniqueBonusCategory.TACTIC_POSITIVE_EFFECT)
				ProtoBuf.ProtoWriter.WriteInt32(8, dest);
			else if (tmp29 == LorriTra.DataModel.UniqueBonusCategory.ENERGY_LOSE_MATCHES)
				ProtoBuf.ProtoWriter.WriteInt32(9, dest);
			else if (tmp29 == LorriTra.DataModel.UniqueBonusCategory.ENERGY_RECOVERY)
				ProtoBuf.ProtoWriter.WriteInt32(16, dest);
			else if (tmp29 == LorriTra.DataModel.UniqueBonusCategory.ENERGY_GAIN_TACTIC_PLAYED)
				ProtoBuf.ProtoWriter.WriteInt32(17, dest);
			else if (tmp29 == LorriTra.DataModel.UniqueBonusCategory.REWARD_TOURNAMENT_SC)
				ProtoBuf.ProtoWriter.WriteInt32(18, dest);
			else if (tmp29 == LorriTra.DataModel.UniqueBonusCategory.REWARD_TOURNAMENT_HC)
				ProtoBuf.ProtoWriter.WriteInt32(19, dest);
			else if (tmp29 == LorriTra.DataModel.UniqueBonusCategory.NO_UNIQUE_BONUS)
				ProtoBuf.ProtoWriter.WriteInt32(20, dest);
			else ProtoBuf.ProtoWriter.ThrowEnumException(dest, tmp29);
		}
		string tmp30 = obj.uniqueBonusDescriptionID;
		if (tmp30 != null && tmp30 != "")
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(17, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(tmp30, dest);
		}
		string tmp31 = obj.uniqueBonusIconID;
		if (tmp31 != null && tmp31 != "")
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(18, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(tmp31, dest);
		}
		// uniqueBonusValue follows the same Fixed32 rule as salaryPercent, with tag (19 << 3) | 5
		// = 157.
		float tmp32 = obj.uniqueBonusValue;
		if (tmp32 != 0F)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(19, ProtoBuf.WireType.Fixed32, dest);
			ProtoBuf.ProtoWriter.WriteSingle(tmp32, dest);
		}
		string tmp33 = obj.uniqueBonusMatchDescription;
		if (tmp33 != null && tmp33 != "")
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(20, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(tmp33, dest);
		}
		string tmp34 = obj.specialityID;
		if (tmp34 != null && tmp34 != "")
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(21, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(tmp34, dest);
		}
		// Booleans are written only when true, as the varint 1. A false value is never sent, so
		// Read keeps whatever value the instance already holds.
		bool tmp35 = obj.isHirable;
		if (tmp35)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(22, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteBoolean(tmp35, dest);
		}
		bool tmp36 = obj.canRenewTerminate;
		if (tmp36)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(23, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteBoolean(tmp36, dest);
		}
		bool tmp37 = obj.isFromInAppPurchase;
		if (tmp37)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(24, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteBoolean(tmp37, dest);
		}
		// Fields that Read kept on this object through AppendExtensionData are written back after
		// the known ones. This lets data from a newer schema survive a read and a write.
		ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
	}
	/// <summary>
	/// Fills obj from the field stream and returns it. When obj is null, an instance is created the
	/// first time a field is seen. Fields may arrive in any order. A field that appears twice keeps
	/// the last value read, and a field that never appears leaves the instance's current value in
	/// place. A known enum field with an unmapped code throws and stops the read.
	/// </summary>
	private static LorriTra.DataModel.StaffClass Read(LorriTra.DataModel.StaffClass obj, ProtoBuf.ProtoReader source)
	{
		// These enum temporaries are declared once, outside the loop. Each enum branch assigns its
		// temporary before copying it into obj, or throws, so no value carries over from an
		// earlier field.
		LorriTra.DataModel.Gender tmp10 = default(LorriTra.DataModel.Gender);
		LorriTra.DataModel.StaffCategory tmp13 = default(LorriTra.DataModel.StaffCategory);
		LorriTra.DataModel.UniqueBonusCategory tmp16 = default(LorriTra.DataModel.UniqueBonusCategory);
		int nextFieldNumber_ = 0;
		// ReadFieldHeader returns the next field number, or 0 at the end of this message, which
		// ends the loop.
		while ((nextFieldNumber_ = source.ReadFieldHeader()) > 0)
		{
			if (nextFieldNumber_ == 1)
			{
				// Every branch begins with this lazy creation. The new instance is registered with
				// the reader through NoteObject immediately, before any field value is assigned to
				// it.
				if ((obj == null))
				{
					obj = new LorriTra.DataModel.StaffClass();
					ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				// A null string is ignored, so the current staffClassId stays. An empty string on
				// the wire is still assigned.
				string tmp3 = source.ReadString();
				if ((tmp3 != null))
					obj.staffClassId = tmp3;
			}
			else if (nextFieldNumber_ == 2)
			{
				if ((obj == null))
				{
					obj = new LorriTra.DataModel.StaffClass();
					ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				// Plain assignment: if field 2 appears twice, for example as 3 and then 5, level
				// ends as 5.
				obj.level = source.ReadInt32();
			}
			else if (nextFieldNumber_ == 3)
			{
				if ((obj == null))
				{
					obj = new LorriTra.DataModel.StaffClass();
					ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				string tmp4 = source.ReadString();
				if ((tmp4 != null))
					obj.firstName = tmp4;
			}
			else if (nextFieldNumber_ == 4)
			{
				if ((obj == null))
				{
					obj = new LorriTra.DataModel.StaffClass();
					ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				string tmp5 = source.ReadString();
				if ((tmp5 != null))
					obj.lastName = tmp5;
			}
			else if (nextFieldNumber_ == 5)
			{
				if ((obj == null))
				{
					obj = new LorriTra.DataModel.StaffClass();
					ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				// Only 1 (MALE) and 2 (FEMALE) are accepted. Any other code throws, and gender is
				// not assigned.
				int tmp6 = source.ReadInt32();
				if (tmp6 == 1)
					tmp10 = LorriTra.DataModel.Gender.MALE;
				else if (tmp6 == 2)
					tmp10 = LorriTra.DataModel.Gender.FEMALE;
				else source.ThrowEnumException(typeof(LorriTra.DataModel.Gender), tmp6);
				LorriTra.DataModel.Gender tmp12 = tmp10;
				obj.gender = tmp12;
			}
			else if (nextFieldNumber_ == 6)
			{
				if ((obj == null))
				{
					obj = new LorriTra.DataModel.StaffClass();
					ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				string tmp7 = source.ReadString();
				if ((tmp7 != null))
					obj.portraitId = tmp7;
			}
			else if (nextFieldNumber_ == 7)
			{
				if ((obj == null))
				{
					obj = new LorriTra.DataModel.StaffClass();
					ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				string tmp8 = source.ReadString();
				if ((tmp8 != null))
					obj.countryCode = tmp8;
			}
			else if (nextFieldNumber_ == 8)
			{
				if ((obj == null))
				{
					obj = new LorriTra.DataModel.StaffClass();
					ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				obj.requiredExperienceLevel = source.ReadInt32();
			}
			else if (nextFieldNumber_ == 9)
			{
				if ((obj == null))
				{
					obj = new LorriTra.DataModel.StaffClass();
					ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				obj.requiredRank = source.ReadInt32();
			}
			else if (nextFieldNumber_ == 10)
			{
				if ((obj == null))
				{
					obj = new LorriTra.DataModel.StaffClass();
					ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				obj.softCurrencyCost = source.ReadInt32();
			}
			else if (nextFieldNumber_ == 11)
			{
				if ((obj == null))
				{
					obj = new LorriTra.DataModel.StaffClass();
					ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				obj.negociationTime = source.ReadInt32();
			}
			else if (nextFieldNumber_ == 12)
			{
				if ((obj == null))
				{
					obj = new LorriTra.DataModel.StaffClass();
					ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				// Reads four Fixed32 bytes. The value is assigned as read, NaN included.
				float tmp9 = source.ReadSingle();
				obj.salaryPercent = tmp9;
			}
			else if (nextFieldNumber_ == 13)
			{
				if ((obj == null))
				{
					obj = new LorriTra.DataModel.StaffClass();
					ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				int tmp11 = source.ReadInt32();
				// Only the five single power-of-two codes and 0 (NONE) are accepted. Anything else
				// throws.
				if (tmp11 == 1)
					tmp13 = LorriTra.DataModel.StaffCategory.TENNIS_COACH;
				else if (tmp11 == 2)
					tmp13 = LorriTra.DataModel.StaffCategory.FITNESS_TRAINER;
				else if (tmp11 == 4)
					tmp13 = LorriTra.DataModel.StaffCategory.MASSEUR;
				else if (tmp11 == 8)
					tmp13 = LorriTra.DataModel.StaffCategory.PSYCHOLOGIST;
				else if (tmp11 == 16)
					tmp13 = LorriTra.DataModel.StaffCategory.DOCTOR;
				else if (tmp11 == 0)
					tmp13 = LorriTra.DataModel.StaffCategory.NONE;
				else source.ThrowEnumException(typeof(LorriTra.DataModel.StaffCategory), tmp11);
				// Reached only after a successful mapping, because every unmapped code has already
				// thrown.
				LorriTra.DataModel.StaffCategory tmp15 = tmp13;
				obj.category = tmp15;
			}
			else if (nextFieldNumber_ == 14)
			{
				if ((obj == null))
				{
					obj = new LorriTra.DataModel.StaffClass();
					ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				obj.contractWeekDuration = source.ReadInt32();
			}
			else if (nextFieldNumber_ == 15)
			{
				if ((obj == null))
				{
					obj = new LorriTra.DataModel.StaffClass();
					ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				obj.contractEndingWarningBeforeWeek = source.ReadInt32();
			}
			else if (nextFieldNumber_ == 16)
			{
				if ((obj == null))
				{
					obj = new LorriTra.DataModel.StaffClass();
					ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				// This decodes exactly the codes written by Write for field 16. For example, 17
				// becomes ENERGY_GAIN_TACTIC_PLAYED, while 10 falls through to the throw.
				int tmp14 = source.ReadInt32();
				if (tmp14 == 1)
					tmp16 = LorriTra.DataModel.UniqueBonusCategory.TENNIS_LEVEL_ALL_COURTS;
				else if (tmp14 == 2)
					tmp16 = LorriTra.DataModel.UniqueBonusCategory.TENNIS_LEVEL_CLAY;
				else if (tmp14 == 3)
					tmp16 = LorriTra.DataModel.UniqueBonusCategory.TENNIS_LEVEL_HARD;
				else if (tmp14 == 4)
					tmp16 = LorriTra.DataModel.UniqueBonusCategory.TENNIS_LEVEL_GRASS;
				else if (tmp14 == 5)
					tmp16 = LorriTra.DataModel.UniqueBonusCategory.TENNIS_LEVEL_INDOOR;
				else if (tmp14 == 6)
					tmp16 = LorriTra.DataModel.UniqueBonusCategory.TENNIS_LEVEL_TIE_BREAK;
				else if (tmp14 == 7)
					tmp16 = LorriTra.DataModel.UniqueBonusCategory.TENNIS_LEVEL_FINAL_SET;
				else if (tmp14 == 8)
					tmp16 = LorriTra.DataModel.UniqueBonusCategory.TACTIC_POSITIVE_EFFECT;
				else if (tmp14 == 9)
					tmp16 = LorriTra.DataModel.UniqueBonusCategory.ENERGY_LOSE_MATCHES;
				else if (tmp14 == 16)
					tmp16 = LorriTra.DataModel.UniqueBonusCategory.ENERGY_RECOVERY;
				else if (tmp14 == 17)
					tmp16 = LorriTra.DataModel.UniqueBonusCategory.ENERGY_GAIN_TACTIC_PLAYED;
				else if (tmp14 == 18)
					tmp16 = LorriTra.DataModel.UniqueBonusCategory.REWARD_TOURNAMENT_SC;
				else if (tmp14 == 19)
					tmp16 = LorriTra.DataModel.UniqueBonusCategory.REWARD_TOURNAMENT_HC;
				else if (tmp14 == 20)
					tmp16 = LorriTra.DataModel.UniqueBonusCategory.NO_UNIQUE_BONUS;
				else source.ThrowEnumException(typeof(LorriTra.DataModel.UniqueBonusCategory), tmp14);
				LorriTra.DataModel.UniqueBonusCategory tmp18 = tmp16;
				obj.uniqueBonusType = tmp18;
			}
			else if (nextFieldNumber_ == 17)
			{
				if ((obj == null))
				{
					obj = new LorriTra.DataModel.StaffClass();
					ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				string tmp17 = source.ReadString();
				if ((tmp17 != null))
					obj.uniqueBonusDescriptionID = tmp17;
			}
			else if (nextFieldNumber_ == 18)
			{
				if ((obj == null))
				{
					obj = new LorriTra.DataModel.StaffClass();
					ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				string tmp19 = source.ReadString();
				if ((tmp19 != null))
					obj.uniqueBonusIconID = tmp19;
			}
			else if (nextFieldNumber_ == 19)
			{
				if ((obj == null))
				{
					obj = new LorriTra.DataModel.StaffClass();
					ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				float tmp20 = source.ReadSingle();
				obj.uniqueBonusValue = tmp20;
			}
			else if (nextFieldNumber_ == 20)
			{
				if ((obj == null))
				{
					obj = new LorriTra.DataModel.StaffClass();
					ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				string tmp21 = source.ReadString();
				if ((tmp21 != null))
					obj.uniqueBonusMatchDescription = tmp21;
			}
			else if (nextFieldNumber_ == 21)
			{
				if ((obj == null))
				{
					obj = new LorriTra.DataModel.StaffClass();
					ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				string tmp22 = source.ReadString();
				if ((tmp22 != null))
					obj.specialityID = tmp22;
			}
			else if (nextFieldNumber_ == 22)
			{
				if ((obj == null))
				{
					obj = new LorriTra.DataModel.StaffClass();
					ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				// Reads a varint and assigns the bool. Write only ever sends 1 for this field.
				bool tmp23 = source.ReadBoolean();
				obj.isHirable = tmp23;
			}
			else if (nextFieldNumber_ == 23)
			{
				if ((obj == null))
				{
					obj = new LorriTra.DataModel.StaffClass();
					ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				bool tmp24 = source.ReadBoolean();
				obj.canRenewTerminate = tmp24;
			}
			else if (nextFieldNumber_ == 24)
			{
				if ((obj == null))
				{
					obj = new LorriTra.DataModel.StaffClass();
					ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				bool tmp25 = source.ReadBoolean();
				obj.isFromInAppPurchase = tmp25;
			}
			else
			{
				// Any field number not handled above, such as one from a newer schema, is stored
				// on obj instead of being dropped. Write later emits it again through
				// AppendExtensionData.
				if ((obj == null))
				{
					obj = new LorriTra.DataModel.StaffClass();
					ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				source.AppendExtensionData(obj);
			}
		}
		// An empty message runs the loop zero times, so a fresh instance is created here and the
		// caller never receives null.
		if ((obj == null))
		{
			obj = new LorriTra.DataModel.StaffClass();
			ProtoBuf.ProtoReader.NoteObject(obj, source);
		}
		// Returns the passed instance when one was supplied, otherwise the one created above.
		return obj;
	}
	/// <summary>
	/// Serializes StaffClassLocalized as fields 1 to 7, with the same skip-default rules and the
	/// same exact-type check as the StaffClass writer. The field numbers are this type's own; for
	/// example, countryCode is 3 here but 7 in StaffClass, so neither message decodes correctly as
	/// the other.
	/// </summary>
	private static void Write(LorriTra.DataModel.StaffClassLocalized obj, ProtoBuf.ProtoWriter dest)
	{
		if ((obj.GetType() != typeof(LorriTra.DataModel.StaffClassLocalized))) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(LorriTra.DataModel.StaffClassLocalized), obj.GetType()); }
		// staffClassLocalizedId and linkedStaffClassId are fields 1 and 2. Each is skipped when
		// null or empty.
		string tmp7 = obj.staffClassLocalizedId;
		if (tmp7 != null && tmp7 != "")
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(tmp7, dest);
		}
		string tmp8 = obj.linkedStaffClassId;
		if (tmp8 != null && tmp8 != "")
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(tmp8, dest);
		}
		string tmp9 = obj.countryCode;
		if (tmp9 != null && tmp9 != "")
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(tmp9, dest);
		}
		string tmp10 = obj.firstName;
		if (tmp10 != null && tmp10 != "")
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(tmp10, dest);
		}
		string tmp11 = obj.lastName;
		if (tmp11 != null && tmp11 != "")
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(tmp11, dest);
		}
		// Gender is field 6 here and uses the same codes as StaffClass: MALE is omitted and FEMALE
		// is written as 2.
		LorriTra.DataModel.Gender tmp12 = obj.gender;
		if (tmp12 != LorriTra.DataModel.Gender.MALE)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest);
			LorriTra.DataModel.Gender tmp13 = tmp12;
			if (tmp13 == LorriTra.DataModel.Gender.MALE)
				ProtoBuf.ProtoWriter.WriteInt32(1, dest);
			else if (tmp13 == LorriTra.DataModel.Gender.FEMALE)
				ProtoBuf.ProtoWriter.WriteInt32(2, dest);
			else ProtoBuf.ProtoWriter.ThrowEnumException(dest, tmp13);
		}
		string tmp14 = obj.portraitId;
		if (tmp14 != null && tmp14 != "")
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(tmp14, dest);
		}
		// Re-emits unknown fields kept on this object by the matching Read.
		ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
	}
	/// <summary>
	/// Mirrors the StaffClass reader for fields 1 to 7: lazy creation with NoteObject, null strings
	/// ignored, the last duplicate wins, unknown fields are kept as extension data, and a fresh
	/// instance is returned for an empty message.
	/// </summary>
	private static LorriTra.DataModel.StaffClassLocalized Read(LorriTra.DataModel.StaffClassLocalized obj, ProtoBuf.ProtoReader source)
	{
		LorriTra.DataModel.Gender tmp6 = default(LorriTra.DataModel.Gender);
		int nextFieldNumber_ = 0;
		// Loops until ReadFieldHeader reports the end of the message.
		while ((nextFieldNumber_ = source.ReadFieldHeader()) > 0)
		{
			if (nextFieldNumber_ == 1)
			{
				if ((obj == null))
				{
					obj = new LorriTra.DataModel.StaffClassLocalized();
					ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				// A null result leaves staffClassLocalizedId unchanged. An empty string is
				// assigned.
				string tmp = source.ReadString();
				if ((tmp != null))
					obj.staffClassLocalizedId = tmp;
			}
			else if (nextFieldNumber_ == 2)
			{
				if ((obj == null))
				{
					obj = new LorriTra.DataModel.StaffClassLocalized();
					ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				string tmp1 = source.ReadString();
				if ((tmp1 != null))
					obj.linkedStaffClassId = tmp1;
			}
			else if (nextFieldNumber_ == 3)
			{
				if ((obj == null))
				{
					obj = new LorriTra.DataModel.StaffClassLocalized();
					ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				string tmp2 = source.ReadString();
				if ((tmp2 != null))
					obj.countryCode = tmp2;
			}
			else if (nextFieldNumber_ == 4)
			{
				if ((obj == null))
				{
					obj = new LorriTra.DataModel.StaffClassLocalized();
					ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				string tmp3 = source.ReadString();
				if ((tmp3 != null))
					obj.firstName = tmp3;
			}
			else if (nextFieldNumber_ == 5)
			{
				if ((obj == null))
				{
					obj = new LorriTra.DataModel.StaffClassLocalized();
					ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				string tmp4 = source.ReadString();
				if ((tmp4 != null))
					obj.lastName = tmp4;
			}
			else if (nextFieldNumber_ == 6)
			{
				if ((obj == null))
				{
					obj = new LorriTra.DataModel.StaffClassLocalized();
					ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				// Accepts only 1 and 2 and throws on any other code before gender is touched.
				int tmp5 = source.ReadInt32();
				if (tmp5 == 1)
					tmp6 = LorriTra.DataModel.Gender.MALE;
				else if (tmp5 == 2)
					tmp6 = LorriTra.DataModel.Gender.FEMALE;
				else source.ThrowEnumException(typeof(LorriTra.DataModel.Gender), tmp5);
				LorriTra.DataModel.Gender tmp7 = tmp6;
				obj.gender = tmp7;
			}
			else if (nextFieldNumber_ == 7)
			{
				if ((obj == null))
				{
					obj = new LorriTra.DataModel.StaffClassLocalized();
					ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				string tmp8 = source.ReadString();
				if ((tmp8 != null))
					obj.portraitId = tmp8;
			}
			else
			{
				// Unrecognised field numbers still force creation of the instance, so there is an
				// object to hold the extension data.
				if ((obj == null))
				{
					obj = new LorriTra.DataModel.StaffClassLocalized();
					ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				source.AppendExtensionData(obj);
			}
		}
		// Guarantees a non-null result even when the message had no fields.
		if ((obj == null))
		{
			obj = new LorriTra.DataModel.StaffClassLocalized();
			ProtoBuf.ProtoReader.NoteObject(obj, source);
		}
		return obj;
	}
}
