/*
 * Converts SkillGenerationDefinition, Skills and SkillType values to and from protobuf-net's wire
 * format, field by field, with no reflection. Each Write emits a field header and then a value.
 * Each Read loops over field headers and dispatches on the field number. Unknown fields are kept
 * as extension data, so a Read followed by a Write carries them through. Every SkillType value is
 * sent as a fixed wire number chosen in a switch, and the same number table is repeated in each of
 * the five switches in this file.
 */
using LorriTra.DataModel;
using ProtoBuf;
using ProtoBuf.Meta;
using System;
using System.Collections.Generic;

/// <summary>
/// Protocol Buffer Serializer
/// </summary>
public sealed partial class ProtoSerializer : ProtoBuf.Meta.TypeModel {
	/// <summary>
	/// Emits fields 1 to 11 in ascending order, followed by any extension data. Scalars equal to
	/// zero are left off the wire, so after a round trip such a field keeps whatever value the
	/// target object already held.
	/// </summary>
	private static void Write(SkillGenerationDefinition obj, ProtoBuf.ProtoWriter dest) {
		// Checks the exact runtime type, so an instance of a subclass throws instead of being
		// written as the base type.
		if (obj.GetType() != typeof(SkillGenerationDefinition)) ThrowUnexpectedSubtype(typeof(SkillGenerationDefinition), obj.GetType());
		{
			int val;
			val = obj.maxRank;
			// Example: maxRank 0 writes nothing, while maxRank 3 writes the header for field 1
			// (varint) and then 3.
			if (val != 0) {
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
				ProtoWriter.WriteInt32(val, dest);
			}
		}
		{
			int val;
			val = obj.minRank;
			if (val != 0) {
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
				ProtoWriter.WriteInt32(val, dest);
			}
		}
		{
			float val;
			val = obj.maxValue;
			// For floats, -0.0f compares equal to 0 and is omitted. NaN compares unequal and is
			// written.
			if (val != 0) {
				ProtoWriter.WriteFieldHeader(3, WireType.Fixed32, dest);
				ProtoWriter.WriteSingle(val, dest);
			}
		}
		{
			float val;
			val = obj.minValue;
			if (val != 0) {
				ProtoWriter.WriteFieldHeader(4, WireType.Fixed32, dest);
				ProtoWriter.WriteSingle(val, dest);
			}
		}
		// Writes the list unpacked, with one field-5 header per element. A null list and an empty
		// list both produce no output.
		if (obj.skills != null) {
			foreach (SkillType loopval in obj.skills) {
				ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
				// Wire numbers are not contiguous and do not follow the listed order (Focus is 26,
				// FightingSpirit is 22). Any value not listed throws. The numbers must match the
				// Read switches exactly, or values will fail to round-trip.
				switch(loopval) {
					case SkillType.Serve:ProtoWriter.WriteInt32(1, dest);
						break;
					case SkillType.Return:ProtoWriter.WriteInt32(2, dest);
						break;
					case SkillType.Forehand:ProtoWriter.WriteInt32(3, dest);
						break;
					case SkillType.Backhand:ProtoWriter.WriteInt32(4, dest);
						break;
					case SkillType.Technique:ProtoWriter.WriteInt32(5, dest);
						break;
					case SkillType.Volley:ProtoWriter.WriteInt32(9, dest);
						break;
					case SkillType.Power:ProtoWriter.WriteInt32(12, dest);
						break;
					case SkillType.Speed:ProtoWriter.WriteInt32(13, dest);
						break;
					case SkillType.Endurance:ProtoWriter.WriteInt32(14, dest);
						break;
					case SkillType.Footwork:ProtoWriter.WriteInt32(15, dest);
						break;
					case SkillType.Recovery:ProtoWriter.WriteInt32(17, dest);
						break;
					case SkillType.Explosiveness:ProtoWriter.WriteInt32(18, dest);
						break;
					case SkillType.Focus:ProtoWriter.WriteInt32(26, dest);
						break;
					case SkillType.FightingSpirit:ProtoWriter.WriteInt32(22, dest);
						break;
					case SkillType.Momentum:ProtoWriter.WriteInt32(23, dest);
						break;
					case SkillType.PressureControl:ProtoWriter.WriteInt32(27, dest);
						break;
					case SkillType.EagerForPlaying:ProtoWriter.WriteInt32(28, dest);
						break;
					case SkillType.HardWorker:ProtoWriter.WriteInt32(25, dest);
						break;
					case SkillType._NEGATIVE_STATES:ProtoWriter.WriteInt32(50, dest);
						break;
					case SkillType._POSITIVE_STATES:ProtoWriter.WriteInt32(51, dest);
						break;
					// Reached for any SkillType value with no wire number, such as a value cast
					// from an integer. The whole write fails instead of dropping that element.
					default:ProtoWriter.ThrowEnumException(dest, loopval);
						break;
				}
			}
		}
		{
			float val;
			val = obj.rewardVictorySCMaxValue;
			if (val != 0) {
				ProtoWriter.WriteFieldHeader(6, WireType.Fixed32, dest);
				ProtoWriter.WriteSingle(val, dest);
			}
		}
		{
			float val;
			val = obj.rewardVictorySCMinValue;
			if (val != 0) {
				ProtoWriter.WriteFieldHeader(7, WireType.Fixed32, dest);
				ProtoWriter.WriteSingle(val, dest);
			}
		}
		{
			float val;
			val = obj.rewardDefeatSCMaxValue;
			if (val != 0) {
				ProtoWriter.WriteFieldHeader(8, WireType.Fixed32, dest);
				ProtoWriter.WriteSingle(val, dest);
			}
		}
		{
			float val;
			val = obj.rewardDefeatSCMinValue;
			if (val != 0) {
				ProtoWriter.WriteFieldHeader(9, WireType.Fixed32, dest);
				ProtoWriter.WriteSingle(val, dest);
			}
		}
		{
			float val;
			val = obj.rewardXPMaxValue;
			if (val != 0) {
				ProtoWriter.WriteFieldHeader(10, WireType.Fixed32, dest);
				ProtoWriter.WriteSingle(val, dest);
			}
		}
		{
			float val;
			val = obj.rewardXPMinValue;
			if (val != 0) {
				ProtoWriter.WriteFieldHeader(11, WireType.Fixed32, dest);
				ProtoWriter.WriteSingle(val, dest);
			}
		}
		// Writes back the unknown fields that Read captured, after all known fields.
		ProtoWriter.AppendExtensionData(obj, dest);
	}
	/// <summary>
	/// Merges into obj when it is non-null and otherwise creates one. Reads headers until
	/// ReadFieldHeader returns 0, at the end of the message or the current sub-item. For scalars
	/// the last occurrence wins, and repeated skills are appended.
	/// </summary>
	private static SkillGenerationDefinition Read(SkillGenerationDefinition obj, ProtoReader source) {
		int num;
		while ((num = source.ReadFieldHeader()) > 0) {
			switch (num) {
				// Creates the instance lazily on the first field. NoteObject registers it with the
				// reader before any of its fields are filled.
				case 1:if (obj == null) ProtoReader.NoteObject(obj = new SkillGenerationDefinition(), source); {
						int val;
						val = source.ReadInt32();
						obj.maxRank = val;
					}
					break;
				case 2:if (obj == null) ProtoReader.NoteObject(obj = new SkillGenerationDefinition(), source); {
						int val;
						val = source.ReadInt32();
						obj.minRank = val;
					}
					break;
				case 3:if (obj == null) ProtoReader.NoteObject(obj = new SkillGenerationDefinition(), source); {
						float val;
						val = source.ReadSingle();
						obj.maxValue = val;
					}
					break;
				case 4:if (obj == null) ProtoReader.NoteObject(obj = new SkillGenerationDefinition(), source); {
						float val;
						val = source.ReadSingle();
						obj.minValue = val;
					}
					break;
				case 5:if (obj == null) ProtoReader.NoteObject(obj = new SkillGenerationDefinition(), source); {
						List<SkillType> lstVal;
						lstVal = obj.skills;
						if (lstVal == null) lstVal = new System.Collections.Generic.List<SkillType>();
						// Accepts both encodings. WireType.String means a packed, length-delimited
						// block of varints. Any other wire type means one varint per field-5
						// header.
						if (source.WireType == WireType.String) {
							SubItemToken token;
							token = ProtoReader.StartSubItem(source);
							// HasSubValue turns false at the end of the packed block's length,
							// which ends this loop.
							while (ProtoReader.HasSubValue(WireType.Variant, source)) {
								List<SkillType> lstValLoop;
								lstValLoop = lstVal;
								int enumVal;
								enumVal = source.ReadInt32();
								switch(enumVal) {
									case 1:lstValLoop.Add(SkillType.Serve);
										break;
									case 2:lstValLoop.Add(SkillType.Return);
										break;
									case 3:lstValLoop.Add(SkillType.Forehand);
										break;
									case 4:lstValLoop.Add(SkillType.Backhand);
										break;
									case 5:lstValLoop.Add(SkillType.Technique);
										break;
									case 9:lstValLoop.Add(SkillType.Volley);
										break;
									case 12:lstValLoop.Add(SkillType.Power);
										break;
									case 13:lstValLoop.Add(SkillType.Speed);
										break;
									case 14:lstValLoop.Add(SkillType.Endurance);
										break;
									case 15:lstValLoop.Add(SkillType.Footwork);
										break;
									case 17:lstValLoop.Add(SkillType.Recovery);
										break;
									case 18:lstValLoop.Add(SkillType.Explosiveness);
										break;
									case 26:lstValLoop.Add(SkillType.Focus);
										break;
									case 22:lstValLoop.Add(SkillType.FightingSpirit);
										break;
									case 23:lstValLoop.Add(SkillType.Momentum);
										break;
									case 27:lstValLoop.Add(SkillType.PressureControl);
										break;
									case 25:lstValLoop.Add(SkillType.HardWorker);
										break;
									case 28:lstValLoop.Add(SkillType.EagerForPlaying);
										break;
									case 50:lstValLoop.Add(SkillType._NEGATIVE_STATES);
										break;
									case 51:lstValLoop.Add(SkillType._POSITIVE_STATES);
										break;
									// An unrecognised number throws instead of being skipped. For
									// example, 6 fails because no member uses it.
									default: source.ThrowEnumException(typeof(SkillType), enumVal); break;
								}
							}
							// Restores the outer message limit so the outer loop can continue
							// after the block.
							ProtoReader.EndSubItem(token, source);
						} else {
							int num2;
							// Saves the field number so that consecutive field-5 entries are all
							// read in this do-while loop.
							num2 = source.FieldNumber;
							do {
								int enumVal;
								enumVal = source.ReadInt32();
								switch(enumVal) {
									case 1:lstVal.Add(SkillType.Serve);
										break;
									case 2:lstVal.Add(SkillType.Return);
										break;
									case 3:lstVal.Add(SkillType.Forehand);
										break;
									case 4:lstVal.Add(SkillType.Backhand);
										break;
									case 5:lstVal.Add(SkillType.Technique);
										break;
									case 9:lstVal.Add(SkillType.Volley);
										break;
									case 12:lstVal.Add(SkillType.Power);
										break;
									case 13:lstVal.Add(SkillType.Speed);
										break;
									case 14:lstVal.Add(SkillType.Endurance);
										break;
									case 15:lstVal.Add(SkillType.Footwork);
										break;
									case 17:lstVal.Add(SkillType.Recovery);
										break;
									case 18:lstVal.Add(SkillType.Explosiveness);
										break;
									case 26:lstVal.Add(SkillType.Focus);
										break;
									case 22:lstVal.Add(SkillType.FightingSpirit);
										break;
									case 23:lstVal.Add(SkillType.Momentum);
										break;
									case 27:lstVal.Add(SkillType.PressureControl);
										break;
									case 25:lstVal.Add(SkillType.HardWorker);
										break;
									case 28:lstVal.Add(SkillType.EagerForPlaying);
										break;
									case 50:lstVal.Add(SkillType._NEGATIVE_STATES);
										break;
									case 51:lstVal.Add(SkillType._POSITIVE_STATES);
										break;
									default: source.ThrowEnumException(typeof(SkillType), enumVal); break;
								}
							} while (source.TryReadFieldHeader(num2));
						}
					}
					break;
				case 6:if (obj == null) ProtoReader.NoteObject(obj = new SkillGenerationDefinition(), source); {
						float val;
						val = source.ReadSingle();
						obj.rewardVictorySCMaxValue = val;
					}
					break;
				case 7:if (obj == null) ProtoReader.NoteObject(obj = new SkillGenerationDefinition(), source); {
						float val;
						val = source.ReadSingle();
						obj.rewardVictorySCMinValue = val;
					}
					break;
				case 8:if (obj == null) ProtoReader.NoteObject(obj = new SkillGenerationDefinition(), source); {
						float val;
						val = source.ReadSingle();
						obj.rewardDefeatSCMaxValue = val;
					}
					break;
				case 9:if (obj == null) ProtoReader.NoteObject(obj = new SkillGenerationDefinition(), source); {
						float val;
						val = source.ReadSingle();
						obj.rewardDefeatSCMinValue = val;
					}
					break;
				case 10:if (obj == null) ProtoReader.NoteObject(obj = new SkillGenerationDefinition(), source); {
						float val;
						val = source.ReadSingle();
						obj.rewardXPMaxValue = val;
					}
					break;
				case 11:if (obj == null) ProtoReader.NoteObject(obj = new SkillGenerationDefinition(), source); {
						float val;
						val = source.ReadSingle();
						obj.rewardXPMinValue = val;
					}
					break;
				// Stores fields with unlisted numbers as extension data, which Write later
				// re-emits. It also creates the object first, so there is a target to attach them
				// to.
				default:if (obj == null) ProtoReader.NoteObject(obj = new SkillGenerationDefinition(), source);
					source.AppendExtensionData(obj); break;
			}
		}
		// Input with no fields still yields a new instance rather than null. For example, a
		// zero-length message returns a fresh SkillGenerationDefinition.
		if (obj == null) ProtoReader.NoteObject(obj = new SkillGenerationDefinition(), source);
		return obj;
	}
	/// <summary>
	/// Writes each Skill as a length-delimited sub-message under field 1. A null list writes only
	/// extension data.
	/// </summary>
	private static void Write(Skills obj, ProtoBuf.ProtoWriter dest) {
		if (obj.GetType() != typeof(Skills)) ThrowUnexpectedSubtype(typeof(Skills), obj.GetType());
		if (obj.skills != null) {
			foreach (Skill loopval in obj.skills) {
				ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
				SubItemToken tok;
				// StartSubItem and EndSubItem bracket the nested Write so the writer can produce
				// the length prefix. The order must be kept as it is.
				tok = ProtoWriter.StartSubItem(loopval, dest);
				Write(loopval, dest);
				ProtoWriter.EndSubItem(tok, dest);
			}
		}
		ProtoWriter.AppendExtensionData(obj, dest);
	}
	/// <summary>
	/// Reads repeated field 1 into Skill instances, consuming consecutive entries in the inner loop
	/// and storing any other field number as extension data.
	/// </summary>
	private static Skills Read(Skills obj, ProtoReader source) {
		int num;
		while ((num = source.ReadFieldHeader()) > 0) {
			switch (num) {
				case 1:if (obj == null) ProtoReader.NoteObject(obj = new Skills(), source); {
						List<Skill> lstVal;
						lstVal = obj.skills;
						if (lstVal == null) lstVal = new System.Collections.Generic.List<Skill>();
						int num2;
						num2 = source.FieldNumber;
						do {
							List<Skill> lstValLoop;
							lstValLoop = lstVal;
							SubItemToken token;
							// Limits the reader to this element's length, so the nested Read sees
							// field header 0 at its end. EndSubItem then moves back to the outer
							// message.
							token = ProtoReader.StartSubItem(source);
							Skill val;
							// Passing null means a fresh Skill is built for every element instead
							// of merging into an existing one.
							val = Read((Skill)null, source);
							ProtoReader.EndSubItem(token, source);
							lstValLoop.Add(val);
						} while (source.TryReadFieldHeader(num2));
					}
					break;
				default:if (obj == null) ProtoReader.NoteObject(obj = new Skills(), source);
					source.AppendExtensionData(obj); break;
			}
		}
		// As for SkillGenerationDefinition, an empty message returns a new Skills instead of null.
		if (obj == null) ProtoReader.NoteObject(obj = new Skills(), source);
		return obj;
	}
	/// <summary>
	/// Writes a standalone enum value as field 1, varint. Unlike the list writer, it writes a value
	/// with no wire number only after the header has already been emitted, and then throws.
	/// </summary>
	private static void Write(SkillType obj, ProtoBuf.ProtoWriter dest) {
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		switch(obj) {
			case SkillType.Serve:ProtoWriter.WriteInt32(1, dest);
				break;
			case SkillType.Return:ProtoWriter.WriteInt32(2, dest);
				break;
			case SkillType.Forehand:ProtoWriter.WriteInt32(3, dest);
				break;
			case SkillType.Backhand:ProtoWriter.WriteInt32(4, dest);
				break;
			case SkillType.Technique:ProtoWriter.WriteInt32(5, dest);
				break;
			case SkillType.Volley:ProtoWriter.WriteInt32(9, dest);
				break;
			case SkillType.Power:ProtoWriter.WriteInt32(12, dest);
				break;
			case SkillType.Speed:ProtoWriter.WriteInt32(13, dest);
				break;
			case SkillType.Endurance:ProtoWriter.WriteInt32(14, dest);
				break;
			case SkillType.Footwork:ProtoWriter.WriteInt32(15, dest);
				break;
			case SkillType.Recovery:ProtoWriter.WriteInt32(17, dest);
				break;
			case SkillType.Explosiveness:ProtoWriter.WriteInt32(18, dest);
				break;
			case SkillType.Focus:ProtoWriter.WriteInt32(26, dest);
				break;
			case SkillType.FightingSpirit:ProtoWriter.WriteInt32(22, dest);
				break;
			case SkillType.Momentum:ProtoWriter.WriteInt32(23, dest);
				break;
			case SkillType.PressureControl:ProtoWriter.WriteInt32(27, dest);
				break;
			case SkillType.HardWorker:ProtoWriter.WriteInt32(25, dest);
				break;
			case SkillType.EagerForPlaying:ProtoWriter.WriteInt32(28, dest);
				break;
			case SkillType._NEGATIVE_STATES:ProtoWriter.WriteInt32(50, dest);
				break;
			case SkillType._POSITIVE_STATES:ProtoWriter.WriteInt32(51, dest);
				break;
			// Throws for any value with no wire number, leaving the header for field 1 already
			// written.
			default:ProtoWriter.ThrowEnumException(dest, obj);
				break;
		}
	}
	/// <summary>
	/// Reads a raw varint with no header, so the caller must already have consumed the field
	/// header. Example: 26 becomes SkillType.Focus, the inverse of the Write mapping.
	/// </summary>
	private static SkillType Read(SkillType obj, ProtoReader source) {
		int num;
		num = source.ReadInt32();
		switch(num) {
			case 1:obj = SkillType.Serve;
				break;
			case 2:obj = SkillType.Return;
				break;
			case 3:obj = SkillType.Forehand;
				break;
			case 4:obj = SkillType.Backhand;
				break;
			case 5:obj = SkillType.Technique;
				break;
			case 9:obj = SkillType.Volley;
				break;
			case 12:obj = SkillType.Power;
				break;
			case 13:obj = SkillType.Speed;
				break;
			case 14:obj = SkillType.Endurance;
				break;
			case 15:obj = SkillType.Footwork;
				break;
			case 17:obj = SkillType.Recovery;
				break;
			case 18:obj = SkillType.Explosiveness;
				break;
			case 26:obj = SkillType.Focus;
				break;
			case 22:obj = SkillType.FightingSpirit;
				break;
			case 23:obj = SkillType.Momentum;
				break;
			case 27:obj = SkillType.PressureControl;
				break;
			case 25:obj = SkillType.HardWorker;
				break;
			case 28:obj = SkillType.EagerForPlaying;
				break;
			case 50:obj = SkillType._NEGATIVE_STATES;
				break;
			case 51:obj = SkillType._POSITIVE_STATES;
				break;
			// Numbers outside the table, such as 0 or 6, throw instead of producing an undefined
			// enum value.
			default: source.ThrowEnumException(typeof(SkillType), num); break;
		}
		return obj;
	}
}
