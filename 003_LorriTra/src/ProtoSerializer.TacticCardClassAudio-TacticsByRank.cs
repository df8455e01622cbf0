public sealed partial class ProtoSerializer : ProtoBuf.Meta.TypeModel
{
	/// <summary>
	/// Builds or fills a TacticCardClassAudio from the reader's current message. All 18 known field
	/// numbers are string fields, each copied into its matching member. The object is created only
	/// when the first field arrives, or at the end if the message has no fields. A non-null obj
	/// passed in is updated in place, so fields missing from the stream keep their current values.
	/// </summary>
	private static LorriTra.DataModel.TacticCardClassAudio Read(LorriTra.DataModel.TacticCardClassAudio obj, ProtoBuf.ProtoReader reader)
	{
		int num;
		// ReadFieldHeader returns 0 once the current message or sub-item is used up, which ends
		// the loop; otherwise num is the protobuf field number of the next value.
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
				// This lazy creation is repeated in every case because any field may come first in
				// the stream. Only the first field to arrive creates the instance.
				if (obj == null)
				{
					LorriTra.DataModel.TacticCardClassAudio tacticCardClassAudio = new();
					// The new instance is registered with the reader before its fields are read,
					// so the reader knows about it while nested data is still being read.
					ProtoBuf.ProtoReader.NoteObject(tacticCardClassAudio, reader);
					obj = tacticCardClassAudio;
				}
				var text = reader.ReadString();
				// The value is assigned only when the reader returns a non-null string, so a null
				// result never clears a value already set.
				if (text != null)
				{
					obj.matchTacticCardClassId = text;
				}
				// continue skips the unknown-field handling below the switch; only field numbers
				// that match no case reach it.
				continue;
			case 2:
				if (obj == null)
				{
					LorriTra.DataModel.TacticCardClassAudio tacticCardClassAudio2 = new();
					ProtoBuf.ProtoReader.NoteObject(tacticCardClassAudio2, reader);
					obj = tacticCardClassAudio2;
				}
				var text2 = reader.ReadString();
				if (text2 != null)
				{
					obj.matchTacticCardId = text2;
				}
				continue;
			case 3:
				if (obj == null)
				{
					LorriTra.DataModel.TacticCardClassAudio tacticCardClassAudio3 = new();
					ProtoBuf.ProtoReader.NoteObject(tacticCardClassAudio3, reader);
					obj = tacticCardClassAudio3;
				}
				var text3 = reader.ReadString();
				if (text3 != null)
				{
					obj.favourableContextAudioIndoor = text3;
				}
				continue;
			case 4:
				if (obj == null)
				{
					LorriTra.DataModel.TacticCardClassAudio tacticCardClassAudio4 = new();
					ProtoBuf.ProtoReader.NoteObject(tacticCardClassAudio4, reader);
					obj = tacticCardClassAudio4;
				}
				var text4 = reader.ReadString();
				if (text4 != null)
				{
					obj.unfavourableContextAudioIndoor = text4;
				}
				continue;
			case 5:
				if (obj == null)
				{
					LorriTra.DataModel.TacticCardClassAudio tacticCardClassAudio5 = new();
					ProtoBuf.ProtoReader.NoteObject(tacticCardClassAudio5, reader);
					obj = tacticCardClassAudio5;
				}
				var text5 = reader.ReadString();
				if (text5 != null)
				{
					obj.normalContextAudioIndoor = text5;
				}
				continue;
			case 6:
				if (obj == null)
				{
					LorriTra.DataModel.TacticCardClassAudio tacticCardClassAudio6 = new();
					ProtoBuf.ProtoReader.NoteObject(tacticCardClassAudio6, reader);
					obj = tacticCardClassAudio6;
				}
				var text6 = reader.ReadString();
				if (text6 != null)
				{
					obj.favourableContextAudioOutdoor = text6;
				}
				continue;
			case 7:
				if (obj == null)
				{
					LorriTra.DataModel.TacticCardClassAudio tacticCardClassAudio7 = new();
					ProtoBuf.ProtoReader.NoteObject(tacticCardClassAudio7, reader);
					obj = tacticCardClassAudio7;
				}
				var text7 = reader.ReadString();
				if (text7 != null)
				{
					obj.unfavourableContextAudioOutdoor = text7;
				}
				continue;
			case 8:
				if (obj == null)
				{
					LorriTra.DataModel.TacticCardClassAudio tacticCardClassAudio8 = new();
					ProtoBuf.ProtoReader.NoteObject(tacticCardClassAudio8, reader);
					obj = tacticCardClassAudio8;
				}
				var text8 = reader.ReadString();
				if (text8 != null)
				{
					obj.normalContextAudioOutdoor = text8;
				}
				continue;
			case 9:
				if (obj == null)
				{
					LorriTra.DataModel.TacticCardClassAudio tacticCardClassAudio9 = new();
					ProtoBuf.ProtoReader.NoteObject(tacticCardClassAudio9, reader);
					obj = tacticCardClassAudio9;
				}
				var text9 = reader.ReadString();
				if (text9 != null)
				{
					obj.dismissAudio = text9;
				}
				continue;
			case 10:
				if (obj == null)
				{
					LorriTra.DataModel.TacticCardClassAudio tacticCardClassAudio10 = new();
					ProtoBuf.ProtoReader.NoteObject(tacticCardClassAudio10, reader);
					obj = tacticCardClassAudio10;
				}
				var text10 = reader.ReadString();
				if (text10 != null)
				{
					obj.displayDetailsAudioID = text10;
				}
				continue;
			case 11:
				if (obj == null)
				{
					LorriTra.DataModel.TacticCardClassAudio tacticCardClassAudio11 = new();
					ProtoBuf.ProtoReader.NoteObject(tacticCardClassAudio11, reader);
					obj = tacticCardClassAudio11;
				}
				var text11 = reader.ReadString();
				if (text11 != null)
				{
					obj.unlockedDetailsAudioID = text11;
				}
				continue;
			case 12:
				if (obj == null)
				{
					LorriTra.DataModel.TacticCardClassAudio tacticCardClassAudio12 = new();
					ProtoBuf.ProtoReader.NoteObject(tacticCardClassAudio12, reader);
					obj = tacticCardClassAudio12;
				}
				var text12 = reader.ReadString();
				if (text12 != null)
				{
					obj.lootAudioID = text12;
				}
				continue;
			case 13:
				if (obj == null)
				{
					LorriTra.DataModel.TacticCardClassAudio tacticCardClassAudio13 = new();
					ProtoBuf.ProtoReader.NoteObject(tacticCardClassAudio13, reader);
					obj = tacticCardClassAudio13;
				}
				var text13 = reader.ReadString();
				if (text13 != null)
				{
					// Cases 13 to 18 follow the same pattern as the indoor and outdoor cases
					// above: one string per field number. Reading a number twice keeps the last
					// value.
					obj.favourableContextAudioHittingPartnersIndoor = text13;
				}
				continue;
			case 14:
				if (obj == null)
				{
					LorriTra.DataModel.TacticCardClassAudio tacticCardClassAudio14 = new();
					ProtoBuf.ProtoReader.NoteObject(tacticCardClassAudio14, reader);
					obj = tacticCardClassAudio14;
				}
				var text14 = reader.ReadString();
				if (text14 != null)
				{
					obj.unfavourableContextAudioHittingPartnersIndoor = text14;
				}
				continue;
			case 15:
				if (obj == null)
				{
					LorriTra.DataModel.TacticCardClassAudio tacticCardClassAudio15 = new();
					ProtoBuf.ProtoReader.NoteObject(tacticCardClassAudio15, reader);
					obj = tacticCardClassAudio15;
				}
				var text15 = reader.ReadString();
				if (text15 != null)
				{
					obj.normalContextAudioHittingPartnersIndoor = text15;
				}
				continue;
			case 16:
				if (obj == null)
				{
					LorriTra.DataModel.TacticCardClassAudio tacticCardClassAudio16 = new();
					ProtoBuf.ProtoReader.NoteObject(tacticCardClassAudio16, reader);
					obj = tacticCardClassAudio16;
				}
				var text16 = reader.ReadString();
				if (text16 != null)
				{
					obj.favourableContextAudioHittingPartnersOutdoor = text16;
				}
				continue;
			case 17:
				if (obj == null)
				{
					LorriTra.DataModel.TacticCardClassAudio tacticCardClassAudio17 = new();
					ProtoBuf.ProtoReader.NoteObject(tacticCardClassAudio17, reader);
					obj = tacticCardClassAudio17;
				}
				var text17 = reader.ReadString();
				if (text17 != null)
				{
					obj.unfavourableContextAudioHittingPartnersOutdoor = text17;
				}
				continue;
			case 18:
				if (obj == null)
				{
					LorriTra.DataModel.TacticCardClassAudio tacticCardClassAudio18 = new();
					ProtoBuf.ProtoReader.NoteObject(tacticCardClassAudio18, reader);
					obj = tacticCardClassAudio18;
				}
				var text18 = reader.ReadString();
				if (text18 != null)
				{
					obj.normalContextAudioHittingPartnersOutdoor = text18;
				}
				continue;
			}
			// Field numbers outside 1 to 18 still force the object to exist, because the unknown
			// data has to be attached to it.
			if (obj == null)
			{
				LorriTra.DataModel.TacticCardClassAudio tacticCardClassAudio19 = new();
				ProtoBuf.ProtoReader.NoteObject(tacticCardClassAudio19, reader);
				obj = tacticCardClassAudio19;
			}
			// The unread field is kept as extension data on obj instead of being dropped. The
			// Write methods in this class end with AppendExtensionData, so such fields can be
			// written out again.
			reader.AppendExtensionData(obj);
		}
		// A message with no fields at all still yields a fresh instance rather than null.
		if (obj == null)
		{
			LorriTra.DataModel.TacticCardClassAudio tacticCardClassAudio20 = new();
			ProtoBuf.ProtoReader.NoteObject(tacticCardClassAudio20, reader);
			obj = tacticCardClassAudio20;
		}
		return obj;
	}

	/// <summary>
	/// Writes a TacticContext as protobuf fields 1 to 7. Each field is emitted only when it differs
	/// from its default (zero, null or empty string), and unknown fields kept from an earlier read
	/// are appended last.
	/// </summary>
	private static void Write(LorriTra.DataModel.TacticContext obj, ProtoBuf.ProtoWriter writer)
	{
		// Only the exact type is accepted; an instance of a derived type is rejected, because its
		// extra members would be lost by this field list.
		if (((object)obj).GetType() != typeof(LorriTra.DataModel.TacticContext))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(LorriTra.DataModel.TacticContext), ((object)obj).GetType());
		}
		var contextTriggerType = obj.type;
		// A zero underlying enum value writes nothing. Read then leaves type at its default, since
		// a missing field 1 never reaches the assignment.
		if (contextTriggerType != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
			// Each named ContextTriggerType member is mapped explicitly to its wire number 0 to 6,
			// matching the numbers that Read turns back into members.
			switch (contextTriggerType)
			{
			case LorriTra.DataModel.MatchTacticCardClass.ContextTriggerType.None:
				ProtoBuf.ProtoWriter.WriteInt32(0, writer);
				break;
			case LorriTra.DataModel.MatchTacticCardClass.ContextTriggerType.Surface:
				ProtoBuf.ProtoWriter.WriteInt32(1, writer);
				break;
			case LorriTra.DataModel.MatchTacticCardClass.ContextTriggerType.TieBreak:
				ProtoBuf.ProtoWriter.WriteInt32(2, writer);
				break;
			case LorriTra.DataModel.MatchTacticCardClass.ContextTriggerType.FinalSet:
				ProtoBuf.ProtoWriter.WriteInt32(3, writer);
				break;
			case LorriTra.DataModel.MatchTacticCardClass.ContextTriggerType.LowEnergy:
				ProtoBuf.ProtoWriter.WriteInt32(4, writer);
				break;
			case LorriTra.DataModel.MatchTacticCardClass.ContextTriggerType.LowTL:
				ProtoBuf.ProtoWriter.WriteInt32(5, writer);
				break;
			case LorriTra.DataModel.MatchTacticCardClass.ContextTriggerType.HighTL:
				ProtoBuf.ProtoWriter.WriteInt32(6, writer);
				break;
			default:
				// An underlying value with no named member cannot be given a wire number, so the
				// writer raises an enum error instead of writing a guess.
				ProtoBuf.ProtoWriter.ThrowEnumException(writer, contextTriggerType);
				break;
			}
		}
		// Null and "" are both skipped. For example, nameId = "" writes no field 2, so a later
		// Read leaves nameId at whatever the new object starts with.
		if (obj.nameId != null && !(obj.nameId == ""))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
			ProtoBuf.ProtoWriter.WriteString(obj.nameId, writer);
		}
		if (obj.spriteId != null && !(obj.spriteId == ""))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
			ProtoBuf.ProtoWriter.WriteString(obj.spriteId, writer);
		}
		if (obj.surfaceId != null && !(obj.surfaceId == ""))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
			ProtoBuf.ProtoWriter.WriteString(obj.surfaceId, writer);
		}
		if (obj.usedDescriptionId != null && !(obj.usedDescriptionId == ""))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, writer);
			ProtoBuf.ProtoWriter.WriteString(obj.usedDescriptionId, writer);
		}
		// An energyLevel of 0 is omitted from the stream. Negative values are still written as
		// field 6 varints.
		if (obj.energyLevel != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(obj.energyLevel, writer);
		}
		if (obj.target != null && !(obj.target == ""))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, writer);
			ProtoBuf.ProtoWriter.WriteString(obj.target, writer);
		}
		// Re-emits any unknown fields that Read kept on this object, after all the known fields.
		ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
	}

	/// <summary>
	/// Reads a TacticContext. Field 1 is a varint turned back into a ContextTriggerType, fields 2
	/// to 5 and 7 are strings, and field 6 is an int. Creation, null handling and unknown fields
	/// work as in the TacticCardClassAudio reader.
	/// </summary>
	private static LorriTra.DataModel.TacticContext Read(LorriTra.DataModel.TacticContext obj, ProtoBuf.ProtoReader reader)
	{
		// Declared once outside the loop, so if field 1 appears more than once, each occurrence
		// reassigns it and the last one decides obj.type.
		LorriTra.DataModel.MatchTacticCardClass.ContextTriggerType reference = default;
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
				if (obj == null)
				{
					LorriTra.DataModel.TacticContext tacticContext = new();
					ProtoBuf.ProtoReader.NoteObject(tacticContext, reader);
					obj = tacticContext;
				}
				// The wire number is translated by explicit comparison rather than a cast, so only
				// 0 to 6 can become a member. For example, 4 gives LowEnergy.
				var num2 = reader.ReadInt32();
				if (num2 != 0)
				{
					if (num2 == 1)
					{
						reference = LorriTra.DataModel.MatchTacticCardClass.ContextTriggerType.Surface;
					}
					else if (num2 == 2)
					{
						reference = LorriTra.DataModel.MatchTacticCardClass.ContextTriggerType.TieBreak;
					}
					else if (num2 == 3)
					{
						reference = LorriTra.DataModel.MatchTacticCardClass.ContextTriggerType.FinalSet;
					}
					else if (num2 == 4)
					{
						reference = LorriTra.DataModel.MatchTacticCardClass.ContextTriggerType.LowEnergy;
					}
					else if (num2 == 5)
					{
						reference = LorriTra.DataModel.MatchTacticCardClass.ContextTriggerType.LowTL;
					}
					else if (num2 == 6)
					{
						reference = LorriTra.DataModel.MatchTacticCardClass.ContextTriggerType.HighTL;
					}
					else
					{
						// Any other number, such as 7 or -1, raises an enum error for
						// ContextTriggerType rather than storing an undefined value.
						reader.ThrowEnumException(typeof(LorriTra.DataModel.MatchTacticCardClass.ContextTriggerType), num2);
					}
				}
				else
				{
					reference = LorriTra.DataModel.MatchTacticCardClass.ContextTriggerType.None;
				}
				// Zero takes the else branch and stores None explicitly, so a written 0 and a
				// missing field can give different results when obj already held another value.
				obj.type = reference;
				continue;
			case 2:
				if (obj == null)
				{
					LorriTra.DataModel.TacticContext tacticContext2 = new();
					ProtoBuf.ProtoReader.NoteObject(tacticContext2, reader);
					obj = tacticContext2;
				}
				var text = reader.ReadString();
				if (text != null)
				{
					obj.nameId = text;
				}
				continue;
			case 3:
				if (obj == null)
				{
					LorriTra.DataModel.TacticContext tacticContext3 = new();
					ProtoBuf.ProtoReader.NoteObject(tacticContext3, reader);
					obj = tacticContext3;
				}
				var text2 = reader.ReadString();
				if (text2 != null)
				{
					obj.spriteId = text2;
				}
				continue;
			case 4:
				if (obj == null)
				{
					LorriTra.DataModel.TacticContext tacticContext4 = new();
					ProtoBuf.ProtoReader.NoteObject(tacticContext4, reader);
					obj = tacticContext4;
				}
				var text3 = reader.ReadString();
				if (text3 != null)
				{
					obj.surfaceId = text3;
				}
				continue;
			case 5:
				if (obj == null)
				{
					LorriTra.DataModel.TacticContext tacticContext5 = new();
					ProtoBuf.ProtoReader.NoteObject(tacticContext5, reader);
					obj = tacticContext5;
				}
				var text4 = reader.ReadString();
				if (text4 != null)
				{
					obj.usedDescriptionId = text4;
				}
				continue;
			case 6:
				if (obj == null)
				{
					LorriTra.DataModel.TacticContext tacticContext6 = new();
					ProtoBuf.ProtoReader.NoteObject(tacticContext6, reader);
					obj = tacticContext6;
				}
				// The int is stored unconditionally, so an explicit 0 in the stream overwrites an
				// existing energyLevel.
				int num3 = reader.ReadInt32();
				obj.energyLevel = num3;
				continue;
			case 7:
				if (obj == null)
				{
					LorriTra.DataModel.TacticContext tacticContext7 = new();
					ProtoBuf.ProtoReader.NoteObject(tacticContext7, reader);
					obj = tacticContext7;
				}
				var text5 = reader.ReadString();
				if (text5 != null)
				{
					obj.target = text5;
				}
				continue;
			}
			if (obj == null)
			{
				LorriTra.DataModel.TacticContext tacticContext8 = new();
				ProtoBuf.ProtoReader.NoteObject(tacticContext8, reader);
				obj = tacticContext8;
			}
			// Unknown field numbers are preserved on obj for Write to append again.
			reader.AppendExtensionData(obj);
		}
		if (obj == null)
		{
			LorriTra.DataModel.TacticContext tacticContext9 = new();
			ProtoBuf.ProtoReader.NoteObject(tacticContext9, reader);
			obj = tacticContext9;
		}
		return obj;
	}

	/// <summary>
	/// Writes a TacticFinaleSet. It holds four integer weights, a display time and two nested
	/// picking-rule messages. Zero integers and null sub-objects are left out.
	/// </summary>
	private static void Write(LorriTra.DataModel.TacticFinaleSet obj, ProtoBuf.ProtoWriter writer)
	{
		if (((object)obj).GetType() != typeof(LorriTra.DataModel.TacticFinaleSet))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(LorriTra.DataModel.TacticFinaleSet), ((object)obj).GetType());
		}
		var nbSecondsDisplayPickingTactic = obj.nbSecondsDisplayPickingTactic;
		if (nbSecondsDisplayPickingTactic != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(nbSecondsDisplayPickingTactic, writer);
		}
		var reference = obj.npcPickingRules;
		ProtoBuf.SubItemToken token;
		// A null rule object writes nothing. A non-null one is always written, even if all its own
		// fields turn out to be defaults.
		if (reference != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
			// The nested message is written as a length-delimited block (WireType.String), between
			// StartSubItem and EndSubItem. The nested Write call is the overload for the field's
			// declared type.
			token = ProtoBuf.ProtoWriter.StartSubItem(reference, writer);
			Write(reference, writer);
			ProtoBuf.ProtoWriter.EndSubItem(token, writer);
		}
		var reference2 = obj.playerPickingRules;
		if (reference2 != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
			token = ProtoBuf.ProtoWriter.StartSubItem(reference2, writer);
			Write(reference2, writer);
			ProtoBuf.ProtoWriter.EndSubItem(token, writer);
		}
		// Fields 4 to 7 are independent ints. Each is skipped only when it equals 0; no ordering
		// between the Min and Max values is checked here.
		var playerWeightTacticSameFamilySameLevelMax = obj.playerWeightTacticSameFamilySameLevelMax;
		if (playerWeightTacticSameFamilySameLevelMax != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(playerWeightTacticSameFamilySameLevelMax, writer);
		}
		var playerWeightTacticSameFamilySameLevelMin = obj.playerWeightTacticSameFamilySameLevelMin;
		if (playerWeightTacticSameFamilySameLevelMin != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(playerWeightTacticSameFamilySameLevelMin, writer);
		}
		var playerWeightTacticOtherFamilySameLevelMax = obj.playerWeightTacticOtherFamilySameLevelMax;
		if (playerWeightTacticOtherFamilySameLevelMax != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(playerWeightTacticOtherFamilySameLevelMax, writer);
		}
		var playerWeightTacticOtherFamilySameLevelMin = obj.playerWeightTacticOtherFamilySameLevelMin;
		if (playerWeightTacticOtherFamilySameLevelMin != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(playerWeightTacticOtherFamilySameLevelMin, writer);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
	}

	/// <summary>
	/// Reads a TacticFinaleSet. Integer fields are copied as read, and the two rule fields are read
	/// as nested sub-items by the overload that matches their type.
	/// </summary>
	private static LorriTra.DataModel.TacticFinaleSet Read(LorriTra.DataModel.TacticFinaleSet obj, ProtoBuf.ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
				if (obj == null)
				{
					LorriTra.DataModel.TacticFinaleSet tacticFinaleSet = new();
					ProtoBuf.ProtoReader.NoteObject(tacticFinaleSet, reader);
					obj = tacticFinaleSet;
				}
				int num2 = reader.ReadInt32();
				obj.nbSecondsDisplayPickingTactic = num2;
				continue;
			case 2:
				if (obj == null)
				{
					LorriTra.DataModel.TacticFinaleSet tacticFinaleSet2 = new();
					ProtoBuf.ProtoReader.NoteObject(tacticFinaleSet2, reader);
					obj = tacticFinaleSet2;
				}
				// The existing rule object is passed in, so the nested Read merges into it when it
				// is non-null, or creates a new one when it is null.
				var nPCPickingRules = obj.npcPickingRules;
				// StartSubItem limits the nested read to the block's length, and EndSubItem
				// returns the reader to this message's remaining fields.
				var token = ProtoBuf.ProtoReader.StartSubItem(reader);
				var nPCPickingRules2 = Read(nPCPickingRules, reader);
				ProtoBuf.ProtoReader.EndSubItem(token, reader);
				var nPCPickingRules3 = nPCPickingRules2;
				// The nested Read creates an instance when given null, so the result is normally
				// non-null. The check keeps the existing value if it is not.
				if (nPCPickingRules3 != null)
				{
					obj.npcPickingRules = nPCPickingRules3;
				}
				continue;
			case 3:
				if (obj == null)
				{
					LorriTra.DataModel.TacticFinaleSet tacticFinaleSet3 = new();
					ProtoBuf.ProtoReader.NoteObject(tacticFinaleSet3, reader);
					obj = tacticFinaleSet3;
				}
				var playerPickingRules = obj.playerPickingRules;
				token = ProtoBuf.ProtoReader.StartSubItem(reader);
				var playerPickingRules2 = Read(playerPickingRules, reader);
				ProtoBuf.ProtoReader.EndSubItem(token, reader);
				var playerPickingRules3 = playerPickingRules2;
				if (playerPickingRules3 != null)
				{
					obj.playerPickingRules = playerPickingRules3;
				}
				continue;
			case 4:
				if (obj == null)
				{
					LorriTra.DataModel.TacticFinaleSet tacticFinaleSet4 = new();
					ProtoBuf.ProtoReader.NoteObject(tacticFinaleSet4, reader);
					obj = tacticFinaleSet4;
				}
				int num3 = reader.ReadInt32();
				obj.playerWeightTacticSameFamilySameLevelMax = num3;
				continue;
			case 5:
				if (obj == null)
				{
					LorriTra.DataModel.TacticFinaleSet tacticFinaleSet5 = new();
					ProtoBuf.ProtoReader.NoteObject(tacticFinaleSet5, reader);
					obj = tacticFinaleSet5;
				}
				int num4 = reader.ReadInt32();
				obj.playerWeightTacticSameFamilySameLevelMin = num4;
				continue;
			case 6:
				if (obj == null)
				{
					LorriTra.DataModel.TacticFinaleSet tacticFinaleSet6 = new();
					ProtoBuf.ProtoReader.NoteObject(tacticFinaleSet6, reader);
					obj = tacticFinaleSet6;
				}
				int num5 = reader.ReadInt32();
				obj.playerWeightTacticOtherFamilySameLevelMax = num5;
				continue;
			case 7:
				if (obj == null)
				{
					LorriTra.DataModel.TacticFinaleSet tacticFinaleSet7 = new();
					ProtoBuf.ProtoReader.NoteObject(tacticFinaleSet7, reader);
					obj = tacticFinaleSet7;
				}
				int num6 = reader.ReadInt32();
				obj.playerWeightTacticOtherFamilySameLevelMin = num6;
				continue;
			}
			if (obj == null)
			{
				LorriTra.DataModel.TacticFinaleSet tacticFinaleSet8 = new();
				ProtoBuf.ProtoReader.NoteObject(tacticFinaleSet8, reader);
				obj = tacticFinaleSet8;
			}
			reader.AppendExtensionData(obj);
		}
		if (obj == null)
		{
			LorriTra.DataModel.TacticFinaleSet tacticFinaleSet9 = new();
			ProtoBuf.ProtoReader.NoteObject(tacticFinaleSet9, reader);
			obj = tacticFinaleSet9;
		}
		return obj;
	}

	/// <summary>
	/// Writes a TacticInstance as a string id (field 1) and an int count (field 2). Default values
	/// are omitted.
	/// </summary>
	private static void Write(LorriTra.DataModel.TacticInstance obj, ProtoBuf.ProtoWriter writer)
	{
		if (((object)obj).GetType() != typeof(LorriTra.DataModel.TacticInstance))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(LorriTra.DataModel.TacticInstance), ((object)obj).GetType());
		}
		if (obj.tacticCardClassId != null && !(obj.tacticCardClassId == ""))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
			ProtoBuf.ProtoWriter.WriteString(obj.tacticCardClassId, writer);
		}
		// A count of 0 is not written. For example, count = 3 is written as field 2 varint 3,
		// while count = 0 writes nothing and reads back as the default.
		var count = obj.count;
		if (count != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(count, writer);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
	}

	/// <summary>
	/// Reads a TacticInstance. Field 1 sets tacticCardClassId when the string is non-null, field 2
	/// sets count, and unknown fields become extension data.
	/// </summary>
	private static LorriTra.DataModel.TacticInstance Read(LorriTra.DataModel.TacticInstance obj, ProtoBuf.ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
				if (obj == null)
				{
					LorriTra.DataModel.TacticInstance tacticInstance = new();
					ProtoBuf.ProtoReader.NoteObject(tacticInstance, reader);
					obj = tacticInstance;
				}
				var text = reader.ReadString();
				if (text != null)
				{
					obj.tacticCardClassId = text;
				}
				continue;
			case 2:
				if (obj == null)
				{
					LorriTra.DataModel.TacticInstance tacticInstance2 = new();
					ProtoBuf.ProtoReader.NoteObject(tacticInstance2, reader);
					obj = tacticInstance2;
				}
				int num2 = reader.ReadInt32();
				obj.count = num2;
				continue;
			}
			if (obj == null)
			{
				LorriTra.DataModel.TacticInstance tacticInstance3 = new();
				ProtoBuf.ProtoReader.NoteObject(tacticInstance3, reader);
				obj = tacticInstance3;
			}
			reader.AppendExtensionData(obj);
		}
		if (obj == null)
		{
			LorriTra.DataModel.TacticInstance tacticInstance4 = new();
			ProtoBuf.ProtoReader.NoteObject(tacticInstance4, reader);
			obj = tacticInstance4;
		}
		return obj;
	}

	/// <summary>
	/// Writes a TacticsByRank as its family id string and one varint field 2 entry per rankByLevel
	/// element, in enumeration order.
	/// </summary>
	private static void Write(LorriTra.DataModel.TacticsByRank obj, ProtoBuf.ProtoWriter writer)
	{
		if (((object)obj).GetType() != typeof(LorriTra.DataModel.TacticsByRank))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(LorriTra.DataModel.TacticsByRank), ((object)obj).GetType());
		}
		if (obj.tacticFamilyID != null && !(obj.tacticFamilyID == ""))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
			ProtoBuf.ProtoWriter.WriteString(obj.tacticFamilyID, writer);
		}
		var rankByLevel = obj.rankByLevel;
		if (rankByLevel != null)
		{
			// Elements are written unpacked, each with its own header. For example, {3, 5} becomes
			// tag 16 (field 2, varint), then 3, then tag 16, then 5. An empty list writes nothing.
			var enumerator = rankByLevel.GetEnumerator();
			while (enumerator.MoveNext())
			{
				var num = enumerator.Current;
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(num, writer);
			}
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
	}

	/// <summary>
	/// Reads a TacticsByRank. Field 2 may arrive either as repeated single varints or as one packed
	/// length-delimited block, and both forms are handled.
	/// </summary>
	private static LorriTra.DataModel.TacticsByRank Read(LorriTra.DataModel.TacticsByRank obj, ProtoBuf.ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
				if (obj == null)
				{
					LorriTra.DataModel.TacticsByRank tacticsByRank = new();
					ProtoBuf.ProtoReader.NoteObject(tacticsByRank, reader);
					obj = tacticsByRank;
				}
				var text = reader.ReadString();
				if (text != null)
				{
					obj.tacticFamilyID = text;
				}
				continue;
			case 2:
				if (obj == null)
				{
					LorriTra.DataModel.TacticsByRank tacticsByRank2 = new();
					ProtoBuf.ProtoReader.NoteObject(tacticsByRank2, reader);
					obj = tacticsByRank2;
				}
				// Values are added to the list already on obj when one exists, so reading into an
				// existing object appends to its current contents rather than replacing them.
				var rankByLevel = obj.rankByLevel;
				if (rankByLevel == null)
				{
					rankByLevel = new();
				}
				// A non-String wire type means unpacked values: tag 16 followed by a varint, once
				// per element.
				if (reader.WireType != ProtoBuf.WireType.String)
				{
					var fieldNumber = reader.FieldNumber;
					// The first value follows the header already read. TryReadFieldHeader then
					// takes further adjacent headers for the same field number, so a run like
					// 16,3,16,5 is read in one pass.
					do
					{
						rankByLevel.Add(reader.ReadInt32());
					}
					while (reader.TryReadFieldHeader(fieldNumber));
				}
				else
				{
					// Packed form: tag 18 (field 2, length-delimited), then a byte length, then
					// the varints back to back. For example, 18, 2, 3, 5 yields 3 and 5.
					var token = ProtoBuf.ProtoReader.StartSubItem(reader);
					// HasSubValue reads varints until the packed block's length is used up. A
					// zero-length block adds nothing.
					while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader))
					{
						rankByLevel.Add(reader.ReadInt32());
					}
					ProtoBuf.ProtoReader.EndSubItem(token, reader);
				}
				continue;
			}
			if (obj == null)
			{
				LorriTra.DataModel.TacticsByRank tacticsByRank3 = new();
				ProtoBuf.ProtoReader.NoteObject(tacticsByRank3, reader);
				obj = tacticsByRank3;
			}
			reader.AppendExtensionData(obj);
		}
		if (obj == null)
		{
			LorriTra.DataModel.TacticsByRank tacticsByRank4 = new();
			ProtoBuf.ProtoReader.NoteObject(tacticsByRank4, reader);
			obj = tacticsByRank4;
		}
		// The returned instance is the caller's obj when one was given, otherwise the one created
		// above.
		return obj;
	}
}
