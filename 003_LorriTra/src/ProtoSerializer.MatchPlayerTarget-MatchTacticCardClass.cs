/*
 * Serializes several match configuration types to and from the protobuf wire format with
 * protobuf-net, through static Write and Read overloads on a partial TypeModel. Each class writer
 * first rejects subclasses, then writes every field that differs from its zero, null or empty
 * default under a fixed field number and wire type, and finally appends any stored extension data.
 * Each class reader loops over field headers until the message ends, creates the instance lazily
 * on the first field, registers it with NoteObject, and keeps unrecognised fields as extension
 * data. The MatchPlayerTarget enum is mapped to explicit wire numbers. The tactic card writer
 * nests Effect and ContextTrigger objects as length-delimited sub-items through other Write
 * overloads.
 */
using LorriTra.DataModel;
using ProtoBuf;
using ProtoBuf.Meta;
using System;
using System.Collections.Generic;

public sealed partial class ProtoSerializer : TypeModel
{
	/// <summary>
	/// Encodes the enum as field 1, a varint. Self maps to 1 and Other maps to 2, so the wire
	/// values do not depend on the enum's underlying integers.
	/// </summary>
	private static void Write(MatchPlayerTarget value, ProtoBuf.ProtoWriter dest)
	{
		// The header goes out before the switch, so an undefined value throws after field 1's
		// header has already been written to dest.
		ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
		switch (value)
		{
		default:
			// Any value outside Self and Other, such as an integer cast to the enum, ends here and
			// throws; the break only closes the case.
			ProtoWriter.ThrowEnumException(dest, value);
			break;
		case MatchPlayerTarget.Self:
			ProtoWriter.WriteInt32(1, dest);
			break;
		case MatchPlayerTarget.Other:
			ProtoWriter.WriteInt32(2, dest);
			break;
		}
	}

	/// <summary>
	/// The incoming value is ignored and the result comes only from the wire number. For example, a
	/// wire 2 returns Other and a wire 5 throws.
	/// </summary>
	private static MatchPlayerTarget Read(MatchPlayerTarget value, ProtoBuf.ProtoReader source)
	{
		int num = source.ReadInt32();
		switch (num)
		{
		case 1:
			return MatchPlayerTarget.Self;
		case 2:
			return MatchPlayerTarget.Other;
		default:
			source.ThrowEnumException(typeof(MatchPlayerTarget), num);
			// This return completes the method's return path after the throw call.
			return default(MatchPlayerTarget);
		}
	}

	private static void Write(MatchSimulationSpeedChoice instance, ProtoBuf.ProtoWriter dest)
	{
		// Only the exact type is accepted, because the writer emits just this type's own fields; a
		// derived instance is rejected instead of being written in part.
		if ((object)instance.GetType() != typeof(MatchSimulationSpeedChoice))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(MatchSimulationSpeedChoice), instance.GetType());
		}
		string value = instance.matchSimulationSpeedChoiceId;
		// Null and empty strings are both skipped. A reader therefore gets whatever the new
		// instance starts with and cannot tell which of the two was written.
		if (value != null && value != "")
		{
			ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
			ProtoWriter.WriteString(value, dest);
		}
		float value2 = instance.speedMultiplier;
		// A zero multiplier is omitted. Nonzero values go as Fixed32, the raw 4-byte single, so
		// the value round-trips exactly.
		if (value2 != 0f)
		{
			ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Fixed32, dest);
			ProtoWriter.WriteSingle(value2, dest);
		}
		string value3 = instance.localizationId;
		if (value3 != null && value3 != "")
		{
			ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
			ProtoWriter.WriteString(value3, dest);
		}
		// Writes back fields the reader did not recognise and stored on the instance, so they
		// survive a read-then-write cycle.
		ProtoWriter.AppendExtensionData(instance, dest);
	}

	/// <summary>
	/// An existing instance can be passed in, and fields are then merged into it. When null, an
	/// object is created on the first field seen. ReadFieldHeader returns 0 at the end of the
	/// message or sub-item, which ends the loop.
	/// </summary>
	private static MatchSimulationSpeedChoice Read(MatchSimulationSpeedChoice instance, ProtoBuf.ProtoReader source)
	{
		int num;
		for (;;)
		{
			num = source.ReadFieldHeader();
			if (num <= 0)
			{
				break;
			}
			switch (num)
			{
			case 1:
				// Creation is repeated in every case because any field number, including an
				// unknown one, may arrive first.
				if (instance == null)
				{
					instance = new MatchSimulationSpeedChoice();
					// NoteObject registers the new object with the reader right after
					// construction, before any field is assigned.
					ProtoReader.NoteObject(instance, source);
				}
				string text = source.ReadString();
				// A null result leaves the current id in place rather than clearing it.
				if (text != null)
				{
					instance.matchSimulationSpeedChoiceId = text;
				}
				break;
			case 2:
				if (instance == null)
				{
					instance = new MatchSimulationSpeedChoice();
					ProtoReader.NoteObject(instance, source);
				}
				// Assignment is unconditional, so if field 2 appears twice the last value wins.
				instance.speedMultiplier = source.ReadSingle();
				break;
			case 3:
				if (instance == null)
				{
					instance = new MatchSimulationSpeedChoice();
					ProtoReader.NoteObject(instance, source);
				}
				string text2 = source.ReadString();
				if (text2 != null)
				{
					instance.localizationId = text2;
				}
				break;
			default:
				if (instance == null)
				{
					instance = new MatchSimulationSpeedChoice();
					ProtoReader.NoteObject(instance, source);
				}
				// Unknown field numbers are kept on the instance instead of being dropped; the
				// writer re-emits them later.
				source.AppendExtensionData(instance);
				break;
			}
		}
		// An empty message still yields a fresh default object, so the caller never gets null
		// back.
		if (instance == null)
		{
			instance = new MatchSimulationSpeedChoice();
			ProtoReader.NoteObject(instance, source);
		}
		return instance;
	}

	/// <summary>
	/// Writes fields 1 to 9 in number order. The six reward factors are Fixed32 singles and the two
	/// ranks are plain varints; each is skipped when it is exactly zero.
	/// </summary>
	private static void Write(MatchSoftCurrencyConfiguration instance, ProtoBuf.ProtoWriter dest)
	{
		if ((object)instance.GetType() != typeof(MatchSoftCurrencyConfiguration))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(MatchSoftCurrencyConfiguration), instance.GetType());
		}
		string value = instance.matchSCConfigurationID;
		if (value != null && value != "")
		{
			ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
			ProtoWriter.WriteString(value, dest);
		}
		float value2 = instance.victoryFactor;
		if (value2 != 0f)
		{
			ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Fixed32, dest);
			ProtoWriter.WriteSingle(value2, dest);
		}
		float value3 = instance.defeatFactor;
		if (value3 != 0f)
		{
			ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Fixed32, dest);
			ProtoWriter.WriteSingle(value3, dest);
		}
		float value4 = instance.minimalBaseReward;
		if (value4 != 0f)
		{
			ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Fixed32, dest);
			ProtoWriter.WriteSingle(value4, dest);
		}
		float value5 = instance.resultBaseReward;
		if (value5 != 0f)
		{
			ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Fixed32, dest);
			ProtoWriter.WriteSingle(value5, dest);
		}
		float value6 = instance.victoryRoundFactor;
		if (value6 != 0f)
		{
			ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Fixed32, dest);
			ProtoWriter.WriteSingle(value6, dest);
		}
		float value7 = instance.defeatRoundFactor;
		if (value7 != 0f)
		{
			ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Fixed32, dest);
			ProtoWriter.WriteSingle(value7, dest);
		}
		int value8 = instance.minRank;
		if (value8 != 0)
		{
			// Plain Variant is used, not zigzag, so a negative rank sign-extends to a ten-byte
			// varint. This stays readable but is larger than a small positive value.
			ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, dest);
			ProtoWriter.WriteInt32(value8, dest);
		}
		int value9 = instance.maxRank;
		if (value9 != 0)
		{
			ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, dest);
			ProtoWriter.WriteInt32(value9, dest);
		}
		ProtoWriter.AppendExtensionData(instance, dest);
	}

	/// <summary>
	/// The field numbers here must match the writer one for one, because each case assigns the
	/// member at the same number. For example, a header of 8 fills minRank.
	/// </summary>
	private static MatchSoftCurrencyConfiguration Read(MatchSoftCurrencyConfiguration instance, ProtoBuf.ProtoReader source)
	{
		int num;
		for (;;)
		{
			num = source.ReadFieldHeader();
			if (num <= 0)
			{
				break;
			}
			switch (num)
			{
			case 1:
				if (instance == null)
				{
					instance = new MatchSoftCurrencyConfiguration();
					ProtoReader.NoteObject(instance, source);
				}
				string text = source.ReadString();
				if (text != null)
				{
					instance.matchSCConfigurationID = text;
				}
				break;
			case 2:
				if (instance == null)
				{
					instance = new MatchSoftCurrencyConfiguration();
					ProtoReader.NoteObject(instance, source);
				}
				instance.victoryFactor = source.ReadSingle();
				break;
			case 3:
				if (instance == null)
				{
					instance = new MatchSoftCurrencyConfiguration();
					ProtoReader.NoteObject(instance, source);
				}
				instance.defeatFactor = source.ReadSingle();
				break;
			case 4:
				if (instance == null)
				{
					instance = new MatchSoftCurrencyConfiguration();
					ProtoReader.NoteObject(instance, source);
				}
				instance.minimalBaseReward = source.ReadSingle();
				break;
			case 5:
				if (instance == null)
				{
					instance = new MatchSoftCurrencyConfiguration();
					ProtoReader.NoteObject(instance, source);
				}
				instance.resultBaseReward = source.ReadSingle();
				break;
			case 6:
				if (instance == null)
				{
					instance = new MatchSoftCurrencyConfiguration();
					ProtoReader.NoteObject(instance, source);
				}
				instance.victoryRoundFactor = source.ReadSingle();
				break;
			case 7:
				if (instance == null)
				{
					instance = new MatchSoftCurrencyConfiguration();
					ProtoReader.NoteObject(instance, source);
				}
				instance.defeatRoundFactor = source.ReadSingle();
				break;
			case 8:
				if (instance == null)
				{
					instance = new MatchSoftCurrencyConfiguration();
					ProtoReader.NoteObject(instance, source);
				}
				instance.minRank = source.ReadInt32();
				break;
			case 9:
				if (instance == null)
				{
					instance = new MatchSoftCurrencyConfiguration();
					ProtoReader.NoteObject(instance, source);
				}
				instance.maxRank = source.ReadInt32();
				break;
			default:
				if (instance == null)
				{
					instance = new MatchSoftCurrencyConfiguration();
					ProtoReader.NoteObject(instance, source);
				}
				// An unknown number, for example a field 10 from another writer, is stored as
				// extension data rather than failing the read.
				source.AppendExtensionData(instance);
				break;
			}
		}
		if (instance == null)
		{
			instance = new MatchSoftCurrencyConfiguration();
			ProtoReader.NoteObject(instance, source);
		}
		return instance;
	}

	/// <summary>
	/// Writes the stat definition in the same way: the string id, three int varints and two Fixed32
	/// floats, each skipped at its default.
	/// </summary>
	private static void Write(MatchStatDefinition instance, ProtoBuf.ProtoWriter dest)
	{
		if ((object)instance.GetType() != typeof(MatchStatDefinition))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(MatchStatDefinition), instance.GetType());
		}
		string value = instance.id;
		if (value != null && value != "")
		{
			ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
			ProtoWriter.WriteString(value, dest);
		}
		int value2 = instance.baseWeight;
		if (value2 != 0)
		{
			ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
			ProtoWriter.WriteInt32(value2, dest);
		}
		int value3 = instance.alreadyTriggeredModifier;
		if (value3 != 0)
		{
			ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
			ProtoWriter.WriteInt32(value3, dest);
		}
		float value4 = instance.timeToBeDisplayed;
		if (value4 != 0f)
		{
			ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Fixed32, dest);
			ProtoWriter.WriteSingle(value4, dest);
		}
		int value5 = instance.endlessRallyBeingUsed;
		if (value5 != 0)
		{
			ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
			ProtoWriter.WriteInt32(value5, dest);
		}
		float value6 = instance.cooldown;
		if (value6 != 0f)
		{
			ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Fixed32, dest);
			ProtoWriter.WriteSingle(value6, dest);
		}
		ProtoWriter.AppendExtensionData(instance, dest);
	}

	/// <summary>
	/// This is the mirror of the stat definition writer. Ints come from ReadInt32 and floats from
	/// ReadSingle, matching the wire types written for fields 2 to 6.
	/// </summary>
	private static MatchStatDefinition Read(MatchStatDefinition instance, ProtoBuf.ProtoReader source)
	{
		int num;
		for (;;)
		{
			num = source.ReadFieldHeader();
			if (num <= 0)
			{
				break;
			}
			switch (num)
			{
			case 1:
				if (instance == null)
				{
					instance = new MatchStatDefinition();
					ProtoReader.NoteObject(instance, source);
				}
				string text = source.ReadString();
				if (text != null)
				{
					instance.id = text;
				}
				break;
			case 2:
				if (instance == null)
				{
					instance = new MatchStatDefinition();
					ProtoReader.NoteObject(instance, source);
				}
				instance.baseWeight = source.ReadInt32();
				break;
			case 3:
				if (instance == null)
				{
					instance = new MatchStatDefinition();
					ProtoReader.NoteObject(instance, source);
				}
				instance.alreadyTriggeredModifier = source.ReadInt32();
				break;
			case 4:
				if (instance == null)
				{
					instance = new MatchStatDefinition();
					ProtoReader.NoteObject(instance, source);
				}
				instance.timeToBeDisplayed = source.ReadSingle();
				break;
			case 5:
				if (instance == null)
				{
					instance = new MatchStatDefinition();
					ProtoReader.NoteObject(instance, source);
				}
				instance.endlessRallyBeingUsed = source.ReadInt32();
				break;
			case 6:
				if (instance == null)
				{
					instance = new MatchStatDefinition();
					ProtoReader.NoteObject(instance, source);
				}
				instance.cooldown = source.ReadSingle();
				break;
			default:
				if (instance == null)
				{
					instance = new MatchStatDefinition();
					ProtoReader.NoteObject(instance, source);
				}
				source.AppendExtensionData(instance);
				break;
			}
		}
		if (instance == null)
		{
			instance = new MatchStatDefinition();
			ProtoReader.NoteObject(instance, source);
		}
		return instance;
	}

	/// <summary>
	/// Every member of MatchStatProbability is an int written as a plain varint under fields 1 to
	/// 6. A zero weight is omitted and reads back as the instance's initial value.
	/// </summary>
	private static void Write(MatchStatProbability instance, ProtoBuf.ProtoWriter dest)
	{
		if ((object)instance.GetType() != typeof(MatchStatProbability))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(MatchStatProbability), instance.GetType());
		}
		int value = instance.weightZeroTactics;
		if (value != 0)
		{
			ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
			ProtoWriter.WriteInt32(value, dest);
		}
		int value2 = instance.set1;
		if (value2 != 0)
		{
			ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
			ProtoWriter.WriteInt32(value2, dest);
		}
		int value3 = instance.set2;
		if (value3 != 0)
		{
			ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
			ProtoWriter.WriteInt32(value3, dest);
		}
		int value4 = instance.set3;
		if (value4 != 0)
		{
			ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
			ProtoWriter.WriteInt32(value4, dest);
		}
		int value5 = instance.noStats;
		if (value5 != 0)
		{
			ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
			ProtoWriter.WriteInt32(value5, dest);
		}
		int value6 = instance.baseProba;
		if (value6 != 0)
		{
			ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest);
			ProtoWriter.WriteInt32(value6, dest);
		}
		ProtoWriter.AppendExtensionData(instance, dest);
	}

	/// <summary>
	/// Each of the six numbers sets its own int. Repeated headers overwrite earlier ones, and
	/// numbers outside 1 to 6 fall into the extension data.
	/// </summary>
	private static MatchStatProbability Read(MatchStatProbability instance, ProtoBuf.ProtoReader source)
	{
		int num;
		for (;;)
		{
			num = source.ReadFieldHeader();
			if (num <= 0)
			{
				break;
			}
			switch (num)
			{
			case 1:
				if (instance == null)
				{
					instance = new MatchStatProbability();
					ProtoReader.NoteObject(instance, source);
				}
				instance.weightZeroTactics = source.ReadInt32();
				break;
			case 2:
				if (instance == null)
				{
					instance = new MatchStatProbability();
					ProtoReader.NoteObject(instance, source);
				}
				instance.set1 = source.ReadInt32();
				break;
			case 3:
				if (instance == null)
				{
					instance = new MatchStatProbability();
					ProtoReader.NoteObject(instance, source);
				}
				instance.set2 = source.ReadInt32();
				break;
			case 4:
				if (instance == null)
				{
					instance = new MatchStatProbability();
					ProtoReader.NoteObject(instance, source);
				}
				instance.set3 = source.ReadInt32();
				break;
			case 5:
				if (instance == null)
				{
					instance = new MatchStatProbability();
					ProtoReader.NoteObject(instance, source);
				}
				instance.noStats = source.ReadInt32();
				break;
			case 6:
				if (instance == null)
				{
					instance = new MatchStatProbability();
					ProtoReader.NoteObject(instance, source);
				}
				instance.baseProba = source.ReadInt32();
				break;
			default:
				if (instance == null)
				{
					instance = new MatchStatProbability();
					ProtoReader.NoteObject(instance, source);
				}
				source.AppendExtensionData(instance);
				break;
			}
		}
		if (instance == null)
		{
			instance = new MatchStatProbability();
			ProtoReader.NoteObject(instance, source);
		}
		return instance;
	}

	/// <summary>
	/// The tactic card writer uses field numbers 1 to 9 and then 20 to 31. Scalars are skipped at
	/// their defaults, lists repeat one field per element, and nested Effect and ContextTrigger
	/// objects are written as length-delimited sub-items.
	/// </summary>
	private static void Write(MatchTacticCardClass instance, ProtoBuf.ProtoWriter dest)
	{
		if ((object)instance.GetType() != typeof(MatchTacticCardClass))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(MatchTacticCardClass), instance.GetType());
		}
		string value = instance.matchTacticCardClassId;
		if (value != null && value != "")
		{
			ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
			ProtoWriter.WriteString(value, dest);
		}
		string value2 = instance.matchTacticCardId;
		if (value2 != null && value2 != "")
		{
			ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
			ProtoWriter.WriteString(value2, dest);
		}
		string value3 = instance.iconId;
		if (value3 != null && value3 != "")
		{
			ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
			ProtoWriter.WriteString(value3, dest);
		}
		int value4 = instance.level;
		if (value4 != 0)
		{
			// Level and cooldown use SignedVariant, which is zigzag encoding, so small negatives
			// stay short. For example, -1 is written as 1 and 1 as 2. The reader decodes by the
			// wire type in the header.
			ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.SignedVariant, dest);
			ProtoWriter.WriteInt32(value4, dest);
		}
		int value5 = instance.cooldown;
		if (value5 != 0)
		{
			ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.SignedVariant, dest);
			ProtoWriter.WriteInt32(value5, dest);
		}
		List<MatchTacticCardClass.Effect> value6 = instance.baseEffects;
		// One list variable and one token variable are reused by all three effect lists and both
		// triggers.
		List<MatchTacticCardClass.Effect> list;
		SubItemToken token;
		// A null list writes nothing, and so does an empty list, so the two cases look the same on
		// the wire.
		if (value6 != null)
		{
			list = value6;
			foreach (MatchTacticCardClass.Effect instance2 in list)
			{
				// Each effect gets its own field 6 header, which is a repeated field rather than a
				// packed one.
				ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, dest);
				// StartSubItem and EndSubItem bracket the nested Write so that the sub-item's
				// length prefix matches the bytes written. The token has to be passed back to
				// EndSubItem.
				token = ProtoWriter.StartSubItem(instance2, dest);
				Write(instance2, dest);
				ProtoWriter.EndSubItem(token, dest);
			}
		}
		string value7 = instance.titleId;
		if (value7 != null && value7 != "")
		{
			ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, dest);
			ProtoWriter.WriteString(value7, dest);
		}
		bool value8 = instance.ignoreCooldown;
		// Only true is written; false is the default and is omitted.
		if (value8)
		{
			ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, dest);
			ProtoWriter.WriteBoolean(value8, dest);
		}
		string value9 = instance.skinId;
		if (value9 != null && value9 != "")
		{
			ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.String, dest);
			ProtoWriter.WriteString(value9, dest);
		}
		List<string> value10 = instance.requiredTrainingClassIds;
		if (value10 != null)
		{
			List<string> list2 = value10;
			foreach (string value15 in list2)
			{
				// Each id string is written as its own field 20, keeping the list order. An empty
				// string inside the list is still written, unlike the single-string fields.
				ProtoWriter.WriteFieldHeader(20, ProtoBuf.WireType.String, dest);
				ProtoWriter.WriteString(value15, dest);
			}
		}
		string value11 = instance.descrId;
		if (value11 != null && value11 != "")
		{
			ProtoWriter.WriteFieldHeader(21, ProtoBuf.WireType.String, dest);
			ProtoWriter.WriteString(value11, dest);
		}
		string value12 = instance.contextualBehaviourID;
		if (value12 != null && value12 != "")
		{
			ProtoWriter.WriteFieldHeader(22, ProtoBuf.WireType.String, dest);
			ProtoWriter.WriteString(value12, dest);
		}
		MatchTacticCardClass.ContextTrigger value13 = instance.favorableTrigger;
		// The favourable trigger is a single nested object under field 23, written only when set
		// and framed like the effect sub-items.
		if (value13 != null)
		{
			ProtoWriter.WriteFieldHeader(23, ProtoBuf.WireType.String, dest);
			token = ProtoWriter.StartSubItem(value13, dest);
			Write(value13, dest);
			ProtoWriter.EndSubItem(token, dest);
		}
		List<MatchTacticCardClass.Effect> value14 = instance.favorableEffects;
		if (value14 != null)
		{
			// Favourable effects use field 24, so they stay separate from the base effects in
			// field 6 even though both lists hold the same type.
			list = value14;
			foreach (MatchTacticCardClass.Effect instance3 in list)
			{
				ProtoWriter.WriteFieldHeader(24, ProtoBuf.WireType.String, dest);
				token = ProtoWriter.StartSubItem(instance3, dest);
				Write(instance3, dest);
				ProtoWriter.EndSubItem(token, dest);
			}
		}
		MatchTacticCardClass.ContextTrigger value16 = instance.unfavorableTrigger;
		if (value16 != null)
		{
			// The unfavourable trigger uses field 25 and the same sub-item framing as field 23.
			ProtoWriter.WriteFieldHeader(25, ProtoBuf.WireType.String, dest);
			token = ProtoWriter.StartSubItem(value16, dest);
			Write(value16, dest);
			ProtoWriter.EndSubItem(token, dest);
		}
		List<MatchTacticCardClass.Effect> value17 = instance.unfavorableEffects;
		if (value17 != null)
		{
			list = value17;
			foreach (MatchTacticCardClass.Effect instance4 in list)
			{
				// Unfavourable effects are repeated under field 26, one framed sub-item per
				// element.
				ProtoWriter.WriteFieldHeader(26, ProtoBuf.WireType.String, dest);
				token = ProtoWriter.StartSubItem(instance4, dest);
				Write(instance4, dest);
				ProtoWriter.EndSubItem(token, dest);
			}
		}
		int value18 = instance.duration;
		if (value18 != 0)
		{
			// Duration uses plain Variant, unlike level and cooldown, so a negative duration costs
			// ten bytes.
			ProtoWriter.WriteFieldHeader(27, ProtoBuf.WireType.Variant, dest);
			ProtoWriter.WriteInt32(value18, dest);
		}
		string value19 = instance.frameLevelSpriteId;
		if (value19 != null && value19 != "")
		{
			ProtoWriter.WriteFieldHeader(28, ProtoBuf.WireType.String, dest);
			ProtoWriter.WriteString(value19, dest);
		}
		bool value20 = instance.showOnlyWhenPossessed;
		if (value20)
		{
			ProtoWriter.WriteFieldHeader(29, ProtoBuf.WireType.Variant, dest);
			ProtoWriter.WriteBoolean(value20, dest);
		}
		// The priority value is another plain varint, under field 30, omitted when zero.
		int value21 = instance.priorityPickTacticFinalSet;
		if (value21 != 0)
		{
			ProtoWriter.WriteFieldHeader(30, ProtoBuf.WireType.Variant, dest);
			ProtoWriter.WriteInt32(value21, dest);
		}
		string value22 = instance.matchTacticCardFamily;
		if (value22 != null && value22 != "")
		{
			ProtoWriter.WriteFieldHeader(31, ProtoBuf.WireType.String, dest);
			ProtoWriter.WriteString(value22, dest);
		}
		// Stored unknown fields are appended after all the known ones, so they come last in the
		// output.
		ProtoWriter.AppendExtensionData(instance, dest);
	}
}
