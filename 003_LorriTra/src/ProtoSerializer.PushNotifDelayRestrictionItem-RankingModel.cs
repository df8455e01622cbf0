/*
 * Protobuf-net serialization routines for several data-model types: push-notification delay items
 * and reminder loops, and the ranking configuration, entry and model types. Each Write rejects
 * subclasses, writes only non-default fields under fixed field numbers, then appends any retained
 * unknown fields. Each Read loops over field headers and creates and registers the target object
 * when it first needs one. Each field number is dispatched to its member, and unrecognised fields
 * are kept as extension data so a later Write re-emits them. Nested messages go through
 * StartSubItem, the matching Write or Read overload, then EndSubItem, and the field numbers must
 * match on both sides.
 */
using System.Collections.Generic;

public sealed partial class ProtoSerializer : ProtoBuf.Meta.TypeModel
{
	/// <summary>
	/// Merges a message into obj, or into a new instance when obj is null, and returns that
	/// instance.
	/// </summary>
	private static LorriTra.DataModel.PushNotifDelayRestrictionItem Read(LorriTra.DataModel.PushNotifDelayRestrictionItem obj, ProtoBuf.ProtoReader source)
	{
		int num;
		// ReadFieldHeader yields zero once the current message or stream has no more fields, which
		// ends the loop.
		while ((num = source.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
				// The instance is created only when the first field arrives and is registered with
				// the reader through NoteObject before any member is set.
				if ((object)obj == null)
				{
					ProtoBuf.ProtoReader.NoteObject(obj = new LorriTra.DataModel.PushNotifDelayRestrictionItem(), source);
				}
				{
					string text = source.ReadString();
					// Only a non-null result overwrites the member, so an existing value survives
					// otherwise.
					if (text != null)
					{
						obj.typeNotificationPrevious = text;
					}
					continue;
				}
			case 2:
				if ((object)obj == null)
				{
					ProtoBuf.ProtoReader.NoteObject(obj = new LorriTra.DataModel.PushNotifDelayRestrictionItem(), source);
				}
				// The integer is assigned as read, zero included, which replaces whatever the
				// target already held.
				obj.delayBeforeThisNotification = source.ReadInt32();
				continue;
			}
			if ((object)obj == null)
			{
				ProtoBuf.ProtoReader.NoteObject(obj = new LorriTra.DataModel.PushNotifDelayRestrictionItem(), source);
			}
			// Unknown field numbers are stored on the object rather than dropped, so the data
			// survives a read-then-write round trip.
			source.AppendExtensionData(obj);
		}
		// With no fields at all, the caller still gets a fresh instance instead of null.
		if ((object)obj == null)
		{
			ProtoBuf.ProtoReader.NoteObject(obj = new LorriTra.DataModel.PushNotifDelayRestrictionItem(), source);
		}
		return obj;
	}

	/// <summary>
	/// Fields are emitted in order 1 to 5, and zero, null or empty values are omitted, so a reader
	/// leaves those members at whatever the target already held.
	/// </summary>
	private static void Write(LorriTra.DataModel.PushNotifReminderLoop obj, ProtoBuf.ProtoWriter dest)
	{
		// Only the exact type is accepted, because a subclass could carry members this fixed
		// layout would silently drop.
		if (obj.GetType() != typeof(LorriTra.DataModel.PushNotifReminderLoop))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(LorriTra.DataModel.PushNotifReminderLoop), obj.GetType());
		}
		string text = obj.id;
		// Null and empty strings are both skipped, so an empty id reads back as if it had never
		// been set.
		if (text != null && text != "")
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(text, dest);
		}
		System.Collections.Generic.List<int> list = obj.timeIntervals;
		if (list != null)
		{
			// Each interval gets its own field-2 header (unpacked form); for example, intervals
			// [30, 60] become two separate Variant fields numbered 2.
			System.Collections.Generic.List<int>.Enumerator enumerator = list.GetEnumerator();
			try
			{
				while (enumerator.MoveNext())
				{
					int current = enumerator.Current;
					ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
					ProtoBuf.ProtoWriter.WriteInt32(current, dest);
				}
			}
			finally
			{
				// The struct enumerator is disposed in finally even if a write throws partway
				// through the list.
				enumerator.Dispose();
			}
		}
		int num = obj.loopNumber;
		// A loopNumber of 0 is not written; for example, 0 and 5 serialize to nothing and to a
		// field-3 varint of 5.
		if (num != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(num, dest);
		}
		int num2 = obj.loopTimeInterval;
		if (num2 != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(num2, dest);
		}
		System.Collections.Generic.List<string> list2 = obj.notificationsIds;
		if (list2 != null)
		{
			// Every string in notificationsIds is written as its own length-delimited field 5, in
			// list order.
			System.Collections.Generic.List<string>.Enumerator enumerator2 = list2.GetEnumerator();
			try
			{
				while (enumerator2.MoveNext())
				{
					string current2 = enumerator2.Current;
					ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, dest);
					ProtoBuf.ProtoWriter.WriteString(current2, dest);
				}
			}
			finally
			{
				enumerator2.Dispose();
			}
		}
		// Any extension data captured by an earlier Read is written after the known fields.
		ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Accepts both packed and unpacked encodings for the integer list, while scalar fields 3 and 4
	/// take the last value seen.
	/// </summary>
	private static LorriTra.DataModel.PushNotifReminderLoop Read(LorriTra.DataModel.PushNotifReminderLoop obj, ProtoBuf.ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
				if ((object)obj == null)
				{
					ProtoBuf.ProtoReader.NoteObject(obj = new LorriTra.DataModel.PushNotifReminderLoop(), source);
				}
				{
					string text = source.ReadString();
					if (text != null)
					{
						obj.id = text;
					}
					continue;
				}
			case 2:
			{
				if ((object)obj == null)
				{
					ProtoBuf.ProtoReader.NoteObject(obj = new LorriTra.DataModel.PushNotifReminderLoop(), source);
				}
				// When the object already holds a list, decoded values are appended to it rather
				// than replacing it, so items present before the read remain first.
				List<int> list = obj.timeIntervals ?? new System.Collections.Generic.List<int>();
				// A length-delimited wire type marks a packed block, and varints are then read
				// until the block's length is used up.
				if (source.WireType == ProtoBuf.WireType.String)
				{
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
					while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source))
					{
						list.Add(source.ReadInt32());
					}
					// EndSubItem must pair with the StartSubItem token so the reader resumes right
					// after the packed block.
					ProtoBuf.ProtoReader.EndSubItem(token, source);
				}
				else
				{
					// In the unpacked form, TryReadFieldHeader keeps consuming while the next
					// header repeats this field number; a non-adjacent repeat re-enters this case
					// and appends again.
					int fieldNumber = source.FieldNumber;
					do
					{
						list.Add(source.ReadInt32());
					}
					while (source.TryReadFieldHeader(fieldNumber));
				}
				continue;
			}
			case 3:
				if ((object)obj == null)
				{
					ProtoBuf.ProtoReader.NoteObject(obj = new LorriTra.DataModel.PushNotifReminderLoop(), source);
				}
				obj.loopNumber = source.ReadInt32();
				continue;
			case 4:
				if ((object)obj == null)
				{
					ProtoBuf.ProtoReader.NoteObject(obj = new LorriTra.DataModel.PushNotifReminderLoop(), source);
				}
				obj.loopTimeInterval = source.ReadInt32();
				continue;
			case 5:
				if ((object)obj == null)
				{
					ProtoBuf.ProtoReader.NoteObject(obj = new LorriTra.DataModel.PushNotifReminderLoop(), source);
				}
				{
					// Strings have no packed form, so only the repeated-header form is handled;
					// adjacent field-5 entries are gathered in one pass.
					List<string> list2 = obj.notificationsIds ?? new System.Collections.Generic.List<string>();
					int fieldNumber2 = source.FieldNumber;
					do
					{
						list2.Add(source.ReadString());
					}
					while (source.TryReadFieldHeader(fieldNumber2));
					continue;
				}
			}
			if ((object)obj == null)
			{
				ProtoBuf.ProtoReader.NoteObject(obj = new LorriTra.DataModel.PushNotifReminderLoop(), source);
			}
			source.AppendExtensionData(obj);
		}
		if ((object)obj == null)
		{
			ProtoBuf.ProtoReader.NoteObject(obj = new LorriTra.DataModel.PushNotifReminderLoop(), source);
		}
		return obj;
	}

	/// <summary>
	/// Each entry is written as a length-delimited nested message under field 1, and a null list
	/// writes nothing.
	/// </summary>
	private static void Write(LorriTra.DataModel.RankingConfiguration obj, ProtoBuf.ProtoWriter dest)
	{
		if (obj.GetType() != typeof(LorriTra.DataModel.RankingConfiguration))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(LorriTra.DataModel.RankingConfiguration), obj.GetType());
		}
		System.Collections.Generic.List<LorriTra.DataModel.RankingConfigurationEntry> list = obj.entries;
		if (list != null)
		{
			System.Collections.Generic.List<LorriTra.DataModel.RankingConfigurationEntry>.Enumerator enumerator = list.GetEnumerator();
			try
			{
				while (enumerator.MoveNext())
				{
					LorriTra.DataModel.RankingConfigurationEntry current = enumerator.Current;
					ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
					// StartSubItem and EndSubItem bracket the nested write so the entry's bytes
					// get a length prefix the reader can bound.
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(current, dest);
					ProtoSerializer.Write(current, dest);
					ProtoBuf.ProtoWriter.EndSubItem(token, dest);
				}
			}
			finally
			{
				enumerator.Dispose();
			}
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Repeated field 1 is decoded into RankingConfigurationEntry items that are appended in stream
	/// order.
	/// </summary>
	private static LorriTra.DataModel.RankingConfiguration Read(LorriTra.DataModel.RankingConfiguration obj, ProtoBuf.ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
				if ((object)obj == null)
				{
					ProtoBuf.ProtoReader.NoteObject(obj = new LorriTra.DataModel.RankingConfiguration(), source);
				}
				{
					List<LorriTra.DataModel.RankingConfigurationEntry> list = obj.entries ?? new System.Collections.Generic.List<LorriTra.DataModel.RankingConfigurationEntry>();
					int fieldNumber = source.FieldNumber;
					do
					{
						List<LorriTra.DataModel.RankingConfigurationEntry> list2 = list;
						ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
						// Passing default gives the entry reader a null target, so every element
						// becomes a new instance rather than reusing one.
						LorriTra.DataModel.RankingConfigurationEntry item = ProtoSerializer.Read(default(LorriTra.DataModel.RankingConfigurationEntry), source);
						// The sub-item must be closed before the next header is tried, otherwise
						// the reader would stay inside the nested message's bounds.
						ProtoBuf.ProtoReader.EndSubItem(token, source);
						list2.Add(item);
					}
					while (source.TryReadFieldHeader(fieldNumber));
					continue;
				}
			}
			if ((object)obj == null)
			{
				ProtoBuf.ProtoReader.NoteObject(obj = new LorriTra.DataModel.RankingConfiguration(), source);
			}
			source.AppendExtensionData(obj);
		}
		if ((object)obj == null)
		{
			ProtoBuf.ProtoReader.NoteObject(obj = new LorriTra.DataModel.RankingConfiguration(), source);
		}
		return obj;
	}

	/// <summary>
	/// Writes rank as field 1 when non-zero and each point as its own unpacked field 2.
	/// </summary>
	private static void Write(LorriTra.DataModel.RankingConfigurationEntry obj, ProtoBuf.ProtoWriter dest)
	{
		if (obj.GetType() != typeof(LorriTra.DataModel.RankingConfigurationEntry))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(LorriTra.DataModel.RankingConfigurationEntry), obj.GetType());
		}
		int num = obj.rank;
		if (num != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(num, dest);
		}
		System.Collections.Generic.List<int> list = obj.points;
		if (list != null)
		{
			System.Collections.Generic.List<int>.Enumerator enumerator = list.GetEnumerator();
			try
			{
				while (enumerator.MoveNext())
				{
					int current = enumerator.Current;
					ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
					ProtoBuf.ProtoWriter.WriteInt32(current, dest);
				}
			}
			finally
			{
				enumerator.Dispose();
			}
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Mirrors the entry writer, also accepting a packed points block, which the writer itself
	/// never produces.
	/// </summary>
	private static LorriTra.DataModel.RankingConfigurationEntry Read(LorriTra.DataModel.RankingConfigurationEntry obj, ProtoBuf.ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
				if ((object)obj == null)
				{
					ProtoBuf.ProtoReader.NoteObject(obj = new LorriTra.DataModel.RankingConfigurationEntry(), source);
				}
				obj.rank = source.ReadInt32();
				continue;
			case 2:
			{
				if ((object)obj == null)
				{
					ProtoBuf.ProtoReader.NoteObject(obj = new LorriTra.DataModel.RankingConfigurationEntry(), source);
				}
				List<int> list = obj.points ?? new System.Collections.Generic.List<int>();
				// For example, a packed field 2 holding 10, 20 and 30 appends three values, just
				// as three separate field-2 varints would.
				if (source.WireType == ProtoBuf.WireType.String)
				{
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
					while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source))
					{
						list.Add(source.ReadInt32());
					}
					ProtoBuf.ProtoReader.EndSubItem(token, source);
				}
				else
				{
					int fieldNumber = source.FieldNumber;
					do
					{
						list.Add(source.ReadInt32());
					}
					while (source.TryReadFieldHeader(fieldNumber));
				}
				continue;
			}
			}
			if ((object)obj == null)
			{
				ProtoBuf.ProtoReader.NoteObject(obj = new LorriTra.DataModel.RankingConfigurationEntry(), source);
			}
			source.AppendExtensionData(obj);
		}
		if ((object)obj == null)
		{
			ProtoBuf.ProtoReader.NoteObject(obj = new LorriTra.DataModel.RankingConfigurationEntry(), source);
		}
		return obj;
	}

	/// <summary>
	/// Ints are written as Variant and floats as Fixed32, so a reader must read fields 2 to 5 with
	/// ReadSingle to stay in sync.
	/// </summary>
	private static void Write(LorriTra.DataModel.RankingCorrectionConfiguration obj, ProtoBuf.ProtoWriter dest)
	{
		if (obj.GetType() != typeof(LorriTra.DataModel.RankingCorrectionConfiguration))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(LorriTra.DataModel.RankingCorrectionConfiguration), obj.GetType());
		}
		int num = obj.rank;
		if (num != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(num, dest);
		}
		float num2 = obj.maxDiffWithTheory;
		// The comparison is true for -0f as well as 0f, so both are omitted and read back as the
		// target's existing value.
		if (num2 != 0f)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Fixed32, dest);
			ProtoBuf.ProtoWriter.WriteSingle(num2, dest);
		}
		float num3 = obj.minDiffWithTheory;
		if (num3 != 0f)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Fixed32, dest);
			ProtoBuf.ProtoWriter.WriteSingle(num3, dest);
		}
		float num4 = obj.maxScoreRebalancing;
		if (num4 != 0f)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Fixed32, dest);
			ProtoBuf.ProtoWriter.WriteSingle(num4, dest);
		}
		float num5 = obj.minScoreRebalancing;
		if (num5 != 0f)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Fixed32, dest);
			ProtoBuf.ProtoWriter.WriteSingle(num5, dest);
		}
		int num6 = obj.campaignIndex;
		if (num6 != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(num6, dest);
		}
		string text = obj.activationSegmentId;
		// An activationSegmentId that is null or empty is omitted, as with the other string fields
		// here.
		if (text != null && text != "")
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(text, dest);
		}
		int num7 = obj.roundToTheNearest;
		// A roundToTheNearest of 0 is omitted like every other zero int here, so it is
		// indistinguishable from an unset value.
		if (num7 != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(num7, dest);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Reads up to eight scalar fields, and each known field overwrites its member whenever it
	/// appears.
	/// </summary>
	private static LorriTra.DataModel.RankingCorrectionConfiguration Read(LorriTra.DataModel.RankingCorrectionConfiguration obj, ProtoBuf.ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
				if ((object)obj == null)
				{
					ProtoBuf.ProtoReader.NoteObject(obj = new LorriTra.DataModel.RankingCorrectionConfiguration(), source);
				}
				obj.rank = source.ReadInt32();
				continue;
			case 2:
				if ((object)obj == null)
				{
					ProtoBuf.ProtoReader.NoteObject(obj = new LorriTra.DataModel.RankingCorrectionConfiguration(), source);
				}
				// ReadSingle consumes the four Fixed32 bytes that WriteSingle produced for this
				// field.
				obj.maxDiffWithTheory = source.ReadSingle();
				continue;
			case 3:
				if ((object)obj == null)
				{
					ProtoBuf.ProtoReader.NoteObject(obj = new LorriTra.DataModel.RankingCorrectionConfiguration(), source);
				}
				obj.minDiffWithTheory = source.ReadSingle();
				continue;
			case 4:
				if ((object)obj == null)
				{
					ProtoBuf.ProtoReader.NoteObject(obj = new LorriTra.DataModel.RankingCorrectionConfiguration(), source);
				}
				obj.maxScoreRebalancing = source.ReadSingle();
				continue;
			case 5:
				if ((object)obj == null)
				{
					ProtoBuf.ProtoReader.NoteObject(obj = new LorriTra.DataModel.RankingCorrectionConfiguration(), source);
				}
				obj.minScoreRebalancing = source.ReadSingle();
				continue;
			case 6:
				if ((object)obj == null)
				{
					ProtoBuf.ProtoReader.NoteObject(obj = new LorriTra.DataModel.RankingCorrectionConfiguration(), source);
				}
				obj.campaignIndex = source.ReadInt32();
				continue;
			case 7:
				if ((object)obj == null)
				{
					ProtoBuf.ProtoReader.NoteObject(obj = new LorriTra.DataModel.RankingCorrectionConfiguration(), source);
				}
				{
					string text = source.ReadString();
					if (text != null)
					{
						// Only a non-null result replaces activationSegmentId.
						obj.activationSegmentId = text;
					}
					continue;
				}
			case 8:
				if ((object)obj == null)
				{
					ProtoBuf.ProtoReader.NoteObject(obj = new LorriTra.DataModel.RankingCorrectionConfiguration(), source);
				}
				obj.roundToTheNearest = source.ReadInt32();
				continue;
			}
			if ((object)obj == null)
			{
				ProtoBuf.ProtoReader.NoteObject(obj = new LorriTra.DataModel.RankingCorrectionConfiguration(), source);
			}
			source.AppendExtensionData(obj);
		}
		if ((object)obj == null)
		{
			ProtoBuf.ProtoReader.NoteObject(obj = new LorriTra.DataModel.RankingCorrectionConfiguration(), source);
		}
		return obj;
	}

	/// <summary>
	/// Writes rank, the nested profile id message and score, omitting zero ints and a null profile.
	/// </summary>
	private static void Write(LorriTra.DataModel.RankingEntry obj, ProtoBuf.ProtoWriter dest)
	{
		if (obj.GetType() != typeof(LorriTra.DataModel.RankingEntry))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(LorriTra.DataModel.RankingEntry), obj.GetType());
		}
		int num = obj.rank;
		if (num != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(num, dest);
		}
		LorriTra.DataModel.PlayerProfileId playerProfileId = obj.profileId;
		// With a null profileId field 2 is absent, and reading leaves the target's profileId
		// untouched.
		if (playerProfileId != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
			ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(playerProfileId, dest);
			ProtoSerializer.Write(playerProfileId, dest);
			ProtoBuf.ProtoWriter.EndSubItem(token, dest);
		}
		int num2 = obj.score;
		if (num2 != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(num2, dest);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Field 2 is merged into the target's existing profile id instead of always building a new
	/// one.
	/// </summary>
	private static LorriTra.DataModel.RankingEntry Read(LorriTra.DataModel.RankingEntry obj, ProtoBuf.ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
				if ((object)obj == null)
				{
					ProtoBuf.ProtoReader.NoteObject(obj = new LorriTra.DataModel.RankingEntry(), source);
				}
				obj.rank = source.ReadInt32();
				continue;
			case 2:
			{
				if ((object)obj == null)
				{
					ProtoBuf.ProtoReader.NoteObject(obj = new LorriTra.DataModel.RankingEntry(), source);
				}
				LorriTra.DataModel.PlayerProfileId profileId = obj.profileId;
				ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
				// Passing the current profileId lets the nested reader fill in that instance, or
				// create one if it is null.
				LorriTra.DataModel.PlayerProfileId playerProfileId = ProtoSerializer.Read(profileId, source);
				ProtoBuf.ProtoReader.EndSubItem(token, source);
				// Only a non-null result is stored, so the existing reference is kept otherwise.
				if (playerProfileId != null)
				{
					obj.profileId = playerProfileId;
				}
				continue;
			}
			case 3:
				if ((object)obj == null)
				{
					ProtoBuf.ProtoReader.NoteObject(obj = new LorriTra.DataModel.RankingEntry(), source);
				}
				obj.score = source.ReadInt32();
				continue;
			}
			if ((object)obj == null)
			{
				ProtoBuf.ProtoReader.NoteObject(obj = new LorriTra.DataModel.RankingEntry(), source);
			}
			source.AppendExtensionData(obj);
		}
		if ((object)obj == null)
		{
			ProtoBuf.ProtoReader.NoteObject(obj = new LorriTra.DataModel.RankingEntry(), source);
		}
		return obj;
	}

	/// <summary>
	/// Both thresholds are varints under fields 1 and 2, and zero values are omitted.
	/// </summary>
	private static void Write(LorriTra.DataModel.RankingGeneralConfiguration obj, ProtoBuf.ProtoWriter dest)
	{
		if (obj.GetType() != typeof(LorriTra.DataModel.RankingGeneralConfiguration))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(LorriTra.DataModel.RankingGeneralConfiguration), obj.GetType());
		}
		int num = obj.minRankToGiveUpScore;
		if (num != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(num, dest);
		}
		int num2 = obj.minRankForRandomScoreCalculation;
		if (num2 != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(num2, dest);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Missing fields keep the target's existing values, and a message with no fields yields a new
	/// default instance.
	/// </summary>
	private static LorriTra.DataModel.RankingGeneralConfiguration Read(LorriTra.DataModel.RankingGeneralConfiguration obj, ProtoBuf.ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
				if ((object)obj == null)
				{
					ProtoBuf.ProtoReader.NoteObject(obj = new LorriTra.DataModel.RankingGeneralConfiguration(), source);
				}
				obj.minRankToGiveUpScore = source.ReadInt32();
				continue;
			case 2:
				if ((object)obj == null)
				{
					ProtoBuf.ProtoReader.NoteObject(obj = new LorriTra.DataModel.RankingGeneralConfiguration(), source);
				}
				obj.minRankForRandomScoreCalculation = source.ReadInt32();
				continue;
			}
			if ((object)obj == null)
			{
				ProtoBuf.ProtoReader.NoteObject(obj = new LorriTra.DataModel.RankingGeneralConfiguration(), source);
			}
			source.AppendExtensionData(obj);
		}
		if ((object)obj == null)
		{
			ProtoBuf.ProtoReader.NoteObject(obj = new LorriTra.DataModel.RankingGeneralConfiguration(), source);
		}
		return obj;
	}

	/// <summary>
	/// Three repeated nested-message fields are written in order: entries as field 1, week logs as
	/// field 2 and tournament ranking logs as field 3.
	/// </summary>
	private static void Write(LorriTra.DataModel.RankingModel obj, ProtoBuf.ProtoWriter dest)
	{
		if (obj.GetType() != typeof(LorriTra.DataModel.RankingModel))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(LorriTra.DataModel.RankingModel), obj.GetType());
		}
		System.Collections.Generic.List<LorriTra.DataModel.RankingEntry> list = obj.entries;
		if (list != null)
		{
			// Modifying a list from elsewhere during this loop makes MoveNext throw, so the lists
			// must not change while serialization runs.
			System.Collections.Generic.List<LorriTra.DataModel.RankingEntry>.Enumerator enumerator = list.GetEnumerator();
			try
			{
				while (enumerator.MoveNext())
				{
					LorriTra.DataModel.RankingEntry current = enumerator.Current;
					ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(current, dest);
					ProtoSerializer.Write(current, dest);
					ProtoBuf.ProtoWriter.EndSubItem(token, dest);
				}
			}
			finally
			{
				enumerator.Dispose();
			}
		}
		// Each week log is written as its own length-delimited sub-message under field 2, in list
		// order.
		System.Collections.Generic.List<LorriTra.DataModel.RankingWeekLog> list2 = obj.weekLogs;
		if (list2 != null)
		{
			System.Collections.Generic.List<LorriTra.DataModel.RankingWeekLog>.Enumerator enumerator2 = list2.GetEnumerator();
			try
			{
				while (enumerator2.MoveNext())
				{
					LorriTra.DataModel.RankingWeekLog current2 = enumerator2.Current;
					ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
					ProtoBuf.SubItemToken token2 = ProtoBuf.ProtoWriter.StartSubItem(current2, dest);
					ProtoSerializer.Write(current2, dest);
					ProtoBuf.ProtoWriter.EndSubItem(token2, dest);
				}
			}
			finally
			{
				enumerator2.Dispose();
			}
		}
		// Tournament ranking logs follow as field 3, and a null list contributes no bytes.
		System.Collections.Generic.List<LorriTra.DataModel.TournamentRanking> list3 = obj.tournamentRankingLogs;
		if (list3 != null)
		{
			System.Collections.Generic.List<LorriTra.DataModel.TournamentRanking>.Enumerator enumerator3 = list3.GetEnumerator();
			try
			{
				while (enumerator3.MoveNext())
				{
					LorriTra.DataModel.TournamentRanking current3 = enumerator3.Current;
					ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
					ProtoBuf.SubItemToken token3 = ProtoBuf.ProtoWriter.StartSubItem(current3, dest);
					ProtoSerializer.Write(current3, dest);
					ProtoBuf.ProtoWriter.EndSubItem(token3, dest);
				}
			}
			finally
			{
				enumerator3.Dispose();
			}
		}
		// Unknown fields captured when this model was read are written back after the three lists.
		ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
	}
}
