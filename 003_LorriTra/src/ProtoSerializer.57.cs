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
	/// Only the exact type is accepted, and subclasses are rejected before anything is written.
	/// </summary>
	private static void Write(SkillGenerationDefinition obj, ProtoBuf.ProtoWriter dest) {
		if (obj.GetType() != typeof(SkillGenerationDefinition)) ThrowUnexpectedSubtype(typeof(SkillGenerationDefinition), obj.GetType());
		{
			int val;
			val = obj.maxRank;
			// Zero is never written, so after a read the field keeps its constructed value. A
			// negative rank still costs a 10-byte varint because WriteInt32 sign-extends it.
			if (val != 0) {
				ProtoWriter.WriteFieldHeader(1, WireType.Varint, dest);
				ProtoWriter.WriteInt32(val, dest);
			}
		}
		{
			int val;
			val = obj.minRank;
			if (val != 0) {
				ProtoWriter.WriteFieldHeader(2, WireType.Varint, dest);
				ProtoWriter.WriteInt32(val, dest);
			}
		}
		{
			float val;
			val = obj.maxValue;
			// -0.0 compares equal to 0, so it is dropped. NaN compares unequal, so it is written.
			if (val != 0) {
				// Fixed32 always takes 4 bytes after a one-byte header. For example, field 3 is
				// (3<<3)|5 = 29, so the field costs 5 bytes in total.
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
		// A null list and an empty list both produce no bytes, so a reader cannot tell them apart.
		if (obj.skills != null) {
			foreach (SkillType loopval in obj.skills) {
				// Each element gets its own varint header. For example, [blade, cleaving] becomes
				// 0x28 0x02 0x28 0x05, since (5<<3)|0 = 40 = 0x28.
				ProtoWriter.WriteFieldHeader(5, WireType.Varint, dest);
				// Wire numbers do not follow declaration order and leave gaps, such as 6 to 8, 10,
				// 11 and 16. This table must stay identical to the ones in both Read paths and in
				// Write(SkillType), or values will change meaning across a round trip.
				switch(loopval) {
					case SkillType.none:ProtoWriter.WriteInt32(1, dest);
						break;
					case SkillType.blade:ProtoWriter.WriteInt32(2, dest);
						break;
					case SkillType.blunt:ProtoWriter.WriteInt32(3, dest);
						break;
					case SkillType.piercing:ProtoWriter.WriteInt32(4, dest);
						break;
					case SkillType.cleaving:ProtoWriter.WriteInt32(5, dest);
						break;
					case SkillType.unarmed:ProtoWriter.WriteInt32(9, dest);
						break;
					case SkillType.spearthrowing:ProtoWriter.WriteInt32(12, dest);
						break;
					case SkillType.nomadic:ProtoWriter.WriteInt32(13, dest);
						break;
					case SkillType.cowboy:ProtoWriter.WriteInt32(14, dest);
						break;
					case SkillType.windmaking:ProtoWriter.WriteInt32(15, dest);
						break;
					case SkillType.scholar:ProtoWriter.WriteInt32(17, dest);
						break;
					case SkillType.alchemy:ProtoWriter.WriteInt32(18, dest);
						break;
					case SkillType.mjolnirsspark:ProtoWriter.WriteInt32(26, dest);
						break;
					case SkillType.shield:ProtoWriter.WriteInt32(22, dest);
						break;
					case SkillType.armourer:ProtoWriter.WriteInt32(23, dest);
						break;
					case SkillType.shieldmaiden:ProtoWriter.WriteInt32(27, dest);
						break;
					case SkillType.yanchuter:ProtoWriter.WriteInt32(28, dest);
						break;
					case SkillType.bounty:ProtoWriter.WriteInt32(25, dest);
						break;
					case SkillType.hardenedskin:ProtoWriter.WriteInt32(50, dest);
						break;
					case SkillType.hardenedbones:ProtoWriter.WriteInt32(51, dest);
						break;
					// A value outside the table makes the whole write fail rather than being
					// skipped.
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
		// Unknown fields captured on read are written back after the known ones, so data from a
		// wider schema survives a read-write round trip.
		ProtoWriter.AppendExtensionData(obj, dest);
	}
	/// <summary>
	/// The target object is created on the first field seen and registered with NoteObject. Fields
	/// may arrive in any order, and for scalars the last occurrence wins.
	/// </summary>
	private static SkillGenerationDefinition Read(SkillGenerationDefinition obj, ProtoReader source) {
		int num;
		while ((num = source.ReadFieldHeader()) > 0) {
			switch (num) {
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
						// Items are appended to whatever list the object already holds, so reading
						// into a populated object adds to it instead of replacing it.
						if (lstVal == null) lstVal = new System.Collections.Generic.List<SkillType>();
						// Both encodings of field 5 are accepted. Length-delimited means packed
						// varints, and anything else means one varint per header. The writer only
						// emits the unpacked form.
						if (source.WireType == WireType.String) {
							SubItemToken token;
							token = ProtoReader.StartSubItem(source);
							while (ProtoReader.HasSubValue(WireType.Varint, source)) {
								List<SkillType> lstValLoop;
								lstValLoop = lstVal;
								int enumVal;
								enumVal = source.ReadInt32();
								switch(enumVal) {
									case 1:lstValLoop.Add(SkillType.none);
										break;
									case 2:lstValLoop.Add(SkillType.blade);
										break;
									case 3:lstValLoop.Add(SkillType.blunt);
										break;
									case 4:lstValLoop.Add(SkillType.piercing);
										break;
									case 5:lstValLoop.Add(SkillType.cleaving);
										break;
									case 9:lstValLoop.Add(SkillType.unarmed);
										break;
									case 12:lstValLoop.Add(SkillType.spearthrowing);
										break;
									case 13:lstValLoop.Add(SkillType.nomadic);
										break;
									case 14:lstValLoop.Add(SkillType.cowboy);
										break;
									case 15:lstValLoop.Add(SkillType.windmaking);
										break;
									case 17:lstValLoop.Add(SkillType.scholar);
										break;
									case 18:lstValLoop.Add(SkillType.alchemy);
										break;
									case 26:lstValLoop.Add(SkillType.mjolnirsspark);
										break;
									case 22:lstValLoop.Add(SkillType.shield);
										break;
									case 23:lstValLoop.Add(SkillType.armourer);
										break;
									case 27:lstValLoop.Add(SkillType.shieldmaiden);
										break;
									case 25:lstValLoop.Add(SkillType.bounty);
										break;
									case 28:lstValLoop.Add(SkillType.yanchuter);
										break;
									case 50:lstValLoop.Add(SkillType.hardenedskin);
										break;
									case 51:lstValLoop.Add(SkillType.hardenedbones);
										break;
									default: source.ThrowEnumException(typeof(SkillType), enumVal); break;
								}
							}
							ProtoReader.EndSubItem(token, source);
						} else {
							int num2;
							num2 = source.FieldNumber;
							// This loop consumes every directly following field-5 header in one
							// pass. A later, non-adjacent field 5 re-enters this case and appends
							// again, so order and duplicates are kept.
							do {
								int enumVal;
								enumVal = source.ReadInt32();
								switch(enumVal) {
									case 1:lstVal.Add(SkillType.none);
										break;
									case 2:lstVal.Add(SkillType.blade);
										break;
									case 3:lstVal.Add(SkillType.blunt);
										break;
									case 4:lstVal.Add(SkillType.piercing);
										break;
									case 5:lstVal.Add(SkillType.cleaving);
										break;
									case 9:lstVal.Add(SkillType.unarmed);
										break;
									case 12:lstVal.Add(SkillType.spearthrowing);
										break;
									case 13:lstVal.Add(SkillType.nomadic);
										break;
									case 14:lstVal.Add(SkillType.cowboy);
										break;
									case 15:lstVal.Add(SkillType.windmaking);
										break;
									case 17:lstVal.Add(SkillType.scholar);
										break;
									case 18:lstVal.Add(SkillType.alchemy);
										break;
									case 26:lstVal.Add(SkillType.mjolnirsspark);
										break;
									case 22:lstVal.Add(SkillType.shield);
										break;
									case 23:lstVal.Add(SkillType.armourer);
										break;
									case 27:lstVal.Add(SkillType.shieldmaiden);
										break;
									case 25:lstVal.Add(SkillType.bounty);
										break;
									case 28:lstVal.Add(SkillType.yanchuter);
										break;
									case 50:lstVal.Add(SkillType.hardenedskin);
										break;
									case 51:lstVal.Add(SkillType.hardenedbones);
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
				// Unrecognised field numbers are kept as extension data rather than discarded.
				default:if (obj == null) ProtoReader.NoteObject(obj = new SkillGenerationDefinition(), source);
					source.AppendExtensionData(obj); break;
			}
		}
		// Empty input still yields a fresh instance, so this method never returns null.
		if (obj == null) ProtoReader.NoteObject(obj = new SkillGenerationDefinition(), source);
		return obj;
	}
	/// <summary>
	/// Each Skill is written as a length-prefixed sub-message under field 1, and the elements keep
	/// their list order.
	/// </summary>
	private static void Write(Skills obj, ProtoBuf.ProtoWriter dest) {
		if (obj.GetType() != typeof(Skills)) ThrowUnexpectedSubtype(typeof(Skills), obj.GetType());
		if (obj.skills != null) {
			foreach (Skill loopval in obj.skills) {
				ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
				SubItemToken tok;
				tok = ProtoWriter.StartSubItem(loopval, dest);
				Write(loopval, dest);
				ProtoWriter.EndSubItem(tok, dest);
			}
		}
		ProtoWriter.AppendExtensionData(obj, dest);
	}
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
							token = ProtoReader.StartSubItem(source);
							Skill val;
							// Passing null makes every element a new Skill instance instead of
							// reusing an existing one.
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
		if (obj == null) ProtoReader.NoteObject(obj = new Skills(), source);
		return obj;
	}
	/// <summary>
	/// Unlike the message writers, this always emits the header. No wire value is 0, so even `none`
	/// produces a byte (1).
	/// </summary>
	private static void Write(SkillType obj, ProtoBuf.ProtoWriter dest) {
		ProtoWriter.WriteFieldHeader(1, WireType.Varint, dest);
		switch(obj) {
			case SkillType.none:ProtoWriter.WriteInt32(1, dest);
				break;
			case SkillType.blade:ProtoWriter.WriteInt32(2, dest);
				break;
			case SkillType.blunt:ProtoWriter.WriteInt32(3, dest);
				break;
			case SkillType.piercing:ProtoWriter.WriteInt32(4, dest);
				break;
			case SkillType.cleaving:ProtoWriter.WriteInt32(5, dest);
				break;
			case SkillType.unarmed:ProtoWriter.WriteInt32(9, dest);
				break;
			case SkillType.spearthrowing:ProtoWriter.WriteInt32(12, dest);
				break;
			case SkillType.nomadic:ProtoWriter.WriteInt32(13, dest);
				break;
			case SkillType.cowboy:ProtoWriter.WriteInt32(14, dest);
				break;
			case SkillType.windmaking:ProtoWriter.WriteInt32(15, dest);
				break;
			case SkillType.scholar:ProtoWriter.WriteInt32(17, dest);
				break;
			case SkillType.alchemy:ProtoWriter.WriteInt32(18, dest);
				break;
			case SkillType.mjolnirsspark:ProtoWriter.WriteInt32(26, dest);
				break;
			case SkillType.shield:ProtoWriter.WriteInt32(22, dest);
				break;
			case SkillType.armourer:ProtoWriter.WriteInt32(23, dest);
				break;
			case SkillType.shieldmaiden:ProtoWriter.WriteInt32(27, dest);
				break;
			case SkillType.bounty:ProtoWriter.WriteInt32(25, dest);
				break;
			case SkillType.yanchuter:ProtoWriter.WriteInt32(28, dest);
				break;
			case SkillType.hardenedskin:ProtoWriter.WriteInt32(50, dest);
				break;
			case SkillType.hardenedbones:ProtoWriter.WriteInt32(51, dest);
				break;
			default:ProtoWriter.ThrowEnumException(dest, obj);
				break;
		}
	}
	/// <summary>
	/// Only the varint payload is read here, so the caller must already have consumed the field
	/// header. The incoming value is replaced on every mapped number.
	/// </summary>
	private static SkillType Read(SkillType obj, ProtoReader source) {
		int num;
		num = source.ReadInt32();
		switch(num) {
			case 1:obj = SkillType.none;
				break;
			case 2:obj = SkillType.blade;
				break;
			case 3:obj = SkillType.blunt;
				break;
			case 4:obj = SkillType.piercing;
				break;
			case 5:obj = SkillType.cleaving;
				break;
			case 9:obj = SkillType.unarmed;
				break;
			case 12:obj = SkillType.spearthrowing;
				break;
			case 13:obj = SkillType.nomadic;
				break;
			case 14:obj = SkillType.cowboy;
				break;
			case 15:obj = SkillType.windmaking;
				break;
			case 17:obj = SkillType.scholar;
				break;
			case 18:obj = SkillType.alchemy;
				break;
			case 26:obj = SkillType.mjolnirsspark;
				break;
			case 22:obj = SkillType.shield;
				break;
			case 23:obj = SkillType.armourer;
				break;
			case 27:obj = SkillType.shieldmaiden;
				break;
			case 25:obj = SkillType.bounty;
				break;
			case 28:obj = SkillType.yanchuter;
				break;
			case 50:obj = SkillType.hardenedskin;
				break;
			case 51:obj = SkillType.hardenedbones;
				break;
			default: source.ThrowEnumException(typeof(SkillType), num); break;
		}
		return obj;
	}
}
