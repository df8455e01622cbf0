/*
 * Converts two enums and three configuration message types from LorriTra.DataModel to and from
 * protobuf wire format, as static Write/Read pairs on the ProtoSerializer type model. Each enum
 * writer emits field 1 as a varint using an explicit member-to-number table, and the matching
 * reader maps the number back. Message writers emit only non-default fields in ascending field
 * order, then re-emit preserved unknown fields. Message readers loop over field headers, create
 * the target instance lazily, register it with NoteObject, and keep unknown fields as extension
 * data. A Write and its Read must agree on every field number and wire type, or data written by
 * one will not read back through the other.
 */
using System;
using ProtoBuf.Meta;
using ProtoBuf;

public sealed partial class ProtoSerializer : TypeModel {
	/// <summary>
	/// Maps each SlotPortrait member to a fixed wire number from 0 to 22 through an explicit switch
	/// rather than a cast, so the wire numbers do not depend on the enum's underlying values; a new
	/// member needs a case here and in the matching Read.
	/// </summary>
	private static void Write(LorriTra.DataModel.SlotPortrait value, ProtoBuf.ProtoWriter dest) {
		// The header is written before the switch, so an unmapped value throws after field 1's
		// header has already gone to dest.
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
		switch(value) {
		case LorriTra.DataModel.SlotPortrait.NOSLOT: ProtoWriter.WriteInt32((int)0, dest); break;
		case LorriTra.DataModel.SlotPortrait.FACE: ProtoWriter.WriteInt32((int)1, dest); break;
		case LorriTra.DataModel.SlotPortrait.EYES: ProtoWriter.WriteInt32((int)2, dest); break;
		case LorriTra.DataModel.SlotPortrait.NOSE: ProtoWriter.WriteInt32((int)3, dest); break;
		case LorriTra.DataModel.SlotPortrait.MOUTH: ProtoWriter.WriteInt32((int)4, dest); break;
		case LorriTra.DataModel.SlotPortrait.FACIAL_HAIR: ProtoWriter.WriteInt32((int)5, dest); break;
		case LorriTra.DataModel.SlotPortrait.HAIR_BACK: ProtoWriter.WriteInt32((int)6, dest); break;
		case LorriTra.DataModel.SlotPortrait.HAIR_FRONT: ProtoWriter.WriteInt32((int)7, dest); break;
		case LorriTra.DataModel.SlotPortrait.MORPHOLOGY: ProtoWriter.WriteInt32((int)8, dest); break;
		case LorriTra.DataModel.SlotPortrait.EARS: ProtoWriter.WriteInt32((int)9, dest); break;
		case LorriTra.DataModel.SlotPortrait.JAW: ProtoWriter.WriteInt32((int)10, dest); break;
		case LorriTra.DataModel.SlotPortrait.JERSEY: ProtoWriter.WriteInt32((int)11, dest); break;
		case LorriTra.DataModel.SlotPortrait.HEADBAND: ProtoWriter.WriteInt32((int)12, dest); break;
		case LorriTra.DataModel.SlotPortrait.SUNGLASSES: ProtoWriter.WriteInt32((int)13, dest); break;
		case LorriTra.DataModel.SlotPortrait.NECKLACE: ProtoWriter.WriteInt32((int)14, dest); break;
		case LorriTra.DataModel.SlotPortrait.FACIAL_TATOO: ProtoWriter.WriteInt32((int)15, dest); break;
		case LorriTra.DataModel.SlotPortrait.NECK_TATOO: ProtoWriter.WriteInt32((int)16, dest); break;
		case LorriTra.DataModel.SlotPortrait.EYEBROWS: ProtoWriter.WriteInt32((int)17, dest); break;
		case LorriTra.DataModel.SlotPortrait.TENNIS_CAP: ProtoWriter.WriteInt32((int)18, dest); break;
		case LorriTra.DataModel.SlotPortrait.EARRINGS: ProtoWriter.WriteInt32((int)19, dest); break;
		case LorriTra.DataModel.SlotPortrait.MASK: ProtoWriter.WriteInt32((int)20, dest); break;
		case LorriTra.DataModel.SlotPortrait.EAR_ACCESSORIES: ProtoWriter.WriteInt32((int)21, dest); break;
		case LorriTra.DataModel.SlotPortrait.HEADPHONES: ProtoWriter.WriteInt32((int)22, dest); break;
		// Any value outside the listed members, such as an out-of-range integer cast to the enum,
		// throws instead of writing a number.
		default: ProtoWriter.ThrowEnumException(dest, value); break;
		}
	}
	/// <summary>
	/// Reads a bare int32 with no field header, so the caller must already have consumed the
	/// header; the result comes only from the wire number, for example 7 gives HAIR_FRONT.
	/// </summary>
	private static LorriTra.DataModel.SlotPortrait Read(LorriTra.DataModel.SlotPortrait value, ProtoBuf.ProtoReader source) {
		LorriTra.DataModel.SlotPortrait newValue = default(LorriTra.DataModel.SlotPortrait);
		int wireValue = source.ReadInt32();
		switch(wireValue)
		{
			case 0: newValue = LorriTra.DataModel.SlotPortrait.NOSLOT; break;
			case 1: newValue = LorriTra.DataModel.SlotPortrait.FACE; break;
			case 2: newValue = LorriTra.DataModel.SlotPortrait.EYES; break;
			case 3: newValue = LorriTra.DataModel.SlotPortrait.NOSE; break;
			case 4: newValue = LorriTra.DataModel.SlotPortrait.MOUTH; break;
			case 5: newValue = LorriTra.DataModel.SlotPortrait.FACIAL_HAIR; break;
			case 6: newValue = LorriTra.DataModel.SlotPortrait.HAIR_BACK; break;
			case 7: newValue = LorriTra.DataModel.SlotPortrait.HAIR_FRONT; break;
			case 8: newValue = LorriTra.DataModel.SlotPortrait.MORPHOLOGY; break;
			case 9: newValue = LorriTra.DataModel.SlotPortrait.EARS; break;
			case 10: newValue = LorriTra.DataModel.SlotPortrait.JAW; break;
			case 11: newValue = LorriTra.DataModel.SlotPortrait.JERSEY; break;
			case 12: newValue = LorriTra.DataModel.SlotPortrait.HEADBAND; break;
			case 13: newValue = LorriTra.DataModel.SlotPortrait.SUNGLASSES; break;
			case 14: newValue = LorriTra.DataModel.SlotPortrait.NECKLACE; break;
			case 15: newValue = LorriTra.DataModel.SlotPortrait.FACIAL_TATOO; break;
			case 16: newValue = LorriTra.DataModel.SlotPortrait.NECK_TATOO; break;
			case 17: newValue = LorriTra.DataModel.SlotPortrait.EYEBROWS; break;
			case 18: newValue = LorriTra.DataModel.SlotPortrait.TENNIS_CAP; break;
			case 19: newValue = LorriTra.DataModel.SlotPortrait.EARRINGS; break;
			case 20: newValue = LorriTra.DataModel.SlotPortrait.MASK; break;
			case 21: newValue = LorriTra.DataModel.SlotPortrait.EAR_ACCESSORIES; break;
			case 22: newValue = LorriTra.DataModel.SlotPortrait.HEADPHONES; break;
			// Wire numbers above 22 or below 0 throw here, so newValue's default is never returned
			// for an unknown number.
			default: source.ThrowEnumException(typeof(LorriTra.DataModel.SlotPortrait), wireValue); break;
		}
		return newValue;
	}
	/// <summary>
	/// obj must be non-null, because GetType is called on it first.
	/// </summary>
	private static void Write(LorriTra.DataModel.SocialConfigurationDefinition obj, ProtoBuf.ProtoWriter dest) {
		// Only the exact type is accepted, and a subclass instance throws, because this writer
		// knows only this type's fields.
		if (obj.GetType() != typeof(LorriTra.DataModel.SocialConfigurationDefinition)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(LorriTra.DataModel.SocialConfigurationDefinition), obj.GetType());
		string tmp0 = obj.socialConfigId;
		// Null and empty ids are both skipped, so after a round trip an empty string reads back as
		// whatever the instance already held.
		if(tmp0 != null && tmp0 != "")
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
			ProtoWriter.WriteString(tmp0, dest);
		}
		int tmp1 = (int)obj.socialConfigValue;
		// Zero is not written, so on read the field keeps its prior value; for example,
		// socialConfigValue 0 emits no bytes for field 2.
		if(tmp1 != (int)0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
			ProtoWriter.WriteInt32(tmp1, dest);
		}
		// Unknown fields captured by an earlier Read are written after the known ones, so fields
		// this code does not model survive a read-write round trip.
		ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
	}
	/// <summary>
	/// When value is non-null, the fields read are merged into it and absent fields keep their
	/// current values; when it is null, a new instance is created on the first field.
	/// </summary>
	private static LorriTra.DataModel.SocialConfigurationDefinition Read(LorriTra.DataModel.SocialConfigurationDefinition value, ProtoBuf.ProtoReader source) {
		int fieldNumber;
		// The loop runs until ReadFieldHeader returns zero or less at the end of the message; a
		// repeated field number is assigned again, so the last occurrence wins.
		while ((fieldNumber = source.ReadFieldHeader()) > 0) {
			switch(fieldNumber)
			{
			case 1:
				// Each case creates the instance only if none exists yet, so a message with
				// several fields still yields exactly one object, registered once with the reader.
				if(value == null) { value = new LorriTra.DataModel.SocialConfigurationDefinition(); ProtoReader.NoteObject(value, source); }
				{
					string tmp0 = source.ReadString();
					// A null string leaves the existing id untouched rather than clearing it.
					if(tmp0 != null) value.socialConfigId = tmp0;
				}
				break;
			case 2:
				if(value == null) { value = new LorriTra.DataModel.SocialConfigurationDefinition(); ProtoReader.NoteObject(value, source); }
				value.socialConfigValue = source.ReadInt32();
				break;
			default:
				// Field numbers with no case here are stored on the instance as extension data
				// rather than dropped, and the matching Write re-emits them.
				if(value == null) { value = new LorriTra.DataModel.SocialConfigurationDefinition(); ProtoReader.NoteObject(value, source); }
				source.AppendExtensionData(value);
				break;
			}
		}
		// Covers an empty message, where the loop body never runs: the caller gets a fresh
		// instance instead of null.
		if(value == null) { value = new LorriTra.DataModel.SocialConfigurationDefinition(); ProtoReader.NoteObject(value, source); }
		return value;
	}
	/// <summary>
	/// Same scheme as the SlotPortrait writer, with SocialconfigurationID members mapped to wire
	/// numbers 0 to 9.
	/// </summary>
	private static void Write(LorriTra.DataModel.SocialconfigurationID value, ProtoBuf.ProtoWriter dest) {
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
		switch(value) {
		case LorriTra.DataModel.SocialconfigurationID.ID_SOCIAL_COLLECT_COOLDOWN: ProtoWriter.WriteInt32((int)0, dest); break;
		case LorriTra.DataModel.SocialconfigurationID.ID_SOCIAL_REMIND_FRIEND_COOLDOWN: ProtoWriter.WriteInt32((int)1, dest); break;
		case LorriTra.DataModel.SocialconfigurationID.ID_SOCIAL_ENCOURAGE_COOLDOWN: ProtoWriter.WriteInt32((int)2, dest); break;
		case LorriTra.DataModel.SocialconfigurationID.ID_SOCIAL_HC_PERCENT_CHANCE: ProtoWriter.WriteInt32((int)3, dest); break;
		case LorriTra.DataModel.SocialconfigurationID.ID_SOCIAL_CLUB_CREATION_COST: ProtoWriter.WriteInt32((int)4, dest); break;
		case LorriTra.DataModel.SocialconfigurationID.ID_SOCIAL_TENNIS_CLUB_LEVEL_AVAILABLE: ProtoWriter.WriteInt32((int)5, dest); break;
		case LorriTra.DataModel.SocialconfigurationID.ID_SOCIAL_CLUB_REFRESH_COOLDOWN: ProtoWriter.WriteInt32((int)6, dest); break;
		case LorriTra.DataModel.SocialconfigurationID.ID_SOCIAL_ENCOURAGE_REFRESH_COOLDOWN: ProtoWriter.WriteInt32((int)7, dest); break;
		case LorriTra.DataModel.SocialconfigurationID.ID_SOCIAL_LEAVEMESSAGE_REFRESH_COOLDOWN: ProtoWriter.WriteInt32((int)8, dest); break;
		case LorriTra.DataModel.SocialconfigurationID.ID_SOCIAL_NOTIFICATION_REFRESH_RATE: ProtoWriter.WriteInt32((int)9, dest); break;
		default: ProtoWriter.ThrowEnumException(dest, value); break;
		}
	}
	/// <summary>
	/// Like the SlotPortrait reader, this reads a bare int32 whose header the caller has consumed;
	/// any number outside 0 to 9 throws.
	/// </summary>
	private static LorriTra.DataModel.SocialconfigurationID Read(LorriTra.DataModel.SocialconfigurationID value, ProtoBuf.ProtoReader source) {
		LorriTra.DataModel.SocialconfigurationID newValue = default(LorriTra.DataModel.SocialconfigurationID);
		int wireValue = source.ReadInt32();
		switch(wireValue)
		{
			case 0: newValue = LorriTra.DataModel.SocialconfigurationID.ID_SOCIAL_COLLECT_COOLDOWN; break;
			case 1: newValue = LorriTra.DataModel.SocialconfigurationID.ID_SOCIAL_REMIND_FRIEND_COOLDOWN; break;
			case 2: newValue = LorriTra.DataModel.SocialconfigurationID.ID_SOCIAL_ENCOURAGE_COOLDOWN; break;
			case 3: newValue = LorriTra.DataModel.SocialconfigurationID.ID_SOCIAL_HC_PERCENT_CHANCE; break;
			case 4: newValue = LorriTra.DataModel.SocialconfigurationID.ID_SOCIAL_CLUB_CREATION_COST; break;
			case 5: newValue = LorriTra.DataModel.SocialconfigurationID.ID_SOCIAL_TENNIS_CLUB_LEVEL_AVAILABLE; break;
			case 6: newValue = LorriTra.DataModel.SocialconfigurationID.ID_SOCIAL_CLUB_REFRESH_COOLDOWN; break;
			case 7: newValue = LorriTra.DataModel.SocialconfigurationID.ID_SOCIAL_ENCOURAGE_REFRESH_COOLDOWN; break;
			case 8: newValue = LorriTra.DataModel.SocialconfigurationID.ID_SOCIAL_LEAVEMESSAGE_REFRESH_COOLDOWN; break;
			case 9: newValue = LorriTra.DataModel.SocialconfigurationID.ID_SOCIAL_NOTIFICATION_REFRESH_RATE; break;
			default: source.ThrowEnumException(typeof(LorriTra.DataModel.SocialconfigurationID), wireValue); break;
		}
		return newValue;
	}
	/// <summary>
	/// Writes up to seven fields, 1 to 7, skipping each one that holds its default, so an
	/// all-default instance produces only any extension data.
	/// </summary>
	private static void Write(LorriTra.DataModel.SocialFriendsLimitation obj, ProtoBuf.ProtoWriter dest) {
		if (obj.GetType() != typeof(LorriTra.DataModel.SocialFriendsLimitation)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(LorriTra.DataModel.SocialFriendsLimitation), obj.GetType());
		string tmp0 = obj.socialFriendsLimitationId;
		if(tmp0 != null && tmp0 != "")
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
			ProtoWriter.WriteString(tmp0, dest);
		}
		// As int32 varints, negative rank bounds take ten bytes on the wire, while zero takes none
		// because it is skipped.
		int tmp1 = (int)obj.socialFriendsLimitationRankMin;
		if(tmp1 != (int)0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
			ProtoWriter.WriteInt32(tmp1, dest);
		}
		int tmp2 = (int)obj.socialFriendsLimitationRankMax;
		if(tmp2 != (int)0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
			ProtoWriter.WriteInt32(tmp2, dest);
		}
		float tmp3 = (float)obj.percentReward;
		// Float defaults are compared by value: -0f equals 0f and is skipped, while NaN differs
		// from 0f and is written.
		if(tmp3 != default(float))
		{
			// Floats go out as Fixed32, four little-endian bytes; the matching ReadSingle in Read
			// expects the same wire type for field 4.
			ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Fixed32, dest);
			ProtoWriter.WriteSingle(tmp3, dest);
		}
		string tmp4 = obj.socialTierTitleLocalizationId;
		if(tmp4 != null && tmp4 != "")
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, dest);
			ProtoWriter.WriteString(tmp4, dest);
		}
		string tmp5 = obj.socialRewardDescriptionLocalizationId;
		if(tmp5 != null && tmp5 != "")
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, dest);
			ProtoWriter.WriteString(tmp5, dest);
		}
		string tmp6 = obj.socialRewardBackgroundSpriteId;
		if(tmp6 != null && tmp6 != "")
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, dest);
			ProtoWriter.WriteString(tmp6, dest);
		}
		// Extension data follows field 7, so unknown fields always come after the known ones on
		// output.
		ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
	}
	/// <summary>
	/// Merges fields 1 to 7 into value, or into a new instance, using the same lazy-create,
	/// last-one-wins, keep-unknowns pattern as the configuration reader.
	/// </summary>
	private static LorriTra.DataModel.SocialFriendsLimitation Read(LorriTra.DataModel.SocialFriendsLimitation value, ProtoBuf.ProtoReader source) {
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0) {
			switch(fieldNumber)
			{
			case 1:
				if(value == null) { value = new LorriTra.DataModel.SocialFriendsLimitation(); ProtoReader.NoteObject(value, source); }
				{
					string tmp0 = source.ReadString();
					if(tmp0 != null) value.socialFriendsLimitationId = tmp0;
				}
				break;
			case 2:
				if(value == null) { value = new LorriTra.DataModel.SocialFriendsLimitation(); ProtoReader.NoteObject(value, source); }
				value.socialFriendsLimitationRankMin = source.ReadInt32();
				break;
			case 3:
				if(value == null) { value = new LorriTra.DataModel.SocialFriendsLimitation(); ProtoReader.NoteObject(value, source); }
				value.socialFriendsLimitationRankMax = source.ReadInt32();
				break;
			case 4:
				if(value == null) { value = new LorriTra.DataModel.SocialFriendsLimitation(); ProtoReader.NoteObject(value, source); }
				// percentReward is assigned as read, with no range check, so any float on the
				// wire, including negatives, is kept.
				value.percentReward = source.ReadSingle();
				break;
			case 5:
				if(value == null) { value = new LorriTra.DataModel.SocialFriendsLimitation(); ProtoReader.NoteObject(value, source); }
				{
					string tmp0 = source.ReadString();
					if(tmp0 != null) value.socialTierTitleLocalizationId = tmp0;
				}
				break;
			case 6:
				if(value == null) { value = new LorriTra.DataModel.SocialFriendsLimitation(); ProtoReader.NoteObject(value, source); }
				{
					string tmp0 = source.ReadString();
					if(tmp0 != null) value.socialRewardDescriptionLocalizationId = tmp0;
				}
				break;
			case 7:
				if(value == null) { value = new LorriTra.DataModel.SocialFriendsLimitation(); ProtoReader.NoteObject(value, source); }
				{
					string tmp0 = source.ReadString();
					if(tmp0 != null) value.socialRewardBackgroundSpriteId = tmp0;
				}
				break;
			default:
				if(value == null) { value = new LorriTra.DataModel.SocialFriendsLimitation(); ProtoReader.NoteObject(value, source); }
				source.AppendExtensionData(value);
				break;
			}
		}
		// An empty payload returns a new SocialFriendsLimitation with the values its constructor
		// leaves, because the loop never ran.
		if(value == null) { value = new LorriTra.DataModel.SocialFriendsLimitation(); ProtoReader.NoteObject(value, source); }
		return value;
	}
	/// <summary>
	/// Writes eight fields in ascending order: the id as a string, five int32 varints (fields 2, 3,
	/// 5, 7, 8) and two floats as Fixed32 (fields 4 and 6), each only when non-default.
	/// </summary>
	private static void Write(LorriTra.DataModel.SocialRewardsDefinition obj, ProtoBuf.ProtoWriter dest) {
		if (obj.GetType() != typeof(LorriTra.DataModel.SocialRewardsDefinition)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(LorriTra.DataModel.SocialRewardsDefinition), obj.GetType());
		string tmp0 = obj.socialRewardsId;
		if(tmp0 != null && tmp0 != "")
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
			ProtoWriter.WriteString(tmp0, dest);
		}
		int tmp1 = (int)obj.socialRewardsRank;
		if(tmp1 != (int)0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
			ProtoWriter.WriteInt32(tmp1, dest);
		}
		int tmp2 = (int)obj.socialRewardsBaseHC;
		if(tmp2 != (int)0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
			ProtoWriter.WriteInt32(tmp2, dest);
		}
		// The HC and SC percent floats follow the same rule as percentReward: 0f and -0f are
		// omitted and NaN is written.
		float tmp3 = (float)obj.socialRewardsFriendPercentHC;
		if(tmp3 != default(float))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Fixed32, dest);
			ProtoWriter.WriteSingle(tmp3, dest);
		}
		int tmp4 = (int)obj.socialRewardsBaseSC;
		if(tmp4 != (int)0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
			ProtoWriter.WriteInt32(tmp4, dest);
		}
		float tmp5 = (float)obj.socialRewardsFriendPercentSC;
		if(tmp5 != default(float))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Fixed32, dest);
			ProtoWriter.WriteSingle(tmp5, dest);
		}
		int tmp6 = (int)obj.socialFirstLoginRewardHC;
		if(tmp6 != (int)0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, dest);
			ProtoWriter.WriteInt32(tmp6, dest);
		}
		int tmp7 = (int)obj.socialFirstLikeRewardHC;
		if(tmp7 != (int)0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, dest);
			ProtoWriter.WriteInt32(tmp7, dest);
		}
		// The exact-type check at the top keeps subclass data out; only known fields plus stored
		// extension data are emitted.
		ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
	}
	/// <summary>
	/// Field numbers and wire types here mirror the writer above, so a change to one side must be
	/// matched on the other.
	/// </summary>
	private static LorriTra.DataModel.SocialRewardsDefinition Read(LorriTra.DataModel.SocialRewardsDefinition value, ProtoBuf.ProtoReader source) {
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0) {
			switch(fieldNumber)
			{
			case 1:
				if(value == null) { value = new LorriTra.DataModel.SocialRewardsDefinition(); ProtoReader.NoteObject(value, source); }
				{
					string tmp0 = source.ReadString();
					if(tmp0 != null) value.socialRewardsId = tmp0;
				}
				break;
			case 2:
				if(value == null) { value = new LorriTra.DataModel.SocialRewardsDefinition(); ProtoReader.NoteObject(value, source); }
				value.socialRewardsRank = source.ReadInt32();
				break;
			case 3:
				if(value == null) { value = new LorriTra.DataModel.SocialRewardsDefinition(); ProtoReader.NoteObject(value, source); }
				value.socialRewardsBaseHC = source.ReadInt32();
				break;
			case 4:
				if(value == null) { value = new LorriTra.DataModel.SocialRewardsDefinition(); ProtoReader.NoteObject(value, source); }
				value.socialRewardsFriendPercentHC = source.ReadSingle();
				break;
			case 5:
				if(value == null) { value = new LorriTra.DataModel.SocialRewardsDefinition(); ProtoReader.NoteObject(value, source); }
				value.socialRewardsBaseSC = source.ReadInt32();
				break;
			case 6:
				if(value == null) { value = new LorriTra.DataModel.SocialRewardsDefinition(); ProtoReader.NoteObject(value, source); }
				value.socialRewardsFriendPercentSC = source.ReadSingle();
				break;
			case 7:
				if(value == null) { value = new LorriTra.DataModel.SocialRewardsDefinition(); ProtoReader.NoteObject(value, source); }
				value.socialFirstLoginRewardHC = source.ReadInt32();
				break;
			case 8:
				if(value == null) { value = new LorriTra.DataModel.SocialRewardsDefinition(); ProtoReader.NoteObject(value, source); }
				value.socialFirstLikeRewardHC = source.ReadInt32();
				break;
			default:
				if(value == null) { value = new LorriTra.DataModel.SocialRewardsDefinition(); ProtoReader.NoteObject(value, source); }
				source.AppendExtensionData(value);
				break;
			}
		}
		// This guarantees a non-null result even when value was null and the message held no
		// fields.
		if(value == null) { value = new LorriTra.DataModel.SocialRewardsDefinition(); ProtoReader.NoteObject(value, source); }
		return value;
	}
}
