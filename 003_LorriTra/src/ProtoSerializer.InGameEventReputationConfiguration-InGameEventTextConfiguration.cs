/*
 * Serializes a set of in-game event data types to the protobuf wire format with protobuf-net's
 * ProtoWriter, and reads most of them back with ProtoReader. Each class Write rejects subclasses
 * and then writes fields in ascending field-number order. It skips null or empty strings and zero
 * integers, and ends by appending stored extension data. Each class Read loops over field headers,
 * creates the object on the first field it meets, and stores unknown fields as extension data. The
 * chest methods nest loot entries as length-delimited sub-items by calling the loot overloads, and
 * the status enum has its own fixed integer mapping.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using System;
using System.Collections.Generic;

public sealed partial class ProtoSerializer : TypeModel {
	/// <summary>
	/// Emits the ID as field 1, then every entry of both integer lists as fields 2 and 3.
	/// </summary>
	private static void Write(global::LorriTra.DataModel.InGameEventReputationConfiguration obj, ProtoWriter writer) {
		// Only the exact type is accepted, because this method writes only the fields it knows
		// about; any subclass goes to ThrowUnexpectedSubtype rather than being written without its
		// extra data.
		if(obj.GetType() != typeof(global::LorriTra.DataModel.InGameEventReputationConfiguration)) ThrowUnexpectedSubtype(typeof(global::LorriTra.DataModel.InGameEventReputationConfiguration), obj.GetType());
		// Null and "" both fall into cases that write nothing, so neither value produces field 1,
		// and a reader of the output leaves the ID as a new instance holds it.
		switch(obj.eventReputationConfigID) {
			case null: break;
			case "": break;
			default: {
				ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
				ProtoWriter.WriteString(obj.eventReputationConfigID, writer);
				break;
			}
		}
		// Each list item is written with its own field-2 header and a varint, so the list is not
		// packed. For example, [10, 20] becomes two separate field-2 entries. An empty list writes
		// nothing, just like null.
		List<int> scoreValues = obj.scoreValues;
		if(scoreValues != null) {
			List<int>.Enumerator enumerator = scoreValues.GetEnumerator();
			while(enumerator.MoveNext()) {
				var item = enumerator.Current;
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
				ProtoWriter.WriteInt32(item, writer);
			}
		}
		List<int> scoreThresholds = obj.scoreThresholds;
		if(scoreThresholds != null) {
			List<int>.Enumerator enumerator = scoreThresholds.GetEnumerator();
			while(enumerator.MoveNext()) {
				var item = enumerator.Current;
				ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
				ProtoWriter.WriteInt32(item, writer);
			}
		}
		// Unknown fields captured by Read go out after the known ones, so data with unrecognised
		// field numbers survives a read-then-write round trip.
		ProtoWriter.AppendExtensionData(obj, writer);
	}
	/// <summary>
	/// Fills the passed instance, or a new one if it is null, from fields until ReadFieldHeader
	/// returns 0 at the end of the message or sub-item. Field order in the input does not matter
	/// because each header is dispatched on its own.
	/// </summary>
	private static global::LorriTra.DataModel.InGameEventReputationConfiguration Read(global::LorriTra.DataModel.InGameEventReputationConfiguration obj, ProtoReader reader) {
		int num;
		while((num = reader.ReadFieldHeader()) > 0) {
			switch(num) {
				case 1: {
					// The instance is created only when a field arrives and is registered with the
					// reader through NoteObject. Every case repeats this check because any field
					// may come first.
					if(obj == null) ProtoReader.NoteObject(obj = new global::LorriTra.DataModel.InGameEventReputationConfiguration(), reader);
					string eventReputationConfigID = reader.ReadString();
					// The ID is assigned only when a string was read, so a null result leaves the
					// existing value unchanged.
					if(eventReputationConfigID != null) {
						obj.eventReputationConfigID = eventReputationConfigID;
					}
					continue;
				}
				case 2: {
					if(obj == null) ProtoReader.NoteObject(obj = new global::LorriTra.DataModel.InGameEventReputationConfiguration(), reader);
					List<int> scoreValues = obj.scoreValues;
					if(scoreValues == null) scoreValues = new List<int>();
					// Both encodings of a repeated int field are accepted. A varint wire type
					// means unpacked items, and TryReadFieldHeader keeps reading while the next
					// header has the same field number. The String wire type means a packed block,
					// and HasSubValue reads varints until that block's length runs out.
					if(reader.WireType != WireType.String) {
						int fieldNumber = reader.FieldNumber;
						do {
							// Values are appended rather than replacing earlier ones, so items for
							// the same field that are split across the stream combine in the order
							// they were read.
							scoreValues.Add(reader.ReadInt32());
						} while(reader.TryReadFieldHeader(fieldNumber));
					} else {
						// The token marks the packed block's limits, and EndSubItem must receive
						// that same token once the block is fully consumed.
						SubItemToken subItemToken = ProtoReader.StartSubItem(reader);
						while(ProtoReader.HasSubValue(WireType.Variant, reader)) {
							scoreValues.Add(reader.ReadInt32());
						}
						ProtoReader.EndSubItem(subItemToken, reader);
					}
					continue;
				}
				case 3: {
					if(obj == null) ProtoReader.NoteObject(obj = new global::LorriTra.DataModel.InGameEventReputationConfiguration(), reader);
					// Field 3 takes the same packed-or-unpacked path as field 2.
					List<int> scoreThresholds = obj.scoreThresholds;
					if(scoreThresholds == null) scoreThresholds = new List<int>();
					if(reader.WireType != WireType.String) {
						int fieldNumber = reader.FieldNumber;
						do {
							scoreThresholds.Add(reader.ReadInt32());
						} while(reader.TryReadFieldHeader(fieldNumber));
					} else {
						SubItemToken subItemToken = ProtoReader.StartSubItem(reader);
						while(ProtoReader.HasSubValue(WireType.Variant, reader)) {
							scoreThresholds.Add(reader.ReadInt32());
						}
						ProtoReader.EndSubItem(subItemToken, reader);
					}
					continue;
				}
			}
			// Known field numbers continue the loop before reaching here, so only unrecognised
			// numbers arrive at this point. Their raw data is kept on the object for the final
			// AppendExtensionData in Write.
			if(obj == null) ProtoReader.NoteObject(obj = new global::LorriTra.DataModel.InGameEventReputationConfiguration(), reader);
			reader.AppendExtensionData(obj);
		}
		// A message with no fields still returns a fresh, registered instance rather than null.
		if(obj == null) ProtoReader.NoteObject(obj = new global::LorriTra.DataModel.InGameEventReputationConfiguration(), reader);
		return obj;
	}
	
	/// <summary>
	/// Writes three string IDs as fields 1 to 3, two loot counts as fields 4 and 5, and the loot
	/// list as repeated field 6.
	/// </summary>
	private static void Write(global::LorriTra.DataModel.InGameEventsChests obj, ProtoWriter writer) {
		if(obj.GetType() != typeof(global::LorriTra.DataModel.InGameEventsChests)) ThrowUnexpectedSubtype(typeof(global::LorriTra.DataModel.InGameEventsChests), obj.GetType());
		switch(obj.eventChestId) {
			case null: break;
			case "": break;
			default: {
				ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
				ProtoWriter.WriteString(obj.eventChestId, writer);
				break;
			}
		}
		switch(obj.spriteIconId) {
			case null: break;
			case "": break;
			default: {
				ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
				ProtoWriter.WriteString(obj.spriteIconId, writer);
				break;
			}
		}
		switch(obj.embeddedChestId) {
			case null: break;
			case "": break;
			default: {
				ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
				ProtoWriter.WriteString(obj.embeddedChestId, writer);
				break;
			}
		}
		// Zero is treated as "not set" and not written. A value of 0 therefore reads back as
		// whatever a new instance holds, not as an explicit 0.
		if(obj.numberOfItemLootedMin != 0) {
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
			ProtoWriter.WriteInt32(obj.numberOfItemLootedMin, writer);
		}
		if(obj.numberOfItemLootedMax != 0) {
			ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
			ProtoWriter.WriteInt32(obj.numberOfItemLootedMax, writer);
		}
		// A null or empty loot list writes nothing for field 6.
		List<global::LorriTra.DataModel.IngameEventsChestsLoot> ingameEventsChestsLoot = obj.ingameEventsChestsLoot;
		if(ingameEventsChestsLoot != null) {
			List<global::LorriTra.DataModel.IngameEventsChestsLoot>.Enumerator enumerator = ingameEventsChestsLoot.GetEnumerator();
			while(enumerator.MoveNext()) {
				var item = enumerator.Current;
				// Each loot entry is a length-delimited field 6. StartSubItem and EndSubItem wrap
				// the nested Write so the writer can produce that entry's length.
				ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
				var tok = ProtoWriter.StartSubItem(item, writer);
				// Overload resolution on the item type sends this call to the
				// IngameEventsChestsLoot Write further down.
				Write(item, writer);
				ProtoWriter.EndSubItem(tok, writer);
			}
		}
		ProtoWriter.AppendExtensionData(obj, writer);
	}
	/// <summary>
	/// Reads fields until the end marker and builds the loot list from nested sub-items. Unknown
	/// fields go to extension data, as in the other Read methods.
	/// </summary>
	private static global::LorriTra.DataModel.InGameEventsChests Read(global::LorriTra.DataModel.InGameEventsChests obj, ProtoReader reader) {
		int num;
		while((num = reader.ReadFieldHeader()) > 0) {
			switch(num) {
				case 1: {
					if(obj == null) ProtoReader.NoteObject(obj = new global::LorriTra.DataModel.InGameEventsChests(), reader);
					string eventChestId = reader.ReadString();
					if(eventChestId != null) {
						obj.eventChestId = eventChestId;
					}
					continue;
				}
				case 2: {
					if(obj == null) ProtoReader.NoteObject(obj = new global::LorriTra.DataModel.InGameEventsChests(), reader);
					string spriteIconId = reader.ReadString();
					if(spriteIconId != null) {
						obj.spriteIconId = spriteIconId;
					}
					continue;
				}
				case 3: {
					if(obj == null) ProtoReader.NoteObject(obj = new global::LorriTra.DataModel.InGameEventsChests(), reader);
					string embeddedChestId = reader.ReadString();
					if(embeddedChestId != null) {
						obj.embeddedChestId = embeddedChestId;
					}
					continue;
				}
				case 4: {
					if(obj == null) ProtoReader.NoteObject(obj = new global::LorriTra.DataModel.InGameEventsChests(), reader);
					// The count is assigned directly because an int is never null. A later
					// duplicate field 4 overwrites the earlier value.
					obj.numberOfItemLootedMin = reader.ReadInt32();
					continue;
				}
				case 5: {
					if(obj == null) ProtoReader.NoteObject(obj = new global::LorriTra.DataModel.InGameEventsChests(), reader);
					obj.numberOfItemLootedMax = reader.ReadInt32();
					continue;
				}
				case 6: {
					if(obj == null) ProtoReader.NoteObject(obj = new global::LorriTra.DataModel.InGameEventsChests(), reader);
					List<global::LorriTra.DataModel.IngameEventsChestsLoot> ingameEventsChestsLoot = obj.ingameEventsChestsLoot;
					if(ingameEventsChestsLoot == null) ingameEventsChestsLoot = new List<global::LorriTra.DataModel.IngameEventsChestsLoot>();
					// The field number is kept so that consecutive field-6 headers are consumed in
					// one batch by the do-while loop.
					int fieldNumber = reader.FieldNumber;
					do {
						var tmp = ingameEventsChestsLoot;
						SubItemToken tok = ProtoReader.StartSubItem(reader);
						// Passing default (null) makes the loot Read create a fresh instance for
						// each entry. The surrounding token limits that Read to this entry's
						// bytes, so its header loop stops at the entry boundary.
						var itm = Read(default(global::LorriTra.DataModel.IngameEventsChestsLoot), reader);
						ProtoReader.EndSubItem(tok, reader);
						// An entry is added even if its sub-item was empty, because the loot Read
						// always returns a non-null instance.
						tmp.Add(itm);
					} while(reader.TryReadFieldHeader(fieldNumber));
					continue;
				}
			}
			if(obj == null) ProtoReader.NoteObject(obj = new global::LorriTra.DataModel.InGameEventsChests(), reader);
			reader.AppendExtensionData(obj);
		}
		if(obj == null) ProtoReader.NoteObject(obj = new global::LorriTra.DataModel.InGameEventsChests(), reader);
		return obj;
	}
	
	/// <summary>
	/// Writes an item ID and three integers. The integers are skipped when zero, so an entry with
	/// every value at its default encodes to zero bytes apart from any extension data.
	/// </summary>
	private static void Write(global::LorriTra.DataModel.IngameEventsChestsLoot obj, ProtoWriter writer) {
		if(obj.GetType() != typeof(global::LorriTra.DataModel.IngameEventsChestsLoot)) ThrowUnexpectedSubtype(typeof(global::LorriTra.DataModel.IngameEventsChestsLoot), obj.GetType());
		switch(obj.itemId) {
			case null: break;
			case "": break;
			default: {
				ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
				ProtoWriter.WriteString(obj.itemId, writer);
				break;
			}
		}
		// A weight of 0 is not written, so it cannot be told apart from an unset weight on the
		// wire.
		if(obj.weight != 0) {
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteInt32(obj.weight, writer);
		}
		if(obj.amountMin != 0) {
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
			ProtoWriter.WriteInt32(obj.amountMin, writer);
		}
		if(obj.amountMax != 0) {
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
			ProtoWriter.WriteInt32(obj.amountMax, writer);
		}
		ProtoWriter.AppendExtensionData(obj, writer);
	}
	/// <summary>
	/// Called by the chest Read inside a sub-item token, where ReadFieldHeader returning 0 marks
	/// the end of one entry rather than the end of the whole stream.
	/// </summary>
	private static global::LorriTra.DataModel.IngameEventsChestsLoot Read(global::LorriTra.DataModel.IngameEventsChestsLoot obj, ProtoReader reader) {
		int num;
		while((num = reader.ReadFieldHeader()) > 0) {
			switch(num) {
				case 1: {
					if(obj == null) ProtoReader.NoteObject(obj = new global::LorriTra.DataModel.IngameEventsChestsLoot(), reader);
					string itemId = reader.ReadString();
					if(itemId != null) {
						obj.itemId = itemId;
					}
					continue;
				}
				case 2: {
					if(obj == null) ProtoReader.NoteObject(obj = new global::LorriTra.DataModel.IngameEventsChestsLoot(), reader);
					obj.weight = reader.ReadInt32();
					continue;
				}
				case 3: {
					if(obj == null) ProtoReader.NoteObject(obj = new global::LorriTra.DataModel.IngameEventsChestsLoot(), reader);
					// amountMin and amountMax are read without being checked against each other,
					// so any pair of ints, including min greater than max, is accepted.
					obj.amountMin = reader.ReadInt32();
					continue;
				}
				case 4: {
					if(obj == null) ProtoReader.NoteObject(obj = new global::LorriTra.DataModel.IngameEventsChestsLoot(), reader);
					obj.amountMax = reader.ReadInt32();
					continue;
				}
			}
			// Unrecognised field numbers inside a loot entry are kept as that entry's extension
			// data.
			if(obj == null) ProtoReader.NoteObject(obj = new global::LorriTra.DataModel.IngameEventsChestsLoot(), reader);
			reader.AppendExtensionData(obj);
		}
		if(obj == null) ProtoReader.NoteObject(obj = new global::LorriTra.DataModel.IngameEventsChestsLoot(), reader);
		return obj;
	}
	/// <summary>
	/// Always writes field header 1 followed by a varint. The wire number comes from this switch,
	/// not from the enum's underlying value; for example, Downloaded is written as 3.
	/// </summary>
	private static void Write(global::LorriTra.DataModel.InGameEventStatus obj, ProtoWriter writer) {
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		switch(obj) {
			case global::LorriTra.DataModel.InGameEventStatus.Disappeared:
				ProtoWriter.WriteInt32(0, writer);
				break;
			case global::LorriTra.DataModel.InGameEventStatus.Active:
				ProtoWriter.WriteInt32(1, writer);
				break;
			case global::LorriTra.DataModel.InGameEventStatus.ToBeDownloaded:
				ProtoWriter.WriteInt32(2, writer);
				break;
			case global::LorriTra.DataModel.InGameEventStatus.Downloaded:
				ProtoWriter.WriteInt32(3, writer);
				break;
			case global::LorriTra.DataModel.InGameEventStatus.Finished:
				ProtoWriter.WriteInt32(4, writer);
				break;
			case global::LorriTra.DataModel.InGameEventStatus.TournamentStarted:
				ProtoWriter.WriteInt32(5, writer);
				break;
			default:
				// Any value outside the six named members, such as an out-of-range number cast to
				// the enum, throws instead of being written.
				ProtoWriter.ThrowEnumException(writer, obj);
				break;
		}
	}
	/// <summary>
	/// Reads one int32 directly, without reading a field header, so the reader must already be
	/// positioned at the value. Numbers 0 to 5 map back to the same members Write uses.
	/// </summary>
	private static global::LorriTra.DataModel.InGameEventStatus Read(global::LorriTra.DataModel.InGameEventStatus obj, ProtoReader reader) {
		global::LorriTra.DataModel.InGameEventStatus result = default(global::LorriTra.DataModel.InGameEventStatus);
		int num = reader.ReadInt32();
		switch(num) {
			case 0: result = global::LorriTra.DataModel.InGameEventStatus.Disappeared; break;
			case 1: result = global::LorriTra.DataModel.InGameEventStatus.Active; break;
			case 2: result = global::LorriTra.DataModel.InGameEventStatus.ToBeDownloaded; break;
			case 3: result = global::LorriTra.DataModel.InGameEventStatus.Downloaded; break;
			case 4: result = global::LorriTra.DataModel.InGameEventStatus.Finished; break;
			case 5: result = global::LorriTra.DataModel.InGameEventStatus.TournamentStarted; break;
			// Any other number, for example 6, goes to ThrowEnumException instead of producing a
			// status.
			default: reader.ThrowEnumException(typeof(global::LorriTra.DataModel.InGameEventStatus), num); break;
		}
		return result;
	}

	/// <summary>
	/// Writes each text member as a string field in ascending field-number order, skipping null or
	/// empty ones, so a configuration with every text empty produces only extension data.
	/// </summary>
	private static void Write(global::LorriTra.DataModel.InGameEventTextConfiguration obj, ProtoWriter writer) {
		if(obj.GetType() != typeof(global::LorriTra.DataModel.InGameEventTextConfiguration)) ThrowUnexpectedSubtype(typeof(global::LorriTra.DataModel.InGameEventTextConfiguration), obj.GetType());
		switch(obj.eventTextConfigID) {
			case null: break;
			case "": break;
			default: {
				ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
				ProtoWriter.WriteString(obj.eventTextConfigID, writer);
				break;
			}
		}
		switch(obj.worldMapEventButtonText) {
			case null: break;
			case "": break;
			default: {
				ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
				ProtoWriter.WriteString(obj.worldMapEventButtonText, writer);
				break;
			}
		}
		switch(obj.matchRewardText) {
			case null: break;
			case "": break;
			default: {
				ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
				ProtoWriter.WriteString(obj.matchRewardText, writer);
				break;
			}
		}
		switch(obj.nextMatchTitle) {
			case null: break;
			case "": break;
			default: {
				ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
				ProtoWriter.WriteString(obj.nextMatchTitle, writer);
				break;
			}
		}
		switch(obj.mainHeaderText1) {
			case null: break;
			case "": break;
			default: {
				ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
				ProtoWriter.WriteString(obj.mainHeaderText1, writer);
				break;
			}
		}
		// The member is used with its existing casing, mainHeadertext2, and is written as field 6.
		switch(obj.mainHeadertext2) {
			case null: break;
			case "": break;
			default: {
				ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
				ProtoWriter.WriteString(obj.mainHeadertext2, writer);
				break;
			}
		}
		switch(obj.mainHeaderTextDuration) {
			case null: break;
			case "": break;
			default: {
				ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
				ProtoWriter.WriteString(obj.mainHeaderTextDuration, writer);
				break;
			}
		}
		switch(obj.tournamentDescriptionText) {
			case null: break;
			case "": break;
			default: {
				ProtoWriter.WriteFieldHeader(8, WireType.String, writer);
				ProtoWriter.WriteString(obj.tournamentDescriptionText, writer);
				break;
			}
		}
		switch(obj.statsChallengesText) {
			case null: break;
			case "": break;
			default: {
				ProtoWriter.WriteFieldHeader(9, WireType.String, writer);
				ProtoWriter.WriteString(obj.statsChallengesText, writer);
				break;
			}
		}
		switch(obj.statsReputationText) {
			case null: break;
			case "": break;
			default: {
				ProtoWriter.WriteFieldHeader(10, WireType.String, writer);
				ProtoWriter.WriteString(obj.statsReputationText, writer);
				break;
			}
		}
		switch(obj.tacticsFreezeName) {
			case null: break;
			case "": break;
			default: {
				ProtoWriter.WriteFieldHeader(11, WireType.String, writer);
				ProtoWriter.WriteString(obj.tacticsFreezeName, writer);
				break;
			}
		}
		switch(obj.tacticsFreezeDescription) {
			case null: break;
			case "": break;
			default: {
				ProtoWriter.WriteFieldHeader(12, WireType.String, writer);
				ProtoWriter.WriteString(obj.tacticsFreezeDescription, writer);
				break;
			}
		}
		switch(obj.achievement001Name) {
			case null: break;
			case "": break;
			default: {
				ProtoWriter.WriteFieldHeader(13, WireType.String, writer);
				ProtoWriter.WriteString(obj.achievement001Name, writer);
				break;
			}
		}
		switch(obj.achievement001Description) {
			case null: break;
			case "": break;
			default: {
				ProtoWriter.WriteFieldHeader(14, WireType.String, writer);
				ProtoWriter.WriteString(obj.achievement001Description, writer);
				break;
			}
		}
		switch(obj.achievement002Name) {
			case null: break;
			case "": break;
			default: {
				ProtoWriter.WriteFieldHeader(15, WireType.String, writer);
				ProtoWriter.WriteString(obj.achievement002Name, writer);
				break;
			}
		}
		switch(obj.achievement002Description) {
			case null: break;
			case "": break;
			default: {
				ProtoWriter.WriteFieldHeader(16, WireType.String, writer);
				ProtoWriter.WriteString(obj.achievement002Description, writer);
				break;
			}
		}
		switch(obj.achievement003Name) {
			case null: break;
			case "": break;
			default: {
				ProtoWriter.WriteFieldHeader(17, WireType.String, writer);
				ProtoWriter.WriteString(obj.achievement003Name, writer);
				break;
			}
		}
		switch(obj.achievement003Description) {
			case null: break;
			case "": break;
			default: {
				ProtoWriter.WriteFieldHeader(18, WireType.String, writer);
				ProtoWriter.WriteString(obj.achievement003Description, writer);
				break;
			}
		}
		switch(obj.nextWeekTitle) {
			case null: break;
			case "": break;
			default: {
				ProtoWriter.WriteFieldHeader(19, WireType.String, writer);
				ProtoWriter.WriteString(obj.nextWeekTitle, writer);
				break;
			}
		}
		switch(obj.nextMatchButton) {
			case null: break;
			case "": break;
			default: {
				ProtoWriter.WriteFieldHeader(20, WireType.String, writer);
				ProtoWriter.WriteString(obj.nextMatchButton, writer);
				break;
			}
		}
		switch(obj.mainHeaderEventFinished) {
			case null: break;
			case "": break;
			default: {
				ProtoWriter.WriteFieldHeader(21, WireType.String, writer);
				ProtoWriter.WriteString(obj.mainHeaderEventFinished, writer);
				break;
			}
		}
		switch(obj.tooltipNotEnoughECMainPopup) {
			case null: break;
			case "": break;
			default: {
				ProtoWriter.WriteFieldHeader(22, WireType.String, writer);
				ProtoWriter.WriteString(obj.tooltipNotEnoughECMainPopup, writer);
				break;
			}
		}
		switch(obj.noAchievementStringResults) {
			case null: break;
			case "": break;
			default: {
				ProtoWriter.WriteFieldHeader(23, WireType.String, writer);
				ProtoWriter.WriteString(obj.noAchievementStringResults, writer);
				break;
			}
		}
		// The field numbers jump from 23 to 27, so this method never writes 24 to 26. Any such
		// fields held as extension data are still written by the final AppendExtensionData.
		switch(obj.startTournamentButtonText) {
			case null: break;
			case "": break;
			default: {
				ProtoWriter.WriteFieldHeader(27, WireType.String, writer);
				ProtoWriter.WriteString(obj.startTournamentButtonText, writer);
				break;
			}
		}
		switch(obj.endOfWeekDescription) {
			case null: break;
			case "": break;
			default: {
				ProtoWriter.WriteFieldHeader(28, WireType.String, writer);
				ProtoWriter.WriteString(obj.endOfWeekDescription, writer);
				break;
			}
		}
		switch(obj.rewardBlockTitle) {
			case null: break;
			case "": break;
			default: {
				ProtoWriter.WriteFieldHeader(29, WireType.String, writer);
				ProtoWriter.WriteString(obj.rewardBlockTitle, writer);
				break;
			}
		}
		// Extension data comes after field 29, so known fields appear in ascending order followed
		// by any stored unknown fields.
		ProtoWriter.AppendExtensionData(obj, writer);
	}
}
