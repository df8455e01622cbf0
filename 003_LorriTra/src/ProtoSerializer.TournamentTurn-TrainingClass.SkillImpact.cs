/*
 * Hand-written protobuf-net read and write routines for a tournament turn, a training category, a
 * training class and a training skill impact, kept as members of the partial ProtoSerializer
 * class. Each Read method loops over field headers from a ProtoReader. It creates the target
 * object lazily the first time it is needed, registers it with NoteObject, dispatches on the field
 * number and stores unrecognised fields as extension data. Each Write method rejects any runtime
 * subtype, emits each field that differs from its default with a header and a wire type, then
 * appends extension data. Nested messages are framed by StartSubItem/EndSubItem and handled by the
 * Read/Write overload chosen from the type of the argument passed in. Enum values are mapped
 * through explicit case lists, and any number outside a list raises an enum exception.
 */
#pragma warning disable CS1591, CS0612, CS3021
using global::System;
using pb = global::ProtoBuf;
using LorriTra.DataModel;

public sealed partial class ProtoSerializer
{
	/// <summary>
	/// Reads a TournamentTurn message. Field 1 holds repeated TournamentMatch sub-messages and
	/// field 2 holds a boolean; any other field number goes to extension data.
	/// </summary>
	private static LorriTra.DataModel.TournamentTurn Read(LorriTra.DataModel.TournamentTurn valueOrNull, pb::ProtoReader source)
	{
		int num;
		// ReadFieldHeader returns zero or less at the end of the current message or sub-item, and
		// that ends the loop.
		while((num = source.ReadFieldHeader()) > 0)
		{
			switch(num)
			{
				case 1:
				{
					// Every case begins with this lazy creation, so an object passed in by the
					// caller is filled in place, and otherwise one is built on the first field.
					// NoteObject registers the new instance with the reader before any of its
					// fields are read.
					if((object)valueOrNull == null)
					{
						LorriTra.DataModel.TournamentTurn __newRef = new LorriTra.DataModel.TournamentTurn();
						pb::ProtoReader.NoteObject(__newRef, source);
						valueOrNull = __newRef;
					}
					System.Collections.Generic.List<LorriTra.DataModel.TournamentMatch> __valueListMember = valueOrNull.matches;
					if(__valueListMember == null)
					{
						__valueListMember = new System.Collections.Generic.List<LorriTra.DataModel.TournamentMatch>();
					}

					// The current field number is captured so that TryReadFieldHeader reads the
					// next header only when it repeats this number. For example, three field-1
					// headers in a row give three iterations. If a field-2 header comes between
					// them, the loop exits, and a later field-1 header enters this case again.
					int __exFieldNumber = source.FieldNumber;
					do
					{
						System.Collections.Generic.List<LorriTra.DataModel.TournamentMatch> __localList = __valueListMember;
						// StartSubItem bounds the length-delimited nested message, so the nested
						// Read stops at its end. The token must go back to EndSubItem before the
						// next element is started.
						pb::SubItemToken __token_matches = pb::ProtoReader.StartSubItem(source);
						// The null argument cast to TournamentMatch selects the matching Read
						// overload, which builds a new match instance.
						LorriTra.DataModel.TournamentMatch __newMember = Read((LorriTra.DataModel.TournamentMatch)null, source);
						pb::ProtoReader.EndSubItem(__token_matches, source);
						__localList.Add(__newMember);
					} while (source.TryReadFieldHeader(__exFieldNumber));
					break;
				}
				case 2:
				{
					if((object)valueOrNull == null)
					{
						LorriTra.DataModel.TournamentTurn __newRef = new LorriTra.DataModel.TournamentTurn();
						pb::ProtoReader.NoteObject(__newRef, source);
						valueOrNull = __newRef;
					}
					// If field 2 appears more than once, the last value read is the one that
					// stays.
					bool __readValue = source.ReadBoolean();
					valueOrNull.isGroupTurn = __readValue;
					break;
				}
				default:
				{
					if((object)valueOrNull == null)
					{
						LorriTra.DataModel.TournamentTurn __newRef = new LorriTra.DataModel.TournamentTurn();
						pb::ProtoReader.NoteObject(__newRef, source);
						valueOrNull = __newRef;
					}
					// Unknown field numbers are kept on the object as extension data, not dropped.
					source.AppendExtensionData(valueOrNull);
					break;
				}
			}
		}
		// An empty message never reaches any case, so this still returns a new default
		// TournamentTurn and never null.
		if((object)valueOrNull == null)
		{
			LorriTra.DataModel.TournamentTurn __newRef = new LorriTra.DataModel.TournamentTurn();
			pb::ProtoReader.NoteObject(__newRef, source);
			valueOrNull = __newRef;
		}
		return valueOrNull;
	}
	/// <summary>
	/// Writes a standalone TrainingCategory as field 1 with varint encoding. The header is written
	/// first, and only the values 1, 2 and 3 are then written. Any other value, 0 for example,
	/// reaches ThrowEnumException.
	/// </summary>
	private static void Write(LorriTra.DataModel.TrainingCategory value, pb::ProtoWriter dest)
	{
		pb::ProtoWriter.WriteFieldHeader(1, pb::WireType.Variant, dest);
		switch((int)value)
		{
		case 1:

			pb::ProtoWriter.WriteInt32((int)1, dest);
			break;
		case 2:

			pb::ProtoWriter.WriteInt32((int)2, dest);
			break;
		case 3:

			pb::ProtoWriter.WriteInt32((int)3, dest);
			break;
		default:

			pb::ProtoWriter.ThrowEnumException(dest, value);
			break;
		}
	}
	/// <summary>
	/// Decodes a category from the varint alone, without using the incoming value. For example, 2
	/// gives category 2, while 0 or 4 goes to ThrowEnumException.
	/// </summary>
	private static LorriTra.DataModel.TrainingCategory Read(LorriTra.DataModel.TrainingCategory value, pb::ProtoReader source)
	{
		LorriTra.DataModel.TrainingCategory val = default;
		int num = source.ReadInt32();
		switch(num)
		{
		case 1:

			val = (LorriTra.DataModel.TrainingCategory)(1);
			break;
		case 2:

			val = (LorriTra.DataModel.TrainingCategory)(2);
			break;
		case 3:

			val = (LorriTra.DataModel.TrainingCategory)(3);
			break;
		default:
			source.ThrowEnumException(typeof(LorriTra.DataModel.TrainingCategory), num);
			break;
		}
		return val;
	}
	/// <summary>
	/// Writes a TrainingClass as fields 1 to 19 in ascending order. Each scalar is skipped when it
	/// equals its default, and each list element is written as its own field, not packed.
	/// </summary>
	private static void Write(LorriTra.DataModel.TrainingClass value, pb::ProtoWriter dest)
	{
		{
			System.Type expected = typeof(LorriTra.DataModel.TrainingClass);
			System.Type actual = value.GetType();
			// Only the exact TrainingClass type is accepted. A derived instance is rejected before
			// any field is written.
			if(actual != expected) pb::Meta.TypeModel.ThrowUnexpectedSubtype(expected, actual);
			{
				string __fieldValue = value.trainingClassId;
				// Null and empty strings are both skipped, so on reading back the field keeps
				// whatever value the TrainingClass instance already had.
				if(__fieldValue != null && __fieldValue != "")
				{
					pb::ProtoWriter.WriteFieldHeader(1, pb::WireType.String, dest);
					pb::ProtoWriter.WriteString(__fieldValue, dest);
				}
			}
			{
				int __fieldValue = value.level;
				// A zero integer writes nothing. For example, a level of 5 writes header 2
				// followed by the varint 5.
				if(__fieldValue != default(int))
				{
					pb::ProtoWriter.WriteFieldHeader(2, pb::WireType.Variant, dest);
					pb::ProtoWriter.WriteInt32(__fieldValue, dest);
				}
			}
			{
				System.Collections.Generic.List<LorriTra.DataModel.TrainingClass.StaffCategoryRequirement> __fieldValues = value.staffCategoryRequirements;
				// A null list and an empty list both write nothing, so the two cannot be told
				// apart on the wire.
				if(__fieldValues != null)
				{
					foreach (LorriTra.DataModel.TrainingClass.StaffCategoryRequirement __item in __fieldValues)
					{
						pb::ProtoWriter.WriteFieldHeader(3, pb::WireType.String, dest);
						// Each requirement gets its own field-3 header and a length-prefixed
						// sub-item written by the overload for StaffCategoryRequirement.
						pb::SubItemToken __token_staffCategoryRequirements = pb::ProtoWriter.StartSubItem(__item, dest);
						Write(__item, dest);
						pb::ProtoWriter.EndSubItem(__token_staffCategoryRequirements, dest);
					}
				}
			}
			{
				string __fieldValue = value.trainingIconId;
				if(__fieldValue != null && __fieldValue != "")
				{
					pb::ProtoWriter.WriteFieldHeader(4, pb::WireType.String, dest);
					pb::ProtoWriter.WriteString(__fieldValue, dest);
				}
			}
			{
				int __fieldValue = value.softCurrencyCost;
				if(__fieldValue != default(int))
				{
					pb::ProtoWriter.WriteFieldHeader(5, pb::WireType.Variant, dest);
					pb::ProtoWriter.WriteInt32(__fieldValue, dest);
				}
			}
			{
				int __fieldValue = value.trainingTime;
				if(__fieldValue != default(int))
				{
					pb::ProtoWriter.WriteFieldHeader(6, pb::WireType.Variant, dest);
					pb::ProtoWriter.WriteInt32(__fieldValue, dest);
				}
			}
			{
				float __fieldValue = value.energyCost;
				// Floats use the Fixed32 wire type, a 4-byte single. Because -0.0f equals 0,
				// negative zero is skipped, while NaN is never equal to 0 and so is always
				// written.
				if(__fieldValue != default(float))
				{
					pb::ProtoWriter.WriteFieldHeader(7, pb::WireType.Fixed32, dest);
					pb::ProtoWriter.WriteSingle(__fieldValue, dest);
				}
			}
			{
				int __fieldValue = value.experienceEarningOnStart;
				if(__fieldValue != default(int))
				{
					pb::ProtoWriter.WriteFieldHeader(8, pb::WireType.Variant, dest);
					pb::ProtoWriter.WriteInt32(__fieldValue, dest);
				}
			}
			{
				System.Collections.Generic.List<LorriTra.DataModel.TrainingClass.SkillImpact> __fieldValues = value.skillImpacts;
				if(__fieldValues != null)
				{
					foreach (LorriTra.DataModel.TrainingClass.SkillImpact __item in __fieldValues)
					{
						pb::ProtoWriter.WriteFieldHeader(9, pb::WireType.String, dest);
						pb::SubItemToken __token_skillImpacts = pb::ProtoWriter.StartSubItem(__item, dest);
						Write(__item, dest);
						pb::ProtoWriter.EndSubItem(__token_skillImpacts, dest);
					}
				}
			}
			{
				LorriTra.DataModel.TrainingCategory __fieldValue = value.category;
				// For this enum, 1 is treated as the default and is not written. A value of 0,
				// which is not in the case list, passes this check and reaches ThrowEnumException.
				// For example, category 3 writes header 10 and the varint 3, and category 1 writes
				// nothing.
				if((int)__fieldValue != (int)(1))
				{
					pb::ProtoWriter.WriteFieldHeader(10, pb::WireType.Variant, dest);
					switch((int)__fieldValue)
					{
					case 1:

						pb::ProtoWriter.WriteInt32((int)1, dest);
						break;
					case 2:

						pb::ProtoWriter.WriteInt32((int)2, dest);
						break;
					case 3:

						pb::ProtoWriter.WriteInt32((int)3, dest);
						break;
					default:

						pb::ProtoWriter.ThrowEnumException(dest, __fieldValue);
						break;
					}
				}
			}
			{
				string __fieldValue = value.trainingTypeId;
				if(__fieldValue != null && __fieldValue != "")
				{
					pb::ProtoWriter.WriteFieldHeader(11, pb::WireType.String, dest);
					pb::ProtoWriter.WriteString(__fieldValue, dest);
				}
			}
			{
				System.Collections.Generic.List<string> __fieldValues = value.tacticClassHintIds;
				if(__fieldValues != null)
				{
					// Each hint id is written under its own field-12 header. Unlike the single
					// string fields, empty strings here are not filtered out.
					foreach (string __item in __fieldValues)
					{
						pb::ProtoWriter.WriteFieldHeader(12, pb::WireType.String, dest);
						pb::ProtoWriter.WriteString(__item, dest);
					}
				}
			}
			{
				int __fieldValue = value.seen;
				if(__fieldValue != default(int))
				{
					pb::ProtoWriter.WriteFieldHeader(13, pb::WireType.Variant, dest);
					pb::ProtoWriter.WriteInt32(__fieldValue, dest);
				}
			}
			{
				int __fieldValue = value.trainingSlotsDelta;
				if(__fieldValue != default(int))
				{
					pb::ProtoWriter.WriteFieldHeader(14, pb::WireType.Variant, dest);
					pb::ProtoWriter.WriteInt32(__fieldValue, dest);
				}
			}
			{
				float __fieldValue = value.energyGainRateDelta;
				if(__fieldValue != default(float))
				{
					pb::ProtoWriter.WriteFieldHeader(15, pb::WireType.Fixed32, dest);
					pb::ProtoWriter.WriteSingle(__fieldValue, dest);
				}
			}
			{
				float __fieldValue = value.energyLossRateDelta;
				if(__fieldValue != default(float))
				{
					pb::ProtoWriter.WriteFieldHeader(16, pb::WireType.Fixed32, dest);
					pb::ProtoWriter.WriteSingle(__fieldValue, dest);
				}
			}
			{
				LorriTra.DataModel.TrainingEffectDisplay __fieldValue = value.trainingEffectDisplay;
				// This follows the same rule as category, with 1 as the default that is skipped
				// and 1 to 4 as the accepted values.
				if((int)__fieldValue != (int)(1))
				{
					pb::ProtoWriter.WriteFieldHeader(17, pb::WireType.Variant, dest);
					switch((int)__fieldValue)
					{
					case 1:

						pb::ProtoWriter.WriteInt32((int)1, dest);
						break;
					case 2:

						pb::ProtoWriter.WriteInt32((int)2, dest);
						break;
					case 3:

						pb::ProtoWriter.WriteInt32((int)3, dest);
						break;
					case 4:

						pb::ProtoWriter.WriteInt32((int)4, dest);
						break;
					default:

						pb::ProtoWriter.ThrowEnumException(dest, __fieldValue);
						break;
					}
				}
			}
			{
				string __fieldValue = value.audioIDPopupInProgressOpened;
				if(__fieldValue != null && __fieldValue != "")
				{
					pb::ProtoWriter.WriteFieldHeader(18, pb::WireType.String, dest);
					pb::ProtoWriter.WriteString(__fieldValue, dest);
				}
			}
			{
				string __fieldValue = value.audioIDTrainingStart;
				if(__fieldValue != null && __fieldValue != "")
				{
					pb::ProtoWriter.WriteFieldHeader(19, pb::WireType.String, dest);
					pb::ProtoWriter.WriteString(__fieldValue, dest);
				}
			}
			// Extension data captured during a read is written after field 19, so unknown fields
			// come out after all known fields.
			pb::ProtoWriter.AppendExtensionData(value, dest);
		}
	}
	/// <summary>
	/// Reads a TrainingClass, mirroring Write field by field, with the same lazy creation,
	/// repeated-field loops and handling of unknown fields as the TournamentTurn reader.
	/// </summary>
	private static LorriTra.DataModel.TrainingClass Read(LorriTra.DataModel.TrainingClass valueOrNull, pb::ProtoReader source)
	{
		int num;
		// These enum holders are declared outside the loop. Cases 10 and 17 set them and copy them
		// to the object straight away.
		LorriTra.DataModel.TrainingCategory category_ = default;
		LorriTra.DataModel.TrainingEffectDisplay trainingEffectDisplay_ = default;
		while((num = source.ReadFieldHeader()) > 0)
		{
			switch(num)
			{
				case 1:
				{
					if((object)valueOrNull == null)
					{
						LorriTra.DataModel.TrainingClass __newRef = new LorriTra.DataModel.TrainingClass();
						pb::ProtoReader.NoteObject(__newRef, source);
						valueOrNull = __newRef;
					}
					string __readValue = source.ReadString();
					// A null result from ReadString leaves the existing field value as it is.
					if(__readValue != null) valueOrNull.trainingClassId = __readValue;
					break;
				}
				case 2:
				{
					if((object)valueOrNull == null)
					{
						LorriTra.DataModel.TrainingClass __newRef = new LorriTra.DataModel.TrainingClass();
						pb::ProtoReader.NoteObject(__newRef, source);
						valueOrNull = __newRef;
					}
					int __readValue = source.ReadInt32();
					valueOrNull.level = __readValue;
					break;
				}
				case 3:
				{
					if((object)valueOrNull == null)
					{
						LorriTra.DataModel.TrainingClass __newRef = new LorriTra.DataModel.TrainingClass();
						pb::ProtoReader.NoteObject(__newRef, source);
						valueOrNull = __newRef;
					}
					System.Collections.Generic.List<LorriTra.DataModel.TrainingClass.StaffCategoryRequirement> __valueListMember = valueOrNull.staffCategoryRequirements;
					if(__valueListMember == null)
					{
						__valueListMember = new System.Collections.Generic.List<LorriTra.DataModel.TrainingClass.StaffCategoryRequirement>();
					}

					// Consecutive field-3 entries are read in one pass, and each one is framed as
					// a nested StaffCategoryRequirement message.
					int __exFieldNumber = source.FieldNumber;
					do
					{
						System.Collections.Generic.List<LorriTra.DataModel.TrainingClass.StaffCategoryRequirement> __localList = __valueListMember;
						pb::SubItemToken __token_staffCategoryRequirements = pb::ProtoReader.StartSubItem(source);
						LorriTra.DataModel.TrainingClass.StaffCategoryRequirement __newMember = Read((LorriTra.DataModel.TrainingClass.StaffCategoryRequirement)null, source);
						pb::ProtoReader.EndSubItem(__token_staffCategoryRequirements, source);
						__localList.Add(__newMember);
					} while (source.TryReadFieldHeader(__exFieldNumber));
					break;
				}
				case 4:
				{
					if((object)valueOrNull == null)
					{
						LorriTra.DataModel.TrainingClass __newRef = new LorriTra.DataModel.TrainingClass();
						pb::ProtoReader.NoteObject(__newRef, source);
						valueOrNull = __newRef;
					}
					string __readValue = source.ReadString();
					if(__readValue != null) valueOrNull.trainingIconId = __readValue;
					break;
				}
				case 5:
				{
					if((object)valueOrNull == null)
					{
						LorriTra.DataModel.TrainingClass __newRef = new LorriTra.DataModel.TrainingClass();
						pb::ProtoReader.NoteObject(__newRef, source);
						valueOrNull = __newRef;
					}
					int __readValue = source.ReadInt32();
					valueOrNull.softCurrencyCost = __readValue;
					break;
				}
				case 6:
				{
					if((object)valueOrNull == null)
					{
						LorriTra.DataModel.TrainingClass __newRef = new LorriTra.DataModel.TrainingClass();
						pb::ProtoReader.NoteObject(__newRef, source);
						valueOrNull = __newRef;
					}
					int __readValue = source.ReadInt32();
					valueOrNull.trainingTime = __readValue;
					break;
				}
				case 7:
				{
					if((object)valueOrNull == null)
					{
						LorriTra.DataModel.TrainingClass __newRef = new LorriTra.DataModel.TrainingClass();
						pb::ProtoReader.NoteObject(__newRef, source);
						valueOrNull = __newRef;
					}
					// Fields 7, 15 and 16 are Fixed32 floats, so ReadSingle reads four bytes.
					float __readValue = source.ReadSingle();
					valueOrNull.energyCost = __readValue;
					break;
				}
				case 8:
				{
					if((object)valueOrNull == null)
					{
						LorriTra.DataModel.TrainingClass __newRef = new LorriTra.DataModel.TrainingClass();
						pb::ProtoReader.NoteObject(__newRef, source);
						valueOrNull = __newRef;
					}
					int __readValue = source.ReadInt32();
					valueOrNull.experienceEarningOnStart = __readValue;
					break;
				}
				case 9:
				{
					if((object)valueOrNull == null)
					{
						LorriTra.DataModel.TrainingClass __newRef = new LorriTra.DataModel.TrainingClass();
						pb::ProtoReader.NoteObject(__newRef, source);
						valueOrNull = __newRef;
					}
					System.Collections.Generic.List<LorriTra.DataModel.TrainingClass.SkillImpact> __valueListMember = valueOrNull.skillImpacts;
					if(__valueListMember == null)
					{
						__valueListMember = new System.Collections.Generic.List<LorriTra.DataModel.TrainingClass.SkillImpact>();
					}

					int __exFieldNumber = source.FieldNumber;
					do
					{
						System.Collections.Generic.List<LorriTra.DataModel.TrainingClass.SkillImpact> __localList = __valueListMember;
						pb::SubItemToken __token_skillImpacts = pb::ProtoReader.StartSubItem(source);
						LorriTra.DataModel.TrainingClass.SkillImpact __newMember = Read((LorriTra.DataModel.TrainingClass.SkillImpact)null, source);
						pb::ProtoReader.EndSubItem(__token_skillImpacts, source);
						__localList.Add(__newMember);
					} while (source.TryReadFieldHeader(__exFieldNumber));
					break;
				}
				case 10:
				{
					if((object)valueOrNull == null)
					{
						LorriTra.DataModel.TrainingClass __newRef = new LorriTra.DataModel.TrainingClass();
						pb::ProtoReader.NoteObject(__newRef, source);
						valueOrNull = __newRef;
					}
					// The raw varint is mapped case by case. For example, 2 gives category 2,
					// while 0 or 4 goes to ThrowEnumException. When field 10 is absent, category
					// keeps the instance's existing value.
					int __enum210 = source.ReadInt32();
					switch(__enum210)
					{
					case 1:

						category_ = (LorriTra.DataModel.TrainingCategory)(1);
						break;
					case 2:

						category_ = (LorriTra.DataModel.TrainingCategory)(2);
						break;
					case 3:

						category_ = (LorriTra.DataModel.TrainingCategory)(3);
						break;
					default:
						source.ThrowEnumException(typeof(LorriTra.DataModel.TrainingCategory), __enum210);
						break;
					}
					valueOrNull.category = category_;
					break;
				}
				case 11:
				{
					if((object)valueOrNull == null)
					{
						LorriTra.DataModel.TrainingClass __newRef = new LorriTra.DataModel.TrainingClass();
						pb::ProtoReader.NoteObject(__newRef, source);
						valueOrNull = __newRef;
					}
					string __readValue = source.ReadString();
					if(__readValue != null) valueOrNull.trainingTypeId = __readValue;
					break;
				}
				case 12:
				{
					if((object)valueOrNull == null)
					{
						LorriTra.DataModel.TrainingClass __newRef = new LorriTra.DataModel.TrainingClass();
						pb::ProtoReader.NoteObject(__newRef, source);
						valueOrNull = __newRef;
					}
					System.Collections.Generic.List<string> __valueListMember = valueOrNull.tacticClassHintIds;
					if(__valueListMember == null)
					{
						__valueListMember = new System.Collections.Generic.List<string>();
					}

					int __exFieldNumber = source.FieldNumber;
					do
					{
						// Hint ids are scalar strings, so each one is read directly without
						// sub-item framing.
						__valueListMember.Add(source.ReadString());
					} while (source.TryReadFieldHeader(__exFieldNumber));
					break;
				}
				case 13:
				{
					if((object)valueOrNull == null)
					{
						LorriTra.DataModel.TrainingClass __newRef = new LorriTra.DataModel.TrainingClass();
						pb::ProtoReader.NoteObject(__newRef, source);
						valueOrNull = __newRef;
					}
					int __readValue = source.ReadInt32();
					valueOrNull.seen = __readValue;
					break;
				}
				case 14:
				{
					if((object)valueOrNull == null)
					{
						LorriTra.DataModel.TrainingClass __newRef = new LorriTra.DataModel.TrainingClass();
						pb::ProtoReader.NoteObject(__newRef, source);
						valueOrNull = __newRef;
					}
					int __readValue = source.ReadInt32();
					valueOrNull.trainingSlotsDelta = __readValue;
					break;
				}
				case 15:
				{
					if((object)valueOrNull == null)
					{
						LorriTra.DataModel.TrainingClass __newRef = new LorriTra.DataModel.TrainingClass();
						pb::ProtoReader.NoteObject(__newRef, source);
						valueOrNull = __newRef;
					}
					float __readValue = source.ReadSingle();
					valueOrNull.energyGainRateDelta = __readValue;
					break;
				}
				case 16:
				{
					if((object)valueOrNull == null)
					{
						LorriTra.DataModel.TrainingClass __newRef = new LorriTra.DataModel.TrainingClass();
						pb::ProtoReader.NoteObject(__newRef, source);
						valueOrNull = __newRef;
					}
					float __readValue = source.ReadSingle();
					valueOrNull.energyLossRateDelta = __readValue;
					break;
				}
				case 17:
				{
					if((object)valueOrNull == null)
					{
						LorriTra.DataModel.TrainingClass __newRef = new LorriTra.DataModel.TrainingClass();
						pb::ProtoReader.NoteObject(__newRef, source);
						valueOrNull = __newRef;
					}
					// Display values 1 to 4 are accepted, and any other number throws, matching
					// the case list in Write.
					int __enum217 = source.ReadInt32();
					switch(__enum217)
					{
					case 1:

						trainingEffectDisplay_ = (LorriTra.DataModel.TrainingEffectDisplay)(1);
						break;
					case 2:

						trainingEffectDisplay_ = (LorriTra.DataModel.TrainingEffectDisplay)(2);
						break;
					case 3:

						trainingEffectDisplay_ = (LorriTra.DataModel.TrainingEffectDisplay)(3);
						break;
					case 4:

						trainingEffectDisplay_ = (LorriTra.DataModel.TrainingEffectDisplay)(4);
						break;
					default:
						source.ThrowEnumException(typeof(LorriTra.DataModel.TrainingEffectDisplay), __enum217);
						break;
					}
					valueOrNull.trainingEffectDisplay = trainingEffectDisplay_;
					break;
				}
				case 18:
				{
					if((object)valueOrNull == null)
					{
						LorriTra.DataModel.TrainingClass __newRef = new LorriTra.DataModel.TrainingClass();
						pb::ProtoReader.NoteObject(__newRef, source);
						valueOrNull = __newRef;
					}
					string __readValue = source.ReadString();
					if(__readValue != null) valueOrNull.audioIDPopupInProgressOpened = __readValue;
					break;
				}
				case 19:
				{
					if((object)valueOrNull == null)
					{
						LorriTra.DataModel.TrainingClass __newRef = new LorriTra.DataModel.TrainingClass();
						pb::ProtoReader.NoteObject(__newRef, source);
						valueOrNull = __newRef;
					}
					string __readValue = source.ReadString();
					if(__readValue != null) valueOrNull.audioIDTrainingStart = __readValue;
					break;
				}
				default:
				{
					if((object)valueOrNull == null)
					{
						LorriTra.DataModel.TrainingClass __newRef = new LorriTra.DataModel.TrainingClass();
						pb::ProtoReader.NoteObject(__newRef, source);
						valueOrNull = __newRef;
					}
					// Field numbers above 19, or any other number not listed, are kept as
					// extension data so Write can append them again.
					source.AppendExtensionData(valueOrNull);
					break;
				}
			}
		}
		// An empty TrainingClass message still yields a new default instance.
		if((object)valueOrNull == null)
		{
			LorriTra.DataModel.TrainingClass __newRef = new LorriTra.DataModel.TrainingClass();
			pb::ProtoReader.NoteObject(__newRef, source);
			valueOrNull = __newRef;
		}
		return valueOrNull;
	}
	/// <summary>
	/// Writes a SkillImpact with skillType as field 1 and impact as field 2, rejecting derived
	/// runtime types.
	/// </summary>
	private static void Write(LorriTra.DataModel.TrainingClass.SkillImpact value, pb::ProtoWriter dest)
	{
		{
			System.Type expected = typeof(LorriTra.DataModel.TrainingClass.SkillImpact);
			System.Type actual = value.GetType();
			if(actual != expected) pb::Meta.TypeModel.ThrowUnexpectedSubtype(expected, actual);
			{
				LorriTra.DataModel.SkillType __fieldValue = value.skillType;
				// A skill type of 1 is treated as the default and is not written. The other
				// accepted values are 2 to 5, 9, 12 to 15, 17, 18, 22, 23, 25 to 28, 50 and 51.
				// Any other number, such as 6 or 0, reaches ThrowEnumException after header 1 has
				// already been written.
				if((int)__fieldValue != (int)(1))
				{
					pb::ProtoWriter.WriteFieldHeader(1, pb::WireType.Variant, dest);
					switch((int)__fieldValue)
					{
					case 1:

						pb::ProtoWriter.WriteInt32((int)1, dest);
						break;
					case 2:

						pb::ProtoWriter.WriteInt32((int)2, dest);
						break;
					case 3:

						pb::ProtoWriter.WriteInt32((int)3, dest);
						break;
					case 4:

						pb::ProtoWriter.WriteInt32((int)4, dest);
						break;
					case 5:

						pb::ProtoWriter.WriteInt32((int)5, dest);
						break;
					case 9:

						pb::ProtoWriter.WriteInt32((int)9, dest);
						break;
					case 12:

						pb::ProtoWriter.WriteInt32((int)12, dest);
						break;
					case 13:

						pb::ProtoWriter.WriteInt32((int)13, dest);
						break;
					case 14:

						pb::ProtoWriter.WriteInt32((int)14, dest);
						break;
					case 15:

						pb::ProtoWriter.WriteInt32((int)15, dest);
						break;
					case 17:

						pb::ProtoWriter.WriteInt32((int)17, dest);
						break;
					case 18:

						pb::ProtoWriter.WriteInt32((int)18, dest);
						break;
					case 26:

						pb::ProtoWriter.WriteInt32((int)26, dest);
						break;
					case 22:

						pb::ProtoWriter.WriteInt32((int)22, dest);
						break;
					case 23:

						pb::ProtoWriter.WriteInt32((int)23, dest);
						break;
					case 27:

						pb::ProtoWriter.WriteInt32((int)27, dest);
						break;
					case 25:

						pb::ProtoWriter.WriteInt32((int)25, dest);
						break;
					case 28:

						pb::ProtoWriter.WriteInt32((int)28, dest);
						break;
					case 50:

						pb::ProtoWriter.WriteInt32((int)50, dest);
						break;
					case 51:

						pb::ProtoWriter.WriteInt32((int)51, dest);
						break;
					default:

						pb::ProtoWriter.ThrowEnumException(dest, __fieldValue);
						break;
					}
				}
			}
			{
				float __fieldValue = value.impact;
				// An impact of zero is not written. For example, an impact of 0.5 writes header 2
				// followed by four little-endian bytes.
				if(__fieldValue != default(float))
				{
					pb::ProtoWriter.WriteFieldHeader(2, pb::WireType.Fixed32, dest);
					pb::ProtoWriter.WriteSingle(__fieldValue, dest);
				}
			}
			// Unknown fields kept on the SkillImpact are written after the two known fields.
			pb::ProtoWriter.AppendExtensionData(value, dest);
		}
	}
}
