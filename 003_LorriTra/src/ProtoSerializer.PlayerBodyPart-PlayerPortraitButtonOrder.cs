/*
 * Reads and writes several model objects in the protobuf wire format as part of a larger
 * serializer class. Each Read walks field headers until the reader reports the end of the current
 * message, maps known field numbers onto the object and hands unknown ones to extension data. Each
 * Write emits only non-zero scalars and nested lists, then appends stored extension data so
 * unknown fields survive a round trip. Nested messages travel as length-delimited sub-items: Write
 * for PlayerPickingRules calls Write for each PlayerPickingRule, which calls Write for each
 * PlayerPickableTactics, and the Read methods for the rule types recurse the same way.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
public sealed partial class ProtoSerializer : TypeModel
{
	/// <summary>
	/// Fills an existing PlayerBodyPart or, when value is null, creates one the first time any
	/// field arrives. The result is never null, because an empty message still yields a fresh
	/// instance.
	/// </summary>
	private static LorriTra.DataModel.PlayerBodyPart Read(LorriTra.DataModel.PlayerBodyPart value, ProtoBuf.ProtoReader source)
	{
		// ReadFieldHeader returns 0 at the end of the current message or sub-item, so the loop
		// stops there and never reads into the parent's remaining bytes.
		while (source.ReadFieldHeader() > 0)
		{
			// Field number 5 has no case, so a field 5 on the wire reaches the extension-data path
			// below instead of being dropped.
			switch (source.FieldNumber)
			{
				case 1:
				{
					// Every case creates the object lazily and registers it with the reader
					// through NoteObject before setting any member.
					if (value == null)
					{
						ProtoBuf.ProtoReader.NoteObject(value = new LorriTra.DataModel.PlayerBodyPart(), source);
					}
					// A null string from the reader leaves any existing playerPortraitId in place
					// instead of clearing it.
					string text = source.ReadString();
					if (text != null)
					{
						value.playerPortraitId = text;
					}
					continue;
				}
				case 2:
				{
					if (value == null)
					{
						ProtoBuf.ProtoReader.NoteObject(value = new LorriTra.DataModel.PlayerBodyPart(), source);
					}
					LorriTra.DataModel.SlotPortrait slot = default(LorriTra.DataModel.SlotPortrait);
					// The wire value is an enum index mapped by explicit cases, not by a cast. For
					// example, wire 3 becomes NOSE and wire 22 becomes HEADPHONES.
					int number = source.ReadInt32();
					switch (number)
					{
						case 0:
						{
							slot = LorriTra.DataModel.SlotPortrait.NOSLOT;
							break;
						}
						case 1:
						{
							slot = LorriTra.DataModel.SlotPortrait.FACE;
							break;
						}
						case 2:
						{
							slot = LorriTra.DataModel.SlotPortrait.EYES;
							break;
						}
						case 3:
						{
							slot = LorriTra.DataModel.SlotPortrait.NOSE;
							break;
						}
						case 4:
						{
							slot = LorriTra.DataModel.SlotPortrait.MOUTH;
							break;
						}
						case 5:
						{
							slot = LorriTra.DataModel.SlotPortrait.FACIAL_HAIR;
							break;
						}
						case 6:
						{
							slot = LorriTra.DataModel.SlotPortrait.HAIR_BACK;
							break;
						}
						case 7:
						{
							slot = LorriTra.DataModel.SlotPortrait.HAIR_FRONT;
							break;
						}
						case 8:
						{
							slot = LorriTra.DataModel.SlotPortrait.MORPHOLOGY;
							break;
						}
						case 9:
						{
							slot = LorriTra.DataModel.SlotPortrait.EARS;
							break;
						}
						case 10:
						{
							slot = LorriTra.DataModel.SlotPortrait.JAW;
							break;
						}
						case 11:
						{
							slot = LorriTra.DataModel.SlotPortrait.JERSEY;
							break;
						}
						case 12:
						{
							slot = LorriTra.DataModel.SlotPortrait.HEADBAND;
							break;
						}
						case 13:
						{
							slot = LorriTra.DataModel.SlotPortrait.SUNGLASSES;
							break;
						}
						case 14:
						{
							slot = LorriTra.DataModel.SlotPortrait.NECKLACE;
							break;
						}
						case 15:
						{
							slot = LorriTra.DataModel.SlotPortrait.FACIAL_TATOO;
							break;
						}
						case 16:
						{
							slot = LorriTra.DataModel.SlotPortrait.NECK_TATOO;
							break;
						}
						case 17:
						{
							slot = LorriTra.DataModel.SlotPortrait.EYEBROWS;
							break;
						}
						case 18:
						{
							slot = LorriTra.DataModel.SlotPortrait.TENNIS_CAP;
							break;
						}
						case 19:
						{
							slot = LorriTra.DataModel.SlotPortrait.EARRINGS;
							break;
						}
						case 20:
						{
							slot = LorriTra.DataModel.SlotPortrait.MASK;
							break;
						}
						case 21:
						{
							slot = LorriTra.DataModel.SlotPortrait.EAR_ACCESSORIES;
							break;
						}
						case 22:
						{
							slot = LorriTra.DataModel.SlotPortrait.HEADPHONES;
							break;
						}
						// Any number outside 0 to 22 is handed to ThrowEnumException, which
						// reports the SlotPortrait type together with the bad number.
						default:
						{
							source.ThrowEnumException(typeof(LorriTra.DataModel.SlotPortrait), number);
							break;
						}
					}
					// The slot is assigned only after the switch, so the object is never touched
					// with a partial result.
					value.playerPortraitSlot = slot;
					continue;
				}
				case 3:
				{
					if (value == null)
					{
						ProtoBuf.ProtoReader.NoteObject(value = new LorriTra.DataModel.PlayerBodyPart(), source);
					}
					LorriTra.DataModel.ColorPortrait color = default(LorriTra.DataModel.ColorPortrait);
					// Uses the same index table that Write for PlayerPortraitButtonOrder emits.
					// For example, wire 11 reads back as BLUEEYES, and values above 19 go to
					// ThrowEnumException.
					int number = source.ReadInt32();
					switch (number)
					{
						case 0:
						{
							color = LorriTra.DataModel.ColorPortrait.NOCOLOR;
							break;
						}
						case 1:
						{
							color = LorriTra.DataModel.ColorPortrait.YELLOWSKIN;
							break;
						}
						case 2:
						{
							color = LorriTra.DataModel.ColorPortrait.WHITESKIN;
							break;
						}
						case 3:
						{
							color = LorriTra.DataModel.ColorPortrait.REDSKIN;
							break;
						}
						case 4:
						{
							color = LorriTra.DataModel.ColorPortrait.BROWNSKIN;
							break;
						}
						case 5:
						{
							color = LorriTra.DataModel.ColorPortrait.BLACKSKIN;
							break;
						}
						case 6:
						{
							color = LorriTra.DataModel.ColorPortrait.BLONDLIGHTHAIR;
							break;
						}
						case 7:
						{
							color = LorriTra.DataModel.ColorPortrait.BLONDHAIR;
							break;
						}
						case 8:
						{
							color = LorriTra.DataModel.ColorPortrait.REDHAIR;
							break;
						}
						case 9:
						{
							color = LorriTra.DataModel.ColorPortrait.BROWNHAIR;
							break;
						}
						case 10:
						{
							color = LorriTra.DataModel.ColorPortrait.BLACKHAIR;
							break;
						}
						case 11:
						{
							color = LorriTra.DataModel.ColorPortrait.BLUEEYES;
							break;
						}
						case 12:
						{
							color = LorriTra.DataModel.ColorPortrait.GREENEYES;
							break;
						}
						case 13:
						{
							color = LorriTra.DataModel.ColorPortrait.BROWNEYES;
							break;
						}
						case 14:
						{
							color = LorriTra.DataModel.ColorPortrait.BLACKEYES;
							break;
						}
						case 15:
						{
							color = LorriTra.DataModel.ColorPortrait.YELLOWACCESSORY;
							break;
						}
						case 16:
						{
							color = LorriTra.DataModel.ColorPortrait.GREENACCESSORY;
							break;
						}
						case 17:
						{
							color = LorriTra.DataModel.ColorPortrait.BLUEACCESSORY;
							break;
						}
						case 18:
						{
							color = LorriTra.DataModel.ColorPortrait.ORANGEACCESSORY;
							break;
						}
						case 19:
						{
							color = LorriTra.DataModel.ColorPortrait.REDACCESSORY;
							break;
						}
						default:
						{
							source.ThrowEnumException(typeof(LorriTra.DataModel.ColorPortrait), number);
							break;
						}
					}
					value.playerPortraitColor = color;
					continue;
				}
				case 4:
				{
					if (value == null)
					{
						ProtoBuf.ProtoReader.NoteObject(value = new LorriTra.DataModel.PlayerBodyPart(), source);
					}
					// The shape is a plain integer with no range check, so any int32 on the wire
					// is stored as is.
					value.playerPortraitShape = source.ReadInt32();
					continue;
				}
				case 6:
				{
					if (value == null)
					{
						ProtoBuf.ProtoReader.NoteObject(value = new LorriTra.DataModel.PlayerBodyPart(), source);
					}
					string text = source.ReadString();
					if (text != null)
					{
						value.playerPortraitSpriteName = text;
					}
					continue;
				}
				case 7:
				{
					if (value == null)
					{
						ProtoBuf.ProtoReader.NoteObject(value = new LorriTra.DataModel.PlayerBodyPart(), source);
					}
					LorriTra.DataModel.DefaultEntryPortrait defaultEntry = default(LorriTra.DataModel.DefaultEntryPortrait);
					// Only 0 (OTHER) and 1 (ISDEFAULT) are accepted. For example, a wire value of
					// 2 goes to ThrowEnumException.
					int number = source.ReadInt32();
					switch (number)
					{
						case 0:
						{
							defaultEntry = LorriTra.DataModel.DefaultEntryPortrait.OTHER;
							break;
						}
						case 1:
						{
							defaultEntry = LorriTra.DataModel.DefaultEntryPortrait.ISDEFAULT;
							break;
						}
						default:
						{
							source.ThrowEnumException(typeof(LorriTra.DataModel.DefaultEntryPortrait), number);
							break;
						}
					}
					value.isDefault = defaultEntry;
					continue;
				}
				case 8:
				{
					if (value == null)
					{
						ProtoBuf.ProtoReader.NoteObject(value = new LorriTra.DataModel.PlayerBodyPart(), source);
					}
					LorriTra.DataModel.BodyItemState itemState = default(LorriTra.DataModel.BodyItemState);
					// The wire values 0, 1 and 2 map in order to IS_UNLOCK, IS_LOCK and IS_HIDE.
					int number = source.ReadInt32();
					switch (number)
					{
						case 0:
						{
							itemState = LorriTra.DataModel.BodyItemState.IS_UNLOCK;
							break;
						}
						case 1:
						{
							itemState = LorriTra.DataModel.BodyItemState.IS_LOCK;
							break;
						}
						case 2:
						{
							itemState = LorriTra.DataModel.BodyItemState.IS_HIDE;
							break;
						}
						default:
						{
							source.ThrowEnumException(typeof(LorriTra.DataModel.BodyItemState), number);
							break;
						}
					}
					value.itemState = itemState;
					continue;
				}
				case 9:
				{
					if (value == null)
					{
						ProtoBuf.ProtoReader.NoteObject(value = new LorriTra.DataModel.PlayerBodyPart(), source);
					}
					// Starts from the list already held by the object, so decoded integers are
					// appended after any entries already there. A fresh list is used only when the
					// member is null.
					List<int> weights = value.ethniesWeights;
					if (weights == null)
					{
						weights = new List<int>();
					}
					// Accepts both repeated-field encodings. A non-length-delimited wire type
					// means each integer carries its own field header, while WireType.String means
					// a packed block of varints.
					if (source.WireType != ProtoBuf.WireType.String)
					{
						// Keeps the current field number so TryReadFieldHeader consumes only
						// directly following headers of the same field. For example, the sequence
						// 9, 9, 10 reads two weights and then leaves field 10 for the outer loop.
						int fieldNumber = source.FieldNumber;
						do
						{
							weights.Add(source.ReadInt32());
						}
						while (source.TryReadFieldHeader(fieldNumber));
					}
					else
					{
						// For a packed block, StartSubItem bounds reading to the block's length,
						// and HasSubValue reports whether varints remain inside it. EndSubItem
						// must pair with this token so the reader resumes just after the block.
						SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
						while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source))
						{
							weights.Add(source.ReadInt32());
						}
						ProtoBuf.ProtoReader.EndSubItem(token, source);
					}
					continue;
				}
				case 10:
				{
					if (value == null)
					{
						ProtoBuf.ProtoReader.NoteObject(value = new LorriTra.DataModel.PlayerBodyPart(), source);
					}
					// Same two-encoding list read as field 9, appending to the existing
					// indexDependanceListen contents when they are present.
					List<int> listenIndexes = value.indexDependanceListen;
					if (listenIndexes == null)
					{
						listenIndexes = new List<int>();
					}
					if (source.WireType != ProtoBuf.WireType.String)
					{
						int fieldNumber = source.FieldNumber;
						do
						{
							listenIndexes.Add(source.ReadInt32());
						}
						while (source.TryReadFieldHeader(fieldNumber));
					}
					else
					{
						SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
						while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source))
						{
							listenIndexes.Add(source.ReadInt32());
						}
						ProtoBuf.ProtoReader.EndSubItem(token, source);
					}
					continue;
				}
				case 11:
				{
					if (value == null)
					{
						ProtoBuf.ProtoReader.NoteObject(value = new LorriTra.DataModel.PlayerBodyPart(), source);
					}
					// Same two-encoding list read as field 9, appending to the existing
					// indexDependanceTrigger contents when they are present.
					List<int> triggerIndexes = value.indexDependanceTrigger;
					if (triggerIndexes == null)
					{
						triggerIndexes = new List<int>();
					}
					if (source.WireType != ProtoBuf.WireType.String)
					{
						int fieldNumber = source.FieldNumber;
						do
						{
							triggerIndexes.Add(source.ReadInt32());
						}
						while (source.TryReadFieldHeader(fieldNumber));
					}
					else
					{
						SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
						while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source))
						{
							triggerIndexes.Add(source.ReadInt32());
						}
						ProtoBuf.ProtoReader.EndSubItem(token, source);
					}
					continue;
				}
				case 12:
				{
					if (value == null)
					{
						ProtoBuf.ProtoReader.NoteObject(value = new LorriTra.DataModel.PlayerBodyPart(), source);
					}
					string text = source.ReadString();
					if (text != null)
					{
						value.playerPortraitSpriteNameDependance = text;
					}
					continue;
				}
				case 13:
				{
					if (value == null)
					{
						ProtoBuf.ProtoReader.NoteObject(value = new LorriTra.DataModel.PlayerBodyPart(), source);
					}
					// The bool is written over the previous value unconditionally, unlike the
					// string fields, which skip null reads.
					value.shouldHideColor = source.ReadBoolean();
					continue;
				}
				case 14:
				{
					if (value == null)
					{
						ProtoBuf.ProtoReader.NoteObject(value = new LorriTra.DataModel.PlayerBodyPart(), source);
					}
					string text = source.ReadString();
					if (text != null)
					{
						// A null read keeps the earlier fallback sprite name.
						value.playerPortraitSpriteNameIfNotAvailable = text;
					}
					continue;
				}
				case 15:
				{
					if (value == null)
					{
						ProtoBuf.ProtoReader.NoteObject(value = new LorriTra.DataModel.PlayerBodyPart(), source);
					}
					string text = source.ReadString();
					if (text != null)
					{
						// A null read keeps the earlier sprite name for this variant.
						value.playerPortraitSpriteNameIfWimbledon = text;
					}
					continue;
				}
			}
			// Only unmatched field numbers reach this point, because every matched case ends with
			// continue. The object is still created first, so unknown-only input yields a non-null
			// result.
			if (value == null)
			{
				ProtoBuf.ProtoReader.NoteObject(value = new LorriTra.DataModel.PlayerBodyPart(), source);
			}
			// Stores the unknown field through IExtensible so a later Write can append it again
			// with AppendExtensionData.
			source.AppendExtensionData((IExtensible)value);
		}
		// Covers input with no fields at all, such as a zero-length sub-message, so the caller
		// still gets an instance.
		if (value == null)
		{
			ProtoBuf.ProtoReader.NoteObject(value = new LorriTra.DataModel.PlayerBodyPart(), source);
		}
		return value;
	}

	/// <summary>
	/// Emits playerTacticsNumber as field 1 and pickableTactics as field 2, both as varints,
	/// skipping any that equal 0.
	/// </summary>
	private static void Write(LorriTra.DataModel.PlayerPickableTactics value, ProtoBuf.ProtoWriter dest)
	{
		// Only the exact type is serializable here. A derived instance goes to
		// ThrowUnexpectedSubtype rather than being written as the base type.
		if (value.GetType() != typeof(LorriTra.DataModel.PlayerPickableTactics))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(LorriTra.DataModel.PlayerPickableTactics), value.GetType());
		}
		// Zero is treated as the default and left off the wire. Read then leaves that member
		// untouched, so a pre-filled object keeps its old value when the writer had 0.
		int tacticsNumber = value.playerTacticsNumber;
		if (tacticsNumber != 0)
		{
			{ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);ProtoBuf.ProtoWriter.WriteInt32(tacticsNumber, dest);}
		}
		int pickableTactics = value.pickableTactics;
		if (pickableTactics != 0)
		{
			{ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);ProtoBuf.ProtoWriter.WriteInt32(pickableTactics, dest);}
		}
		// Re-emits fields that an earlier Read could not map, after the known fields.
		ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
	}

	/// <summary>
	/// Reads the two integer fields written by the matching Write, and routes anything else to
	/// extension data. It returns a new instance when value is null, even for empty input.
	/// </summary>
	private static LorriTra.DataModel.PlayerPickableTactics Read(LorriTra.DataModel.PlayerPickableTactics value, ProtoBuf.ProtoReader source)
	{
		// A nested call from PlayerPickingRule runs inside that caller's StartSubItem bounds, so
		// this loop ends at the sub-message boundary.
		while (source.ReadFieldHeader() > 0)
		{
			switch (source.FieldNumber)
			{
				case 1:
				{
					if (value == null)
					{
						ProtoBuf.ProtoReader.NoteObject(value = new LorriTra.DataModel.PlayerPickableTactics(), source);
					}
					value.playerTacticsNumber = source.ReadInt32();
					continue;
				}
				case 2:
				{
					if (value == null)
					{
						ProtoBuf.ProtoReader.NoteObject(value = new LorriTra.DataModel.PlayerPickableTactics(), source);
					}
					value.pickableTactics = source.ReadInt32();
					continue;
				}
			}
			if (value == null)
			{
				ProtoBuf.ProtoReader.NoteObject(value = new LorriTra.DataModel.PlayerPickableTactics(), source);
			}
			// The cast to IExtensible assumes the type implements it. Unknown fields are kept
			// there for the next Write.
			source.AppendExtensionData((IExtensible)value);
		}
		if (value == null)
		{
			ProtoBuf.ProtoReader.NoteObject(value = new LorriTra.DataModel.PlayerPickableTactics(), source);
		}
		return value;
	}

	/// <summary>
	/// Writes numberWinningSets as field 1 when it is non-zero, then each tactics entry as a
	/// length-delimited field 2.
	/// </summary>
	private static void Write(LorriTra.DataModel.PlayerPickingRule value, ProtoBuf.ProtoWriter dest)
	{
		if (value.GetType() != typeof(LorriTra.DataModel.PlayerPickingRule))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(LorriTra.DataModel.PlayerPickingRule), value.GetType());
		}
		int winningSets = value.numberWinningSets;
		if (winningSets != 0)
		{
			{ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);ProtoBuf.ProtoWriter.WriteInt32(winningSets, dest);}
		}
		// A null list writes nothing, and so does an empty one. Both read back as an absent field.
		List<LorriTra.DataModel.PlayerPickableTactics> items = value.items;
		if (items != null)
		{
			// Iterates through the non-generic IEnumerator and disposes it in finally, so disposal
			// happens even if a nested Write throws.
			IEnumerator enumerator = items.GetEnumerator();
			try
			{
				while (enumerator.MoveNext())
				{
					LorriTra.DataModel.PlayerPickableTactics tactics = (LorriTra.DataModel.PlayerPickableTactics)enumerator.Current;
					{ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(tactics, dest);Write(tactics, dest);ProtoBuf.ProtoWriter.EndSubItem(token, dest);}
				}
			}
			finally
			{
				// The disposable check runs whether the loop finished or threw.
				IDisposable disposable;
				if ((disposable = enumerator as IDisposable) != null)
				{
					disposable.Dispose();
				}
			}
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
	}

	/// <summary>
	/// Mirrors Write for PlayerPickingRule. Field 2 entries are decoded one sub-message at a time
	/// through the PlayerPickableTactics Read.
	/// </summary>
	private static LorriTra.DataModel.PlayerPickingRule Read(LorriTra.DataModel.PlayerPickingRule value, ProtoBuf.ProtoReader source)
	{
		while (source.ReadFieldHeader() > 0)
		{
			switch (source.FieldNumber)
			{
				case 1:
				{
					if (value == null)
					{
						ProtoBuf.ProtoReader.NoteObject(value = new LorriTra.DataModel.PlayerPickingRule(), source);
					}
					value.numberWinningSets = source.ReadInt32();
					continue;
				}
				case 2:
				{
					if (value == null)
					{
						ProtoBuf.ProtoReader.NoteObject(value = new LorriTra.DataModel.PlayerPickingRule(), source);
					}
					List<LorriTra.DataModel.PlayerPickableTactics> items = value.items;
					if (items == null)
					{
						items = new List<LorriTra.DataModel.PlayerPickableTactics>();
					}
					// Repeated message entries are read as separate headers with the same number.
					// For example, three consecutive field 2 headers add three items before
					// control returns to the outer loop.
					int fieldNumber = source.FieldNumber;
					do
					{
						SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
						// Passes null so each entry is a new PlayerPickableTactics, since that
						// Read creates its own instance. StartSubItem and EndSubItem around the
						// call confine it to the entry's length prefix.
						LorriTra.DataModel.PlayerPickableTactics item = Read((LorriTra.DataModel.PlayerPickableTactics)null, source);
						ProtoBuf.ProtoReader.EndSubItem(token, source);
						items.Add(item);
					}
					while (source.TryReadFieldHeader(fieldNumber));
					continue;
				}
			}
			if (value == null)
			{
				ProtoBuf.ProtoReader.NoteObject(value = new LorriTra.DataModel.PlayerPickingRule(), source);
			}
			source.AppendExtensionData((IExtensible)value);
		}
		if (value == null)
		{
			ProtoBuf.ProtoReader.NoteObject(value = new LorriTra.DataModel.PlayerPickingRule(), source);
		}
		return value;
	}

	/// <summary>
	/// Writes each rule in the rules list as a length-delimited field 1. That field is the only
	/// known member of this type.
	/// </summary>
	private static void Write(LorriTra.DataModel.PlayerPickingRules value, ProtoBuf.ProtoWriter dest)
	{
		if (value.GetType() != typeof(LorriTra.DataModel.PlayerPickingRules))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(LorriTra.DataModel.PlayerPickingRules), value.GetType());
		}
		List<LorriTra.DataModel.PlayerPickingRule> rules = value.rules;
		if (rules != null)
		{
			// Each rule is framed with StartSubItem and EndSubItem so its own fields and nested
			// tactics stay inside the length prefix.
			IEnumerator enumerator = rules.GetEnumerator();
			try
			{
				while (enumerator.MoveNext())
				{
					LorriTra.DataModel.PlayerPickingRule rule = (LorriTra.DataModel.PlayerPickingRule)enumerator.Current;
					{ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(rule, dest);Write(rule, dest);ProtoBuf.ProtoWriter.EndSubItem(token, dest);}
				}
			}
			finally
			{
				IDisposable disposable;
				if ((disposable = enumerator as IDisposable) != null)
				{
					disposable.Dispose();
				}
			}
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
	}

	/// <summary>
	/// Top-level decoder for a rules list. It recurses into the PlayerPickingRule Read for each
	/// field 1 entry, which in turn reads the tactics inside it.
	/// </summary>
	private static LorriTra.DataModel.PlayerPickingRules Read(LorriTra.DataModel.PlayerPickingRules value, ProtoBuf.ProtoReader source)
	{
		while (source.ReadFieldHeader() > 0)
		{
			switch (source.FieldNumber)
			{
				case 1:
				{
					if (value == null)
					{
						ProtoBuf.ProtoReader.NoteObject(value = new LorriTra.DataModel.PlayerPickingRules(), source);
					}
					List<LorriTra.DataModel.PlayerPickingRule> rules = value.rules;
					if (rules == null)
					{
						rules = new List<LorriTra.DataModel.PlayerPickingRule>();
					}
					int fieldNumber = source.FieldNumber;
					do
					{
						SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
						// A null argument makes each rule a fresh instance. The token pairing
						// keeps this reader positioned after each rule's bytes.
						LorriTra.DataModel.PlayerPickingRule rule = Read((LorriTra.DataModel.PlayerPickingRule)null, source);
						ProtoBuf.ProtoReader.EndSubItem(token, source);
						rules.Add(rule);
					}
					while (source.TryReadFieldHeader(fieldNumber));
					continue;
				}
			}
			if (value == null)
			{
				ProtoBuf.ProtoReader.NoteObject(value = new LorriTra.DataModel.PlayerPickingRules(), source);
			}
			source.AppendExtensionData((IExtensible)value);
		}
		if (value == null)
		{
			ProtoBuf.ProtoReader.NoteObject(value = new LorriTra.DataModel.PlayerPickingRules(), source);
		}
		return value;
	}

	/// <summary>
	/// Writes the button colour as field 1 using an explicit enum-to-index table, and the order
	/// number as field 2. Both are omitted when zero.
	/// </summary>
	private static void Write(LorriTra.DataModel.PlayerPortraitButtonOrder value, ProtoBuf.ProtoWriter dest)
	{
		if (value.GetType() != typeof(LorriTra.DataModel.PlayerPortraitButtonOrder))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(LorriTra.DataModel.PlayerPortraitButtonOrder), value.GetType());
		}
		LorriTra.DataModel.ColorPortrait colorButton = value.playerPortraitColorButton;
		// The comparison is against the enum's underlying zero, so a zero-valued colour produces
		// no field 1 header at all.
		if (colorButton != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
			// The header is written before the switch, and each case emits the fixed index that
			// the PlayerBodyPart colour read decodes. For example, REDHAIR is written as 8 and
			// REDACCESSORY as 19.
			switch (colorButton)
			{
				case LorriTra.DataModel.ColorPortrait.NOCOLOR:
				{
					ProtoBuf.ProtoWriter.WriteInt32(0, dest);
					break;
				}
				case LorriTra.DataModel.ColorPortrait.YELLOWSKIN:
				{
					ProtoBuf.ProtoWriter.WriteInt32(1, dest);
					break;
				}
				case LorriTra.DataModel.ColorPortrait.WHITESKIN:
				{
					ProtoBuf.ProtoWriter.WriteInt32(2, dest);
					break;
				}
				case LorriTra.DataModel.ColorPortrait.REDSKIN:
				{
					ProtoBuf.ProtoWriter.WriteInt32(3, dest);
					break;
				}
				case LorriTra.DataModel.ColorPortrait.BROWNSKIN:
				{
					ProtoBuf.ProtoWriter.WriteInt32(4, dest);
					break;
				}
				case LorriTra.DataModel.ColorPortrait.BLACKSKIN:
				{
					ProtoBuf.ProtoWriter.WriteInt32(5, dest);
					break;
				}
				case LorriTra.DataModel.ColorPortrait.BLONDLIGHTHAIR:
				{
					ProtoBuf.ProtoWriter.WriteInt32(6, dest);
					break;
				}
				case LorriTra.DataModel.ColorPortrait.BLONDHAIR:
				{
					ProtoBuf.ProtoWriter.WriteInt32(7, dest);
					break;
				}
				case LorriTra.DataModel.ColorPortrait.REDHAIR:
				{
					ProtoBuf.ProtoWriter.WriteInt32(8, dest);
					break;
				}
				case LorriTra.DataModel.ColorPortrait.BROWNHAIR:
				{
					ProtoBuf.ProtoWriter.WriteInt32(9, dest);
					break;
				}
				case LorriTra.DataModel.ColorPortrait.BLACKHAIR:
				{
					ProtoBuf.ProtoWriter.WriteInt32(10, dest);
					break;
				}
				case LorriTra.DataModel.ColorPortrait.BLUEEYES:
				{
					ProtoBuf.ProtoWriter.WriteInt32(11, dest);
					break;
				}
				case LorriTra.DataModel.ColorPortrait.GREENEYES:
				{
					ProtoBuf.ProtoWriter.WriteInt32(12, dest);
					break;
				}
				case LorriTra.DataModel.ColorPortrait.BROWNEYES:
				{
					ProtoBuf.ProtoWriter.WriteInt32(13, dest);
					break;
				}
				case LorriTra.DataModel.ColorPortrait.BLACKEYES:
				{
					ProtoBuf.ProtoWriter.WriteInt32(14, dest);
					break;
				}
				case LorriTra.DataModel.ColorPortrait.YELLOWACCESSORY:
				{
					ProtoBuf.ProtoWriter.WriteInt32(15, dest);
					break;
				}
				case LorriTra.DataModel.ColorPortrait.GREENACCESSORY:
				{
					ProtoBuf.ProtoWriter.WriteInt32(16, dest);
					break;
				}
				case LorriTra.DataModel.ColorPortrait.BLUEACCESSORY:
				{
					ProtoBuf.ProtoWriter.WriteInt32(17, dest);
					break;
				}
				case LorriTra.DataModel.ColorPortrait.ORANGEACCESSORY:
				{
					ProtoBuf.ProtoWriter.WriteInt32(18, dest);
					break;
				}
				case LorriTra.DataModel.ColorPortrait.REDACCESSORY:
				{
					ProtoBuf.ProtoWriter.WriteInt32(19, dest);
					break;
				}
				default:
				{
					// A colour value with no case here goes to ThrowEnumException after its header
					// has already been written.
					ProtoBuf.ProtoWriter.ThrowEnumException(dest, colorButton);
					break;
				}
			}
		}
		// The order is written raw as an int32 with no range check, and only when it is non-zero.
		int buttonOrder = value.playerPortraitColorButtonOrder;
		if (buttonOrder != 0)
		{
			{ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);ProtoBuf.ProtoWriter.WriteInt32(buttonOrder, dest);}
		}
		// Runs last so that stored unknown fields follow the known ones in the output.
		ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
	}
}
