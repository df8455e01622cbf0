/*
 * Converts tournament configuration objects to and from the protobuf wire format through
 * protobuf-net's ProtoReader and ProtoWriter, with one hand-written method per direction and type.
 * Each Read method loops over field headers until the current message or sub-message ends. It
 * creates the target object only when the first field or the end arrives and nothing was passed
 * in, dispatches on the field number, and keeps any unrecognised field as extension data. Each
 * Write method first rejects subclasses, then emits only non-default values, then re-emits the
 * stored extension data. A nested OperationStatus goes through the matching Read or Write
 * overload, wrapped in a StartSubItem/EndSubItem pair that must stay balanced around the inner
 * call.
 */
using System;
using LorriTra.DataModel;
using ProtoBuf;
using System.Collections.Generic;


public sealed partial class ProtoSerializer : ProtoBuf.Meta.TypeModel
{
	/// <summary>
	/// Merges fields from the reader into the given TournamentCategory, or into a new one when null
	/// is passed, and returns the populated object. Fields may arrive in any order, and a repeated
	/// scalar field simply overwrites the earlier value.
	/// </summary>
	private static TournamentCategory Read(TournamentCategory instance, ProtoReader source)
	{
		int num2;
		// ReadFieldHeader returns the next field number, or zero when the current message or
		// sub-item is exhausted, which ends the loop.
		while ((num2 = source.ReadFieldHeader()) > 0)
		{
			string text;
			SubItemToken value;
			if (num2 == 1)
			{
				// The instance is built lazily inside each branch, so a caller-supplied object is
				// reused and merged into rather than replaced. NoteObject registers a freshly
				// created object with the reader before any of its fields are filled.
				if (instance == null)
				{
					TournamentCategory tournamentCategory = new TournamentCategory();
					ProtoReader.NoteObject(tournamentCategory, source);
					instance = tournamentCategory;
				}
				// A null string result leaves the existing value untouched, so a merge never
				// clears a field that was already set.
				text = source.ReadString();
				if (text != null)
				{
					instance.tournamentCategoryId = text;
				}
				continue;
			}
			if (num2 == 2)
			{
				if (instance == null)
				{
					TournamentCategory tournamentCategory2 = new TournamentCategory();
					ProtoReader.NoteObject(tournamentCategory2, source);
					instance = tournamentCategory2;
				}
				// The current OperationStatus is handed to the nested reader so that its fields
				// merge into the existing object; the result is assigned back only when it is not
				// null.
				OperationStatus operationStatus2 = instance.operationStatus;
				// StartSubItem limits the reader to the length-prefixed nested message, so the
				// inner Read stops at its end instead of consuming the outer fields; EndSubItem
				// then checks and restores the outer position.
				value = ProtoReader.StartSubItem(source);
				OperationStatus operationStatus3 = Read(operationStatus2, source);
				ProtoReader.EndSubItem(value, source);
				OperationStatus operationStatus = operationStatus3;
				if (operationStatus != null)
				{
					instance.operationStatus = operationStatus;
				}
				continue;
			}
			if (num2 == 3)
			{
				if (instance == null)
				{
					TournamentCategory tournamentCategory3 = new TournamentCategory();
					ProtoReader.NoteObject(tournamentCategory3, source);
					instance = tournamentCategory3;
				}
				text = source.ReadString();
				if (text != null)
				{
					instance.nameId = text;
				}
				continue;
			}
			if (num2 == 4)
			{
				if (instance == null)
				{
					TournamentCategory tournamentCategory4 = new TournamentCategory();
					ProtoReader.NoteObject(tournamentCategory4, source);
					instance = tournamentCategory4;
				}
				text = source.ReadString();
				if (text != null)
				{
					instance.iconId = text;
				}
				continue;
			}
			if (num2 == 5)
			{
				if (instance == null)
				{
					TournamentCategory tournamentCategory5 = new TournamentCategory();
					ProtoReader.NoteObject(tournamentCategory5, source);
					instance = tournamentCategory5;
				}
				// New values are appended to whatever the list already holds, so reading into a
				// populated instance accumulates entries instead of replacing them.
				List<int> list = instance.points;
				if (list == null)
				{
					list = new List<int>();
				}
				int fieldNumber7;
				// A length-delimited wire type means the writer used packed encoding, with all
				// values in one block; any other wire type means one header per element.
				if (source.WireType == WireType.String)
				{
					value = ProtoReader.StartSubItem(source);
					// HasSubValue reports true while bytes remain in the packed block, so a block
					// holding three varints yields three Add calls and then stops.
					while (ProtoReader.HasSubValue(WireType.Variant, source))
					{
						list.Add(source.ReadInt32());
					}
					ProtoReader.EndSubItem(value, source);
				}
				else
				{
					// In unpacked form, TryReadFieldHeader consumes the next header only when it
					// carries the same field number. For example, headers 5,5,7 read two ints here
					// and leave field 7 for the outer loop.
					fieldNumber7 = source.FieldNumber;
					do
					{
						list.Add(source.ReadInt32());
					}
					while (source.TryReadFieldHeader(fieldNumber7));
				}
				continue;
			}
			if (num2 == 6)
			{
				if (instance == null)
				{
					TournamentCategory tournamentCategory6 = new TournamentCategory();
					ProtoReader.NoteObject(tournamentCategory6, source);
					instance = tournamentCategory6;
				}
				List<float> list2 = instance.winnerSimulationConfiguration;
				if (list2 == null)
				{
					list2 = new List<float>();
				}
				int fieldNumber12;
				if (source.WireType == WireType.String)
				{
					value = ProtoReader.StartSubItem(source);
					// Floats use the Fixed32 wire type, so each packed element occupies exactly
					// four bytes.
					while (ProtoReader.HasSubValue(WireType.Fixed32, source))
					{
						list2.Add(source.ReadSingle());
					}
					ProtoReader.EndSubItem(value, source);
				}
				else
				{
					fieldNumber12 = source.FieldNumber;
					do
					{
						list2.Add(source.ReadSingle());
					}
					while (source.TryReadFieldHeader(fieldNumber12));
				}
				continue;
			}
			if (num2 == 7)
			{
				if (instance == null)
				{
					TournamentCategory tournamentCategory7 = new TournamentCategory();
					ProtoReader.NoteObject(tournamentCategory7, source);
					instance = tournamentCategory7;
				}
				text = source.ReadString();
				if (text != null)
				{
					instance.trophyIconId = text;
				}
				continue;
			}
			if (num2 == 8)
			{
				if (instance == null)
				{
					TournamentCategory tournamentCategory8 = new TournamentCategory();
					ProtoReader.NoteObject(tournamentCategory8, source);
					instance = tournamentCategory8;
				}
				// Same packed-or-repeated handling as field 5, applied to a second integer list.
				List<int> list3 = instance.hardCurrencyReward;
				if (list3 == null)
				{
					list3 = new List<int>();
				}
				int fieldNumber17;
				if (source.WireType == WireType.String)
				{
					value = ProtoReader.StartSubItem(source);
					while (ProtoReader.HasSubValue(WireType.Variant, source))
					{
						list3.Add(source.ReadInt32());
					}
					ProtoReader.EndSubItem(value, source);
				}
				else
				{
					fieldNumber17 = source.FieldNumber;
					do
					{
						list3.Add(source.ReadInt32());
					}
					while (source.TryReadFieldHeader(fieldNumber17));
				}
				continue;
			}
			if (num2 == 9)
			{
				if (instance == null)
				{
					TournamentCategory tournamentCategory9 = new TournamentCategory();
					ProtoReader.NoteObject(tournamentCategory9, source);
					instance = tournamentCategory9;
				}
				text = source.ReadString();
				if (text != null)
				{
					instance.categoryImageId = text;
				}
				continue;
			}
			if (num2 == 10)
			{
				if (instance == null)
				{
					TournamentCategory tournamentCategory10 = new TournamentCategory();
					ProtoReader.NoteObject(tournamentCategory10, source);
					instance = tournamentCategory10;
				}
				List<string> list4 = instance.rewardChestClassIds;
				if (list4 == null)
				{
					list4 = new List<string>();
				}
				// String lists have no packed branch because length-delimited values cannot be
				// packed, so only the repeated-header form is read.
				int fieldNumber22 = source.FieldNumber;
				do
				{
					list4.Add(source.ReadString());
				}
				while (source.TryReadFieldHeader(fieldNumber22));
				continue;
			}
			if (num2 == 11)
			{
				if (instance == null)
				{
					TournamentCategory tournamentCategory11 = new TournamentCategory();
					ProtoReader.NoteObject(tournamentCategory11, source);
					instance = tournamentCategory11;
				}
				text = source.ReadString();
				if (text != null)
				{
					instance.audioIDPreMatch = text;
				}
				continue;
			}
			if (num2 == 12)
			{
				if (instance == null)
				{
					TournamentCategory tournamentCategory12 = new TournamentCategory();
					ProtoReader.NoteObject(tournamentCategory12, source);
					instance = tournamentCategory12;
				}
				text = source.ReadString();
				if (text != null)
				{
					instance.audioIDBreak = text;
				}
				continue;
			}
			if (num2 == 13)
			{
				if (instance == null)
				{
					TournamentCategory tournamentCategory13 = new TournamentCategory();
					ProtoReader.NoteObject(tournamentCategory13, source);
					instance = tournamentCategory13;
				}
				text = source.ReadString();
				if (text != null)
				{
					instance.audioIDSetWon = text;
				}
				continue;
			}
			if (num2 == 14)
			{
				if (instance == null)
				{
					TournamentCategory tournamentCategory14 = new TournamentCategory();
					ProtoReader.NoteObject(tournamentCategory14, source);
					instance = tournamentCategory14;
				}
				text = source.ReadString();
				if (text != null)
				{
					instance.audioIDFinalSet = text;
				}
				continue;
			}
			if (num2 == 15)
			{
				if (instance == null)
				{
					TournamentCategory tournamentCategory15 = new TournamentCategory();
					ProtoReader.NoteObject(tournamentCategory15, source);
					instance = tournamentCategory15;
				}
				text = source.ReadString();
				if (text != null)
				{
					instance.audioIDGameSetmatch = text;
				}
				continue;
			}
			if (num2 == 16)
			{
				if (instance == null)
				{
					TournamentCategory tournamentCategory16 = new TournamentCategory();
					ProtoReader.NoteObject(tournamentCategory16, source);
					instance = tournamentCategory16;
				}
				text = source.ReadString();
				if (text != null)
				{
					instance.audioIDYouWon = text;
				}
				continue;
			}
			if (num2 == 17)
			{
				if (instance == null)
				{
					TournamentCategory tournamentCategory17 = new TournamentCategory();
					ProtoReader.NoteObject(tournamentCategory17, source);
					instance = tournamentCategory17;
				}
				text = source.ReadString();
				if (text != null)
				{
					instance.audioIDYouLost = text;
				}
				continue;
			}
			if (num2 == 18)
			{
				if (instance == null)
				{
					TournamentCategory tournamentCategory18 = new TournamentCategory();
					ProtoReader.NoteObject(tournamentCategory18, source);
					instance = tournamentCategory18;
				}
				List<string> list5 = instance.audioIDBracket;
				if (list5 == null)
				{
					list5 = new List<string>();
				}
				int fieldNumber20 = source.FieldNumber;
				do
				{
					list5.Add(source.ReadString());
				}
				while (source.TryReadFieldHeader(fieldNumber20));
				continue;
			}
			if (num2 == 19)
			{
				if (instance == null)
				{
					TournamentCategory tournamentCategory19 = new TournamentCategory();
					ProtoReader.NoteObject(tournamentCategory19, source);
					instance = tournamentCategory19;
				}
				// num2 is reused to hold the value; this is harmless because the loop condition
				// overwrites it with the next header before it is compared again.
				num2 = source.ReadInt32();
				instance.minRank = num2;
				continue;
			}
			if (num2 == 20)
			{
				if (instance == null)
				{
					TournamentCategory tournamentCategory20 = new TournamentCategory();
					ProtoReader.NoteObject(tournamentCategory20, source);
					instance = tournamentCategory20;
				}
				num2 = source.ReadInt32();
				instance.starCount = num2;
				continue;
			}
			if (num2 == 21)
			{
				if (instance == null)
				{
					TournamentCategory tournamentCategory21 = new TournamentCategory();
					ProtoReader.NoteObject(tournamentCategory21, source);
					instance = tournamentCategory21;
				}
				num2 = source.ReadInt32();
				instance.weekDuration = num2;
				continue;
			}
			if (num2 == 22)
			{
				if (instance == null)
				{
					TournamentCategory tournamentCategory22 = new TournamentCategory();
					ProtoReader.NoteObject(tournamentCategory22, source);
					instance = tournamentCategory22;
				}
				num2 = source.ReadInt32();
				instance.turnCount = num2;
				continue;
			}
			if (num2 == 23)
			{
				if (instance == null)
				{
					TournamentCategory tournamentCategory23 = new TournamentCategory();
					ProtoReader.NoteObject(tournamentCategory23, source);
					instance = tournamentCategory23;
				}
				num2 = source.ReadInt32();
				instance.groupCount = num2;
				continue;
			}
			if (num2 == 24)
			{
				if (instance == null)
				{
					TournamentCategory tournamentCategory24 = new TournamentCategory();
					ProtoReader.NoteObject(tournamentCategory24, source);
					instance = tournamentCategory24;
				}
				num2 = source.ReadInt32();
				instance.totalGroupParticipants = num2;
				continue;
			}
			if (num2 == 25)
			{
				if (instance == null)
				{
					TournamentCategory tournamentCategory25 = new TournamentCategory();
					ProtoReader.NoteObject(tournamentCategory25, source);
					instance = tournamentCategory25;
				}
				num2 = source.ReadInt32();
				instance.seedCount = num2;
				continue;
			}
			if (num2 == 26)
			{
				if (instance == null)
				{
					TournamentCategory tournamentCategory26 = new TournamentCategory();
					ProtoReader.NoteObject(tournamentCategory26, source);
					instance = tournamentCategory26;
				}
				num2 = source.ReadInt32();
				instance.playerInitialPosition = num2;
				continue;
			}
			if (num2 == 27)
			{
				if (instance == null)
				{
					TournamentCategory tournamentCategory27 = new TournamentCategory();
					ProtoReader.NoteObject(tournamentCategory27, source);
					instance = tournamentCategory27;
				}
				num2 = source.ReadInt32();
				instance.setsGagnants = num2;
				continue;
			}
			if (num2 == 28)
			{
				if (instance == null)
				{
					TournamentCategory tournamentCategory28 = new TournamentCategory();
					ProtoReader.NoteObject(tournamentCategory28, source);
					instance = tournamentCategory28;
				}
				text = source.ReadString();
				if (text != null)
				{
					instance.tournamentCategoryConfigurationId = text;
				}
				continue;
			}
			if (num2 == 29)
			{
				if (instance == null)
				{
					TournamentCategory tournamentCategory29 = new TournamentCategory();
					ProtoReader.NoteObject(tournamentCategory29, source);
					instance = tournamentCategory29;
				}
				// A boolean is a varint where any non-zero value reads as true.
				bool tieBreakEnabledInLastSet = source.ReadBoolean();
				instance.tieBreakEnabledInLastSet = tieBreakEnabledInLastSet;
				continue;
			}
			if (num2 == 30)
			{
				if (instance == null)
				{
					TournamentCategory tournamentCategory30 = new TournamentCategory();
					ProtoReader.NoteObject(tournamentCategory30, source);
					instance = tournamentCategory30;
				}
				// ReadSingle uses the wire type recorded in the header, so this expects the value
				// as emitted by a float writer.
				float trophyIconVerticalOffset = source.ReadSingle();
				instance.trophyIconVerticalOffset = trophyIconVerticalOffset;
				continue;
			}
			if (num2 == 31)
			{
				if (instance == null)
				{
					TournamentCategory tournamentCategory31 = new TournamentCategory();
					ProtoReader.NoteObject(tournamentCategory31, source);
					instance = tournamentCategory31;
				}
				float trophyIconScale = source.ReadSingle();
				instance.trophyIconScale = trophyIconScale;
				continue;
			}
			if (num2 == 32)
			{
				if (instance == null)
				{
					TournamentCategory tournamentCategory32 = new TournamentCategory();
					ProtoReader.NoteObject(tournamentCategory32, source);
					instance = tournamentCategory32;
				}
				text = source.ReadString();
				if (text != null)
				{
					instance.audioIDMatch = text;
				}
				continue;
			}
			// Any field number not handled above falls through to here, so fields added by a newer
			// schema are kept rather than dropped.
			if (instance == null)
			{
				TournamentCategory tournamentCategory33 = new TournamentCategory();
				ProtoReader.NoteObject(tournamentCategory33, source);
				instance = tournamentCategory33;
			}
			// AppendExtensionData copies the raw bytes of the unknown field into the instance's
			// extension store, which lets a later Write emit it again unchanged.
			source.AppendExtensionData(instance);
		}
		// This covers a message with no fields at all: the caller then gets an empty object
		// instead of null.
		if (instance == null)
		{
			TournamentCategory tournamentCategory34 = new TournamentCategory();
			ProtoReader.NoteObject(tournamentCategory34, source);
			instance = tournamentCategory34;
		}

		return instance;
	}

	/// <summary>
	/// Serialises TournamentCategorySpecificRules field by field, writing a value only when it
	/// differs from the type's default, so an all-default object contributes only its extension
	/// data.
	/// </summary>
	private static void Write(TournamentCategorySpecificRules value, ProtoWriter dest)
	{

		// The exact-type check makes a derived object throw instead of being silently written as
		// its base type, which would lose its extra fields.
		if (value.GetType() != (typeof(TournamentCategorySpecificRules)))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(TournamentCategorySpecificRules), value.GetType());
		}
		string tournamentCategoryId = value.tournamentCategoryId;
		// Both null and empty strings are skipped, so after a round trip an empty string comes
		// back as whatever the reader's default is.
		if (tournamentCategoryId != null && (tournamentCategoryId != ""))
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
			ProtoWriter.WriteString(tournamentCategoryId, dest);
		}
		int bestPlayersCount;
		// Zero counts are omitted; for example a value of 0 produces no bytes, while 12 produces a
		// header byte followed by one varint byte.
		if ((bestPlayersCount = value.bestPlayersCount) != 0)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
			ProtoWriter.WriteInt32(bestPlayersCount, dest);
		}
		int ageLimitForBestPlayers;
		if ((ageLimitForBestPlayers = value.ageLimitForBestPlayers) != 0)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
			ProtoWriter.WriteInt32(ageLimitForBestPlayers, dest);
		}
		bool excludeOverallTopPlayers;
		// The flag is written only when true, so false is the implied value when the field is
		// absent.
		if ((excludeOverallTopPlayers = value.excludeOverallTopPlayers))
		{
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
			ProtoWriter.WriteBoolean(excludeOverallTopPlayers, dest);
		}
		// This goes last so that unknown fields captured during an earlier Read are re-emitted
		// after the known ones.
		ProtoWriter.AppendExtensionData((IExtensible)value, dest);
	}

	/// <summary>
	/// Mirrors the writer above: field numbers 1 to 4 map to the same members, and anything else is
	/// kept as extension data.
	/// </summary>
	private static TournamentCategorySpecificRules Read(TournamentCategorySpecificRules instance, ProtoReader source)
	{

		int num2;
		while ((num2 = source.ReadFieldHeader()) > 0)
		{
			string text;
			if (num2 == 1)
			{
				if (instance == null)
				{
					TournamentCategorySpecificRules tournamentCategorySpecificRules = new TournamentCategorySpecificRules();
					ProtoReader.NoteObject(tournamentCategorySpecificRules, source);
					instance = tournamentCategorySpecificRules;
				}
				text = source.ReadString();
				if (text != null)
				{
					instance.tournamentCategoryId = text;
				}
				continue;
			}
			if (num2 == 2)
			{
				if (instance == null)
				{
					TournamentCategorySpecificRules tournamentCategorySpecificRules2 = new TournamentCategorySpecificRules();
					ProtoReader.NoteObject(tournamentCategorySpecificRules2, source);
					instance = tournamentCategorySpecificRules2;
				}
				num2 = source.ReadInt32();
				instance.bestPlayersCount = num2;
				continue;
			}
			if (num2 == 3)
			{
				if (instance == null)
				{
					TournamentCategorySpecificRules tournamentCategorySpecificRules3 = new TournamentCategorySpecificRules();
					ProtoReader.NoteObject(tournamentCategorySpecificRules3, source);
					instance = tournamentCategorySpecificRules3;
				}
				num2 = source.ReadInt32();
				instance.ageLimitForBestPlayers = num2;
				continue;
			}
			if (num2 == 4)
			{
				if (instance == null)
				{
					TournamentCategorySpecificRules tournamentCategorySpecificRules4 = new TournamentCategorySpecificRules();
					ProtoReader.NoteObject(tournamentCategorySpecificRules4, source);
					instance = tournamentCategorySpecificRules4;
				}
				bool excludeOverallTopPlayers = source.ReadBoolean();
				instance.excludeOverallTopPlayers = excludeOverallTopPlayers;
				continue;
			}
			// Unknown fields also create the instance, so extension data always has an object to
			// attach to.
			if (instance == null)
			{
				TournamentCategorySpecificRules tournamentCategorySpecificRules5 = new TournamentCategorySpecificRules();
				ProtoReader.NoteObject(tournamentCategorySpecificRules5, source);
				instance = tournamentCategorySpecificRules5;
			}
			source.AppendExtensionData(instance);
		}
		// An empty sub-message still yields a non-null instance.
		if (instance == null)
		{
			TournamentCategorySpecificRules tournamentCategorySpecificRules7 = new TournamentCategorySpecificRules();
			ProtoReader.NoteObject(tournamentCategorySpecificRules7, source);
			instance = tournamentCategorySpecificRules7;
		}
		return instance;
	}
	
	/// <summary>
	/// Serialises TournamentDefinition in ascending field-number order, skipping values equal to
	/// their defaults. Most fields use zero, null or empty as the default, but fields 19 and 29 use
	/// different skip conditions.
	/// </summary>
	private static void Write(TournamentDefinition value, ProtoWriter dest)
	{
		if (value.GetType() != (typeof(TournamentDefinition)))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(TournamentDefinition), value.GetType());
		}
		string tournamentDefinitionId = value.tournamentDefinitionId;
		if (tournamentDefinitionId != null && (tournamentDefinitionId != ""))
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
			ProtoWriter.WriteString(tournamentDefinitionId, dest);
		}
		OperationStatus operationStatus;
		// The nested status is framed as a length-delimited sub-item; StartSubItem and EndSubItem
		// must bracket the inner Write so that the length prefix matches the bytes written.
		if ((operationStatus = value.operationStatus) != null)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
			SubItemToken sourceProto = ProtoWriter.StartSubItem(operationStatus, dest);
			Write(operationStatus, dest);
			ProtoWriter.EndSubItem(sourceProto, dest);
		}
		int seasonNumber;
		if ((seasonNumber = value.seasonNumber) != 0)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
			ProtoWriter.WriteInt32(seasonNumber, dest);
		}
		int weekNumber;
		if ((weekNumber = value.weekNumber) != 0)
		{
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
			ProtoWriter.WriteInt32(weekNumber, dest);
		}
		string nameId = value.nameId;
		if (nameId != null && (nameId != ""))
		{
			ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
			ProtoWriter.WriteString(nameId, dest);
		}
		string descriptionId = value.descriptionId;
		if (descriptionId != null && (descriptionId != ""))
		{
			ProtoWriter.WriteFieldHeader(6, WireType.String, dest);
			ProtoWriter.WriteString(descriptionId, dest);
		}
		string iconId = value.iconId;
		if (iconId != null && (iconId != ""))
		{
			ProtoWriter.WriteFieldHeader(7, WireType.String, dest);
			ProtoWriter.WriteString(iconId, dest);
		}
		string cityId = value.cityId;
		if (cityId != null && (cityId != ""))
		{
			ProtoWriter.WriteFieldHeader(8, WireType.String, dest);
			ProtoWriter.WriteString(cityId, dest);
		}
		string surfaceId = value.surfaceId;
		if (surfaceId != null && (surfaceId != ""))
		{
			ProtoWriter.WriteFieldHeader(9, WireType.String, dest);
			ProtoWriter.WriteString(surfaceId, dest);
		}
		int minimumRankRequired;
		if ((minimumRankRequired = value.minimumRankRequired) != 0)
		{
			ProtoWriter.WriteFieldHeader(10, WireType.Variant, dest);
			ProtoWriter.WriteInt32(minimumRankRequired, dest);
		}
		int turnCount;
		if ((turnCount = value.turnCount) != 0)
		{
			ProtoWriter.WriteFieldHeader(11, WireType.Variant, dest);
			ProtoWriter.WriteInt32(turnCount, dest);
		}
		string categoryId = value.categoryId;
		if (categoryId != null && (categoryId != ""))
		{
			ProtoWriter.WriteFieldHeader(12, WireType.String, dest);
			ProtoWriter.WriteString(categoryId, dest);
		}
		int seedCount;
		if ((seedCount = value.seedCount) != 0)
		{
			ProtoWriter.WriteFieldHeader(13, WireType.Variant, dest);
			ProtoWriter.WriteInt32(seedCount, dest);
		}
		int playerInitialPosition;
		if ((playerInitialPosition = value.playerInitialPosition) != 0)
		{
			// SignedVariant applies zigzag encoding, so small negative positions stay short: -1
			// encodes as 1 rather than as a ten-byte varint.
			ProtoWriter.WriteFieldHeader(14, WireType.SignedVariant, dest);
			ProtoWriter.WriteInt32(playerInitialPosition, dest);
		}
		List<float> participantDistribution;
		// A null list writes nothing. Otherwise each element gets its own field-15 header, so a
		// list of three floats produces three separate four-byte entries, and an empty list
		// produces none.
		if ((participantDistribution = value.participantDistribution) != null)
		{
			foreach (float current in participantDistribution)
			{
				ProtoWriter.WriteFieldHeader(15, WireType.Fixed32, dest);
				ProtoWriter.WriteSingle(current, dest);
			}
		}
		int starCount;
		if ((starCount = value.starCount) != 0)
		{
			ProtoWriter.WriteFieldHeader(16, WireType.Variant, dest);
			ProtoWriter.WriteInt32(starCount, dest);
		}
		int participationFeeSC;
		if ((participationFeeSC = value.participationFeeSC) != 0)
		{
			ProtoWriter.WriteFieldHeader(17, WireType.Variant, dest);
			ProtoWriter.WriteInt32(participationFeeSC, dest);
		}
		int weekDuration;
		if ((weekDuration = value.weekDuration) != 0)
		{
			ProtoWriter.WriteFieldHeader(18, WireType.Variant, dest);
			ProtoWriter.WriteInt32(weekDuration, dest);
		}
		int overridenQuadrant;
		// Here the skipped default is -1, not 0, so a quadrant of 0 is still written. Zigzag
		// encoding keeps any other negative value compact.
		if ((overridenQuadrant = value.overridenQuadrant) != -1)
		{
			ProtoWriter.WriteFieldHeader(19, WireType.SignedVariant, dest);
			ProtoWriter.WriteInt32(overridenQuadrant, dest);
		}
		int setsGagnants;
		if ((setsGagnants = value.setsGagnants) != 0)
		{
			ProtoWriter.WriteFieldHeader(20, WireType.Variant, dest);
			ProtoWriter.WriteInt32(setsGagnants, dest);
		}
		string stadiumSprideID = value.stadiumSprideID;
		if (stadiumSprideID != null && (stadiumSprideID != ""))
		{
			ProtoWriter.WriteFieldHeader(21, WireType.String, dest);
			ProtoWriter.WriteString(stadiumSprideID, dest);
		}
		int weekPlayable;
		if ((weekPlayable = value.weekPlayable) != 0)
		{
			ProtoWriter.WriteFieldHeader(22, WireType.Variant, dest);
			ProtoWriter.WriteInt32(weekPlayable, dest);
		}
		float logoXPosition;
		// The float comparison treats -0f as equal to 0f, so negative zero is omitted. NaN is
		// never equal to 0f, so it is always written.
		if ((logoXPosition = value.LogoXPosition) != 0f)
		{
			ProtoWriter.WriteFieldHeader(23, WireType.Fixed32, dest);
			ProtoWriter.WriteSingle(logoXPosition, dest);
		}
		float logoYPosition;
		if ((logoYPosition = value.LogoYPosition) != 0f)
		{
			ProtoWriter.WriteFieldHeader(24, WireType.Fixed32, dest);
			ProtoWriter.WriteSingle(logoYPosition, dest);
		}
		int groupCount;
		if ((groupCount = value.groupCount) != 0)
		{
			ProtoWriter.WriteFieldHeader(25, WireType.Variant, dest);
			ProtoWriter.WriteInt32(groupCount, dest);
		}
		int totalGroupParticipants;
		if ((totalGroupParticipants = value.totalGroupParticipants) != 0)
		{
			ProtoWriter.WriteFieldHeader(26, WireType.Variant, dest);
			ProtoWriter.WriteInt32(totalGroupParticipants, dest);
		}
		string categoryConfigurationID = value.categoryConfigurationID;
		if (categoryConfigurationID != null && (categoryConfigurationID != ""))
		{
			ProtoWriter.WriteFieldHeader(27, WireType.String, dest);
			ProtoWriter.WriteString(categoryConfigurationID, dest);
		}
		string dynamicDifficultyConfigurationID = value.dynamicDifficultyConfigurationID;
		if (dynamicDifficultyConfigurationID != null && (dynamicDifficultyConfigurationID != ""))
		{
			ProtoWriter.WriteFieldHeader(28, WireType.String, dest);
			ProtoWriter.WriteString(dynamicDifficultyConfigurationID, dest);
		}
		bool tieBreakEnabledInLastSet;
		// The condition is negated, so this field is emitted only when the flag is false; a true
		// value produces no bytes on the wire.
		if (!(tieBreakEnabledInLastSet = value.tieBreakEnabledInLastSet))
		{
			ProtoWriter.WriteFieldHeader(29, WireType.Variant, dest);
			ProtoWriter.WriteBoolean(tieBreakEnabledInLastSet, dest);
		}
		string idLayoutTournament = value.idLayoutTournament;
		if (idLayoutTournament != null && (idLayoutTournament != ""))
		{
			ProtoWriter.WriteFieldHeader(30, WireType.String, dest);
			ProtoWriter.WriteString(idLayoutTournament, dest);
		}
		string matchSCConfigurationID = value.matchSCConfigurationID;
		if (matchSCConfigurationID != null && (matchSCConfigurationID != ""))
		{
			ProtoWriter.WriteFieldHeader(31, WireType.String, dest);
			ProtoWriter.WriteString(matchSCConfigurationID, dest);
		}
		string campaignID = value.campaignID;
		if (campaignID != null && (campaignID != ""))
		{
			ProtoWriter.WriteFieldHeader(32, WireType.String, dest);
			ProtoWriter.WriteString(campaignID, dest);
		}
		// Extension data collected by an earlier Read is appended after all known fields, so
		// fields unknown to this code survive a read-then-write cycle.
		ProtoWriter.AppendExtensionData((IExtensible)value, dest);
	}

}
