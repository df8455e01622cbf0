/*
 * Encodes and decodes three data types (a match log, a match mental skill level and its nested
 * state impact) to and from the protocol buffers wire format, using paired static Write and Read
 * overloads on the serializer partial class. Write walks an object field by field and skips fields
 * that hold their default value. Each nested message goes inside a length-prefixed sub-item
 * written by the matching Write overload, so a mental skill level hands its state impacts to the
 * third pair of methods. Read loops over field headers until the message ends, creates the target
 * object lazily on the first field, and sends nested messages to the matching Read overload
 * between StartSubItem and EndSubItem. Unknown fields are kept as extension data on read and
 * written back after the known fields, so they survive a round trip.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006

public sealed partial class ProtoSerializer : global::ProtoBuf.Meta.TypeModel
{
	/// <summary>
	/// Writes the match log fields in order 1 through 8 and then any retained unknown fields. A
	/// field holding its omitted value produces no bytes, so an all-default object with no
	/// extension data writes nothing at all.
	/// </summary>
	private static void Write(global::LorriTra.DataModel.MatchLog a, global::ProtoBuf.ProtoWriter b)
	{
		// Only the exact type is accepted. A derived instance goes to ThrowUnexpectedSubtype
		// rather than being written with just the base fields.
		if (((object)a).GetType() != typeof(global::LorriTra.DataModel.MatchLog))
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::LorriTra.DataModel.MatchLog), ((object)a).GetType());
		var currentItem1 = a.eventLogs;
		// A null list writes nothing, and so does an empty one. On the reading side both look the
		// same as an absent field.
		if (currentItem1 != null)
		{
			var currentItem = (global::System.Collections.Generic.List<global::LorriTra.DataModel.EventLog>)currentItem1;
			// Each element is its own field-1 entry rather than a packed block: a header, then a
			// length-prefixed sub-item whose body comes from the EventLog overload.
			foreach(var currentItem3 in currentItem)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, b);
				// StartSubItem returns a token that EndSubItem needs to close the length prefix,
				// so the start, nested write and end calls must stay in this order.
				var currentItem2 = global::ProtoBuf.ProtoWriter.StartSubItem(currentItem3, b);
				Write(currentItem3, b);
				global::ProtoBuf.ProtoWriter.EndSubItem(currentItem2, b);
			}
		}
		var currentItem5 = a.setLogs;
		if (currentItem5 != null)
		{
			var currentItem4 = (global::System.Collections.Generic.List<global::LorriTra.DataModel.SetLog>)currentItem5;
			foreach(var currentItem7 in currentItem4)
			{
				// Set logs use the same repeated-entry layout under field 2.
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, b);
				var currentItem6 = global::ProtoBuf.ProtoWriter.StartSubItem(currentItem7, b);
				Write(currentItem7, b);
				global::ProtoBuf.ProtoWriter.EndSubItem(currentItem6, b);
			}
		}
		var currentItem8 = a.winningPlayerIndex;
		// Minus one is the omitted value here, not zero, so an index of 0 is still written.
		// SignedVariant applies zigzag encoding: 2 becomes varint 4 and -2 becomes 3, which keeps
		// small negatives to one byte.
		if (currentItem8 != -1)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.SignedVariant, b);
			global::ProtoBuf.ProtoWriter.WriteInt32(currentItem8, b);
		}
		var currentItem9 = a.winningTeamIndex;
		if (currentItem9 != -1)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.SignedVariant, b);
			global::ProtoBuf.ProtoWriter.WriteInt32(currentItem9, b);
		}
		var currentItem10 = a.matchTotalDuration;
		// Duration is a fixed four-byte float and is skipped only when it is exactly 0f; a NaN
		// compares unequal to zero and is written.
		if (currentItem10 != 0f)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Fixed32, b);
			global::ProtoBuf.ProtoWriter.WriteSingle(currentItem10, b);
		}
		var currentItem11 = a.teamMatchScores;
		// Team scores is a single optional sub-message under field 6, and null means the field is
		// absent.
		if (currentItem11 != null)
		{
			var currentItem12 = (global::LorriTra.DataModel.TeamScores)currentItem11;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, b);
			var currentItem13 = global::ProtoBuf.ProtoWriter.StartSubItem(currentItem12, b);
			Write(currentItem12, b);
			global::ProtoBuf.ProtoWriter.EndSubItem(currentItem13, b);
		}
		var currentItem14 = a.playerStatistics;
		if (currentItem14 != null)
		{
			var currentItem15 = (global::LorriTra.DataModel.PlayerStatistics)currentItem14;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, b);
			var currentItem16 = global::ProtoBuf.ProtoWriter.StartSubItem(currentItem15, b);
			Write(currentItem15, b);
			global::ProtoBuf.ProtoWriter.EndSubItem(currentItem16, b);
		}
		var currentItem18 = a.playerEarnings;
		if (currentItem18 != null)
		{
			var currentItem17 = (global::System.Collections.Generic.List<global::LorriTra.DataModel.PlayerProfile.PlayerEarning>)currentItem18;
			foreach(var currentItem20 in currentItem17)
			{
				// Earnings repeat under field 8 like the logs above, with each element nested
				// through the PlayerEarning overload.
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.String, b);
				var currentItem19 = global::ProtoBuf.ProtoWriter.StartSubItem(currentItem20, b);
				Write(currentItem20, b);
				global::ProtoBuf.ProtoWriter.EndSubItem(currentItem19, b);
			}
		}
		// Unknown fields captured by Read are emitted last, after every known field.
		global::ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
	}
	/// <summary>
	/// Decodes a match log, merging into a when it is non-null and building a new instance
	/// otherwise. The result is never null, even for an empty message.
	/// </summary>
	private static global::LorriTra.DataModel.MatchLog Read(global::LorriTra.DataModel.MatchLog a, global::ProtoBuf.ProtoReader b)
	{
		int num;
		// ReadFieldHeader returns zero or less at the end of the current message or sub-item,
		// which ends the loop. Fields may arrive in any order, and a later occurrence of a scalar
		// field overwrites an earlier one.
		while ((num = b.ReadFieldHeader()) > 0)
		{
			if (num == 1)
			{
				// The object is created on the first field seen and registered with the reader
				// through NoteObject before any nested read starts. The same guard repeats in
				// every branch because any field may come first.
				if ((object)a == null)
				{
					var tmp = new global::LorriTra.DataModel.MatchLog();
					global::ProtoBuf.ProtoReader.NoteObject(tmp, b);
					a = tmp;
				}
				var currentItem1 = a.eventLogs;
				if (currentItem1 == null)
					currentItem1 = new global::System.Collections.Generic.List<global::LorriTra.DataModel.EventLog>();
				// The field number is saved so that the loop below can keep consuming consecutive
				// entries of this same field.
				var fieldNumber = b.FieldNumber;
				// Each pass decodes one length-delimited element into a fresh EventLog and adds
				// it. TryReadFieldHeader advances only when the next header has the same number,
				// so three back-to-back entries are read in one visit to this branch, while
				// entries separated by other fields come in separate visits. When the object
				// already holds a list, new elements follow its existing items.
				do {
					var currentItem2 = (global::System.Collections.Generic.List<global::LorriTra.DataModel.EventLog>)currentItem1;
					var currentItem3 = global::ProtoBuf.ProtoReader.StartSubItem(b);
					var currentItem4 = Read((global::LorriTra.DataModel.EventLog)null, b);
					global::ProtoBuf.ProtoReader.EndSubItem(currentItem3, b);
					currentItem2.Add(currentItem4);
				} while (b.TryReadFieldHeader(fieldNumber));
				continue;
			}
			if (num == 2)
			{
				if ((object)a == null)
				{
					var tmp = new global::LorriTra.DataModel.MatchLog();
					global::ProtoBuf.ProtoReader.NoteObject(tmp, b);
					a = tmp;
				}
				var currentItem5 = a.setLogs;
				if (currentItem5 == null)
					currentItem5 = new global::System.Collections.Generic.List<global::LorriTra.DataModel.SetLog>();
				var fieldNumber = b.FieldNumber;
				do {
					var currentItem6 = (global::System.Collections.Generic.List<global::LorriTra.DataModel.SetLog>)currentItem5;
					var currentItem7 = global::ProtoBuf.ProtoReader.StartSubItem(b);
					var currentItem8 = Read((global::LorriTra.DataModel.SetLog)null, b);
					global::ProtoBuf.ProtoReader.EndSubItem(currentItem7, b);
					currentItem6.Add(currentItem8);
				} while (b.TryReadFieldHeader(fieldNumber));
				continue;
			}
			if (num == 3)
			{
				if ((object)a == null)
				{
					var tmp = new global::LorriTra.DataModel.MatchLog();
					global::ProtoBuf.ProtoReader.NoteObject(tmp, b);
					a = tmp;
				}
				// Hint switches the varint to zigzag decoding to match the writer. Without it, a
				// winning player index written as 2 (varint 4) would read back as 4.
				b.Hint(global::ProtoBuf.WireType.SignedVariant);
				var typedValue = (int)b.ReadInt32();
				a.winningPlayerIndex = typedValue;
				continue;
			}
			if (num == 4)
			{
				if ((object)a == null)
				{
					var tmp = new global::LorriTra.DataModel.MatchLog();
					global::ProtoBuf.ProtoReader.NoteObject(tmp, b);
					a = tmp;
				}
				b.Hint(global::ProtoBuf.WireType.SignedVariant);
				var typedValue = (int)b.ReadInt32();
				a.winningTeamIndex = typedValue;
				continue;
			}
			if (num == 5)
			{
				if ((object)a == null)
				{
					var tmp = new global::LorriTra.DataModel.MatchLog();
					global::ProtoBuf.ProtoReader.NoteObject(tmp, b);
					a = tmp;
				}
				// The writer emits this field only when it is nonzero, so an absent field leaves
				// the duration as the object already had it.
				var typedValue = (float)b.ReadSingle();
				a.matchTotalDuration = typedValue;
				continue;
			}
			if (num == 6)
			{
				if ((object)a == null)
				{
					var tmp = new global::LorriTra.DataModel.MatchLog();
					global::ProtoBuf.ProtoReader.NoteObject(tmp, b);
					a = tmp;
				}
				// The current team scores object is passed in so the nested reader merges into it
				// rather than replacing it. A non-null result is then stored, which covers both
				// the merged case and the newly created one.
				var currentItem9 = a.teamMatchScores;
				var token9 = global::ProtoBuf.ProtoReader.StartSubItem(b);
				var currentItem10 = Read(currentItem9, b);
				global::ProtoBuf.ProtoReader.EndSubItem(token9, b);
				var typedValue = (global::LorriTra.DataModel.TeamScores)currentItem10;
				if (typedValue != null)
					a.teamMatchScores = typedValue;
				continue;
			}
			if (num == 7)
			{
				if ((object)a == null)
				{
					var tmp = new global::LorriTra.DataModel.MatchLog();
					global::ProtoBuf.ProtoReader.NoteObject(tmp, b);
					a = tmp;
				}
				// Player statistics follow the same merge-into-existing pattern as team scores.
				var currentItem11 = a.playerStatistics;
				var token1 = global::ProtoBuf.ProtoReader.StartSubItem(b);
				var currentItem12 = Read(currentItem11, b);
				global::ProtoBuf.ProtoReader.EndSubItem(token1, b);
				var typedValue = (global::LorriTra.DataModel.PlayerStatistics)currentItem12;
				if (typedValue != null)
					a.playerStatistics = typedValue;
				continue;
			}
			if (num == 8)
			{
				if ((object)a == null)
				{
					var tmp = new global::LorriTra.DataModel.MatchLog();
					global::ProtoBuf.ProtoReader.NoteObject(tmp, b);
					a = tmp;
				}
				var currentItem13 = a.playerEarnings;
				if (currentItem13 == null)
					currentItem13 = new global::System.Collections.Generic.List<global::LorriTra.DataModel.PlayerProfile.PlayerEarning>();
				var fieldNumber = b.FieldNumber;
				do {
					var currentItem14 = (global::System.Collections.Generic.List<global::LorriTra.DataModel.PlayerProfile.PlayerEarning>)currentItem13;
					var currentItem15 = global::ProtoBuf.ProtoReader.StartSubItem(b);
					var currentItem16 = Read((global::LorriTra.DataModel.PlayerProfile.PlayerEarning)null, b);
					global::ProtoBuf.ProtoReader.EndSubItem(currentItem15, b);
					currentItem14.Add(currentItem16);
				} while (b.TryReadFieldHeader(fieldNumber));
				continue;
			}
			{
				// Any other field number is kept as extension data on the object so that Write can
				// emit it again.
				if ((object)a == null)
				{
					var tmp = new global::LorriTra.DataModel.MatchLog();
					global::ProtoBuf.ProtoReader.NoteObject(tmp, b);
					a = tmp;
				}
				b.AppendExtensionData(a);
			}
		}
		// An empty message never enters the loop, so the object is created here instead; this is
		// why the method never returns null.
		if ((object)a == null)
		{
			var tmp = new global::LorriTra.DataModel.MatchLog();
			global::ProtoBuf.ProtoReader.NoteObject(tmp, b);
			a = tmp;
		}
		return a;
	}
	/// <summary>
	/// Writes a mental skill level as fields 1 to 10 under the same skip-defaults rule, nesting
	/// both state-impact lists through the StateImpact writer.
	/// </summary>
	private static void Write(global::LorriTra.DataModel.MatchMentalSkillLevel a, global::ProtoBuf.ProtoWriter b)
	{
		if (((object)a).GetType() != typeof(global::LorriTra.DataModel.MatchMentalSkillLevel))
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::LorriTra.DataModel.MatchMentalSkillLevel), ((object)a).GetType());
		var currentItem1 = a.mentalSkillLevelId;
		if (currentItem1 != null)
		{
			// Null and empty strings are both omitted, so after a round trip the field keeps
			// whatever value the reading side started with.
			if (currentItem1 != "")
			{
				var currentItem = (string)currentItem1;
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, b);
				global::ProtoBuf.ProtoWriter.WriteString(currentItem, b);
			}
		}
		var currentItem2 = a.skillType;
		// Serve is the omitted value for this field. A Serve skill type produces no bytes, and the
		// reader then leaves its field untouched.
		if (currentItem2 != global::LorriTra.DataModel.SkillType.Serve)
		{
			var currentItem3 = (global::LorriTra.DataModel.SkillType)currentItem2;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, b);
			// Enum members are mapped explicitly to wire numbers, and the numbers are neither
			// contiguous nor in member order: Focus goes out as 26 while FightingSpirit and
			// Momentum use 22 and 23. Any value outside the listed members reaches
			// ThrowEnumException. Adding a member means extending both this switch and the
			// reader's switch with the same number.
			switch(currentItem3)
			{
				case global::LorriTra.DataModel.SkillType.Serve:
					global::ProtoBuf.ProtoWriter.WriteInt32(1, b); break;
				case global::LorriTra.DataModel.SkillType.Return:
					global::ProtoBuf.ProtoWriter.WriteInt32(2, b); break;
				case global::LorriTra.DataModel.SkillType.Forehand:
					global::ProtoBuf.ProtoWriter.WriteInt32(3, b); break;
				case global::LorriTra.DataModel.SkillType.Backhand:
					global::ProtoBuf.ProtoWriter.WriteInt32(4, b); break;
				case global::LorriTra.DataModel.SkillType.Technique:
					global::ProtoBuf.ProtoWriter.WriteInt32(5, b); break;
				case global::LorriTra.DataModel.SkillType.Volley:
					global::ProtoBuf.ProtoWriter.WriteInt32(9, b); break;
				case global::LorriTra.DataModel.SkillType.Power:
					global::ProtoBuf.ProtoWriter.WriteInt32(12, b); break;
				case global::LorriTra.DataModel.SkillType.Speed:
					global::ProtoBuf.ProtoWriter.WriteInt32(13, b); break;
				case global::LorriTra.DataModel.SkillType.Endurance:
					global::ProtoBuf.ProtoWriter.WriteInt32(14, b); break;
				case global::LorriTra.DataModel.SkillType.Footwork:
					global::ProtoBuf.ProtoWriter.WriteInt32(15, b); break;
				case global::LorriTra.DataModel.SkillType.Recovery:
					global::ProtoBuf.ProtoWriter.WriteInt32(17, b); break;
				case global::LorriTra.DataModel.SkillType.Explosiveness:
					global::ProtoBuf.ProtoWriter.WriteInt32(18, b); break;
				case global::LorriTra.DataModel.SkillType.Focus:
					global::ProtoBuf.ProtoWriter.WriteInt32(26, b); break;
				case global::LorriTra.DataModel.SkillType.FightingSpirit:
					global::ProtoBuf.ProtoWriter.WriteInt32(22, b); break;
				case global::LorriTra.DataModel.SkillType.Momentum:
					global::ProtoBuf.ProtoWriter.WriteInt32(23, b); break;
				case global::LorriTra.DataModel.SkillType.PressureControl:
					global::ProtoBuf.ProtoWriter.WriteInt32(27, b); break;
				case global::LorriTra.DataModel.SkillType.HardWorker:
					global::ProtoBuf.ProtoWriter.WriteInt32(25, b); break;
				case global::LorriTra.DataModel.SkillType.EagerForPlaying:
					global::ProtoBuf.ProtoWriter.WriteInt32(28, b); break;
				case global::LorriTra.DataModel.SkillType._NEGATIVE_STATES:
					global::ProtoBuf.ProtoWriter.WriteInt32(50, b); break;
				case global::LorriTra.DataModel.SkillType._POSITIVE_STATES:
					global::ProtoBuf.ProtoWriter.WriteInt32(51, b); break;
				default:
					global::ProtoBuf.ProtoWriter.ThrowEnumException(b, (object)currentItem3); break;
			}
		}
		var currentItem4 = a.iconId;
		if (currentItem4 != null)
		{
			if (currentItem4 != "")
			{
				var currentItem = (string)currentItem4;
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, b);
				global::ProtoBuf.ProtoWriter.WriteString(currentItem, b);
			}
		}
		var currentItem5 = a.level;
		// Level, cooldown and required skill value are zigzag varints that are omitted at zero;
		// for example a level of 3 is written as varint 6.
		if (currentItem5 != 0L)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.SignedVariant, b);
			global::ProtoBuf.ProtoWriter.WriteInt32(currentItem5, b);
		}
		var currentItem6 = a.cooldown;
		if (currentItem6 != 0L)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.SignedVariant, b);
			global::ProtoBuf.ProtoWriter.WriteInt32(currentItem6, b);
		}
		var currentItem7 = a.probability;
		// Probability is a fixed four-byte float, skipped only when exactly zero, like the match
		// duration.
		if (currentItem7 != 0f)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Fixed32, b);
			global::ProtoBuf.ProtoWriter.WriteSingle(currentItem7, b);
		}
		var currentItem9 = a.playerStateImpacts;
		if (currentItem9 != null)
		{
			var currentItem8 = (global::System.Collections.Generic.List<global::LorriTra.DataModel.MatchMentalSkillLevel.StateImpact>)currentItem9;
			// Player-side impacts repeat under field 7 and opponent-side impacts under field 8.
			// Both use the same StateImpact writer, so only the field number tells them apart on
			// the wire.
			foreach(var currentItem11 in currentItem8)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, b);
				var currentItem10 = global::ProtoBuf.ProtoWriter.StartSubItem(currentItem11, b);
				Write(currentItem11, b);
				global::ProtoBuf.ProtoWriter.EndSubItem(currentItem10, b);
			}
		}
		var currentItem13 = a.opponentStateImpacts;
		if (currentItem13 != null)
		{
			var currentItem12 = (global::System.Collections.Generic.List<global::LorriTra.DataModel.MatchMentalSkillLevel.StateImpact>)currentItem13;
			foreach(var currentItem15 in currentItem12)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.String, b);
				var currentItem14 = global::ProtoBuf.ProtoWriter.StartSubItem(currentItem15, b);
				Write(currentItem15, b);
				global::ProtoBuf.ProtoWriter.EndSubItem(currentItem14, b);
			}
		}
		var currentItem16 = a.requiredSkillValue;
		if (currentItem16 != 0L)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.SignedVariant, b);
			global::ProtoBuf.ProtoWriter.WriteInt32(currentItem16, b);
		}
		var currentItem17 = a.titleId;
		if (currentItem17 != null)
		{
			if (currentItem17 != "")
			{
				var currentItem = (string)currentItem17;
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.String, b);
				global::ProtoBuf.ProtoWriter.WriteString(currentItem, b);
			}
		}
		// Retained unknown fields go out after field 10.
		global::ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
	}
	/// <summary>
	/// Decodes a mental skill level with the same lazy-creation, last-value-wins and merge rules as
	/// the match log reader.
	/// </summary>
	private static global::LorriTra.DataModel.MatchMentalSkillLevel Read(global::LorriTra.DataModel.MatchMentalSkillLevel a, global::ProtoBuf.ProtoReader b)
	{
		// Holds the mapped skill type. It is declared once outside the loop, and every
		// non-throwing case assigns it before use, so a repeated field 2 keeps the last value.
		global::LorriTra.DataModel.SkillType tmpDefault = default;
		int num;
		while ((num = b.ReadFieldHeader()) > 0)
		{
			if (num == 1)
			{
				if ((object)a == null)
				{
					var tmp = new global::LorriTra.DataModel.MatchMentalSkillLevel();
					global::ProtoBuf.ProtoReader.NoteObject(tmp, b);
					a = tmp;
				}
				var typedValue = (string)b.ReadString();
				if (typedValue != null)
					a.mentalSkillLevelId = typedValue;
				continue;
			}
			if (num == 2)
			{
				if ((object)a == null)
				{
					var tmp = new global::LorriTra.DataModel.MatchMentalSkillLevel();
					global::ProtoBuf.ProtoReader.NoteObject(tmp, b);
					a = tmp;
				}
				// The wire number is read as a plain varint, matching the Variant header the
				// writer uses. It is then mapped back through the inverse of the writer's table,
				// so 26 gives Focus. An unlisted number such as 6 throws instead of producing an
				// undefined enum value.
				var enumValid = (int)b.ReadInt32();
				switch(enumValid)
				{
					case 1:
						tmpDefault = global::LorriTra.DataModel.SkillType.Serve; break;
					case 2:
						tmpDefault = global::LorriTra.DataModel.SkillType.Return; break;
					case 3:
						tmpDefault = global::LorriTra.DataModel.SkillType.Forehand; break;
					case 4:
						tmpDefault = global::LorriTra.DataModel.SkillType.Backhand; break;
					case 5:
						tmpDefault = global::LorriTra.DataModel.SkillType.Technique; break;
					case 9:
						tmpDefault = global::LorriTra.DataModel.SkillType.Volley; break;
					case 12:
						tmpDefault = global::LorriTra.DataModel.SkillType.Power; break;
					case 13:
						tmpDefault = global::LorriTra.DataModel.SkillType.Speed; break;
					case 14:
						tmpDefault = global::LorriTra.DataModel.SkillType.Endurance; break;
					case 15:
						tmpDefault = global::LorriTra.DataModel.SkillType.Footwork; break;
					case 17:
						tmpDefault = global::LorriTra.DataModel.SkillType.Recovery; break;
					case 18:
						tmpDefault = global::LorriTra.DataModel.SkillType.Explosiveness; break;
					case 26:
						tmpDefault = global::LorriTra.DataModel.SkillType.Focus; break;
					case 22:
						tmpDefault = global::LorriTra.DataModel.SkillType.FightingSpirit; break;
					case 23:
						tmpDefault = global::LorriTra.DataModel.SkillType.Momentum; break;
					case 27:
						tmpDefault = global::LorriTra.DataModel.SkillType.PressureControl; break;
					case 25:
						tmpDefault = global::LorriTra.DataModel.SkillType.HardWorker; break;
					case 28:
						tmpDefault = global::LorriTra.DataModel.SkillType.EagerForPlaying; break;
					case 50:
						tmpDefault = global::LorriTra.DataModel.SkillType._NEGATIVE_STATES; break;
					case 51:
						tmpDefault = global::LorriTra.DataModel.SkillType._POSITIVE_STATES; break;
					default:
						b.ThrowEnumException(typeof(global::LorriTra.DataModel.SkillType), enumValid); break;
				}
				var typedValue = (global::LorriTra.DataModel.SkillType)tmpDefault;
				a.skillType = typedValue;
				continue;
			}
			if (num == 3)
			{
				if ((object)a == null)
				{
					var tmp = new global::LorriTra.DataModel.MatchMentalSkillLevel();
					global::ProtoBuf.ProtoReader.NoteObject(tmp, b);
					a = tmp;
				}
				var typedValue = (string)b.ReadString();
				if (typedValue != null)
					a.iconId = typedValue;
				continue;
			}
			if (num == 4)
			{
				if ((object)a == null)
				{
					var tmp = new global::LorriTra.DataModel.MatchMentalSkillLevel();
					global::ProtoBuf.ProtoReader.NoteObject(tmp, b);
					a = tmp;
				}
				b.Hint(global::ProtoBuf.WireType.SignedVariant);
				var typedValue = (int)b.ReadInt32();
				a.level = typedValue;
				continue;
			}
			if (num == 5)
			{
				if ((object)a == null)
				{
					var tmp = new global::LorriTra.DataModel.MatchMentalSkillLevel();
					global::ProtoBuf.ProtoReader.NoteObject(tmp, b);
					a = tmp;
				}
				b.Hint(global::ProtoBuf.WireType.SignedVariant);
				var typedValue = (int)b.ReadInt32();
				a.cooldown = typedValue;
				continue;
			}
			if (num == 6)
			{
				if ((object)a == null)
				{
					var tmp = new global::LorriTra.DataModel.MatchMentalSkillLevel();
					global::ProtoBuf.ProtoReader.NoteObject(tmp, b);
					a = tmp;
				}
				var typedValue = (float)b.ReadSingle();
				a.probability = typedValue;
				continue;
			}
			if (num == 7)
			{
				if ((object)a == null)
				{
					var tmp = new global::LorriTra.DataModel.MatchMentalSkillLevel();
					global::ProtoBuf.ProtoReader.NoteObject(tmp, b);
					a = tmp;
				}
				var currentItem1 = a.playerStateImpacts;
				if (currentItem1 == null)
					currentItem1 = new global::System.Collections.Generic.List<global::LorriTra.DataModel.MatchMentalSkillLevel.StateImpact>();
				var fieldNumber = b.FieldNumber;
				// Consecutive field-7 entries are read as one run, each into a new StateImpact,
				// with the same append behaviour as the match log lists.
				do {
					var currentItem2 = (global::System.Collections.Generic.List<global::LorriTra.DataModel.MatchMentalSkillLevel.StateImpact>)currentItem1;
					var currentItem3 = global::ProtoBuf.ProtoReader.StartSubItem(b);
					var currentItem4 = Read((global::LorriTra.DataModel.MatchMentalSkillLevel.StateImpact)null, b);
					global::ProtoBuf.ProtoReader.EndSubItem(currentItem3, b);
					currentItem2.Add(currentItem4);
				} while (b.TryReadFieldHeader(fieldNumber));
				continue;
			}
			if (num == 8)
			{
				if ((object)a == null)
				{
					var tmp = new global::LorriTra.DataModel.MatchMentalSkillLevel();
					global::ProtoBuf.ProtoReader.NoteObject(tmp, b);
					a = tmp;
				}
				var currentItem5 = a.opponentStateImpacts;
				if (currentItem5 == null)
					currentItem5 = new global::System.Collections.Generic.List<global::LorriTra.DataModel.MatchMentalSkillLevel.StateImpact>();
				var fieldNumber = b.FieldNumber;
				// Opponent-side impacts are decoded by the same StateImpact reader; only the field
				// number keeps them separate from the player-side list.
				do {
					var currentItem6 = (global::System.Collections.Generic.List<global::LorriTra.DataModel.MatchMentalSkillLevel.StateImpact>)currentItem5;
					var currentItem7 = global::ProtoBuf.ProtoReader.StartSubItem(b);
					var currentItem8 = Read((global::LorriTra.DataModel.MatchMentalSkillLevel.StateImpact)null, b);
					global::ProtoBuf.ProtoReader.EndSubItem(currentItem7, b);
					currentItem6.Add(currentItem8);
				} while (b.TryReadFieldHeader(fieldNumber));
				continue;
			}
			if (num == 9)
			{
				if ((object)a == null)
				{
					var tmp = new global::LorriTra.DataModel.MatchMentalSkillLevel();
					global::ProtoBuf.ProtoReader.NoteObject(tmp, b);
					a = tmp;
				}
				// Zigzag decoding restores the sign the writer encoded, so a required value
				// written as -3 (varint 5) comes back as -3.
				b.Hint(global::ProtoBuf.WireType.SignedVariant);
				var typedValue = (int)b.ReadInt32();
				a.requiredSkillValue = typedValue;
				continue;
			}
			if (num == 10)
			{
				if ((object)a == null)
				{
					var tmp = new global::LorriTra.DataModel.MatchMentalSkillLevel();
					global::ProtoBuf.ProtoReader.NoteObject(tmp, b);
					a = tmp;
				}
				var typedValue = (string)b.ReadString();
				if (typedValue != null)
					a.titleId = typedValue;
				continue;
			}
			{
				// Unmatched field numbers are stored as extension data for the next write.
				if ((object)a == null)
				{
					var tmp = new global::LorriTra.DataModel.MatchMentalSkillLevel();
					global::ProtoBuf.ProtoReader.NoteObject(tmp, b);
					a = tmp;
				}
				b.AppendExtensionData(a);
			}
		}
		// No fields means no object yet, so an empty sub-item still yields a fresh instance.
		if ((object)a == null)
		{
			var tmp = new global::LorriTra.DataModel.MatchMentalSkillLevel();
			global::ProtoBuf.ProtoReader.NoteObject(tmp, b);
			a = tmp;
		}
		return a;
	}
	/// <summary>
	/// Writes a state impact's three fields, each omitted at its default: a null or empty id, a
	/// zero delta, or a false flag.
	/// </summary>
	private static void Write(global::LorriTra.DataModel.MatchMentalSkillLevel.StateImpact a, global::ProtoBuf.ProtoWriter b)
	{
		if (((object)a).GetType() != typeof(global::LorriTra.DataModel.MatchMentalSkillLevel.StateImpact))
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::LorriTra.DataModel.MatchMentalSkillLevel.StateImpact), ((object)a).GetType());
		var currentItem1 = a.stateId;
		if (currentItem1 != null)
		{
			if (currentItem1 != "")
			{
				var currentItem = (string)currentItem1;
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, b);
				global::ProtoBuf.ProtoWriter.WriteString(currentItem, b);
			}
		}
		var currentItem2 = a.levelDelta;
		// The delta is zigzag-encoded so that a negative change stays short: -1 becomes varint 1
		// and 1 becomes 2.
		if (currentItem2 != 0L)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.SignedVariant, b);
			global::ProtoBuf.ProtoWriter.WriteInt32(currentItem2, b);
		}
		var currentItem3 = a.cancelImpact;
		// Only true is written, so false and absent read back the same.
		if (currentItem3 == true)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, b);
			global::ProtoBuf.ProtoWriter.WriteBoolean(currentItem3, b);
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
	}
	/// <summary>
	/// Decodes one state impact. The mental skill level reader calls it with a null target, so each
	/// element is a fresh instance, and a zero-length sub-item still returns an empty object.
	/// </summary>
	private static global::LorriTra.DataModel.MatchMentalSkillLevel.StateImpact Read(global::LorriTra.DataModel.MatchMentalSkillLevel.StateImpact a, global::ProtoBuf.ProtoReader b)
	{
		int num;
		while ((num = b.ReadFieldHeader()) > 0)
		{
			if (num == 1)
			{
				if ((object)a == null)
				{
					var tmp = new global::LorriTra.DataModel.MatchMentalSkillLevel.StateImpact();
					global::ProtoBuf.ProtoReader.NoteObject(tmp, b);
					a = tmp;
				}
				var typedValue = (string)b.ReadString();
				if (typedValue != null)
					a.stateId = typedValue;
				continue;
			}
			if (num == 2)
			{
				if ((object)a == null)
				{
					var tmp = new global::LorriTra.DataModel.MatchMentalSkillLevel.StateImpact();
					global::ProtoBuf.ProtoReader.NoteObject(tmp, b);
					a = tmp;
				}
				// Without the hint, a delta written as -1 (varint 1) would read back as 1.
				b.Hint(global::ProtoBuf.WireType.SignedVariant);
				var typedValue = (int)b.ReadInt32();
				a.levelDelta = typedValue;
				continue;
			}
			if (num == 3)
			{
				if ((object)a == null)
				{
					var tmp = new global::LorriTra.DataModel.MatchMentalSkillLevel.StateImpact();
					global::ProtoBuf.ProtoReader.NoteObject(tmp, b);
					a = tmp;
				}
				var typedValue = (bool)b.ReadBoolean();
				a.cancelImpact = typedValue;
				continue;
			}
			{
				// Unknown fields are kept on the impact so they are written back after field 3.
				if ((object)a == null)
				{
					var tmp = new global::LorriTra.DataModel.MatchMentalSkillLevel.StateImpact();
					global::ProtoBuf.ProtoReader.NoteObject(tmp, b);
					a = tmp;
				}
				b.AppendExtensionData(a);
			}
		}
		if ((object)a == null)
		{
			var tmp = new global::LorriTra.DataModel.MatchMentalSkillLevel.StateImpact();
			global::ProtoBuf.ProtoReader.NoteObject(tmp, b);
			a = tmp;
		}
		return a;
	}
}
