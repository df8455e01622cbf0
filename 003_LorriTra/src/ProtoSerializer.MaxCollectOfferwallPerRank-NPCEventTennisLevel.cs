#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::ProtoBuf;
using global::LorriTra.DataModel;
using pbc = global::ProtoBuf.Serializers;
using System;
using System.Collections.Generic;
using System.ComponentModel;

public sealed partial class ProtoSerializer : global::ProtoBuf.Meta.TypeModel
	{

	/// <summary>
	/// Writes only the body of a MaxCollectOfferwallPerRank: rank as field 1 and max as field 2,
	/// both varint int32. Where this message is nested, the framing comes from the caller's
	/// StartSubItem/EndSubItem pair, as in the NPCEventTennisLevel overload below.
	/// </summary>
	private static void Write(global::LorriTra.DataModel.MaxCollectOfferwallPerRank item, global::ProtoBuf.ProtoWriter writer)
	{
		// The comparison is on the exact runtime type, so an instance of a derived class is
		// rejected with an exception rather than written with only these base fields.
		if ((object)item.GetType() != (object)typeof(global::LorriTra.DataModel.MaxCollectOfferwallPerRank))
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::LorriTra.DataModel.MaxCollectOfferwallPerRank), item.GetType());
		int rank = item.rank;
		// Zero is treated as the default and omitted, so rank = 0 produces no bytes. A reader then
		// leaves rank at whatever the target object already holds.
		if (rank != (int)0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(rank, writer);
		}
		else
		{
		}
		int max = item.max;
		if (max != (int)0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(max, writer);
		}
		else
		{
		}
		// Replays fields that an earlier Read stored as extension data because their numbers were
		// unknown, so those fields survive a read-then-write round trip. The cast requires the
		// type to implement IExtensible.
		global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)item, writer);
	}

	/// <summary>
	/// Fills the passed item, or a new instance when item is null, and returns it. Callers must
	/// keep the returned reference, because the object may be created inside this method.
	/// </summary>
	private static global::LorriTra.DataModel.MaxCollectOfferwallPerRank Read(global::LorriTra.DataModel.MaxCollectOfferwallPerRank item, global::ProtoBuf.ProtoReader reader)
	{
		int fieldNumber;
		// ReadFieldHeader yields the next field number and returns 0 once the current message or
		// sub-item has no more fields, which ends the loop.
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
			switch (fieldNumber)
			{
				case 1:
					// The object is created lazily on whichever field arrives first and is
					// registered with the reader through NoteObject as soon as it exists.
					if ((object)item == null)
					{
						// Example: a stream holding only field 1 with value 5, read with a null
						// item, yields a new object with rank 5 and max left at 0.
						item = new LorriTra.DataModel.MaxCollectOfferwallPerRank() { rank = reader.ReadInt32() };
						global::ProtoBuf.ProtoReader.NoteObject((object)item, reader);
					}
					else item.rank = reader.ReadInt32();
					break;
				// If field 2 appears twice, the later value overwrites the earlier one; every
				// scalar case here follows this last-one-wins rule.
				case 2:
					if ((object)item == null)
					{
						item = new LorriTra.DataModel.MaxCollectOfferwallPerRank() { max = reader.ReadInt32() };
						global::ProtoBuf.ProtoReader.NoteObject((object)item, reader);
					}
					else item.max = reader.ReadInt32();
					break;
				// Unknown field numbers are not dropped; they are copied into the item's extension
				// data, which the matching Write replays through AppendExtensionData.
				default:
					if ((object)item == null)
					{
						item = new LorriTra.DataModel.MaxCollectOfferwallPerRank();
						global::ProtoBuf.ProtoReader.NoteObject((object)item, reader);
					}
					reader.AppendExtensionData((global::ProtoBuf.IExtensible)item);
					break;
			}
		// A message with no fields at all still returns a fresh, registered instance rather than
		// null when null was passed in.
		if ((object)item == null)
		{
			item = new LorriTra.DataModel.MaxCollectOfferwallPerRank();
			global::ProtoBuf.ProtoReader.NoteObject((object)item, reader);
		}
		return item;
	}

	/// <summary>
	/// Writes MaxDisplayedPerType: authorTypeId as a length-delimited string in field 1,
	/// numberMaxDisplay and numberMaxDisplayNewRank as varints in fields 2 and 3.
	/// </summary>
	private static void Write(global::LorriTra.DataModel.MaxDisplayedPerType item, global::ProtoBuf.ProtoWriter writer)
	{
		if ((object)item.GetType() != (object)typeof(global::LorriTra.DataModel.MaxDisplayedPerType))
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::LorriTra.DataModel.MaxDisplayedPerType), item.GetType());
		string authorTypeId = item.authorTypeId;
		// Null and "" both produce no field, so the two cannot be told apart after a round trip.
		if (authorTypeId != null)
		{
			if ((authorTypeId != ""))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(authorTypeId, writer);
			}
			else
			{

			}
		}
		else
		{
		}
		int numberMaxDisplay = item.numberMaxDisplay;
		// A zero count is skipped like every other int here; a negative count is still written, as
		// a varint.
		if (numberMaxDisplay != (int)0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(numberMaxDisplay, writer);
		}
		else
		{
		}
		int numberMaxDisplayNewRank = item.numberMaxDisplayNewRank;
		if (numberMaxDisplayNewRank != (int)0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(numberMaxDisplayNewRank, writer);
		}
		else
		{
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)item, writer);
	}

	/// <summary>
	/// Reads MaxDisplayedPerType. Field 1 is a string and fields 2 and 3 are int32 values; any
	/// other field number goes to extension data.
	/// </summary>
	private static global::LorriTra.DataModel.MaxDisplayedPerType Read(global::LorriTra.DataModel.MaxDisplayedPerType item, global::ProtoBuf.ProtoReader reader)
	{
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
			switch (fieldNumber)
			{
				case 1:
					string authorTypeIdValue;
					if ((object)item == null)
					{
						// On a newly created object, a null result from ReadString is replaced by
						// "", so the string field starts out non-null.
						item = new LorriTra.DataModel.MaxDisplayedPerType() { authorTypeId = (authorTypeIdValue = reader.ReadString()) != null ? authorTypeIdValue : "" };
						global::ProtoBuf.ProtoReader.NoteObject((object)item, reader);
					}
					else
					{
						// On an existing object, a null result leaves the previous value in place,
						// and a non-null value replaces it.
						if ((authorTypeIdValue = reader.ReadString()) != null) item.authorTypeId = authorTypeIdValue;
					}
					break;
				case 2:
					if ((object)item == null)
					{
						item = new LorriTra.DataModel.MaxDisplayedPerType() { numberMaxDisplay = reader.ReadInt32() };
						global::ProtoBuf.ProtoReader.NoteObject((object)item, reader);
					}
					else item.numberMaxDisplay = reader.ReadInt32();
					break;
				case 3:
					if ((object)item == null)
					{
						item = new LorriTra.DataModel.MaxDisplayedPerType() { numberMaxDisplayNewRank = reader.ReadInt32() };
						global::ProtoBuf.ProtoReader.NoteObject((object)item, reader);
					}
					else item.numberMaxDisplayNewRank = reader.ReadInt32();
					break;
				default:
					if ((object)item == null)
					{
						item = new LorriTra.DataModel.MaxDisplayedPerType();
						global::ProtoBuf.ProtoReader.NoteObject((object)item, reader);
					}
					reader.AppendExtensionData((global::ProtoBuf.IExtensible)item);
					break;
			}
		if ((object)item == null)
		{
			item = new LorriTra.DataModel.MaxDisplayedPerType();
			global::ProtoBuf.ProtoReader.NoteObject((object)item, reader);
		}
		return item;
	}

	/// <summary>
	/// Writes MultipleTacticSelling as two varint int32 fields, 1 and 2, each omitted when zero.
	/// </summary>
	private static void Write(global::LorriTra.DataModel.MultipleTacticSelling item, global::ProtoBuf.ProtoWriter writer)
	{
		if ((object)item.GetType() != (object)typeof(global::LorriTra.DataModel.MultipleTacticSelling))
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::LorriTra.DataModel.MultipleTacticSelling), item.GetType());
		// Example: numberTacticsSellable 3 with numberTacticsRequired 0 writes only field 1, so a
		// fresh read yields 3 and 0.
		int numberTacticsSellable = item.numberTacticsSellable;
		if (numberTacticsSellable != (int)0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(numberTacticsSellable, writer);
		}
		else
		{
		}
		int numberTacticsRequired = item.numberTacticsRequired;
		if (numberTacticsRequired != (int)0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(numberTacticsRequired, writer);
		}
		else
		{
		}
		// Unknown fields kept from an earlier read go after the known ones.
		global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)item, writer);
	}

	/// <summary>
	/// Reads MultipleTacticSelling. Fields 1 and 2 are int32 values and other numbers become
	/// extension data; the result is never null.
	/// </summary>
	private static global::LorriTra.DataModel.MultipleTacticSelling Read(global::LorriTra.DataModel.MultipleTacticSelling item, global::ProtoBuf.ProtoReader reader)
	{
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
			switch (fieldNumber)
			{
				case 1:
					if ((object)item == null)
					{
						item = new LorriTra.DataModel.MultipleTacticSelling() { numberTacticsSellable = reader.ReadInt32() };
						global::ProtoBuf.ProtoReader.NoteObject((object)item, reader);
					}
					else item.numberTacticsSellable = reader.ReadInt32();
					break;
				case 2:
					if ((object)item == null)
					{
						item = new LorriTra.DataModel.MultipleTacticSelling() { numberTacticsRequired = reader.ReadInt32() };
						global::ProtoBuf.ProtoReader.NoteObject((object)item, reader);
					}
					else item.numberTacticsRequired = reader.ReadInt32();
					break;
				default:
					if ((object)item == null)
					{
						item = new LorriTra.DataModel.MultipleTacticSelling();
						global::ProtoBuf.ProtoReader.NoteObject((object)item, reader);
					}
					reader.AppendExtensionData((global::ProtoBuf.IExtensible)item);
					break;
			}
		if ((object)item == null)
		{
			item = new LorriTra.DataModel.MultipleTacticSelling();
			global::ProtoBuf.ProtoReader.NoteObject((object)item, reader);
		}
		return item;
	}

	/// <summary>
	/// Writes NPCEventParameters as up to 16 fields in ascending field-number order. Strings are
	/// skipped when null or empty, booleans unless true, ints when zero, and the win tag when it is
	/// NoNPCWinTag.
	/// </summary>
	private static void Write(global::LorriTra.DataModel.NPCEventParameters item, global::ProtoBuf.ProtoWriter writer)
	{
		if ((object)item.GetType() != (object)typeof(global::LorriTra.DataModel.NPCEventParameters))
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::LorriTra.DataModel.NPCEventParameters), item.GetType());
		// The property NPCConfigID is read once into a local, so the null check and the write both
		// see the same value.
		string npcConfigId = item.NPCConfigID;
		if (npcConfigId != null)
		{
			if ((npcConfigId != ""))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(npcConfigId, writer);
			}
			else
			{

			}
		}
		else
		{
		}
		string eventCampaignConfigId = item.eventCampaignConfigID;
		if (eventCampaignConfigId != null)
		{
			if ((eventCampaignConfigId != ""))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(eventCampaignConfigId, writer);
			}
			else
			{

			}
		}
		else
		{
		}
		// False is the default for a boolean and is not written; only true emits field 3.
		bool isABossOfEvent = item.isABossOfEvent;
		if (isABossOfEvent)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteBoolean(isABossOfEvent, writer);
		}
		else
		{
		}
		string countryCode = item.countryCode;
		if (countryCode != null)
		{
			if ((countryCode != ""))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(countryCode, writer);
			}
			else
			{

			}
		}
		else
		{
		}
		string firstName = item.firstName;
		if (firstName != null)
		{
			if ((firstName != ""))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(firstName, writer);
			}
			else
			{

			}
		}
		else
		{
		}
		string lastName = item.lastName;
		if (lastName != null)
		{
			if ((lastName != ""))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(lastName, writer);
			}
			else
			{

			}
		}
		else
		{
		}
		string eventPortraitId = item.eventPortraitID;
		if (eventPortraitId != null)
		{
			if ((eventPortraitId != ""))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(eventPortraitId, writer);
			}
			else
			{

			}
		}
		else
		{
		}
		// A null list writes nothing, and so does an empty one. Each element gets its own field-8
		// header as a separate repeated entry rather than a packed block, and elements are written
		// even when they are "".
		List<string> bodyPartsExtra = item.portraitListIDBodyPartsExtra;
		if (bodyPartsExtra != null)
		{
			List<string> parts = bodyPartsExtra;
			for (int i = 0; i < parts.Count; ++i)
			{
				string part = parts[i];
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(part, writer);
			};
		}
		else
		{
		}
		// playStyle follows the same rule as the other strings: it is written as field 9 only when
		// non-null and non-empty.
		string playStyle = item.playStyle;
		if (playStyle != null)
		{
			if ((playStyle != ""))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(playStyle, writer);
			}
			else
			{

			}
		}
		else
		{
		}
		// NoNPCWinTag counts as the default and is not written at all. The other tags pass through
		// the switch to fixed wire numbers: StraightsetWin_Against_Weaker becomes 2 and
		// Win_Against_Weaker becomes 3.
		LorriTra.DataModel.NPCWinTag winAgainstTag = item.winAgainstTag;
		if (winAgainstTag != NPCWinTag.NoNPCWinTag)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, writer);
			switch (winAgainstTag)
			{
				case NPCWinTag.NoNPCWinTag:
					global::ProtoBuf.ProtoWriter.WriteInt32((int)1, writer);
					break;
				case NPCWinTag.StraightsetWin_Against_Weaker:
					global::ProtoBuf.ProtoWriter.WriteInt32((int)2, writer);
					break;
				case NPCWinTag.Win_Against_Weaker:
					global::ProtoBuf.ProtoWriter.WriteInt32((int)3, writer);
					break;
				// Any value outside the named tags, such as an integer cast to the enum, raises
				// through ThrowEnumException after the field-10 header has already been written.
				default:
					global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, winAgainstTag);
					break;
			}
		}
		else
		{
		}
		// Fields 11 to 13 are plain int32 varints and follow the omit-on-zero rule.
		int tennisLevelConfigParameter = item.tennisLevelConfigParameter;
		if (tennisLevelConfigParameter != (int)0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(tennisLevelConfigParameter, writer);
		}
		else
		{
		}
		int rankParameter1 = item.rankParameter1;
		if (rankParameter1 != (int)0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(rankParameter1, writer);
		}
		else
		{
		}
		int rankParameter2 = item.rankParameter2;
		if (rankParameter2 != (int)0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(rankParameter2, writer);
		}
		else
		{
		}
		// Field 14 is written only when true, matching field 3.
		bool canBePickedTwiceRow = item.canBePickedTwiceRow;
		if (canBePickedTwiceRow)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(14, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteBoolean(canBePickedTwiceRow, writer);
		}
		else
		{
		}
		// Fields 15 and 16 repeat the null-or-empty string rule of fields 1 to 9.
		string alternativePortraitSpriteId = item.alternativePortraitSpriteId;
		if (alternativePortraitSpriteId != null)
		{
			if ((alternativePortraitSpriteId != ""))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(15, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(alternativePortraitSpriteId, writer);
			}
			else
			{

			}
		}
		else
		{
		}
		string alternativeThreeLettersId = item.alternativeThreeLettersId;
		if (alternativeThreeLettersId != null)
		{
			if ((alternativeThreeLettersId != ""))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(16, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(alternativeThreeLettersId, writer);
			}
			else
			{

			}
		}
		else
		{
		}
		// Replays any unknown fields kept from an earlier read, after all 16 known fields.
		global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)item, writer);
	}

	/// <summary>
	/// Reads NPCEventParameters field by field. Strings, booleans and ints are assigned directly,
	/// field 8 accumulates a list, and field 10 is decoded from wire numbers into the enum.
	/// </summary>
	private static global::LorriTra.DataModel.NPCEventParameters Read(global::LorriTra.DataModel.NPCEventParameters item, global::ProtoBuf.ProtoReader reader)
	{
		// Holds the decoded enum between the switch and the assignment into item, starting from
		// the enum's default value.
		LorriTra.DataModel.NPCWinTag winAgainstTag = default(LorriTra.DataModel.NPCWinTag);
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
			switch (fieldNumber)
			{
				case 1:
					string npcConfigIdValue;
					if ((object)item == null)
					{
						// Same null-to-"" guard as the other string fields when the object is
						// created by this field.
						item = new LorriTra.DataModel.NPCEventParameters() { NPCConfigID = (npcConfigIdValue = reader.ReadString()) != null ? npcConfigIdValue : "" };
						global::ProtoBuf.ProtoReader.NoteObject((object)item, reader);
					}
					else
					{
						if ((npcConfigIdValue = reader.ReadString()) != null) item.NPCConfigID = npcConfigIdValue;
					}
					break;
				case 2:
					string eventCampaignConfigIdValue;
					if ((object)item == null)
					{
						item = new LorriTra.DataModel.NPCEventParameters() { eventCampaignConfigID = (eventCampaignConfigIdValue = reader.ReadString()) != null ? eventCampaignConfigIdValue : "" };
						global::ProtoBuf.ProtoReader.NoteObject((object)item, reader);
					}
					else
					{
						if ((eventCampaignConfigIdValue = reader.ReadString()) != null) item.eventCampaignConfigID = eventCampaignConfigIdValue;
					}
					break;
				case 3:
					if ((object)item == null)
					{
						// ReadBoolean maps the varint to a bool; a set value arrives here only as
						// true, because the writer skips false.
						item = new LorriTra.DataModel.NPCEventParameters() { isABossOfEvent = reader.ReadBoolean() };
						global::ProtoBuf.ProtoReader.NoteObject((object)item, reader);
					}
					else item.isABossOfEvent = reader.ReadBoolean();
					break;
				case 4:
					string countryCodeValue;
					if ((object)item == null)
					{
						item = new LorriTra.DataModel.NPCEventParameters() { countryCode = (countryCodeValue = reader.ReadString()) != null ? countryCodeValue : "" };
						global::ProtoBuf.ProtoReader.NoteObject((object)item, reader);
					}
					else
					{
						if ((countryCodeValue = reader.ReadString()) != null) item.countryCode = countryCodeValue;
					}
					break;
				case 5:
					string firstNameValue;
					if ((object)item == null)
					{
						item = new LorriTra.DataModel.NPCEventParameters() { firstName = (firstNameValue = reader.ReadString()) != null ? firstNameValue : "" };
						global::ProtoBuf.ProtoReader.NoteObject((object)item, reader);
					}
					else
					{
						if ((firstNameValue = reader.ReadString()) != null) item.firstName = firstNameValue;
					}
					break;
				case 6:
					string lastNameValue;
					if ((object)item == null)
					{
						item = new LorriTra.DataModel.NPCEventParameters() { lastName = (lastNameValue = reader.ReadString()) != null ? lastNameValue : "" };
						global::ProtoBuf.ProtoReader.NoteObject((object)item, reader);
					}
					else
					{
						if ((lastNameValue = reader.ReadString()) != null) item.lastName = lastNameValue;
					}
					break;
				case 7:
					string eventPortraitIdValue;
					if ((object)item == null)
					{
						item = new LorriTra.DataModel.NPCEventParameters() { eventPortraitID = (eventPortraitIdValue = reader.ReadString()) != null ? eventPortraitIdValue : "" };
						global::ProtoBuf.ProtoReader.NoteObject((object)item, reader);
					}
					else
					{
						if ((eventPortraitIdValue = reader.ReadString()) != null) item.eventPortraitID = eventPortraitIdValue;
					}
					break;
				// Field 8 can repeat, and each string becomes one list entry.
				case 8:
					List<string> bodyPartsExtra;
					// The item is created before the list is touched, because the list lives on
					// the item.
					if ((object)item == null)
					{
						item = new LorriTra.DataModel.NPCEventParameters();
						global::ProtoBuf.ProtoReader.NoteObject((object)item, reader);
					}
					// When the item already has a list, the entries are added to it after its
					// existing contents rather than replacing them.
					bodyPartsExtra = item.portraitListIDBodyPartsExtra;
					if ((object)bodyPartsExtra == null) bodyPartsExtra = new List<string>();
					// Remembering the field number lets the do/while keep reading consecutive
					// entries of the same field. For example, three adjacent field-8 strings are
					// read in one pass, and TryReadFieldHeader consumes the next header only when
					// it matches.
					int bodyPartsExtraField = (int)reader.FieldNumber;
					do
					{
						bodyPartsExtra.Add(reader.ReadString());
					} while (reader.TryReadFieldHeader(field: (int)bodyPartsExtraField));
					break;
				case 9:
					string playStyleValue;
					if ((object)item == null)
					{
						item = new LorriTra.DataModel.NPCEventParameters() { playStyle = (playStyleValue = reader.ReadString()) != null ? playStyleValue : "" };
						global::ProtoBuf.ProtoReader.NoteObject((object)item, reader);
					}
					else
					{
						if ((playStyleValue = reader.ReadString()) != null) item.playStyle = playStyleValue;
					}
					break;
				case 10:
					// The object must exist before decoding, because the enum value is stored into
					// it only after the switch.
					if ((object)item == null)
					{
						item = new LorriTra.DataModel.NPCEventParameters();
						global::ProtoBuf.ProtoReader.NoteObject((object)item, reader);
					}
					// Wire value 1 maps to NoNPCWinTag, 2 to StraightsetWin_Against_Weaker and 3
					// to Win_Against_Weaker. Any other value, for example 7, throws through
					// ThrowEnumException.
					int winAgainstValue = reader.ReadInt32();
					switch (winAgainstValue)
					{
						case 1:
							winAgainstTag = NPCWinTag.NoNPCWinTag;
							break;
						case 2:
							winAgainstTag = NPCWinTag.StraightsetWin_Against_Weaker;
							break;
						case 3:
							winAgainstTag = NPCWinTag.Win_Against_Weaker;
							break;
						default:
							reader.ThrowEnumException(typeof(LorriTra.DataModel.NPCWinTag), winAgainstValue);
							break;
					}
					item.winAgainstTag = winAgainstTag;
					break;
				// Fields 11 to 13 are int32 values that overwrite on repeat, like fields 1 to 7
				// and 9.
				case 11:
					if ((object)item == null)
					{
						item = new LorriTra.DataModel.NPCEventParameters() { tennisLevelConfigParameter = reader.ReadInt32() };
						global::ProtoBuf.ProtoReader.NoteObject((object)item, reader);
					}
					else item.tennisLevelConfigParameter = reader.ReadInt32();
					break;
				case 12:
					if ((object)item == null)
					{
						item = new LorriTra.DataModel.NPCEventParameters() { rankParameter1 = reader.ReadInt32() };
						global::ProtoBuf.ProtoReader.NoteObject((object)item, reader);
					}
					else item.rankParameter1 = reader.ReadInt32();
					break;
				case 13:
					if ((object)item == null)
					{
						item = new LorriTra.DataModel.NPCEventParameters() { rankParameter2 = reader.ReadInt32() };
						global::ProtoBuf.ProtoReader.NoteObject((object)item, reader);
					}
					else item.rankParameter2 = reader.ReadInt32();
					break;
				// Field 14 follows the same boolean handling as field 3.
				case 14:
					if ((object)item == null)
					{
						item = new LorriTra.DataModel.NPCEventParameters() { canBePickedTwiceRow = reader.ReadBoolean() };
						global::ProtoBuf.ProtoReader.NoteObject((object)item, reader);
					}
					else item.canBePickedTwiceRow = reader.ReadBoolean();
					break;
				case 15:
					string alternativePortraitSpriteIdValue;
					if ((object)item == null)
					{
						item = new LorriTra.DataModel.NPCEventParameters() { alternativePortraitSpriteId = (alternativePortraitSpriteIdValue = reader.ReadString()) != null ? alternativePortraitSpriteIdValue : "" };
						global::ProtoBuf.ProtoReader.NoteObject((object)item, reader);
					}
					else
					{
						if ((alternativePortraitSpriteIdValue = reader.ReadString()) != null) item.alternativePortraitSpriteId = alternativePortraitSpriteIdValue;
					}
					break;
				case 16:
					string alternativeThreeLettersIdValue;
					if ((object)item == null)
					{
						item = new LorriTra.DataModel.NPCEventParameters() { alternativeThreeLettersId = (alternativeThreeLettersIdValue = reader.ReadString()) != null ? alternativeThreeLettersIdValue : "" };
						global::ProtoBuf.ProtoReader.NoteObject((object)item, reader);
					}
					else
					{
						if ((alternativeThreeLettersIdValue = reader.ReadString()) != null) item.alternativeThreeLettersId = alternativeThreeLettersIdValue;
					}
					break;
				default:
					if ((object)item == null)
					{
						item = new LorriTra.DataModel.NPCEventParameters();
						global::ProtoBuf.ProtoReader.NoteObject((object)item, reader);
					}
					reader.AppendExtensionData((global::ProtoBuf.IExtensible)item);
					break;
			}
		// A message with no fields still returns a new, registered NPCEventParameters.
		if ((object)item == null)
		{
			item = new LorriTra.DataModel.NPCEventParameters();
			global::ProtoBuf.ProtoReader.NoteObject((object)item, reader);
		}
		return item;
	}

	/// <summary>
	/// Writes NPCEventPortrait: eventPortraitID as string field 1, then each body-part id as its
	/// own field-2 entry.
	/// </summary>
	private static void Write(global::LorriTra.DataModel.NPCEventPortrait item, global::ProtoBuf.ProtoWriter writer)
	{
		if ((object)item.GetType() != (object)typeof(global::LorriTra.DataModel.NPCEventPortrait))
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::LorriTra.DataModel.NPCEventPortrait), item.GetType());
		string eventPortraitId = item.eventPortraitID;
		if (eventPortraitId != null)
		{
			if ((eventPortraitId != ""))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(eventPortraitId, writer);
			}
			else
			{

			}
		}
		else
		{
		}
		// Null and empty lists both write nothing; for example, a list ["a", "b"] writes two
		// field-2 strings in list order.
		List<string> bodyParts = item.portraitListIDBodyParts;
		if (bodyParts != null)
		{
			List<string> parts = bodyParts;
			for (int i = 0; i < parts.Count; ++i)
			{
				string part = parts[i];
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(part, writer);
			};
		}
		else
		{
		}
		// Unknown fields kept from an earlier read are appended last.
		global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)item, writer);
	}

	/// <summary>
	/// Reads NPCEventPortrait. Field 1 is the id string, field 2 collects repeated strings, and
	/// other numbers go to extension data.
	/// </summary>
	private static global::LorriTra.DataModel.NPCEventPortrait Read(global::LorriTra.DataModel.NPCEventPortrait item, global::ProtoBuf.ProtoReader reader)
	{
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
			switch (fieldNumber)
			{
				case 1:
					string eventPortraitIdValue;
					if ((object)item == null)
					{
						item = new LorriTra.DataModel.NPCEventPortrait() { eventPortraitID = (eventPortraitIdValue = reader.ReadString()) != null ? eventPortraitIdValue : "" };
						global::ProtoBuf.ProtoReader.NoteObject((object)item, reader);
					}
					else
					{
						if ((eventPortraitIdValue = reader.ReadString()) != null) item.eventPortraitID = eventPortraitIdValue;
					}
					break;
				case 2:
					List<string> bodyParts;
					if ((object)item == null)
					{
						item = new LorriTra.DataModel.NPCEventPortrait();
						global::ProtoBuf.ProtoReader.NoteObject((object)item, reader);
					}
					// An existing list on the item is extended, so the body-part ids arrive in
					// wire order after whatever the list already held.
					bodyParts = item.portraitListIDBodyParts;
					if ((object)bodyParts == null) bodyParts = new List<string>();
					// Consecutive field-2 entries are consumed together through TryReadFieldHeader
					// against this saved number.
					int bodyPartsField = (int)reader.FieldNumber;
					do
					{
						bodyParts.Add(reader.ReadString());
					} while (reader.TryReadFieldHeader(field: (int)bodyPartsField));
					break;
				default:
					if ((object)item == null)
					{
						item = new LorriTra.DataModel.NPCEventPortrait();
						global::ProtoBuf.ProtoReader.NoteObject((object)item, reader);
					}
					reader.AppendExtensionData((global::ProtoBuf.IExtensible)item);
					break;
			}
		if ((object)item == null)
		{
			item = new LorriTra.DataModel.NPCEventPortrait();
			global::ProtoBuf.ProtoReader.NoteObject((object)item, reader);
		}
		return item;
	}

	/// <summary>
	/// Writes NPCEventTennisLevel: eventCampaignID as string field 1, then the interval list as
	/// field 2 and the repartition list as field 3, each element being a nested message.
	/// </summary>
	private static void Write(global::LorriTra.DataModel.NPCEventTennisLevel item, global::ProtoBuf.ProtoWriter writer)
	{
		if ((object)item.GetType() != (object)typeof(global::LorriTra.DataModel.NPCEventTennisLevel))
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::LorriTra.DataModel.NPCEventTennisLevel), item.GetType());
		string eventCampaignId = item.eventCampaignID;
		if (eventCampaignId != null)
		{
			if ((eventCampaignId != ""))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(eventCampaignId, writer);
			}
			else
			{

			}
		}
		else
		{
		}
		List<LorriTra.DataModel.NPCEventTennisLevelInterval> intervals = item.npcTennisLevelInterval;
		if (intervals != null)
		{
			List<LorriTra.DataModel.NPCEventTennisLevelInterval> intervalList = intervals;
			ProtoBuf.SubItemToken intervalToken;
			for (int i = 0; i < intervalList.Count; ++i)
			{
				LorriTra.DataModel.NPCEventTennisLevelInterval interval = intervalList[i];
				{
					// Each element gets its own field-2 header with WireType.String, which marks
					// it as length-delimited. StartSubItem opens the length scope and EndSubItem
					// closes it with the returned token, so the two calls must stay paired around
					// the nested Write.
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
					intervalToken = global::ProtoBuf.ProtoWriter.StartSubItem((object)interval, writer);
					// Overload resolution on the element's static type picks the
					// NPCEventTennisLevelInterval overload of Write in this class.
					Write(interval, writer);
					global::ProtoBuf.ProtoWriter.EndSubItem(intervalToken, writer);
				}
			};
		}
		else
		{
		}
		// Repartitions use the same sub-item framing, under field 3.
		List<LorriTra.DataModel.NPCEventTennisLevelRepartition> repartitions = item.npcEventTennisLevelRepartition;
		if (repartitions != null)
		{
			List<LorriTra.DataModel.NPCEventTennisLevelRepartition> repartitionList = repartitions;
			ProtoBuf.SubItemToken repartitionToken;
			for (int i = 0; i < repartitionList.Count; ++i)
			{
				LorriTra.DataModel.NPCEventTennisLevelRepartition repartition = repartitionList[i];
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
					repartitionToken = global::ProtoBuf.ProtoWriter.StartSubItem((object)repartition, writer);
					// This resolves to the NPCEventTennisLevelRepartition overload, which writes
					// only the element's body inside the open sub-item.
					Write(repartition, writer);
					global::ProtoBuf.ProtoWriter.EndSubItem(repartitionToken, writer);
				}
			};
		}
		else
		{
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)item, writer);
	}

	/// <summary>
	/// Reads NPCEventTennisLevel. Field 1 is the campaign id, and fields 2 and 3 are repeated
	/// nested messages, each decoded by its own Read overload.
	/// </summary>
	private static global::LorriTra.DataModel.NPCEventTennisLevel Read(global::LorriTra.DataModel.NPCEventTennisLevel item, global::ProtoBuf.ProtoReader reader)
	{
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
			switch (fieldNumber)
			{
				case 1:
					string eventCampaignIdValue;
					if ((object)item == null)
					{
						item = new LorriTra.DataModel.NPCEventTennisLevel() { eventCampaignID = (eventCampaignIdValue = reader.ReadString()) != null ? eventCampaignIdValue : "" };
						global::ProtoBuf.ProtoReader.NoteObject((object)item, reader);
					}
					else
					{
						if ((eventCampaignIdValue = reader.ReadString()) != null) item.eventCampaignID = eventCampaignIdValue;
					}
					break;
				case 2:
					List<LorriTra.DataModel.NPCEventTennisLevelInterval> intervals;
					if ((object)item == null)
					{
						item = new LorriTra.DataModel.NPCEventTennisLevel();
						global::ProtoBuf.ProtoReader.NoteObject((object)item, reader);
					}
					// New intervals are added after any already in the item's existing list.
					intervals = item.npcTennisLevelInterval;
					if ((object)intervals == null) intervals = new List<LorriTra.DataModel.NPCEventTennisLevelInterval>();
					// Saving the field number lets TryReadFieldHeader keep consuming adjacent
					// field-2 sub-messages in one pass.
					int intervalField = (int)reader.FieldNumber;
					ProtoBuf.SubItemToken intervalToken;
					do
					{
						// StartSubItem limits the reader to the nested message's length, so the
						// inner Read's loop ends at the element's end. EndSubItem restores the
						// outer scope and must run before the next header is read.
						intervalToken = global::ProtoBuf.ProtoReader.StartSubItem(reader);
						// Passing null makes the inner Read create and register a fresh object for
						// each element.
						LorriTra.DataModel.NPCEventTennisLevelInterval interval = Read((LorriTra.DataModel.NPCEventTennisLevelInterval)null, reader);
						global::ProtoBuf.ProtoReader.EndSubItem(intervalToken, reader);
						intervals.Add(interval);
					} while (reader.TryReadFieldHeader(field: (int)intervalField));
					break;
				case 3:
					List<LorriTra.DataModel.NPCEventTennisLevelRepartition> repartitions;
					if ((object)item == null)
					{
						item = new LorriTra.DataModel.NPCEventTennisLevel();
						global::ProtoBuf.ProtoReader.NoteObject((object)item, reader);
					}
					repartitions = item.npcEventTennisLevelRepartition;
					if ((object)repartitions == null) repartitions = new List<LorriTra.DataModel.NPCEventTennisLevelRepartition>();
					int repartitionField = (int)reader.FieldNumber;
					ProtoBuf.SubItemToken repartitionToken;
					do
					{
						// Repartitions use the same start, read, end sequence, each read with a
						// null item so every element is new.
						repartitionToken = global::ProtoBuf.ProtoReader.StartSubItem(reader);
						LorriTra.DataModel.NPCEventTennisLevelRepartition repartition = Read((LorriTra.DataModel.NPCEventTennisLevelRepartition)null, reader);
						global::ProtoBuf.ProtoReader.EndSubItem(repartitionToken, reader);
						repartitions.Add(repartition);
					} while (reader.TryReadFieldHeader(field: (int)repartitionField));
					break;
				default:
					if ((object)item == null)
					{
						item = new LorriTra.DataModel.NPCEventTennisLevel();
						global::ProtoBuf.ProtoReader.NoteObject((object)item, reader);
					}
					// Unknown fields at this level are kept on the outer object, separate from any
					// unknown fields inside nested elements.
					reader.AppendExtensionData((global::ProtoBuf.IExtensible)item);
					break;
			}
		// A message with no fields still returns a new, registered NPCEventTennisLevel rather than
		// null.
		if ((object)item == null)
		{
			item = new LorriTra.DataModel.NPCEventTennisLevel();
			global::ProtoBuf.ProtoReader.NoteObject((object)item, reader);
		}
		return item;
	}
	}

#endregion
#pragma warning restore 1591, 0612, 3021, 8981
