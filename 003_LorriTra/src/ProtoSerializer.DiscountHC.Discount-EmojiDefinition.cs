/*
 * Converts several data-model types to and from the protobuf wire format with protobuf-net's
 * low-level ProtoReader and ProtoWriter, one static Read or Write overload per type inside the
 * ProtoSerializer type model. Each message Read loops over field headers, creates its target
 * object on the first field it meets, and routes any field number it does not recognise into the
 * object's extension data. The matching Write calls AppendExtensionData last, so those
 * unrecognised fields go back out. Nested ParticipantDistributionPerRank items are written and
 * read through their own overloads inside length-prefixed sub-items. The two enum overloads map
 * each member to a fixed integer and throw on anything unmapped.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class ProtoSerializer : TypeModel
{
	/// <summary>
	/// Fills obj from the reader, or builds a new Discount when obj is null. Fields 1, 3 and 5 are
	/// strings; fields 2, 4 and 6 are int32 varints. Any field that does not appear keeps the value
	/// obj already had. For example, a message holding only field 2 with value 15 and a null obj
	/// returns a new Discount with discount set to 15 and every other member at its default.
	/// </summary>
	private static LorriTra.DataModel.DiscountHC.Discount Read(LorriTra.DataModel.DiscountHC.Discount obj, ProtoReader source)
	{
		int num;
		// ReadFieldHeader returns 0 when the current message or stream has no more fields, which
		// ends the loop. Fields may arrive in any order and may repeat, and a repeated scalar
		// field overwrites the earlier value.
		while ((num = source.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
			{
				// The instance is created only when the first field is reached, so a caller's obj
				// is filled in place rather than replaced.
				if ((object)obj == null)
				{
					LorriTra.DataModel.DiscountHC.Discount discount;
					// NoteObject registers the new instance with the reader before any of its
					// fields are read, which lets protobuf-net's reference tracking resolve
					// references back to this object.
					ProtoReader.NoteObject(discount = new LorriTra.DataModel.DiscountHC.Discount(), source);
					obj = discount;
				}
				string packOriginalID = source.ReadString();
				// A null from ReadString leaves the existing value in place instead of clearing
				// it.
				if (packOriginalID != null)
				{
					obj.packOriginalID = packOriginalID;
				}
				break;
			}
			case 2:
				if ((object)obj == null)
				{
					LorriTra.DataModel.DiscountHC.Discount discount2;
					ProtoReader.NoteObject(discount2 = new LorriTra.DataModel.DiscountHC.Discount(), source);
					obj = discount2;
				}
				obj.discount = source.ReadInt32();
				break;
			case 3:
			{
				if ((object)obj == null)
				{
					LorriTra.DataModel.DiscountHC.Discount discount3;
					ProtoReader.NoteObject(discount3 = new LorriTra.DataModel.DiscountHC.Discount(), source);
					obj = discount3;
				}
				string packNewID = source.ReadString();
				if (packNewID != null)
				{
					obj.packNewID = packNewID;
				}
				break;
			}
			case 4:
				if ((object)obj == null)
				{
					LorriTra.DataModel.DiscountHC.Discount discount4;
					ProtoReader.NoteObject(discount4 = new LorriTra.DataModel.DiscountHC.Discount(), source);
					obj = discount4;
				}
				obj.maxPurchasable = source.ReadInt32();
				break;
			case 5:
			{
				if ((object)obj == null)
				{
					LorriTra.DataModel.DiscountHC.Discount discount5;
					ProtoReader.NoteObject(discount5 = new LorriTra.DataModel.DiscountHC.Discount(), source);
					obj = discount5;
				}
				string labelLoca = source.ReadString();
				if (labelLoca != null)
				{
					obj.labelLoca = labelLoca;
				}
				break;
			}
			case 6:
				if ((object)obj == null)
				{
					LorriTra.DataModel.DiscountHC.Discount discount6;
					ProtoReader.NoteObject(discount6 = new LorriTra.DataModel.DiscountHC.Discount(), source);
					obj = discount6;
				}
				obj.overrideBestDeal = source.ReadInt32();
				break;
			// Field numbers with no case here are not dropped.
			default:
				if ((object)obj == null)
				{
					LorriTra.DataModel.DiscountHC.Discount discount7;
					ProtoReader.NoteObject(discount7 = new LorriTra.DataModel.DiscountHC.Discount(), source);
					obj = discount7;
				}
				// AppendExtensionData stores the raw field on obj, so a later Write can send it
				// back out unchanged.
				source.AppendExtensionData(obj);
				break;
			}
		}
		// An empty message still yields an object, so this method never returns null.
		if ((object)obj == null)
		{
			LorriTra.DataModel.DiscountHC.Discount discount8;
			ProtoReader.NoteObject(discount8 = new LorriTra.DataModel.DiscountHC.Discount(), source);
			obj = discount8;
		}
		return obj;
	}

	/// <summary>
	/// Writes a DisplayWeightAuthor as field 1 (string) plus fields 2 and 3, which are repeated
	/// int32 values. The integer lists are not packed: each element gets its own header, so a
	/// tournamentStars list of [3, 5] becomes two separate field-2 entries.
	/// </summary>
	private static void Write(LorriTra.DataModel.DisplayWeightAuthor obj, ProtoWriter writer)
	{
		Type type = obj.GetType();
		// Only the exact type is accepted. A derived instance throws here rather than losing its
		// extra members by being written as the base type.
		if ((object)type != typeof(LorriTra.DataModel.DisplayWeightAuthor))
		{
			ThrowUnexpectedSubtype(typeof(LorriTra.DataModel.DisplayWeightAuthor), type);
		}
		string authorTypeId = obj.authorTypeId;
		// Null and empty strings are both omitted, so after a round trip a reader sees an empty
		// string as a field that was never set.
		if (authorTypeId != null && authorTypeId != "")
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
			ProtoWriter.WriteString(authorTypeId, writer);
		}
		List<int> tournamentStars = obj.tournamentStars;
		// A null list writes nothing, and so does an empty list. The reader therefore cannot tell
		// the two apart.
		if (tournamentStars != null)
		{
			foreach (int current in tournamentStars)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
				ProtoWriter.WriteInt32(current, writer);
			}
		}
		List<int> tournamentRounds = obj.tournamentRounds;
		if (tournamentRounds != null)
		{
			foreach (int current2 in tournamentRounds)
			{
				ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
				ProtoWriter.WriteInt32(current2, writer);
			}
		}
		// Unrecognised fields captured by the matching Read are written after the known fields.
		ProtoWriter.AppendExtensionData(obj, writer);
	}

	/// <summary>
	/// Fills a DisplayWeightAuthor from the reader. Field 1 is a string, and fields 2 and 3 accept
	/// repeated int32 values in either packed or unpacked form. Unknown fields go to extension
	/// data, and an empty message still produces a new instance.
	/// </summary>
	private static LorriTra.DataModel.DisplayWeightAuthor Read(LorriTra.DataModel.DisplayWeightAuthor obj, ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
			{
				if ((object)obj == null)
				{
					LorriTra.DataModel.DisplayWeightAuthor displayWeightAuthor;
					ProtoReader.NoteObject(displayWeightAuthor = new LorriTra.DataModel.DisplayWeightAuthor(), source);
					obj = displayWeightAuthor;
				}
				string authorTypeId = source.ReadString();
				if (authorTypeId != null)
				{
					obj.authorTypeId = authorTypeId;
				}
				break;
			}
			case 2:
			{
				if ((object)obj == null)
				{
					LorriTra.DataModel.DisplayWeightAuthor displayWeightAuthor2;
					ProtoReader.NoteObject(displayWeightAuthor2 = new LorriTra.DataModel.DisplayWeightAuthor(), source);
					obj = displayWeightAuthor2;
				}
				// Elements are appended to the list the object already holds, so reading into an
				// existing object adds to its contents rather than replacing them.
				List<int> list = obj.tournamentStars;
				if (list == null)
				{
					list = new List<int>();
				}
				// Protobuf allows repeated scalars in two encodings, and this check chooses
				// between them. A varint wire type means one value per header. WireType.String
				// means a single length-prefixed block holding many varints.
				if (source.WireType != WireType.String)
				{
					// The current field number is kept so that TryReadFieldHeader consumes the
					// next header only when it is the same field. This lets a run such as 2,2,2 be
					// read in this one loop, while a different field is left for the outer switch.
					int fieldNumber2 = source.FieldNumber;
					do
					{
						list.Add(source.ReadInt32());
					}
					while (source.TryReadFieldHeader(fieldNumber2));
				}
				else
				{
					// StartSubItem limits reading to the block's declared length. HasSubValue then
					// returns false at the end of the block; for example, a block holding 3 and 5
					// adds exactly those two values.
					SubItemToken token2 = ProtoReader.StartSubItem(source);
					while (ProtoReader.HasSubValue(WireType.Variant, source))
					{
						list.Add(source.ReadInt32());
					}
					// EndSubItem must pair with StartSubItem. It restores the outer message bounds
					// so the outer loop resumes after the packed block.
					ProtoReader.EndSubItem(token2, source);
				}
				break;
			}
			case 3:
			{
				if ((object)obj == null)
				{
					LorriTra.DataModel.DisplayWeightAuthor displayWeightAuthor3;
					ProtoReader.NoteObject(displayWeightAuthor3 = new LorriTra.DataModel.DisplayWeightAuthor(), source);
					obj = displayWeightAuthor3;
				}
				List<int> list2 = obj.tournamentRounds;
				if (list2 == null)
				{
					list2 = new List<int>();
				}
				if (source.WireType != WireType.String)
				{
					int fieldNumber3 = source.FieldNumber;
					do
					{
						list2.Add(source.ReadInt32());
					}
					while (source.TryReadFieldHeader(fieldNumber3));
				}
				else
				{
					SubItemToken token3 = ProtoReader.StartSubItem(source);
					while (ProtoReader.HasSubValue(WireType.Variant, source))
					{
						list2.Add(source.ReadInt32());
					}
					ProtoReader.EndSubItem(token3, source);
				}
				break;
			}
			default:
				if ((object)obj == null)
				{
					LorriTra.DataModel.DisplayWeightAuthor displayWeightAuthor4;
					ProtoReader.NoteObject(displayWeightAuthor4 = new LorriTra.DataModel.DisplayWeightAuthor(), source);
					obj = displayWeightAuthor4;
				}
				source.AppendExtensionData(obj);
				break;
			}
		}
		if ((object)obj == null)
		{
			LorriTra.DataModel.DisplayWeightAuthor displayWeightAuthor5;
			ProtoReader.NoteObject(displayWeightAuthor5 = new LorriTra.DataModel.DisplayWeightAuthor(), source);
			obj = displayWeightAuthor5;
		}
		return obj;
	}

	/// <summary>
	/// Writes a DisplayWeightAuthorNewRAnk as field 1 for authorTypeId, with its null or empty
	/// value omitted, and one unpacked field-2 varint per entry in rankweights.
	/// </summary>
	private static void Write(LorriTra.DataModel.DisplayWeightAuthorNewRAnk obj, ProtoWriter writer)
	{
		Type type = obj.GetType();
		if ((object)type != typeof(LorriTra.DataModel.DisplayWeightAuthorNewRAnk))
		{
			ThrowUnexpectedSubtype(typeof(LorriTra.DataModel.DisplayWeightAuthorNewRAnk), type);
		}
		string authorTypeId = obj.authorTypeId;
		if (authorTypeId != null && authorTypeId != "")
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
			ProtoWriter.WriteString(authorTypeId, writer);
		}
		List<int> rankweights = obj.rankweights;
		if (rankweights != null)
		{
			foreach (int current in rankweights)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
				ProtoWriter.WriteInt32(current, writer);
			}
		}
		ProtoWriter.AppendExtensionData(obj, writer);
	}

	/// <summary>
	/// Mirrors the Write above. Field 1 is read as a string, field 2 accepts packed or unpacked
	/// int32 values appended to rankweights, and other fields go to extension data.
	/// </summary>
	private static LorriTra.DataModel.DisplayWeightAuthorNewRAnk Read(LorriTra.DataModel.DisplayWeightAuthorNewRAnk obj, ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
			{
				if ((object)obj == null)
				{
					LorriTra.DataModel.DisplayWeightAuthorNewRAnk displayWeightAuthorNewRAnk;
					ProtoReader.NoteObject(displayWeightAuthorNewRAnk = new LorriTra.DataModel.DisplayWeightAuthorNewRAnk(), source);
					obj = displayWeightAuthorNewRAnk;
				}
				string authorTypeId = source.ReadString();
				if (authorTypeId != null)
				{
					obj.authorTypeId = authorTypeId;
				}
				break;
			}
			case 2:
			{
				if ((object)obj == null)
				{
					LorriTra.DataModel.DisplayWeightAuthorNewRAnk displayWeightAuthorNewRAnk2;
					ProtoReader.NoteObject(displayWeightAuthorNewRAnk2 = new LorriTra.DataModel.DisplayWeightAuthorNewRAnk(), source);
					obj = displayWeightAuthorNewRAnk2;
				}
				List<int> list = obj.rankweights;
				if (list == null)
				{
					list = new List<int>();
				}
				// As in the other list readers, both encodings are accepted, so data written
				// packed by another protobuf implementation is also read.
				if (source.WireType != WireType.String)
				{
					int fieldNumber2 = source.FieldNumber;
					do
					{
						list.Add(source.ReadInt32());
					}
					while (source.TryReadFieldHeader(fieldNumber2));
				}
				else
				{
					SubItemToken token2 = ProtoReader.StartSubItem(source);
					while (ProtoReader.HasSubValue(WireType.Variant, source))
					{
						list.Add(source.ReadInt32());
					}
					ProtoReader.EndSubItem(token2, source);
				}
				break;
			}
			default:
				if ((object)obj == null)
				{
					LorriTra.DataModel.DisplayWeightAuthorNewRAnk displayWeightAuthorNewRAnk3;
					ProtoReader.NoteObject(displayWeightAuthorNewRAnk3 = new LorriTra.DataModel.DisplayWeightAuthorNewRAnk(), source);
					obj = displayWeightAuthorNewRAnk3;
				}
				source.AppendExtensionData(obj);
				break;
			}
		}
		if ((object)obj == null)
		{
			LorriTra.DataModel.DisplayWeightAuthorNewRAnk displayWeightAuthorNewRAnk4;
			ProtoReader.NoteObject(displayWeightAuthorNewRAnk4 = new LorriTra.DataModel.DisplayWeightAuthorNewRAnk(), source);
			obj = displayWeightAuthorNewRAnk4;
		}
		return obj;
	}

	/// <summary>
	/// Writes a DontAskAgainProbability as two unpacked repeated int32 fields (1 and 2) and one
	/// optional int32 (field 3). There is no string field here, so the message may be empty when
	/// both lists are null or empty and minNumberOfDisplay is 0.
	/// </summary>
	private static void Write(LorriTra.DataModel.DontAskAgainProbability obj, ProtoWriter writer)
	{
		Type type = obj.GetType();
		if ((object)type != typeof(LorriTra.DataModel.DontAskAgainProbability))
		{
			ThrowUnexpectedSubtype(typeof(LorriTra.DataModel.DontAskAgainProbability), type);
		}
		List<int> starsProbabilities = obj.starsProbabilities;
		if (starsProbabilities != null)
		{
			foreach (int current in starsProbabilities)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteInt32(current, writer);
			}
		}
		List<int> numberOfDisplayProbabilities = obj.numberOfDisplayProbabilities;
		if (numberOfDisplayProbabilities != null)
		{
			foreach (int current2 in numberOfDisplayProbabilities)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
				ProtoWriter.WriteInt32(current2, writer);
			}
		}
		int minNumberOfDisplay = obj.minNumberOfDisplay;
		// Zero is the protobuf default and is not written. When a message is read into an existing
		// object, a missing field 3 leaves its old minNumberOfDisplay unchanged rather than
		// resetting it to 0.
		if (minNumberOfDisplay != 0)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
			ProtoWriter.WriteInt32(minNumberOfDisplay, writer);
		}
		ProtoWriter.AppendExtensionData(obj, writer);
	}

	/// <summary>
	/// Reads fields 1 and 2 as packed or unpacked int32 lists, appending to the lists the object
	/// already holds, and field 3 as a single int32. Any other field is kept as extension data.
	/// </summary>
	private static LorriTra.DataModel.DontAskAgainProbability Read(LorriTra.DataModel.DontAskAgainProbability obj, ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
			{
				if ((object)obj == null)
				{
					LorriTra.DataModel.DontAskAgainProbability dontAskAgainProbability;
					ProtoReader.NoteObject(dontAskAgainProbability = new LorriTra.DataModel.DontAskAgainProbability(), source);
					obj = dontAskAgainProbability;
				}
				List<int> list2 = obj.starsProbabilities;
				if (list2 == null)
				{
					list2 = new List<int>();
				}
				if (source.WireType != WireType.String)
				{
					int fieldNumber2 = source.FieldNumber;
					do
					{
						list2.Add(source.ReadInt32());
					}
					while (source.TryReadFieldHeader(fieldNumber2));
				}
				else
				{
					SubItemToken token2 = ProtoReader.StartSubItem(source);
					while (ProtoReader.HasSubValue(WireType.Variant, source))
					{
						list2.Add(source.ReadInt32());
					}
					ProtoReader.EndSubItem(token2, source);
				}
				break;
			}
			case 2:
			{
				if ((object)obj == null)
				{
					LorriTra.DataModel.DontAskAgainProbability dontAskAgainProbability2;
					ProtoReader.NoteObject(dontAskAgainProbability2 = new LorriTra.DataModel.DontAskAgainProbability(), source);
					obj = dontAskAgainProbability2;
				}
				List<int> list3 = obj.numberOfDisplayProbabilities;
				if (list3 == null)
				{
					list3 = new List<int>();
				}
				if (source.WireType != WireType.String)
				{
					int fieldNumber3 = source.FieldNumber;
					do
					{
						list3.Add(source.ReadInt32());
					}
					while (source.TryReadFieldHeader(fieldNumber3));
				}
				else
				{
					SubItemToken token3 = ProtoReader.StartSubItem(source);
					while (ProtoReader.HasSubValue(WireType.Variant, source))
					{
						list3.Add(source.ReadInt32());
					}
					ProtoReader.EndSubItem(token3, source);
				}
				break;
			}
			case 3:
				if ((object)obj == null)
				{
					LorriTra.DataModel.DontAskAgainProbability dontAskAgainProbability3;
					ProtoReader.NoteObject(dontAskAgainProbability3 = new LorriTra.DataModel.DontAskAgainProbability(), source);
					obj = dontAskAgainProbability3;
				}
				// A repeated field 3 keeps only the last value read.
				obj.minNumberOfDisplay = source.ReadInt32();
				break;
			default:
				if ((object)obj == null)
				{
					LorriTra.DataModel.DontAskAgainProbability dontAskAgainProbability4;
					ProtoReader.NoteObject(dontAskAgainProbability4 = new LorriTra.DataModel.DontAskAgainProbability(), source);
					obj = dontAskAgainProbability4;
				}
				source.AppendExtensionData(obj);
				break;
			}
		}
		if ((object)obj == null)
		{
			LorriTra.DataModel.DontAskAgainProbability dontAskAgainProbability5;
			ProtoReader.NoteObject(dontAskAgainProbability5 = new LorriTra.DataModel.DontAskAgainProbability(), source);
			obj = dontAskAgainProbability5;
		}
		return obj;
	}

	/// <summary>
	/// Writes the id as field 1 and each ParticipantDistributionPerRank as its own length-delimited
	/// field-2 entry. A null list element is passed on unchecked to StartSubItem and the nested
	/// Write.
	/// </summary>
	private static void Write(LorriTra.DataModel.DynamicDifficultyParticipantDistribution obj, ProtoWriter writer)
	{
		Type type = obj.GetType();
		if ((object)type != typeof(LorriTra.DataModel.DynamicDifficultyParticipantDistribution))
		{
			ThrowUnexpectedSubtype(typeof(LorriTra.DataModel.DynamicDifficultyParticipantDistribution), type);
		}
		string dynamicDifficultyParticipantDistributionId = obj.dynamicDifficultyParticipantDistributionId;
		if (dynamicDifficultyParticipantDistributionId != null && dynamicDifficultyParticipantDistributionId != "")
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
			ProtoWriter.WriteString(dynamicDifficultyParticipantDistributionId, writer);
		}
		List<LorriTra.DataModel.ParticipantDistributionPerRank> distributionPerRank = obj.distributionPerRank;
		if (distributionPerRank != null)
		{
			foreach (LorriTra.DataModel.ParticipantDistributionPerRank current in distributionPerRank)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
				// StartSubItem reserves space for the length prefix, and EndSubItem fills it in
				// once the nested Write has finished. Passing current lets the writer track the
				// object while its own fields are written inside.
				SubItemToken token = ProtoWriter.StartSubItem(current, writer);
				Write(current, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}
		ProtoWriter.AppendExtensionData(obj, writer);
	}

	/// <summary>
	/// Fills the id from field 1 and appends one ParticipantDistributionPerRank per field-2 entry.
	/// Other fields go to extension data.
	/// </summary>
	private static LorriTra.DataModel.DynamicDifficultyParticipantDistribution Read(LorriTra.DataModel.DynamicDifficultyParticipantDistribution obj, ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
			{
				if ((object)obj == null)
				{
					LorriTra.DataModel.DynamicDifficultyParticipantDistribution dynamicDifficultyParticipantDistribution;
					ProtoReader.NoteObject(dynamicDifficultyParticipantDistribution = new LorriTra.DataModel.DynamicDifficultyParticipantDistribution(), source);
					obj = dynamicDifficultyParticipantDistribution;
				}
				string distributionId = source.ReadString();
				if (distributionId != null)
				{
					obj.dynamicDifficultyParticipantDistributionId = distributionId;
				}
				break;
			}
			case 2:
			{
				if ((object)obj == null)
				{
					LorriTra.DataModel.DynamicDifficultyParticipantDistribution dynamicDifficultyParticipantDistribution2;
					ProtoReader.NoteObject(dynamicDifficultyParticipantDistribution2 = new LorriTra.DataModel.DynamicDifficultyParticipantDistribution(), source);
					obj = dynamicDifficultyParticipantDistribution2;
				}
				List<LorriTra.DataModel.ParticipantDistributionPerRank> list = obj.distributionPerRank;
				if (list == null)
				{
					list = new List<LorriTra.DataModel.ParticipantDistributionPerRank>();
				}
				// Embedded messages cannot be packed, so there is no WireType.String branch here.
				// Each element is its own length-delimited field-2 entry, and consecutive entries
				// are gathered by the TryReadFieldHeader loop.
				int fieldNumber2 = source.FieldNumber;
				do
				{
					List<LorriTra.DataModel.ParticipantDistributionPerRank> list3 = list;
					SubItemToken token2 = ProtoReader.StartSubItem(source);
					// Passing null makes the nested Read create a fresh item for each entry. The
					// cast picks the ParticipantDistributionPerRank overload.
					LorriTra.DataModel.ParticipantDistributionPerRank item = Read((LorriTra.DataModel.ParticipantDistributionPerRank)null, source);
					ProtoReader.EndSubItem(token2, source);
					list3.Add(item);
				}
				while (source.TryReadFieldHeader(fieldNumber2));
				break;
			}
			default:
				if ((object)obj == null)
				{
					LorriTra.DataModel.DynamicDifficultyParticipantDistribution dynamicDifficultyParticipantDistribution3;
					ProtoReader.NoteObject(dynamicDifficultyParticipantDistribution3 = new LorriTra.DataModel.DynamicDifficultyParticipantDistribution(), source);
					obj = dynamicDifficultyParticipantDistribution3;
				}
				source.AppendExtensionData(obj);
				break;
			}
		}
		if ((object)obj == null)
		{
			LorriTra.DataModel.DynamicDifficultyParticipantDistribution dynamicDifficultyParticipantDistribution4;
			ProtoReader.NoteObject(dynamicDifficultyParticipantDistribution4 = new LorriTra.DataModel.DynamicDifficultyParticipantDistribution(), source);
			obj = dynamicDifficultyParticipantDistribution4;
		}
		return obj;
	}

	/// <summary>
	/// Writes an EarningType as field 1 with a fixed integer per member. The wire values are
	/// explicit and not consecutive; for example, ROUND_REWARD is written as 8 and STAFF_SALARY as
	/// 15. Changing any of these numbers breaks compatibility with stored or transmitted data, and
	/// the Read below must be kept as the exact inverse.
	/// </summary>
	private static void Write(LorriTra.DataModel.EarningType obj, ProtoWriter writer)
	{
		// The header is written before the value is known to be valid, so an unmapped value throws
		// after the header is already out.
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		if (obj == LorriTra.DataModel.EarningType.BASE_REWARD)
		{
			ProtoWriter.WriteInt32(1, writer);
			return;
		}
		if (obj == LorriTra.DataModel.EarningType.RESULT_REWARD)
		{
			ProtoWriter.WriteInt32(2, writer);
			return;
		}
		if (obj == LorriTra.DataModel.EarningType.RANK_DIFFERENCE_REWARD)
		{
			ProtoWriter.WriteInt32(4, writer);
			return;
		}
		if (obj == LorriTra.DataModel.EarningType.ROUND_REWARD)
		{
			ProtoWriter.WriteInt32(8, writer);
			return;
		}
		if (obj == LorriTra.DataModel.EarningType.STAFF_SALARY)
		{
			ProtoWriter.WriteInt32(15, writer);
			return;
		}
		if (obj == LorriTra.DataModel.EarningType.UNIQUE_ENTRY)
		{
			ProtoWriter.WriteInt32(16, writer);
			return;
		}
		if (obj == LorriTra.DataModel.EarningType.MATCH_EXPERIENCE_REWARD)
		{
			ProtoWriter.WriteInt32(32, writer);
			return;
		}
		if (obj == LorriTra.DataModel.EarningType.MATCH_SOFT_CURRENCY_REWARD)
		{
			ProtoWriter.WriteInt32(64, writer);
			return;
		}
		if (obj == LorriTra.DataModel.EarningType.TOURNAMENT_HARD_CURRENCY_REWARD)
		{
			ProtoWriter.WriteInt32(128, writer);
			return;
		}
		if (obj == LorriTra.DataModel.EarningType.LEVELUP_HARD_CURRENCY_REWARD)
		{
			ProtoWriter.WriteInt32(240, writer);
			return;
		}
		// Reached only by a value that matches no member listed above, including combined or cast
		// integers. ThrowEnumException reports it instead of writing an arbitrary number.
		ProtoWriter.ThrowEnumException(writer, obj);
	}

	/// <summary>
	/// Reads one int32 and maps it back to an EarningType. It reads no field header of its own, and
	/// the incoming value argument is ignored. For example, 8 returns ROUND_REWARD, while 3 is not
	/// in the table and throws.
	/// </summary>
	private static LorriTra.DataModel.EarningType Read(LorriTra.DataModel.EarningType value, ProtoReader source)
	{
		int num = source.ReadInt32();
		if (num == 1)
		{
			return LorriTra.DataModel.EarningType.BASE_REWARD;
		}
		if (num == 2)
		{
			return LorriTra.DataModel.EarningType.RESULT_REWARD;
		}
		if (num == 4)
		{
			return LorriTra.DataModel.EarningType.RANK_DIFFERENCE_REWARD;
		}
		if (num == 8)
		{
			return LorriTra.DataModel.EarningType.ROUND_REWARD;
		}
		if (num == 15)
		{
			return LorriTra.DataModel.EarningType.STAFF_SALARY;
		}
		if (num == 16)
		{
			return LorriTra.DataModel.EarningType.UNIQUE_ENTRY;
		}
		if (num == 32)
		{
			return LorriTra.DataModel.EarningType.MATCH_EXPERIENCE_REWARD;
		}
		if (num == 64)
		{
			return LorriTra.DataModel.EarningType.MATCH_SOFT_CURRENCY_REWARD;
		}
		if (num == 128)
		{
			return LorriTra.DataModel.EarningType.TOURNAMENT_HARD_CURRENCY_REWARD;
		}
		if (num == 240)
		{
			return LorriTra.DataModel.EarningType.LEVELUP_HARD_CURRENCY_REWARD;
		}
		source.ThrowEnumException(typeof(LorriTra.DataModel.EarningType), num);
		// The throw above ends the method, so this default is never returned.
		return default(LorriTra.DataModel.EarningType);
	}

	/// <summary>
	/// Writes an EffectTypes value as field 1 with the numbers 0 to 10 in member order, from HC as
	/// 0 to NEW_CURRENCY as 10. Unmapped values throw.
	/// </summary>
	private static void Write(LorriTra.DataModel.EffectTypes obj, ProtoWriter writer)
	{
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		// Zero is a real mapping here, HC, and is still written explicitly, unlike the
		// zero-skipping in the message writers.
		if (obj == LorriTra.DataModel.EffectTypes.HC)
		{
			ProtoWriter.WriteInt32(0, writer);
			return;
		}
		if (obj == LorriTra.DataModel.EffectTypes.SC)
		{
			ProtoWriter.WriteInt32(1, writer);
			return;
		}
		if (obj == LorriTra.DataModel.EffectTypes.ENERGY_DRINK)
		{
			ProtoWriter.WriteInt32(2, writer);
			return;
		}
		if (obj == LorriTra.DataModel.EffectTypes.UNLIMITED_ENERGY)
		{
			ProtoWriter.WriteInt32(3, writer);
			return;
		}
		if (obj == LorriTra.DataModel.EffectTypes.SPECIAL_OFFER_EFFECT)
		{
			ProtoWriter.WriteInt32(4, writer);
			return;
		}
		if (obj == LorriTra.DataModel.EffectTypes.SPECIAL_COACH)
		{
			ProtoWriter.WriteInt32(5, writer);
			return;
		}
		if (obj == LorriTra.DataModel.EffectTypes.UNLIMITED_CHESTS)
		{
			ProtoWriter.WriteInt32(6, writer);
			return;
		}
		if (obj == LorriTra.DataModel.EffectTypes.SPORT_AGENT)
		{
			ProtoWriter.WriteInt32(7, writer);
			return;
		}
		if (obj == LorriTra.DataModel.EffectTypes.CHEST)
		{
			ProtoWriter.WriteInt32(8, writer);
			return;
		}
		if (obj == LorriTra.DataModel.EffectTypes.RANDOM_CHEST)
		{
			ProtoWriter.WriteInt32(9, writer);
			return;
		}
		if (obj == LorriTra.DataModel.EffectTypes.NEW_CURRENCY)
		{
			ProtoWriter.WriteInt32(10, writer);
			return;
		}
		ProtoWriter.ThrowEnumException(writer, obj);
	}

	/// <summary>
	/// Inverse of the Write above: an int32 from 0 to 10 maps to its member. Any other number, such
	/// as 11 or -1, throws via ThrowEnumException.
	/// </summary>
	private static LorriTra.DataModel.EffectTypes Read(LorriTra.DataModel.EffectTypes value, ProtoReader source)
	{
		int num = source.ReadInt32();
		if (num == 0)
		{
			return LorriTra.DataModel.EffectTypes.HC;
		}
		if (num == 1)
		{
			return LorriTra.DataModel.EffectTypes.SC;
		}
		if (num == 2)
		{
			return LorriTra.DataModel.EffectTypes.ENERGY_DRINK;
		}
		if (num == 3)
		{
			return LorriTra.DataModel.EffectTypes.UNLIMITED_ENERGY;
		}
		if (num == 4)
		{
			return LorriTra.DataModel.EffectTypes.SPECIAL_OFFER_EFFECT;
		}
		if (num == 5)
		{
			return LorriTra.DataModel.EffectTypes.SPECIAL_COACH;
		}
		if (num == 6)
		{
			return LorriTra.DataModel.EffectTypes.UNLIMITED_CHESTS;
		}
		if (num == 7)
		{
			return LorriTra.DataModel.EffectTypes.SPORT_AGENT;
		}
		if (num == 8)
		{
			return LorriTra.DataModel.EffectTypes.CHEST;
		}
		if (num == 9)
		{
			return LorriTra.DataModel.EffectTypes.RANDOM_CHEST;
		}
		if (num == 10)
		{
			return LorriTra.DataModel.EffectTypes.NEW_CURRENCY;
		}
		source.ThrowEnumException(typeof(LorriTra.DataModel.EffectTypes), num);
		return default(LorriTra.DataModel.EffectTypes);
	}

	/// <summary>
	/// Writes an EmojiDefinition: emojiId as field 1, and emojiDecimalCode1 through
	/// emojiDecimalCode4 as fields 2 to 5 in that order. Each field is left out when it is null,
	/// empty or zero.
	/// </summary>
	private static void Write(LorriTra.DataModel.EmojiDefinition obj, ProtoWriter writer)
	{
		Type type = obj.GetType();
		if ((object)type != typeof(LorriTra.DataModel.EmojiDefinition))
		{
			ThrowUnexpectedSubtype(typeof(LorriTra.DataModel.EmojiDefinition), type);
		}
		string emojiId = obj.emojiId;
		if (emojiId != null && emojiId != "")
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
			ProtoWriter.WriteString(emojiId, writer);
		}
		int emojiDecimalCode = obj.emojiDecimalCode1;
		// A code of 0 is not written, so a reader sees it as absent and keeps whatever default or
		// previous value it had.
		if (emojiDecimalCode != 0)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteInt32(emojiDecimalCode, writer);
		}
		int emojiDecimalCode2 = obj.emojiDecimalCode2;
		if (emojiDecimalCode2 != 0)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
			ProtoWriter.WriteInt32(emojiDecimalCode2, writer);
		}
		int emojiDecimalCode3 = obj.emojiDecimalCode3;
		if (emojiDecimalCode3 != 0)
		{
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
			ProtoWriter.WriteInt32(emojiDecimalCode3, writer);
		}
		int emojiDecimalCode4 = obj.emojiDecimalCode4;
		if (emojiDecimalCode4 != 0)
		{
			ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
			ProtoWriter.WriteInt32(emojiDecimalCode4, writer);
		}
		// Any unrecognised fields captured on obj when it was read are written back out last.
		ProtoWriter.AppendExtensionData(obj, writer);
	}
}
