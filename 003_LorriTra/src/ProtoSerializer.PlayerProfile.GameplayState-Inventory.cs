/*
 * Converts player profile data to and from the protobuf wire format using protobuf-net's
 * ProtoReader and ProtoWriter inside a TypeModel. Read fills a GameplayState from a stream of
 * numbered fields, creating the instance only when first needed, and keeps fields it does not
 * recognise as extension data. Write emits an Inventory in ascending field-number order. Each list
 * becomes a repeated field with one header per element, nested objects are length-delimited
 * sub-items passed to per-type Write overloads, and scalars equal to their default are left out.
 * Field numbers, wire types and defaults here must match whatever else reads or writes these
 * types, or saved data will not round-trip.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class ProtoSerializer : TypeModel
{
	/// <summary>
	/// Merges fields into obj when one is given, or builds a new GameplayState otherwise. The
	/// result is never null, because a message with no fields still yields a fresh instance at the
	/// end.
	/// </summary>
	private static LorriTra.DataModel.PlayerProfile.GameplayState Read(LorriTra.DataModel.PlayerProfile.GameplayState obj, ProtoReader reader)
	{
		int num;
		// ReadFieldHeader returns the next field number, and returns 0 once the current message or
		// sub-item is exhausted, which ends the loop.
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
			{
				// The instance is created lazily inside each case and registered with NoteObject
				// so the reader tracks it as the object being built. Creating it before the value
				// is read keeps the assignment below from hitting null.
				if (obj == null)
				{
					ProtoReader.NoteObject(obj = new LorriTra.DataModel.PlayerProfile.GameplayState(), reader);
				}
				float energy;
				// Fields 1 to 3 are floats and fields 4 to 6 are ints. Each value overwrites
				// whatever obj already held, so if a field number appears twice, the last value
				// wins.
				energy = reader.ReadSingle();
				obj.energy = energy;
				// Inside the switch, continue jumps to the next iteration of the while loop, so
				// known fields skip the extension-data step after the switch.
				continue;
			}
			case 2:
			{
				if (obj == null)
				{
					ProtoReader.NoteObject(obj = new LorriTra.DataModel.PlayerProfile.GameplayState(), reader);
				}
				float moral;
				moral = reader.ReadSingle();
				obj.moral = moral;
				continue;
			}
			case 3:
			{
				if (obj == null)
				{
					ProtoReader.NoteObject(obj = new LorriTra.DataModel.PlayerProfile.GameplayState(), reader);
				}
				float health;
				health = reader.ReadSingle();
				obj.health = health;
				continue;
			}
			case 4:
			{
				if (obj == null)
				{
					ProtoReader.NoteObject(obj = new LorriTra.DataModel.PlayerProfile.GameplayState(), reader);
				}
				int rank;
				// ReadInt32 decodes the value as read. Rank, score and match counts get no range
				// or sign check here.
				rank = reader.ReadInt32();
				obj.rank = rank;
				continue;
			}
			case 5:
			{
				if (obj == null)
				{
					ProtoReader.NoteObject(obj = new LorriTra.DataModel.PlayerProfile.GameplayState(), reader);
				}
				int score;
				score = reader.ReadInt32();
				obj.score = score;
				continue;
			}
			case 6:
			{
				if (obj == null)
				{
					ProtoReader.NoteObject(obj = new LorriTra.DataModel.PlayerProfile.GameplayState(), reader);
				}
				int unlimitedEnergyMatches;
				unlimitedEnergyMatches = reader.ReadInt32();
				obj.unlimitedEnergyMatches = unlimitedEnergyMatches;
				continue;
			}
			}
			// Only field numbers outside 1 to 6 fall through to this point.
			if (obj == null)
			{
				ProtoReader.NoteObject(obj = new LorriTra.DataModel.PlayerProfile.GameplayState(), reader);
			}
			// AppendExtensionData stores the unrecognised field on obj instead of discarding it.
			// Data carrying extra fields can then pass through this reader and be written back
			// out.
			reader.AppendExtensionData(obj);
		}
		// A message with no fields, such as zero bytes, never enters the loop, so the object is
		// created here instead.
		if (obj == null)
		{
			ProtoReader.NoteObject(obj = new LorriTra.DataModel.PlayerProfile.GameplayState(), reader);
		}
		return obj;
	}

	/// <summary>
	/// Fields go out in ascending number order, 1 through 22, followed by any extension data kept
	/// from an earlier read.
	/// </summary>
	private static void Write(LorriTra.DataModel.PlayerProfile.Inventory inventory, ProtoWriter writer)
	{
		// Only the exact Inventory type is accepted. A derived instance could carry members this
		// method cannot write, so ThrowUnexpectedSubtype rejects it rather than saving it
		// partially.
		if (inventory.GetType() != typeof(LorriTra.DataModel.PlayerProfile.Inventory))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(LorriTra.DataModel.PlayerProfile.Inventory), inventory.GetType());
		}
		System.Collections.Generic.List<LorriTra.DataModel.StaffInstance> inventoryStaff = inventory.inventoryStaff;
		// A null list and an empty list both produce no bytes, so the output cannot tell the two
		// apart.
		if (inventoryStaff != null)
		{
			System.Collections.Generic.List<LorriTra.DataModel.StaffInstance>.Enumerator enumerator = inventoryStaff.GetEnumerator();
			while (enumerator.MoveNext())
			{
				LorriTra.DataModel.StaffInstance current = enumerator.Current;
				// Each element gets its own field-1 header. WireType.String marks the payload that
				// follows as length-delimited.
				ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
				// StartSubItem and EndSubItem bracket the nested message so its length prefix can
				// be written. Every StartSubItem must be closed by EndSubItem with the same token,
				// in nested order.
				SubItemToken token = ProtoWriter.StartSubItem(current, writer);
				// Delegates to the Write overload for the element type. Every list of objects
				// below follows the same header, start, write and end pattern.
				Write(current, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}
		System.Collections.Generic.List<LorriTra.DataModel.TrainingInstance> inventoryTrainings = inventory.inventoryTrainings;
		if (inventoryTrainings != null)
		{
			System.Collections.Generic.List<LorriTra.DataModel.TrainingInstance>.Enumerator enumerator2 = inventoryTrainings.GetEnumerator();
			while (enumerator2.MoveNext())
			{
				LorriTra.DataModel.TrainingInstance current2 = enumerator2.Current;
				ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
				SubItemToken token2 = ProtoWriter.StartSubItem(current2, writer);
				Write(current2, writer);
				ProtoWriter.EndSubItem(token2, writer);
			}
		}
		System.Collections.Generic.List<LorriTra.DataModel.MatchTacticCardDeck> matchTacticCardDecks = inventory.matchTacticCardDecks;
		if (matchTacticCardDecks != null)
		{
			System.Collections.Generic.List<LorriTra.DataModel.MatchTacticCardDeck>.Enumerator enumerator3 = matchTacticCardDecks.GetEnumerator();
			while (enumerator3.MoveNext())
			{
				LorriTra.DataModel.MatchTacticCardDeck current3 = enumerator3.Current;
				ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
				SubItemToken token3 = ProtoWriter.StartSubItem(current3, writer);
				Write(current3, writer);
				ProtoWriter.EndSubItem(token3, writer);
			}
		}
		int equippedMatchTacticCardDeckIndex = inventory.equippedMatchTacticCardDeckIndex;
		// -1 is the default here and is not written. SignedVariant uses zigzag encoding, so 2 is
		// written as 4 and -2 as 3, keeping small negative indexes to one byte.
		if (equippedMatchTacticCardDeckIndex != -1)
		{
			ProtoWriter.WriteFieldHeader(4, WireType.SignedVariant, writer);
			ProtoWriter.WriteInt32(equippedMatchTacticCardDeckIndex, writer);
		}
		int numberOfCardSlots = inventory.numberOfCardSlots;
		// Defaults are omitted, so 4 card slots writes nothing. A value of 5 writes header byte
		// 0x28 (field 5, wire type 0) followed by 0x05. A reader must assume the same default when
		// the field is absent.
		if (numberOfCardSlots != 4)
		{
			// Plain Variant is used for this field and for fields 6, 7 and 19, so a negative value
			// would take ten bytes instead of one.
			ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
			ProtoWriter.WriteInt32(numberOfCardSlots, writer);
		}
		int trainingQueueCapacity = inventory.trainingQueueCapacity;
		// A training queue capacity of 1 is the default and is skipped, the same way as the card
		// slot count above.
		if (trainingQueueCapacity != 1)
		{
			ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
			ProtoWriter.WriteInt32(trainingQueueCapacity, writer);
		}
		int energyDrinkCount = inventory.energyDrinkCount;
		if (energyDrinkCount != 0)
		{
			ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
			ProtoWriter.WriteInt32(energyDrinkCount, writer);
		}
		System.Collections.Generic.List<LorriTra.DataModel.TacticInstance> tacticInstances = inventory.tacticInstances;
		if (tacticInstances != null)
		{
			System.Collections.Generic.List<LorriTra.DataModel.TacticInstance>.Enumerator enumerator4 = tacticInstances.GetEnumerator();
			while (enumerator4.MoveNext())
			{
				LorriTra.DataModel.TacticInstance current4 = enumerator4.Current;
				ProtoWriter.WriteFieldHeader(8, WireType.String, writer);
				SubItemToken token4 = ProtoWriter.StartSubItem(current4, writer);
				Write(current4, writer);
				ProtoWriter.EndSubItem(token4, writer);
			}
		}
		System.Collections.Generic.List<LorriTra.DataModel.ChestInstance> availableChests = inventory.availableChests;
		if (availableChests != null)
		{
			System.Collections.Generic.List<LorriTra.DataModel.ChestInstance>.Enumerator enumerator5 = availableChests.GetEnumerator();
			while (enumerator5.MoveNext())
			{
				LorriTra.DataModel.ChestInstance current5 = enumerator5.Current;
				ProtoWriter.WriteFieldHeader(9, WireType.String, writer);
				SubItemToken token5 = ProtoWriter.StartSubItem(current5, writer);
				Write(current5, writer);
				ProtoWriter.EndSubItem(token5, writer);
			}
		}
		float energyGainRate = inventory.energyGainRate;
		// The != comparison treats -0f as equal to 0f, so both are skipped, while NaN compares
		// unequal and is written. Fixed32 always spends four bytes on the value.
		if (energyGainRate != 0f)
		{
			ProtoWriter.WriteFieldHeader(10, WireType.Fixed32, writer);
			ProtoWriter.WriteSingle(energyGainRate, writer);
		}
		float energyLossRate = inventory.energyLossRate;
		if (energyLossRate != 0f)
		{
			ProtoWriter.WriteFieldHeader(11, WireType.Fixed32, writer);
			ProtoWriter.WriteSingle(energyLossRate, writer);
		}
		// Fields 12 to 14 hold per-class metadata lists. Each element is a nested message written
		// through its own Write overload.
		System.Collections.Generic.List<LorriTra.DataModel.PlayerProfile.Inventory.StaffClassMeta> staffClassMeta = inventory.staffClassMeta;
		if (staffClassMeta != null)
		{
			System.Collections.Generic.List<LorriTra.DataModel.PlayerProfile.Inventory.StaffClassMeta>.Enumerator enumerator6 = staffClassMeta.GetEnumerator();
			while (enumerator6.MoveNext())
			{
				LorriTra.DataModel.PlayerProfile.Inventory.StaffClassMeta current6 = enumerator6.Current;
				ProtoWriter.WriteFieldHeader(12, WireType.String, writer);
				SubItemToken token6 = ProtoWriter.StartSubItem(current6, writer);
				Write(current6, writer);
				ProtoWriter.EndSubItem(token6, writer);
			}
		}
		System.Collections.Generic.List<LorriTra.DataModel.PlayerProfile.Inventory.TrainingClassMeta> trainingClassMeta = inventory.trainingClassMeta;
		if (trainingClassMeta != null)
		{
			System.Collections.Generic.List<LorriTra.DataModel.PlayerProfile.Inventory.TrainingClassMeta>.Enumerator enumerator7 = trainingClassMeta.GetEnumerator();
			while (enumerator7.MoveNext())
			{
				LorriTra.DataModel.PlayerProfile.Inventory.TrainingClassMeta current7 = enumerator7.Current;
				ProtoWriter.WriteFieldHeader(13, WireType.String, writer);
				SubItemToken token7 = ProtoWriter.StartSubItem(current7, writer);
				Write(current7, writer);
				ProtoWriter.EndSubItem(token7, writer);
			}
		}
		System.Collections.Generic.List<LorriTra.DataModel.PlayerProfile.Inventory.TacticClassMeta> tacticClassMeta = inventory.tacticClassMeta;
		if (tacticClassMeta != null)
		{
			System.Collections.Generic.List<LorriTra.DataModel.PlayerProfile.Inventory.TacticClassMeta>.Enumerator enumerator8 = tacticClassMeta.GetEnumerator();
			while (enumerator8.MoveNext())
			{
				LorriTra.DataModel.PlayerProfile.Inventory.TacticClassMeta current8 = enumerator8.Current;
				ProtoWriter.WriteFieldHeader(14, WireType.String, writer);
				SubItemToken token8 = ProtoWriter.StartSubItem(current8, writer);
				Write(current8, writer);
				ProtoWriter.EndSubItem(token8, writer);
			}
		}
		// The ints are written unpacked: every element carries its own field-15 header, so a list
		// of three values costs three headers.
		System.Collections.Generic.List<int> tacticSlotMeta = inventory.TacticSlotMeta;
		if (tacticSlotMeta != null)
		{
			System.Collections.Generic.List<int>.Enumerator enumerator9 = tacticSlotMeta.GetEnumerator();
			while (enumerator9.MoveNext())
			{
				int current9 = enumerator9.Current;
				ProtoWriter.WriteFieldHeader(15, WireType.Variant, writer);
				ProtoWriter.WriteInt32(current9, writer);
			}
		}
		System.Collections.Generic.List<LorriTra.DataModel.PlayerProfile.Inventory.SpecialOfferHistory> listIDSpecialOffersBought = inventory.listIDSpecialOffersBought;
		if (listIDSpecialOffersBought != null)
		{
			System.Collections.Generic.List<LorriTra.DataModel.PlayerProfile.Inventory.SpecialOfferHistory>.Enumerator enumerator10 = listIDSpecialOffersBought.GetEnumerator();
			while (enumerator10.MoveNext())
			{
				LorriTra.DataModel.PlayerProfile.Inventory.SpecialOfferHistory current10 = enumerator10.Current;
				ProtoWriter.WriteFieldHeader(16, WireType.String, writer);
				SubItemToken token9 = ProtoWriter.StartSubItem(current10, writer);
				Write(current10, writer);
				ProtoWriter.EndSubItem(token9, writer);
			}
		}
		// Fields 17 and 18 share the element type TimeSeenSpecialOffer. They stay distinct on the
		// wire only through their different field numbers.
		System.Collections.Generic.List<LorriTra.DataModel.PlayerProfile.Inventory.TimeSeenSpecialOffer> listTimeFirstSeenSpecialOffer = inventory.listTimeFirstSeenSpecialOffer;
		if (listTimeFirstSeenSpecialOffer != null)
		{
			System.Collections.Generic.List<LorriTra.DataModel.PlayerProfile.Inventory.TimeSeenSpecialOffer>.Enumerator enumerator11 = listTimeFirstSeenSpecialOffer.GetEnumerator();
			while (enumerator11.MoveNext())
			{
				LorriTra.DataModel.PlayerProfile.Inventory.TimeSeenSpecialOffer current11 = enumerator11.Current;
				ProtoWriter.WriteFieldHeader(17, WireType.String, writer);
				SubItemToken token10 = ProtoWriter.StartSubItem(current11, writer);
				Write(current11, writer);
				ProtoWriter.EndSubItem(token10, writer);
			}
		}
		System.Collections.Generic.List<LorriTra.DataModel.PlayerProfile.Inventory.TimeSeenSpecialOffer> listTimeSeenSpecialOfferWorldMapPopup = inventory.listTimeSeenSpecialOfferWorldMapPopup;
		if (listTimeSeenSpecialOfferWorldMapPopup != null)
		{
			System.Collections.Generic.List<LorriTra.DataModel.PlayerProfile.Inventory.TimeSeenSpecialOffer>.Enumerator enumerator12 = listTimeSeenSpecialOfferWorldMapPopup.GetEnumerator();
			while (enumerator12.MoveNext())
			{
				LorriTra.DataModel.PlayerProfile.Inventory.TimeSeenSpecialOffer current12 = enumerator12.Current;
				ProtoWriter.WriteFieldHeader(18, WireType.String, writer);
				SubItemToken token11 = ProtoWriter.StartSubItem(current12, writer);
				Write(current12, writer);
				ProtoWriter.EndSubItem(token11, writer);
			}
		}
		int totalNumberOfDrinkUsed = inventory.totalNumberOfDrinkUsed;
		// A zero count is the default and is not written.
		if (totalNumberOfDrinkUsed != 0)
		{
			ProtoWriter.WriteFieldHeader(19, WireType.Variant, writer);
			ProtoWriter.WriteInt32(totalNumberOfDrinkUsed, writer);
		}
		System.Collections.Generic.List<LorriTra.DataModel.PlayerProfile.Inventory.CommunityGiftHistory> listIDCommunityGiftsUsed = inventory.listIDCommunityGiftsUsed;
		if (listIDCommunityGiftsUsed != null)
		{
			System.Collections.Generic.List<LorriTra.DataModel.PlayerProfile.Inventory.CommunityGiftHistory>.Enumerator enumerator13 = listIDCommunityGiftsUsed.GetEnumerator();
			while (enumerator13.MoveNext())
			{
				LorriTra.DataModel.PlayerProfile.Inventory.CommunityGiftHistory current13 = enumerator13.Current;
				ProtoWriter.WriteFieldHeader(20, WireType.String, writer);
				SubItemToken token12 = ProtoWriter.StartSubItem(current13, writer);
				Write(current13, writer);
				ProtoWriter.EndSubItem(token12, writer);
			}
		}
		System.Collections.Generic.List<string> nonConsumableIapList = inventory.nonConsumableIapList;
		if (nonConsumableIapList != null)
		{
			System.Collections.Generic.List<string>.Enumerator enumerator14 = nonConsumableIapList.GetEnumerator();
			while (enumerator14.MoveNext())
			{
				string current14 = enumerator14.Current;
				ProtoWriter.WriteFieldHeader(21, WireType.String, writer);
				// Strings are written directly as length-delimited values, so no sub-item token is
				// needed.
				ProtoWriter.WriteString(current14, writer);
			}
		}
		// Field 22 is the last known field. Its elements are nested messages like the lists above.
		System.Collections.Generic.List<LorriTra.DataModel.PlayerProfile.Inventory.LootPieceHistory> lootPieceHistoryList = inventory.lootPieceHistoryList;
		if (lootPieceHistoryList != null)
		{
			System.Collections.Generic.List<LorriTra.DataModel.PlayerProfile.Inventory.LootPieceHistory>.Enumerator enumerator15 = lootPieceHistoryList.GetEnumerator();
			while (enumerator15.MoveNext())
			{
				LorriTra.DataModel.PlayerProfile.Inventory.LootPieceHistory current15 = enumerator15.Current;
				ProtoWriter.WriteFieldHeader(22, WireType.String, writer);
				SubItemToken token13 = ProtoWriter.StartSubItem(current15, writer);
				Write(current15, writer);
				ProtoWriter.EndSubItem(token13, writer);
			}
		}
		// Writes back any fields kept as extension data when this inventory was read, placed after
		// all known fields.
		ProtoWriter.AppendExtensionData(inventory, writer);
	}
}
