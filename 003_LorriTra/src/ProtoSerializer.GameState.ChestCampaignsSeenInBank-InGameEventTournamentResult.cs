/*
 * Converts game-state objects to and from the protobuf wire format using protobuf-net's low-level
 * ProtoReader and ProtoWriter. Each Write method first rejects any runtime subtype of its exact
 * type. It then emits fields by number and skips a field whose value is zero, false, null or
 * empty, and ends with any preserved extension data. Each Read method loops over field headers
 * until the reader reports the end of the message. It creates the target object the first time any
 * field appears, and keeps unknown fields as extension data so a later Write emits them again.
 * DiscountsHCBought entries are nested inside DiscountHCInSave as length-prefixed sub-items, so
 * those two Read/Write pairs call each other and must agree on field numbers and wire types.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
public sealed partial class ProtoSerializer : TypeModel {
	/// <summary>
	/// A non-null obj is merged into: fields present in the stream overwrite its members and fields
	/// absent from the stream keep their current values. With null, a new instance is built, either
	/// on the first field or at the end when the stream holds none.
	/// </summary>
	private static global::LorriTra.DataModel.GameState.ChestCampaignsSeenInBank Read(global::LorriTra.DataModel.GameState.ChestCampaignsSeenInBank obj, ProtoReader reader) {
		int num;
		// ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends the
		// loop; any positive value is the field number just consumed.
		while ((num = reader.ReadFieldHeader()) > 0) {
			switch (num) {
			case 1: {
				// The object is created lazily inside every case so that its creation happens only
				// once data arrives. NoteObject registers the new instance with the reader before
				// any member is filled, which is the order protobuf-net's reference tracking
				// expects.
				if (obj == null) {
					global::LorriTra.DataModel.GameState.ChestCampaignsSeenInBank val = new global::LorriTra.DataModel.GameState.ChestCampaignsSeenInBank();
					ProtoReader.NoteObject(val, reader);
					obj = val;
				}
				// The value is assigned only when non-null, so a merged object never has an
				// existing string replaced by null from this field.
				string text = reader.ReadString();
				if (text != null) {
					obj.campaignID = text;
				}
				break;
			}
			case 2: {
				if (obj == null) {
					global::LorriTra.DataModel.GameState.ChestCampaignsSeenInBank val = new global::LorriTra.DataModel.GameState.ChestCampaignsSeenInBank();
					ProtoReader.NoteObject(val, reader);
					obj = val;
				}
				double timeThisCampaignStarted = reader.ReadDouble();
				obj.timeThisCampaignStarted = timeThisCampaignStarted;
				break;
			}
			case 3: {
				if (obj == null) {
					global::LorriTra.DataModel.GameState.ChestCampaignsSeenInBank val = new global::LorriTra.DataModel.GameState.ChestCampaignsSeenInBank();
					ProtoReader.NoteObject(val, reader);
					obj = val;
				}
				double timeThisCampaignWillBeHidden = reader.ReadDouble();
				obj.timeThisCampaignWillBeHidden = timeThisCampaignWillBeHidden;
				break;
			}
			case 4: {
				if (obj == null) {
					global::LorriTra.DataModel.GameState.ChestCampaignsSeenInBank val = new global::LorriTra.DataModel.GameState.ChestCampaignsSeenInBank();
					ProtoReader.NoteObject(val, reader);
					obj = val;
				}
				// A repeated field arrives as separate entries that each carry the same field
				// number. The header for the first element is already consumed, which is why a
				// do/while is used rather than a while.
				List<string> list = obj.chestIDs ?? new List<string>();
				int fieldNumber = reader.FieldNumber;
				do {
					list.Add(reader.ReadString());
				} while (reader.TryReadFieldHeader(fieldNumber));
				break;
			}
			case 5: {
				if (obj == null) {
					global::LorriTra.DataModel.GameState.ChestCampaignsSeenInBank val = new global::LorriTra.DataModel.GameState.ChestCampaignsSeenInBank();
					ProtoReader.NoteObject(val, reader);
					obj = val;
				}
				bool notificationSeen = reader.ReadBoolean();
				obj.notificationSeen = notificationSeen;
				break;
			}
			default: {
				if (obj == null) {
					global::LorriTra.DataModel.GameState.ChestCampaignsSeenInBank val = new global::LorriTra.DataModel.GameState.ChestCampaignsSeenInBank();
					ProtoReader.NoteObject(val, reader);
					obj = val;
				}
				// Any field number outside 1 to 5 is stored on the object rather than dropped.
				// Fields written by a newer layout therefore survive a read followed by a write.
				reader.AppendExtensionData(obj);
				break;
			}
			}
		}
		// A message with no fields at all, such as a zero-length sub-item, still yields a new
		// instance rather than null.
		if (obj == null) {
			var val2 = new global::LorriTra.DataModel.GameState.ChestCampaignsSeenInBank();
			ProtoReader.NoteObject(val2, reader);
			obj = val2;
		}
		return obj;
	}
	/// <summary>
	/// The exact-type check makes a subclass instance throw, because only this type's own fields
	/// are known here. Each member is written only when it differs from zero or false. On read, an
	/// absent field keeps whatever value the object already holds.
	/// </summary>
	private static void Write(global::LorriTra.DataModel.GameState.DailyRewardsInfo obj, ProtoWriter writer) {
		if (((object)obj).GetType() != typeof(global::LorriTra.DataModel.GameState.DailyRewardsInfo)) {
			TypeModel.ThrowUnexpectedSubtype(typeof(global::LorriTra.DataModel.GameState.DailyRewardsInfo), ((object)obj).GetType());
		}
		bool mustDisplay = obj.mustDisplay;
		if (mustDisplay) {
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			// Booleans use Variant encoding, and a true value takes one byte. A false value never
			// reaches this line.
			ProtoWriter.WriteBoolean(mustDisplay, writer);
		}
		int consecutiveDayCount = obj.consecutiveDayCount;
		if (consecutiveDayCount != 0) {
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteInt32(consecutiveDayCount, writer);
		}
		long lastDayTicks = obj.lastDayTicks;
		if (lastDayTicks != 0L) {
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
			// Longs are written as plain Variant, so a negative tick count would take ten bytes,
			// while small positive values take few.
			ProtoWriter.WriteInt64(lastDayTicks, writer);
		}
		int tacticsDailyRewardSeed = obj.tacticsDailyRewardSeed;
		if (tacticsDailyRewardSeed != 0) {
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
			ProtoWriter.WriteInt32(tacticsDailyRewardSeed, writer);
		}
		// Fields 5 and 6 are read from and written to the capitalised members ScDailyRewardValue
		// and HcDailyRewardValue, unlike the lower-case members around them.
		int scDailyRewardValue = obj.ScDailyRewardValue;
		if (scDailyRewardValue != 0) {
			ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
			ProtoWriter.WriteInt32(scDailyRewardValue, writer);
		}
		int hcDailyRewardValue = obj.HcDailyRewardValue;
		if (hcDailyRewardValue != 0) {
			ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
			ProtoWriter.WriteInt32(hcDailyRewardValue, writer);
		}
		long unlimitedChestLastDayTicks = obj.unlimitedChestLastDayTicks;
		if (unlimitedChestLastDayTicks != 0L) {
			ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
			ProtoWriter.WriteInt64(unlimitedChestLastDayTicks, writer);
		}
		// Extension data is written after all known fields. It holds only what a previous Read
		// collected for unknown field numbers.
		ProtoWriter.AppendExtensionData(obj, writer);
	}
	/// <summary>
	/// Mirrors the Write above field for field: numbers 1 to 7, with the same members and the same
	/// integer widths. Changing a number on one side without the other would send values into the
	/// wrong member or into extension data.
	/// </summary>
	private static global::LorriTra.DataModel.GameState.DailyRewardsInfo Read(global::LorriTra.DataModel.GameState.DailyRewardsInfo obj, ProtoReader reader) {
		int num;
		while ((num = reader.ReadFieldHeader()) > 0) {
			switch (num) {
			case 1: {
				if (obj == null) {
					global::LorriTra.DataModel.GameState.DailyRewardsInfo val = new global::LorriTra.DataModel.GameState.DailyRewardsInfo();
					ProtoReader.NoteObject(val, reader);
					obj = val;
				}
				bool mustDisplay = reader.ReadBoolean();
				obj.mustDisplay = mustDisplay;
				break;
			}
			case 2: {
				if (obj == null) {
					global::LorriTra.DataModel.GameState.DailyRewardsInfo val = new global::LorriTra.DataModel.GameState.DailyRewardsInfo();
					ProtoReader.NoteObject(val, reader);
					obj = val;
				}
				int consecutiveDayCount = reader.ReadInt32();
				obj.consecutiveDayCount = consecutiveDayCount;
				break;
			}
			case 3: {
				if (obj == null) {
					global::LorriTra.DataModel.GameState.DailyRewardsInfo val = new global::LorriTra.DataModel.GameState.DailyRewardsInfo();
					ProtoReader.NoteObject(val, reader);
					obj = val;
				}
				// ReadInt64 matches the WriteInt64 Variant encoding used for field 3, and the same
				// applies to field 7 below.
				long lastDayTicks = reader.ReadInt64();
				obj.lastDayTicks = lastDayTicks;
				break;
			}
			case 4: {
				if (obj == null) {
					global::LorriTra.DataModel.GameState.DailyRewardsInfo val = new global::LorriTra.DataModel.GameState.DailyRewardsInfo();
					ProtoReader.NoteObject(val, reader);
					obj = val;
				}
				int tacticsDailyRewardSeed = reader.ReadInt32();
				obj.tacticsDailyRewardSeed = tacticsDailyRewardSeed;
				break;
			}
			case 5: {
				if (obj == null) {
					global::LorriTra.DataModel.GameState.DailyRewardsInfo val = new global::LorriTra.DataModel.GameState.DailyRewardsInfo();
					ProtoReader.NoteObject(val, reader);
					obj = val;
				}
				int scDailyRewardValue = reader.ReadInt32();
				obj.ScDailyRewardValue = scDailyRewardValue;
				break;
			}
			case 6: {
				if (obj == null) {
					global::LorriTra.DataModel.GameState.DailyRewardsInfo val = new global::LorriTra.DataModel.GameState.DailyRewardsInfo();
					ProtoReader.NoteObject(val, reader);
					obj = val;
				}
				int hcDailyRewardValue = reader.ReadInt32();
				obj.HcDailyRewardValue = hcDailyRewardValue;
				break;
			}
			case 7: {
				if (obj == null) {
					global::LorriTra.DataModel.GameState.DailyRewardsInfo val = new global::LorriTra.DataModel.GameState.DailyRewardsInfo();
					ProtoReader.NoteObject(val, reader);
					obj = val;
				}
				long unlimitedChestLastDayTicks = reader.ReadInt64();
				obj.unlimitedChestLastDayTicks = unlimitedChestLastDayTicks;
				break;
			}
			default: {
				if (obj == null) {
					global::LorriTra.DataModel.GameState.DailyRewardsInfo val = new global::LorriTra.DataModel.GameState.DailyRewardsInfo();
					ProtoReader.NoteObject(val, reader);
					obj = val;
				}
				reader.AppendExtensionData(obj);
				break;
			}
			}
		}
		if (obj == null) {
			var val2 = new global::LorriTra.DataModel.GameState.DailyRewardsInfo();
			ProtoReader.NoteObject(val2, reader);
			obj = val2;
		}
		return obj;
	}
	/// <summary>
	/// Strings are skipped when null or empty, so an empty campaign ID and a missing one produce
	/// identical output. The list of bought entries is written as repeated nested messages under
	/// field 2.
	/// </summary>
	private static void Write(global::LorriTra.DataModel.GameState.DiscountHCInSave obj, ProtoWriter writer) {
		if (((object)obj).GetType() != typeof(global::LorriTra.DataModel.GameState.DiscountHCInSave)) {
			TypeModel.ThrowUnexpectedSubtype(typeof(global::LorriTra.DataModel.GameState.DiscountHCInSave), ((object)obj).GetType());
		}
		string discountCampaignID = obj.discountCampaignID;
		if (discountCampaignID != null && !(discountCampaignID == "")) {
			ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
			ProtoWriter.WriteString(discountCampaignID, writer);
		}
		List<global::LorriTra.DataModel.GameState.DiscountHCInSave.DiscountsHCBought> currentAmountsBought = obj.currentAmountsBought;
		if (currentAmountsBought != null) {
			// Each element becomes its own field-2 entry. An empty list writes nothing, so on the
			// wire an empty list cannot be told apart from a null one.
			foreach (global::LorriTra.DataModel.GameState.DiscountHCInSave.DiscountsHCBought item in currentAmountsBought) {
				ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
				// StartSubItem reserves a length prefix and returns a token. EndSubItem uses that
				// token to close the element, so the two calls must stay paired around the nested
				// Write.
				SubItemToken val = ProtoWriter.StartSubItem(item, writer);
				Write(item, writer);
				ProtoWriter.EndSubItem(val, writer);
			}
		}
		double timeThisCampaignStarted = obj.timeThisCampaignStarted;
		// Because -0.0 compares equal to 0.0, a negative zero is also skipped. NaN compares
		// unequal and is therefore written.
		if (timeThisCampaignStarted != 0.0) {
			// Doubles use Fixed64, so each present time value takes eight bytes after its header.
			ProtoWriter.WriteFieldHeader(3, WireType.Fixed64, writer);
			ProtoWriter.WriteDouble(timeThisCampaignStarted, writer);
		}
		double timeThisCampaignEnd = obj.timeThisCampaignEnd;
		if (timeThisCampaignEnd != 0.0) {
			ProtoWriter.WriteFieldHeader(4, WireType.Fixed64, writer);
			ProtoWriter.WriteDouble(timeThisCampaignEnd, writer);
		}
		double feedbackHasBeenClickedLastTime = obj.feedbackHasBeenClickedLastTime;
		if (feedbackHasBeenClickedLastTime != 0.0) {
			ProtoWriter.WriteFieldHeader(5, WireType.Fixed64, writer);
			ProtoWriter.WriteDouble(feedbackHasBeenClickedLastTime, writer);
		}
		bool popUpDisplayedOnce = obj.popUpDisplayedOnce;
		if (popUpDisplayedOnce) {
			ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
			ProtoWriter.WriteBoolean(popUpDisplayedOnce, writer);
		}
		ProtoWriter.AppendExtensionData(obj, writer);
	}
	/// <summary>
	/// The field numbers and wire types here must match the Write above. Field 2 is the only nested
	/// one, and it is read element by element within sub-item bounds.
	/// </summary>
	private static global::LorriTra.DataModel.GameState.DiscountHCInSave Read(global::LorriTra.DataModel.GameState.DiscountHCInSave obj, ProtoReader reader) {
		int num;
		while ((num = reader.ReadFieldHeader()) > 0) {
			switch (num) {
			case 1: {
				if (obj == null) {
					global::LorriTra.DataModel.GameState.DiscountHCInSave val = new global::LorriTra.DataModel.GameState.DiscountHCInSave();
					ProtoReader.NoteObject(val, reader);
					obj = val;
				}
				string text = reader.ReadString();
				if (text != null) {
					obj.discountCampaignID = text;
				}
				break;
			}
			case 2: {
				if (obj == null) {
					global::LorriTra.DataModel.GameState.DiscountHCInSave val = new global::LorriTra.DataModel.GameState.DiscountHCInSave();
					ProtoReader.NoteObject(val, reader);
					obj = val;
				}
				List<global::LorriTra.DataModel.GameState.DiscountHCInSave.DiscountsHCBought> list = obj.currentAmountsBought ?? new List<global::LorriTra.DataModel.GameState.DiscountHCInSave.DiscountsHCBought>();
				int fieldNumber = reader.FieldNumber;
				do {
					// StartSubItem reads the element's length prefix and limits the reader to
					// those bytes. Without it, the nested Read would run on into the fields of the
					// outer message.
					SubItemToken val2 = ProtoReader.StartSubItem(reader);
					// Passing null makes the nested Read build a fresh DiscountsHCBought for every
					// element instead of merging several elements into one object.
					global::LorriTra.DataModel.GameState.DiscountHCInSave.DiscountsHCBought val3 = Read((global::LorriTra.DataModel.GameState.DiscountHCInSave.DiscountsHCBought)null, reader);
					// EndSubItem checks that the nested read stopped exactly at the element's
					// boundary and restores the outer message's limit before the next header is
					// tried.
					ProtoReader.EndSubItem(val2, reader);
					list.Add(val3);
				} while (reader.TryReadFieldHeader(fieldNumber));
				break;
			}
			case 3: {
				if (obj == null) {
					global::LorriTra.DataModel.GameState.DiscountHCInSave val = new global::LorriTra.DataModel.GameState.DiscountHCInSave();
					ProtoReader.NoteObject(val, reader);
					obj = val;
				}
				double timeThisCampaignStarted = reader.ReadDouble();
				obj.timeThisCampaignStarted = timeThisCampaignStarted;
				break;
			}
			case 4: {
				if (obj == null) {
					global::LorriTra.DataModel.GameState.DiscountHCInSave val = new global::LorriTra.DataModel.GameState.DiscountHCInSave();
					ProtoReader.NoteObject(val, reader);
					obj = val;
				}
				double timeThisCampaignEnd = reader.ReadDouble();
				obj.timeThisCampaignEnd = timeThisCampaignEnd;
				break;
			}
			case 5: {
				if (obj == null) {
					global::LorriTra.DataModel.GameState.DiscountHCInSave val = new global::LorriTra.DataModel.GameState.DiscountHCInSave();
					ProtoReader.NoteObject(val, reader);
					obj = val;
				}
				double feedbackHasBeenClickedLastTime = reader.ReadDouble();
				obj.feedbackHasBeenClickedLastTime = feedbackHasBeenClickedLastTime;
				break;
			}
			case 6: {
				if (obj == null) {
					global::LorriTra.DataModel.GameState.DiscountHCInSave val = new global::LorriTra.DataModel.GameState.DiscountHCInSave();
					ProtoReader.NoteObject(val, reader);
					obj = val;
				}
				bool popUpDisplayedOnce = reader.ReadBoolean();
				obj.popUpDisplayedOnce = popUpDisplayedOnce;
				break;
			}
			default: {
				if (obj == null) {
					global::LorriTra.DataModel.GameState.DiscountHCInSave val = new global::LorriTra.DataModel.GameState.DiscountHCInSave();
					ProtoReader.NoteObject(val, reader);
					obj = val;
				}
				reader.AppendExtensionData(obj);
				break;
			}
			}
		}
		if (obj == null) {
			var val4 = new global::LorriTra.DataModel.GameState.DiscountHCInSave();
			ProtoReader.NoteObject(val4, reader);
			obj = val4;
		}
		return obj;
	}
	/// <summary>
	/// Called from the DiscountHCInSave Write between StartSubItem and EndSubItem, so everything
	/// written here lands inside that element's length-prefixed block.
	/// </summary>
	private static void Write(global::LorriTra.DataModel.GameState.DiscountHCInSave.DiscountsHCBought obj, ProtoWriter writer) {
		if (((object)obj).GetType() != typeof(global::LorriTra.DataModel.GameState.DiscountHCInSave.DiscountsHCBought)) {
			TypeModel.ThrowUnexpectedSubtype(typeof(global::LorriTra.DataModel.GameState.DiscountHCInSave.DiscountsHCBought), ((object)obj).GetType());
		}
		string newIdItem = obj.newIdItem;
		// Both item strings follow the same rule: null and empty are omitted, and only a non-empty
		// value produces a field.
		if (newIdItem != null && !(newIdItem == "")) {
			ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
			ProtoWriter.WriteString(newIdItem, writer);
		}
		string oldItem = obj.oldItem;
		if (oldItem != null && !(oldItem == "")) {
			ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
			ProtoWriter.WriteString(oldItem, writer);
		}
		int currentAmountBought = obj.currentAmountBought;
		if (currentAmountBought != 0) {
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
			ProtoWriter.WriteInt32(currentAmountBought, writer);
		}
		ProtoWriter.AppendExtensionData(obj, writer);
	}
	/// <summary>
	/// Called from the DiscountHCInSave Read with null and a reader limited to one element.
	/// ReadFieldHeader returning 0 here marks the end of that element, not of the whole stream.
	/// </summary>
	private static global::LorriTra.DataModel.GameState.DiscountHCInSave.DiscountsHCBought Read(global::LorriTra.DataModel.GameState.DiscountHCInSave.DiscountsHCBought obj, ProtoReader reader) {
		int num;
		while ((num = reader.ReadFieldHeader()) > 0) {
			switch (num) {
			case 1: {
				if (obj == null) {
					global::LorriTra.DataModel.GameState.DiscountHCInSave.DiscountsHCBought val = new global::LorriTra.DataModel.GameState.DiscountHCInSave.DiscountsHCBought();
					ProtoReader.NoteObject(val, reader);
					obj = val;
				}
				string text = reader.ReadString();
				if (text != null) {
					obj.newIdItem = text;
				}
				break;
			}
			case 2: {
				if (obj == null) {
					global::LorriTra.DataModel.GameState.DiscountHCInSave.DiscountsHCBought val = new global::LorriTra.DataModel.GameState.DiscountHCInSave.DiscountsHCBought();
					ProtoReader.NoteObject(val, reader);
					obj = val;
				}
				string text = reader.ReadString();
				if (text != null) {
					obj.oldItem = text;
				}
				break;
			}
			case 3: {
				if (obj == null) {
					global::LorriTra.DataModel.GameState.DiscountHCInSave.DiscountsHCBought val = new global::LorriTra.DataModel.GameState.DiscountHCInSave.DiscountsHCBought();
					ProtoReader.NoteObject(val, reader);
					obj = val;
				}
				int currentAmountBought = reader.ReadInt32();
				obj.currentAmountBought = currentAmountBought;
				break;
			}
			default: {
				if (obj == null) {
					global::LorriTra.DataModel.GameState.DiscountHCInSave.DiscountsHCBought val3 = new global::LorriTra.DataModel.GameState.DiscountHCInSave.DiscountsHCBought();
					ProtoReader.NoteObject(val3, reader);
					obj = val3;
				}
				// Unknown numbers inside an element are stored on that element, so they are
				// written back inside the same sub-item.
				reader.AppendExtensionData(obj);
				break;
			}
			}
		}
		if (obj == null) {
			var val4 = new global::LorriTra.DataModel.GameState.DiscountHCInSave.DiscountsHCBought();
			ProtoReader.NoteObject(val4, reader);
			obj = val4;
		}
		return obj;
	}
	/// <summary>
	/// The three fields use plain Variant integers and a boolean. A display count or wait of zero,
	/// and a false flag, write nothing.
	/// </summary>
	private static void Write(global::LorriTra.DataModel.GameState.FacebookLikePopupStatus obj, ProtoWriter writer) {
		if (((object)obj).GetType() != typeof(global::LorriTra.DataModel.GameState.FacebookLikePopupStatus)) {
			TypeModel.ThrowUnexpectedSubtype(typeof(global::LorriTra.DataModel.GameState.FacebookLikePopupStatus), ((object)obj).GetType());
		}
		int numberOfDisplayTimes = obj.numberOfDisplayTimes;
		if (numberOfDisplayTimes != 0) {
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32(numberOfDisplayTimes, writer);
		}
		bool neverAskAgain = obj.neverAskAgain;
		if (neverAskAgain) {
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteBoolean(neverAskAgain, writer);
		}
		int weekToWaitBeforeDisplay = obj.weekToWaitBeforeDisplay;
		if (weekToWaitBeforeDisplay != 0) {
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
			ProtoWriter.WriteInt32(weekToWaitBeforeDisplay, writer);
		}
		ProtoWriter.AppendExtensionData(obj, writer);
	}
	/// <summary>
	/// Reads fields 1 to 3 into the same members the Write above uses. The switch cases and the
	/// Write calls must stay paired by number.
	/// </summary>
	private static global::LorriTra.DataModel.GameState.FacebookLikePopupStatus Read(global::LorriTra.DataModel.GameState.FacebookLikePopupStatus obj, ProtoReader reader) {
		int num;
		while ((num = reader.ReadFieldHeader()) > 0) {
			switch (num) {
			case 1: {
				if (obj == null) {
					global::LorriTra.DataModel.GameState.FacebookLikePopupStatus val = new global::LorriTra.DataModel.GameState.FacebookLikePopupStatus();
					ProtoReader.NoteObject(val, reader);
					obj = val;
				}
				int numberOfDisplayTimes = reader.ReadInt32();
				obj.numberOfDisplayTimes = numberOfDisplayTimes;
				break;
			}
			case 2: {
				if (obj == null) {
					global::LorriTra.DataModel.GameState.FacebookLikePopupStatus val = new global::LorriTra.DataModel.GameState.FacebookLikePopupStatus();
					ProtoReader.NoteObject(val, reader);
					obj = val;
				}
				bool neverAskAgain = reader.ReadBoolean();
				obj.neverAskAgain = neverAskAgain;
				break;
			}
			case 3: {
				if (obj == null) {
					global::LorriTra.DataModel.GameState.FacebookLikePopupStatus val = new global::LorriTra.DataModel.GameState.FacebookLikePopupStatus();
					ProtoReader.NoteObject(val, reader);
					obj = val;
				}
				int weekToWaitBeforeDisplay = reader.ReadInt32();
				obj.weekToWaitBeforeDisplay = weekToWaitBeforeDisplay;
				break;
			}
			default: {
				if (obj == null) {
					global::LorriTra.DataModel.GameState.FacebookLikePopupStatus val2 = new global::LorriTra.DataModel.GameState.FacebookLikePopupStatus();
					ProtoReader.NoteObject(val2, reader);
					obj = val2;
				}
				reader.AppendExtensionData(obj);
				break;
			}
			}
		}
		if (obj == null) {
			var val3 = new global::LorriTra.DataModel.GameState.FacebookLikePopupStatus();
			ProtoReader.NoteObject(val3, reader);
			obj = val3;
		}
		return obj;
	}
	/// <summary>
	/// The int fields 1, 3, 4 and 5 use SignedVariant, which is zigzag encoding, so small negative
	/// values stay short. For example, -1 is stored as 1 in a single byte instead of ten. The long
	/// in field 2 uses plain Variant.
	/// </summary>
	private static void Write(global::LorriTra.DataModel.GameState.Flow obj, ProtoWriter writer) {
		if (((object)obj).GetType() != typeof(global::LorriTra.DataModel.GameState.Flow)) {
			TypeModel.ThrowUnexpectedSubtype(typeof(global::LorriTra.DataModel.GameState.Flow), ((object)obj).GetType());
		}
		int lastEndOfSeasonShown = obj.lastEndOfSeasonShown;
		if (lastEndOfSeasonShown != 0) {
			// The SignedVariant written here must be matched by the Hint call in the corresponding
			// case of the Read below.
			ProtoWriter.WriteFieldHeader(1, WireType.SignedVariant, writer);
			ProtoWriter.WriteInt32(lastEndOfSeasonShown, writer);
		}
		long lastPlayerEnergyUpdate = obj.lastPlayerEnergyUpdate;
		if (lastPlayerEnergyUpdate != 0L) {
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteInt64(lastPlayerEnergyUpdate, writer);
		}
		int lastWeekUpdatePerformed = obj.lastWeekUpdatePerformed;
		if (lastWeekUpdatePerformed != 0) {
			ProtoWriter.WriteFieldHeader(3, WireType.SignedVariant, writer);
			ProtoWriter.WriteInt32(lastWeekUpdatePerformed, writer);
		}
		int lastNewWeekStartEventSeasonNb = obj.lastNewWeekStartEventSeasonNb;
		if (lastNewWeekStartEventSeasonNb != 0) {
			ProtoWriter.WriteFieldHeader(4, WireType.SignedVariant, writer);
			ProtoWriter.WriteInt32(lastNewWeekStartEventSeasonNb, writer);
		}
		int lastNewWeekStartEventWeekNb = obj.lastNewWeekStartEventWeekNb;
		if (lastNewWeekStartEventWeekNb != 0) {
			ProtoWriter.WriteFieldHeader(5, WireType.SignedVariant, writer);
			ProtoWriter.WriteInt32(lastNewWeekStartEventWeekNb, writer);
		}
		ProtoWriter.AppendExtensionData(obj, writer);
	}
	private static global::LorriTra.DataModel.GameState.Flow Read(global::LorriTra.DataModel.GameState.Flow obj, ProtoReader reader) {
		int num;
		while ((num = reader.ReadFieldHeader()) > 0) {
			switch (num) {
			case 1: {
				if (obj == null) {
					global::LorriTra.DataModel.GameState.Flow val = new global::LorriTra.DataModel.GameState.Flow();
					ProtoReader.NoteObject(val, reader);
					obj = val;
				}
				// ReadFieldHeader records only the plain Variant wire type, because zigzag is not
				// marked in the header. Hint switches the reader to zigzag decoding. Without it, a
				// stored -1 (zigzag 1) would come back as 1.
				reader.Hint(WireType.SignedVariant);
				int lastEndOfSeasonShown = reader.ReadInt32();
				obj.lastEndOfSeasonShown = lastEndOfSeasonShown;
				break;
			}
			case 2: {
				if (obj == null) {
					global::LorriTra.DataModel.GameState.Flow val = new global::LorriTra.DataModel.GameState.Flow();
					ProtoReader.NoteObject(val, reader);
					obj = val;
				}
				// Field 2 is written without zigzag, so unlike its neighbours it is read with no
				// Hint.
				long lastPlayerEnergyUpdate = reader.ReadInt64();
				obj.lastPlayerEnergyUpdate = lastPlayerEnergyUpdate;
				break;
			}
			case 3: {
				if (obj == null) {
					global::LorriTra.DataModel.GameState.Flow val = new global::LorriTra.DataModel.GameState.Flow();
					ProtoReader.NoteObject(val, reader);
					obj = val;
				}
				// Fields 3, 4 and 5 repeat the same Hint-before-read pairing as field 1, since
				// each is written with SignedVariant.
				reader.Hint(WireType.SignedVariant);
				int lastWeekUpdatePerformed = reader.ReadInt32();
				obj.lastWeekUpdatePerformed = lastWeekUpdatePerformed;
				break;
			}
			case 4: {
				if (obj == null) {
					global::LorriTra.DataModel.GameState.Flow val = new global::LorriTra.DataModel.GameState.Flow();
					ProtoReader.NoteObject(val, reader);
					obj = val;
				}
				reader.Hint(WireType.SignedVariant);
				int lastNewWeekStartEventSeasonNb = reader.ReadInt32();
				obj.lastNewWeekStartEventSeasonNb = lastNewWeekStartEventSeasonNb;
				break;
			}
			case 5: {
				if (obj == null) {
					global::LorriTra.DataModel.GameState.Flow val = new global::LorriTra.DataModel.GameState.Flow();
					ProtoReader.NoteObject(val, reader);
					obj = val;
				}
				reader.Hint(WireType.SignedVariant);
				int lastNewWeekStartEventWeekNb = reader.ReadInt32();
				obj.lastNewWeekStartEventWeekNb = lastNewWeekStartEventWeekNb;
				break;
			}
			default: {
				if (obj == null) {
					global::LorriTra.DataModel.GameState.Flow val2 = new global::LorriTra.DataModel.GameState.Flow();
					ProtoReader.NoteObject(val2, reader);
					obj = val2;
				}
				// Unknown field numbers become extension data on the Flow object and are emitted
				// again by the Write above.
				reader.AppendExtensionData(obj);
				break;
			}
			}
		}
		if (obj == null) {
			var val3 = new global::LorriTra.DataModel.GameState.Flow();
			ProtoReader.NoteObject(val3, reader);
			obj = val3;
		}
		return obj;
	}
	/// <summary>
	/// Writes the tournament and campaign identifiers as strings and the turn count as a plain
	/// Variant integer. A null or empty string, or a zero count, is left out.
	/// </summary>
	private static void Write(global::LorriTra.DataModel.GameState.InGameEventTournamentResult obj, ProtoWriter writer) {
		if (((object)obj).GetType() != typeof(global::LorriTra.DataModel.GameState.InGameEventTournamentResult)) {
			TypeModel.ThrowUnexpectedSubtype(typeof(global::LorriTra.DataModel.GameState.InGameEventTournamentResult), ((object)obj).GetType());
		}
		string tournamentID = obj.tournamentID;
		// Fields 1, 3 and 4 share the string rule: only a non-null, non-empty value produces a
		// header and payload.
		if (tournamentID != null && !(tournamentID == "")) {
			ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
			ProtoWriter.WriteString(tournamentID, writer);
		}
		int turnsWon = obj.turnsWon;
		// A count of zero is omitted. A negative count would be written as a ten-byte plain
		// varint, because this field does not use SignedVariant.
		if (turnsWon != 0) {
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteInt32(turnsWon, writer);
		}
		string campaignID = obj.campaignID;
		if (campaignID != null && !(campaignID == "")) {
			ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
			ProtoWriter.WriteString(campaignID, writer);
		}
		string eventCampaignConfigID = obj.eventCampaignConfigID;
		if (eventCampaignConfigID != null && !(eventCampaignConfigID == "")) {
			ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
			ProtoWriter.WriteString(eventCampaignConfigID, writer);
		}
		// Extension data is appended after the four known fields, the same position every Write in
		// this class uses.
		ProtoWriter.AppendExtensionData(obj, writer);
	}
}
