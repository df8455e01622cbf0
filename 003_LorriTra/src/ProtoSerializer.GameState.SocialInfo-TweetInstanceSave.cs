/*
 * Reads a social-info record, and reads and writes tournament-progress and saved-tweet records, in
 * the protocol-buffer wire format through protobuf-net's ProtoReader and ProtoWriter. Each Read
 * overload loops over field headers until the reader reports the end of the current message. It
 * fills the object field by field and hands any field number it does not recognise to the object's
 * extension data. Each Write overload emits only fields that differ from their defaults, writes
 * nested records between StartSubItem and EndSubItem, and finally appends the stored extension
 * data. Nested records go through other Read and Write overloads of this same class, so a Write
 * and its matching Read must agree on field numbers and wire types.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using System;

public sealed partial class ProtoSerializer : TypeModel
{
	/// <summary>
	/// Fills a SocialInfo from the reader. When the caller passes an instance, it is reused, so
	/// fields absent from the stream keep their current values; otherwise an instance is created on
	/// the first field. Scalar fields overwrite, list fields append to whatever list the object
	/// already holds, and the two nested popup-status fields are passed to their own Read overloads
	/// along with their current values.
	/// </summary>
	private static global::LorriTra.DataModel.GameState.SocialInfo Read(global::LorriTra.DataModel.GameState.SocialInfo obj, ProtoReader source)
	{
		int fieldHeader;
		// ReadFieldHeader returns the field number of the next header, and zero at the end of the
		// message or enclosing sub-item, which ends the loop. For example, a stream holding field
		// 12 then field 1 runs the loop twice, setting nbCollectLifeTime and then
		// firstLoginHcRewardCollected, and the third call returns zero.
		while ((fieldHeader = source.ReadFieldHeader()) > 0)
		{
			switch (fieldHeader)
			{
			case 1:
			{
				// Every case repeats this lazy creation, and NoteObject registers the new instance
				// with the reader before any value is read into it.
				if (obj == null)
				{
					obj = new global::LorriTra.DataModel.GameState.SocialInfo();
					ProtoReader.NoteObject(obj, source);
				}
				bool firstLoginHcRewardCollected = source.ReadBoolean();
				obj.firstLoginHcRewardCollected = firstLoginHcRewardCollected;
				continue;
			}
			case 2:
			{
				if (obj == null)
				{
					obj = new global::LorriTra.DataModel.GameState.SocialInfo();
					ProtoReader.NoteObject(obj, source);
				}
				// Repeated strings cannot be packed, so each entry arrives under its own field-2
				// header and only the unpacked form is handled. Entries are appended to the list
				// already on the object, so reading into an existing SocialInfo adds to its ids
				// rather than replacing them.
				global::System.Collections.Generic.List<string> collection = obj.friendRewardFriendIds;
				if (collection == null)
				{
					collection = new global::System.Collections.Generic.List<string>();
				}
				int fieldNumber;
				// The first value belongs to the header already consumed by ReadFieldHeader.
				// TryReadFieldHeader then consumes the next header only if it carries the same
				// field number, so a run of consecutive field-2 entries is read here and the first
				// different header is left for the outer loop.
				do
				{
					collection.Add(source.ReadString());
				}
				while (source.TryReadFieldHeader(fieldNumber = source.FieldNumber));
				continue;
			}
			case 3:
			{
				if (obj == null)
				{
					obj = new global::LorriTra.DataModel.GameState.SocialInfo();
					ProtoReader.NoteObject(obj, source);
				}
				global::System.Collections.Generic.List<int> collection = obj.friendRewardLastGiftIndexes;
				if (collection == null)
				{
					collection = new global::System.Collections.Generic.List<int>();
				}
				// Numeric lists accept both encodings: a length-delimited wire type means a packed
				// block of varints, anything else means one value per header. For example, values
				// 5 and 7 may arrive as two field-3 headers each followed by one varint, or as one
				// field-3 header with a length prefix and both varints inside; either way 5 and 7
				// are appended.
				if (source.WireType != WireType.String)
				{
					int fieldNumber;
					do
					{
						collection.Add(source.ReadInt32());
					}
					while (source.TryReadFieldHeader(fieldNumber = source.FieldNumber));
				}
				else
				{
					// StartSubItem reads the block length and limits the reader to it, so
					// HasSubValue turns false once the packed bytes are used up. EndSubItem
					// returns the reader to the outer message; without it the outer loop would
					// keep reading under the packed block's limit.
					SubItemToken token = ProtoReader.StartSubItem(source);
					while (ProtoReader.HasSubValue(WireType.Variant, source))
					{
						collection.Add(source.ReadInt32());
					}
					ProtoReader.EndSubItem(token, source);
				}
				continue;
			}
			case 4:
			{
				if (obj == null)
				{
					obj = new global::LorriTra.DataModel.GameState.SocialInfo();
					ProtoReader.NoteObject(obj, source);
				}
				bool dorrobexUserCreated = source.ReadBoolean();
				obj.dorrobexUserCreated = dorrobexUserCreated;
				continue;
			}
			case 5:
			{
				if (obj == null)
				{
					obj = new global::LorriTra.DataModel.GameState.SocialInfo();
					ProtoReader.NoteObject(obj, source);
				}
				string text = source.ReadString();
				// A null string leaves the current dorrobexId in place instead of clearing it.
				if (text != null)
				{
					obj.dorrobexId = text;
				}
				continue;
			}
			case 6:
			{
				if (obj == null)
				{
					obj = new global::LorriTra.DataModel.GameState.SocialInfo();
					ProtoReader.NoteObject(obj, source);
				}
				bool tennisClubCreated = source.ReadBoolean();
				obj.tennisClubCreated = tennisClubCreated;
				continue;
			}
			case 7:
			{
				if (obj == null)
				{
					obj = new global::LorriTra.DataModel.GameState.SocialInfo();
					ProtoReader.NoteObject(obj, source);
				}
				// Same two-way handling as field 3, but with 64-bit values; the tick counts are
				// stored exactly as read, with no conversion here.
				global::System.Collections.Generic.List<long> collection = obj.friendRewardLastCollectedDatesTicks;
				if (collection == null)
				{
					collection = new global::System.Collections.Generic.List<long>();
				}
				if (source.WireType != WireType.String)
				{
					int fieldNumber;
					do
					{
						collection.Add(source.ReadInt64());
					}
					while (source.TryReadFieldHeader(fieldNumber = source.FieldNumber));
				}
				else
				{
					SubItemToken token = ProtoReader.StartSubItem(source);
					// Packed 64-bit values are still varints, which is why Variant is the wire
					// type passed to HasSubValue.
					while (ProtoReader.HasSubValue(WireType.Variant, source))
					{
						collection.Add(source.ReadInt64());
					}
					ProtoReader.EndSubItem(token, source);
				}
				continue;
			}
			case 8:
			{
				if (obj == null)
				{
					obj = new global::LorriTra.DataModel.GameState.SocialInfo();
					ProtoReader.NoteObject(obj, source);
				}
				global::System.Collections.Generic.List<long> collection = obj.friendRewardLastEncourageDatesTicks;
				if (collection == null)
				{
					collection = new global::System.Collections.Generic.List<long>();
				}
				if (source.WireType != WireType.String)
				{
					int fieldNumber;
					do
					{
						collection.Add(source.ReadInt64());
					}
					while (source.TryReadFieldHeader(fieldNumber = source.FieldNumber));
				}
				else
				{
					SubItemToken token = ProtoReader.StartSubItem(source);
					while (ProtoReader.HasSubValue(WireType.Variant, source))
					{
						collection.Add(source.ReadInt64());
					}
					ProtoReader.EndSubItem(token, source);
				}
				continue;
			}
			case 9:
			{
				if (obj == null)
				{
					obj = new global::LorriTra.DataModel.GameState.SocialInfo();
					ProtoReader.NoteObject(obj, source);
				}
				global::System.Collections.Generic.List<long> collection = obj.friendRewardLastLeaveMessageDatesTicks;
				if (collection == null)
				{
					collection = new global::System.Collections.Generic.List<long>();
				}
				if (source.WireType != WireType.String)
				{
					int fieldNumber;
					do
					{
						collection.Add(source.ReadInt64());
					}
					while (source.TryReadFieldHeader(fieldNumber = source.FieldNumber));
				}
				else
				{
					SubItemToken token = ProtoReader.StartSubItem(source);
					while (ProtoReader.HasSubValue(WireType.Variant, source))
					{
						collection.Add(source.ReadInt64());
					}
					ProtoReader.EndSubItem(token, source);
				}
				continue;
			}
			case 10:
			{
				if (obj == null)
				{
					obj = new global::LorriTra.DataModel.GameState.SocialInfo();
					ProtoReader.NoteObject(obj, source);
				}
				bool facebookPermissionDeclinedDontAskAgain = source.ReadBoolean();
				obj.FacebookPermissionDeclinedDontAskAgain = facebookPermissionDeclinedDontAskAgain;
				continue;
			}
			case 11:
			{
				if (obj == null)
				{
					obj = new global::LorriTra.DataModel.GameState.SocialInfo();
					ProtoReader.NoteObject(obj, source);
				}
				// Fields 11, 15, 16 and 17 follow the same packed-or-unpacked pattern as field 3,
				// with 32-bit values.
				global::System.Collections.Generic.List<int> collection = obj.friendRewardRewardType;
				if (collection == null)
				{
					collection = new global::System.Collections.Generic.List<int>();
				}
				if (source.WireType != WireType.String)
				{
					int fieldNumber;
					do
					{
						collection.Add(source.ReadInt32());
					}
					while (source.TryReadFieldHeader(fieldNumber = source.FieldNumber));
				}
				else
				{
					SubItemToken token = ProtoReader.StartSubItem(source);
					while (ProtoReader.HasSubValue(WireType.Variant, source))
					{
						collection.Add(source.ReadInt32());
					}
					ProtoReader.EndSubItem(token, source);
				}
				continue;
			}
			case 12:
			{
				if (obj == null)
				{
					obj = new global::LorriTra.DataModel.GameState.SocialInfo();
					ProtoReader.NoteObject(obj, source);
				}
				// Scalar counters overwrite any earlier value, so if a field number repeats in the
				// stream, the last value read wins.
				int nbCollectLifeTime = source.ReadInt32();
				obj.nbCollectLifeTime = nbCollectLifeTime;
				continue;
			}
			case 13:
			{
				if (obj == null)
				{
					obj = new global::LorriTra.DataModel.GameState.SocialInfo();
					ProtoReader.NoteObject(obj, source);
				}
				int nbEncouragedLifeTime = source.ReadInt32();
				obj.nbEncouragedLifeTime = nbEncouragedLifeTime;
				continue;
			}
			case 14:
			{
				if (obj == null)
				{
					obj = new global::LorriTra.DataModel.GameState.SocialInfo();
					ProtoReader.NoteObject(obj, source);
				}
				int nbRemindLifeTime = source.ReadInt32();
				obj.nbRemindLifeTime = nbRemindLifeTime;
				continue;
			}
			case 15:
			{
				if (obj == null)
				{
					obj = new global::LorriTra.DataModel.GameState.SocialInfo();
					ProtoReader.NoteObject(obj, source);
				}
				global::System.Collections.Generic.List<int> collection = obj.friendRewardNbCollected;
				if (collection == null)
				{
					collection = new global::System.Collections.Generic.List<int>();
				}
				if (source.WireType != WireType.String)
				{
					int fieldNumber;
					do
					{
						collection.Add(source.ReadInt32());
					}
					while (source.TryReadFieldHeader(fieldNumber = source.FieldNumber));
				}
				else
				{
					SubItemToken token = ProtoReader.StartSubItem(source);
					while (ProtoReader.HasSubValue(WireType.Variant, source))
					{
						collection.Add(source.ReadInt32());
					}
					ProtoReader.EndSubItem(token, source);
				}
				continue;
			}
			case 16:
			{
				if (obj == null)
				{
					obj = new global::LorriTra.DataModel.GameState.SocialInfo();
					ProtoReader.NoteObject(obj, source);
				}
				global::System.Collections.Generic.List<int> collection = obj.friendRewardNbEncouraged;
				if (collection == null)
				{
					collection = new global::System.Collections.Generic.List<int>();
				}
				if (source.WireType != WireType.String)
				{
					int fieldNumber;
					do
					{
						collection.Add(source.ReadInt32());
					}
					while (source.TryReadFieldHeader(fieldNumber = source.FieldNumber));
				}
				else
				{
					SubItemToken token = ProtoReader.StartSubItem(source);
					while (ProtoReader.HasSubValue(WireType.Variant, source))
					{
						collection.Add(source.ReadInt32());
					}
					ProtoReader.EndSubItem(token, source);
				}
				continue;
			}
			case 17:
			{
				if (obj == null)
				{
					obj = new global::LorriTra.DataModel.GameState.SocialInfo();
					ProtoReader.NoteObject(obj, source);
				}
				global::System.Collections.Generic.List<int> collection = obj.friendRewardNbReminded;
				if (collection == null)
				{
					collection = new global::System.Collections.Generic.List<int>();
				}
				if (source.WireType != WireType.String)
				{
					int fieldNumber;
					do
					{
						collection.Add(source.ReadInt32());
					}
					while (source.TryReadFieldHeader(fieldNumber = source.FieldNumber));
				}
				else
				{
					SubItemToken token = ProtoReader.StartSubItem(source);
					while (ProtoReader.HasSubValue(WireType.Variant, source))
					{
						collection.Add(source.ReadInt32());
					}
					ProtoReader.EndSubItem(token, source);
				}
				continue;
			}
			case 18:
			{
				if (obj == null)
				{
					obj = new global::LorriTra.DataModel.GameState.SocialInfo();
					ProtoReader.NoteObject(obj, source);
				}
				bool clubCreationSeen = source.ReadBoolean();
				obj.clubCreationSeen = clubCreationSeen;
				continue;
			}
			case 19:
			{
				if (obj == null)
				{
					obj = new global::LorriTra.DataModel.GameState.SocialInfo();
					ProtoReader.NoteObject(obj, source);
				}
				int lastGetGiftSeen = source.ReadInt32();
				obj.lastGetGiftSeen = lastGetGiftSeen;
				continue;
			}
			case 20:
			{
				if (obj == null)
				{
					obj = new global::LorriTra.DataModel.GameState.SocialInfo();
					ProtoReader.NoteObject(obj, source);
				}
				int lastEncourageSeen = source.ReadInt32();
				obj.lastEncourageSeen = lastEncourageSeen;
				continue;
			}
			case 21:
			{
				if (obj == null)
				{
					obj = new global::LorriTra.DataModel.GameState.SocialInfo();
					ProtoReader.NoteObject(obj, source);
				}
				int lastLeaveMessageSeen = source.ReadInt32();
				obj.lastLeaveMessageSeen = lastLeaveMessageSeen;
				continue;
			}
			case 22:
			{
				if (obj == null)
				{
					obj = new global::LorriTra.DataModel.GameState.SocialInfo();
					ProtoReader.NoteObject(obj, source);
				}
				bool lastNoFriendsSeen = source.ReadBoolean();
				obj.lastNoFriendsSeen = lastNoFriendsSeen;
				continue;
			}
			case 23:
			{
				if (obj == null)
				{
					obj = new global::LorriTra.DataModel.GameState.SocialInfo();
					ProtoReader.NoteObject(obj, source);
				}
				bool facebookFakeLogoutDone = source.ReadBoolean();
				obj.facebookFakeLogoutDone = facebookFakeLogoutDone;
				continue;
			}
			case 24:
			{
				if (obj == null)
				{
					obj = new global::LorriTra.DataModel.GameState.SocialInfo();
					ProtoReader.NoteObject(obj, source);
				}
				bool firstLikeHcRewardCollected = source.ReadBoolean();
				obj.firstLikeHcRewardCollected = firstLikeHcRewardCollected;
				continue;
			}
			case 25:
			{
				if (obj == null)
				{
					obj = new global::LorriTra.DataModel.GameState.SocialInfo();
					ProtoReader.NoteObject(obj, source);
				}
				// The current nested status is handed to the nested Read along with the reader, so
				// that Read works from the existing value rather than from nothing.
				global::LorriTra.DataModel.GameState.FacebookLikePopupStatus facebookLikePopupStatus = obj.facebookLikePopupStatus;
				SubItemToken token = ProtoReader.StartSubItem(source);
				global::LorriTra.DataModel.GameState.FacebookLikePopupStatus readStatus = Read(facebookLikePopupStatus, source);
				ProtoReader.EndSubItem(token, source);
				global::LorriTra.DataModel.GameState.FacebookLikePopupStatus newStatus = readStatus;
				// Only a non-null result is stored, so this field can never clear an existing
				// status.
				if (newStatus != null)
				{
					obj.facebookLikePopupStatus = newStatus;
				}
				continue;
			}
			case 26:
			{
				if (obj == null)
				{
					obj = new global::LorriTra.DataModel.GameState.SocialInfo();
					ProtoReader.NoteObject(obj, source);
				}
				bool facebookCloudAutoSave = source.ReadBoolean();
				obj.facebookCloudAutoSave = facebookCloudAutoSave;
				continue;
			}
			case 27:
			{
				if (obj == null)
				{
					obj = new global::LorriTra.DataModel.GameState.SocialInfo();
					ProtoReader.NoteObject(obj, source);
				}
				bool facebookCloudAutoSaveMustDiplayIngameNotification = source.ReadBoolean();
				obj.facebookCloudAutoSaveMustDiplayIngameNotification = facebookCloudAutoSaveMustDiplayIngameNotification;
				continue;
			}
			case 28:
			{
				if (obj == null)
				{
					obj = new global::LorriTra.DataModel.GameState.SocialInfo();
					ProtoReader.NoteObject(obj, source);
				}
				bool facebookCloudAutoSaveSettingsSeen = source.ReadBoolean();
				obj.facebookCloudAutoSaveSettingsSeen = facebookCloudAutoSaveSettingsSeen;
				continue;
			}
			case 29:
			{
				if (obj == null)
				{
					obj = new global::LorriTra.DataModel.GameState.SocialInfo();
					ProtoReader.NoteObject(obj, source);
				}
				bool facebookCloudAutoSaveEnableSeen = source.ReadBoolean();
				obj.facebookCloudAutoSaveEnableSeen = facebookCloudAutoSaveEnableSeen;
				continue;
			}
			case 30:
			{
				if (obj == null)
				{
					obj = new global::LorriTra.DataModel.GameState.SocialInfo();
					ProtoReader.NoteObject(obj, source);
				}
				double facebookCloudLastTimeUpload = source.ReadDouble();
				obj.facebookCloudLastTimeUpload = facebookCloudLastTimeUpload;
				continue;
			}
			case 31:
			{
				if (obj == null)
				{
					obj = new global::LorriTra.DataModel.GameState.SocialInfo();
					ProtoReader.NoteObject(obj, source);
				}
				global::LorriTra.DataModel.GameState.InstagramPopupStatus instagramPopupStatus = obj.instagramPopupStatus;
				// Same handling as field 25, for the second nested status type.
				SubItemToken token = ProtoReader.StartSubItem(source);
				global::LorriTra.DataModel.GameState.InstagramPopupStatus readStatus = Read(instagramPopupStatus, source);
				ProtoReader.EndSubItem(token, source);
				global::LorriTra.DataModel.GameState.InstagramPopupStatus newStatus = readStatus;
				if (newStatus != null)
				{
					obj.instagramPopupStatus = newStatus;
				}
				continue;
			}
			case 32:
			{
				if (obj == null)
				{
					obj = new global::LorriTra.DataModel.GameState.SocialInfo();
					ProtoReader.NoteObject(obj, source);
				}
				bool gdprFacebookPopupAgreed = source.ReadBoolean();
				obj.gdprFacebookPopupAgreed = gdprFacebookPopupAgreed;
				continue;
			}
			case 33:
			{
				if (obj == null)
				{
					obj = new global::LorriTra.DataModel.GameState.SocialInfo();
					ProtoReader.NoteObject(obj, source);
				}
				bool hasGDPRFbConsentResetByLiveOps = source.ReadBoolean();
				obj.hasGDPRFbConsentResetByLiveOps = hasGDPRFbConsentResetByLiveOps;
				continue;
			}
			case 34:
			{
				if (obj == null)
				{
					obj = new global::LorriTra.DataModel.GameState.SocialInfo();
					ProtoReader.NoteObject(obj, source);
				}
				bool gdprHelpshiftPopupAgreed = source.ReadBoolean();
				obj.gdprHelpshiftPopupAgreed = gdprHelpshiftPopupAgreed;
				continue;
			}
			case 35:
			{
				if (obj == null)
				{
					obj = new global::LorriTra.DataModel.GameState.SocialInfo();
					ProtoReader.NoteObject(obj, source);
				}
				bool hasGDPRHelpshiftConsentResetByLiveOps = source.ReadBoolean();
				obj.hasGDPRHelpshiftConsentResetByLiveOps = hasGDPRHelpshiftConsentResetByLiveOps;
				continue;
			}
			}
			// A field number matched by no case ends up here. The object is still created if
			// needed, because the unknown field has to be stored on an instance.
			if (obj == null)
			{
				obj = new global::LorriTra.DataModel.GameState.SocialInfo();
				ProtoReader.NoteObject(obj, source);
			}
			// AppendExtensionData copies the unrecognised field into the object's extension data
			// instead of discarding it, so the field stays with the object.
			source.AppendExtensionData((IExtensible)obj);
		}
		// An empty message still yields an instance, so this method never returns null, even when
		// obj was null and no fields were present.
		if (obj == null)
		{
			obj = new global::LorriTra.DataModel.GameState.SocialInfo();
			ProtoReader.NoteObject(obj, source);
		}
		return obj;
	}

	/// <summary>
	/// Writes a TournamentsInProgress as at most two fields plus its extension data: the type key
	/// as field 1 and the nested tournament as field 2.
	/// </summary>
	private static void Write(global::LorriTra.DataModel.GameState.TournamentsInProgress obj, ProtoWriter dest)
	{
		// Only the exact type is accepted. An instance of a derived class throws here, since this
		// method writes only the members of the base type.
		if (obj.GetType() != typeof(global::LorriTra.DataModel.GameState.TournamentsInProgress))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(global::LorriTra.DataModel.GameState.TournamentsInProgress), obj.GetType());
		}
		string tournamentTypeKey = obj.tournamentTypeKey;
		if (tournamentTypeKey != null)
		{
			// Null and empty keys both write nothing, so an empty key is never sent, and on
			// reading the member keeps whatever value the object already had.
			if (!(tournamentTypeKey == ""))
			{
				ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
				ProtoWriter.WriteString(tournamentTypeKey, dest);
			}
		}
		global::LorriTra.DataModel.Tournament tournamentInProgress = obj.tournamentInProgress;
		if (tournamentInProgress != null)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
			// StartSubItem opens a length-prefixed nested message and EndSubItem closes it once
			// the Tournament overload of Write has written the body, so the two calls must enclose
			// exactly that one nested write.
			SubItemToken token = ProtoWriter.StartSubItem(tournamentInProgress, dest);
			Write(tournamentInProgress, dest);
			ProtoWriter.EndSubItem(token, dest);
		}
		// Unknown fields captured during an earlier Read are written back last, after the known
		// fields.
		ProtoWriter.AppendExtensionData((IExtensible)obj, dest);
	}

	/// <summary>
	/// Reads a TournamentsInProgress with the same loop as the SocialInfo overload: field 1
	/// replaces the key unless the string read is null, field 2 passes the existing tournament to
	/// the nested Read, and any other field goes to extension data.
	/// </summary>
	private static global::LorriTra.DataModel.GameState.TournamentsInProgress Read(global::LorriTra.DataModel.GameState.TournamentsInProgress obj, ProtoReader source)
	{
		int fieldHeader;
		while ((fieldHeader = source.ReadFieldHeader()) > 0)
		{
			switch (fieldHeader)
			{
			case 1:
			{
				if (obj == null)
				{
					obj = new global::LorriTra.DataModel.GameState.TournamentsInProgress();
					ProtoReader.NoteObject(obj, source);
				}
				string text = source.ReadString();
				if (text != null)
				{
					obj.tournamentTypeKey = text;
				}
				continue;
			}
			case 2:
			{
				if (obj == null)
				{
					obj = new global::LorriTra.DataModel.GameState.TournamentsInProgress();
					ProtoReader.NoteObject(obj, source);
				}
				global::LorriTra.DataModel.Tournament tournamentInProgress = obj.tournamentInProgress;
				SubItemToken token = ProtoReader.StartSubItem(source);
				global::LorriTra.DataModel.Tournament readTournament = Read(tournamentInProgress, source);
				// EndSubItem runs before the result is checked, so the reader is back in the outer
				// message even when the nested Read returns null.
				ProtoReader.EndSubItem(token, source);
				global::LorriTra.DataModel.Tournament newTournament = readTournament;
				if (newTournament != null)
				{
					obj.tournamentInProgress = newTournament;
				}
				continue;
			}
			}
			if (obj == null)
			{
				obj = new global::LorriTra.DataModel.GameState.TournamentsInProgress();
				ProtoReader.NoteObject(obj, source);
			}
			source.AppendExtensionData((IExtensible)obj);
		}
		if (obj == null)
		{
			obj = new global::LorriTra.DataModel.GameState.TournamentsInProgress();
			ProtoReader.NoteObject(obj, source);
		}
		return obj;
	}

	/// <summary>
	/// Writes a TweetInstanceSave as up to eight fields, skipping each one that holds its default,
	/// then appends extension data. For example, a tweet with authorId set, textValue empty,
	/// numLikes 3 and every other member at its default writes only field 1 and field 3.
	/// </summary>
	private static void Write(global::LorriTra.DataModel.GameState.TweetInstanceSave obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(global::LorriTra.DataModel.GameState.TweetInstanceSave))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(global::LorriTra.DataModel.GameState.TweetInstanceSave), obj.GetType());
		}
		string authorId = obj.authorId;
		if (authorId != null)
		{
			if (!(authorId == ""))
			{
				ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
				ProtoWriter.WriteString(authorId, dest);
			}
		}
		string textValue = obj.textValue;
		if (textValue != null)
		{
			if (!(textValue == ""))
			{
				ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
				ProtoWriter.WriteString(textValue, dest);
			}
		}
		// Zero counts as the default for the integer fields, so a zero numLikes is omitted and
		// reading it back leaves the receiving object's own value in place.
		int numLikes = obj.numLikes;
		if (numLikes != 0)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
			ProtoWriter.WriteInt32(numLikes, dest);
		}
		string playerProfileId = obj.playerProfileId;
		if (playerProfileId != null)
		{
			if (!(playerProfileId == ""))
			{
				ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
				ProtoWriter.WriteString(playerProfileId, dest);
			}
		}
		string staffClassId = obj.staffClassId;
		if (staffClassId != null)
		{
			if (!(staffClassId == ""))
			{
				ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
				ProtoWriter.WriteString(staffClassId, dest);
			}
		}
		// Only a zero tick count is skipped; any other value, negative included, is written as a
		// 64-bit varint.
		long dateTicks = obj.dateTicks;
		if (dateTicks != 0)
		{
			ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
			ProtoWriter.WriteInt64(dateTicks, dest);
		}
		int year = obj.year;
		if (year != 0)
		{
			ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest);
			ProtoWriter.WriteInt32(year, dest);
		}
		int week = obj.week;
		if (week != 0)
		{
			ProtoWriter.WriteFieldHeader(8, WireType.Variant, dest);
			ProtoWriter.WriteInt32(week, dest);
		}
		ProtoWriter.AppendExtensionData((IExtensible)obj, dest);
	}

	/// <summary>
	/// Reads a TweetInstanceSave field by field. The eight cases mirror the field numbers and types
	/// used by the Write overload above, so changing one side without the other would put values
	/// into the wrong members.
	/// </summary>
	private static global::LorriTra.DataModel.GameState.TweetInstanceSave Read(global::LorriTra.DataModel.GameState.TweetInstanceSave obj, ProtoReader source)
	{
		int fieldHeader;
		while ((fieldHeader = source.ReadFieldHeader()) > 0)
		{
			switch (fieldHeader)
			{
			case 1:
			{
				if (obj == null)
				{
					obj = new global::LorriTra.DataModel.GameState.TweetInstanceSave();
					ProtoReader.NoteObject(obj, source);
				}
				string text = source.ReadString();
				// A null from the reader does not overwrite the member, so an existing authorId
				// survives; the other string fields here follow the same rule.
				if (text != null)
				{
					obj.authorId = text;
				}
				continue;
			}
			case 2:
			{
				if (obj == null)
				{
					obj = new global::LorriTra.DataModel.GameState.TweetInstanceSave();
					ProtoReader.NoteObject(obj, source);
				}
				string text = source.ReadString();
				if (text != null)
				{
					obj.textValue = text;
				}
				continue;
			}
			case 3:
			{
				if (obj == null)
				{
					obj = new global::LorriTra.DataModel.GameState.TweetInstanceSave();
					ProtoReader.NoteObject(obj, source);
				}
				// Integer fields are assigned unconditionally, so a zero present in the stream
				// does overwrite, unlike the null check used for strings.
				int numLikes = source.ReadInt32();
				obj.numLikes = numLikes;
				continue;
			}
			case 4:
			{
				if (obj == null)
				{
					obj = new global::LorriTra.DataModel.GameState.TweetInstanceSave();
					ProtoReader.NoteObject(obj, source);
				}
				string text = source.ReadString();
				if (text != null)
				{
					obj.playerProfileId = text;
				}
				continue;
			}
			case 5:
			{
				if (obj == null)
				{
					obj = new global::LorriTra.DataModel.GameState.TweetInstanceSave();
					ProtoReader.NoteObject(obj, source);
				}
				string text = source.ReadString();
				if (text != null)
				{
					obj.staffClassId = text;
				}
				continue;
			}
			case 6:
			{
				if (obj == null)
				{
					obj = new global::LorriTra.DataModel.GameState.TweetInstanceSave();
					ProtoReader.NoteObject(obj, source);
				}
				long dateTicks = source.ReadInt64();
				obj.dateTicks = dateTicks;
				continue;
			}
			case 7:
			{
				if (obj == null)
				{
					obj = new global::LorriTra.DataModel.GameState.TweetInstanceSave();
					ProtoReader.NoteObject(obj, source);
				}
				int year = source.ReadInt32();
				obj.year = year;
				continue;
			}
			case 8:
			{
				if (obj == null)
				{
					obj = new global::LorriTra.DataModel.GameState.TweetInstanceSave();
					ProtoReader.NoteObject(obj, source);
				}
				int week = source.ReadInt32();
				obj.week = week;
				continue;
			}
			}
			// Any other field number is kept as extension data on the tweet rather than dropped.
			if (obj == null)
			{
				obj = new global::LorriTra.DataModel.GameState.TweetInstanceSave();
				ProtoReader.NoteObject(obj, source);
			}
			source.AppendExtensionData((IExtensible)obj);
		}
		// With no fields at all and no instance passed in, a new TweetInstanceSave is returned. A
		// tweet whose members all hold defaults is written with no known fields, so it reads back
		// this way.
		if (obj == null)
		{
			obj = new global::LorriTra.DataModel.GameState.TweetInstanceSave();
			ProtoReader.NoteObject(obj, source);
		}
		return obj;
	}
}
