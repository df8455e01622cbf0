/*
 * Converts several data-model types to and from the protobuf wire format using ProtoReader and
 * ProtoWriter, with one static Read and one Write overload per type in the partial ProtoSerializer
 * model. Message readers loop over field headers and create the target object on the first field
 * they see. They register that object with NoteObject and store unknown field numbers as extension
 * data, which the matching writer re-emits through AppendExtensionData. Writers skip fields that
 * hold their default, so a round trip relies on readers leaving absent fields at the object's own
 * starting values. Enum overloads translate each member to a fixed wire number and report any
 * number outside the listed set.
 */
using ProtoBuf;


    public sealed partial class ProtoSerializer
		: ProtoBuf.Meta.TypeModel
	{
		
		/// <summary>
		/// Turns the varint at the reader's position into a StatisticType; only the number is read,
		/// not a field header. Wire numbers 1 through 33 each map to one member: for example, 5
		/// gives BreakPointPlayed and 33 gives NormalPointPlayed. The incoming value is returned
		/// only on the fall-through path, after an unknown number has been reported.
		/// </summary>
		private static LorriTra.DataModel.PlayerStatistic.StatisticType Read(LorriTra.DataModel.PlayerStatistic.StatisticType value, ProtoReader r)
		{
			int num = r.ReadInt32();
			switch (num)
			{
				case 1:
				{
					return LorriTra.DataModel.PlayerStatistic.StatisticType.Ace;
				}
				case 2:
				{
					return LorriTra.DataModel.PlayerStatistic.StatisticType.DoubleFault;
				}
				case 3:
				{
					return LorriTra.DataModel.PlayerStatistic.StatisticType.UnforcedError;
				}
				case 4:
				{
					return LorriTra.DataModel.PlayerStatistic.StatisticType.PointWon;
				}
				case 5:
				{
					return LorriTra.DataModel.PlayerStatistic.StatisticType.BreakPointPlayed;
				}
				case 6:
				{
					return LorriTra.DataModel.PlayerStatistic.StatisticType.BreakPointWon;
				}
				case 7:
				{
					return LorriTra.DataModel.PlayerStatistic.StatisticType.GameWon;
				}
				case 8:
				{
					return LorriTra.DataModel.PlayerStatistic.StatisticType.TieBreakWon;
				}
				case 9:
				{
					return LorriTra.DataModel.PlayerStatistic.StatisticType.SetWon;
				}
				case 10:
				{
					return LorriTra.DataModel.PlayerStatistic.StatisticType.MatchWon;
				}
				case 11:
				{
					return LorriTra.DataModel.PlayerStatistic.StatisticType.PointPlayed;
				}
				case 12:
				{
					return LorriTra.DataModel.PlayerStatistic.StatisticType.BasicPointWon;
				}
				case 13:
				{
					return LorriTra.DataModel.PlayerStatistic.StatisticType.NormalServes;
				}
				case 14:
				{
					return LorriTra.DataModel.PlayerStatistic.StatisticType.FirstServe;
				}
				case 15:
				{
					return LorriTra.DataModel.PlayerStatistic.StatisticType.SecondServe;
				}
				case 16:
				{
					return LorriTra.DataModel.PlayerStatistic.StatisticType.WinnerPoint;
				}
				case 17:
				{
					return LorriTra.DataModel.PlayerStatistic.StatisticType.Serve;
				}
				case 18:
				{
					return LorriTra.DataModel.PlayerStatistic.StatisticType.MatchPlayed;
				}
				case 19:
				{
					return LorriTra.DataModel.PlayerStatistic.StatisticType.FirstServeWon;
				}
				case 20:
				{
					return LorriTra.DataModel.PlayerStatistic.StatisticType.SecondServeWon;
				}
				case 21:
				{
					return LorriTra.DataModel.PlayerStatistic.StatisticType.WinnerForehand;
				}
				case 22:
				{
					return LorriTra.DataModel.PlayerStatistic.StatisticType.WinnerBackhand;
				}
				case 23:
				{
					return LorriTra.DataModel.PlayerStatistic.StatisticType.WinnerVolley;
				}
				case 24:
				{
					return LorriTra.DataModel.PlayerStatistic.StatisticType.WinnerDropshot;
				}
				case 25:
				{
					return LorriTra.DataModel.PlayerStatistic.StatisticType.UnforcedErrorForehand;
				}
				case 26:
				{
					return LorriTra.DataModel.PlayerStatistic.StatisticType.UnforcedErrorBackhand;
				}
				case 27:
				{
					return LorriTra.DataModel.PlayerStatistic.StatisticType.UnforcedErrorVolley;
				}
				case 28:
				{
					return LorriTra.DataModel.PlayerStatistic.StatisticType.UnforcedErrorDropshot;
				}
				case 29:
				{
					return LorriTra.DataModel.PlayerStatistic.StatisticType.ServeWithoutTieBreak;
				}
				case 30:
				{
					return LorriTra.DataModel.PlayerStatistic.StatisticType.NormalGamePlayed;
				}
				case 31:
				{
					return LorriTra.DataModel.PlayerStatistic.StatisticType.TieBreakGamePlayed;
				}
				case 32:
				{
					return LorriTra.DataModel.PlayerStatistic.StatisticType.NormalGameServed;
				}
				case 33:
				{
					return LorriTra.DataModel.PlayerStatistic.StatisticType.NormalPointPlayed;
				}
			}
			// Any number outside 1 to 33, including 0, is reported to the reader as an unknown
			// enum value; the return below gives the method a value on every path.
			r.ThrowEnumException(typeof(LorriTra.DataModel.PlayerStatistic.StatisticType), num);
			return value;
		}

		/// <summary>
		/// Emits a PlayerStatistics message in which each list entry becomes its own
		/// length-delimited field 1, so the list is encoded as repeated field 1. A null or empty
		/// list writes nothing for that field.
		/// </summary>
		private static void Write(LorriTra.DataModel.PlayerStatistics obj, ProtoBuf.ProtoWriter dest)
		{
			// Only the exact PlayerStatistics type is accepted; a derived instance is rejected,
			// since this writer knows only these fields.
			if (obj.GetType() != typeof(LorriTra.DataModel.PlayerStatistics)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(LorriTra.DataModel.PlayerStatistics), obj.GetType());
			System.Collections.Generic.List<LorriTra.DataModel.PlayerStatistic> tmp4 = obj.statistics;
			if (tmp4 != null)
			{
				foreach (LorriTra.DataModel.PlayerStatistic item0 in tmp4)
				{
					// The String wire type marks a length-prefixed block. StartSubItem and
					// EndSubItem around the nested Write let the writer record the length of the
					// PlayerStatistic body once that body has been written.
					ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
					ProtoBuf.SubItemToken tmp_SubItem = ProtoBuf.ProtoWriter.StartSubItem(item0, dest);
					Write(item0, dest);
					ProtoBuf.ProtoWriter.EndSubItem(tmp_SubItem, dest);
				}
			}
			// Re-emits fields that an earlier Read stored as extension data, so unknown fields
			// survive a read-then-write round trip.
			ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
		}

		/// <summary>
		/// Fills a PlayerStatistics from the reader until the current message ends. Passing null as
		/// value makes the method construct a new object, while a supplied instance is filled in
		/// place.
		/// </summary>
		private static LorriTra.DataModel.PlayerStatistics Read(LorriTra.DataModel.PlayerStatistics value, ProtoBuf.ProtoReader source)
		{
			int field;
			// ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends
			// the loop.
			while ((field = source.ReadFieldHeader()) > 0)
			{
				switch (field)
				{
					case 1:
					{
						if (value == null)
						{
							value = new LorriTra.DataModel.PlayerStatistics();
							ProtoBuf.ProtoReader.NoteObject(value, source);
						}
						System.Collections.Generic.List<LorriTra.DataModel.PlayerStatistic> tmp9 = value.statistics;
						if (tmp9 == null)
						{
							tmp9 = new System.Collections.Generic.List<LorriTra.DataModel.PlayerStatistic>();
						}
						// Repeated entries arrive as consecutive field-1 headers.
						// TryReadFieldHeader consumes the next header only when it carries this
						// same number, so the do-while reads a whole run of entries in one pass.
						// Any other field drops back to the outer switch.
						int fieldNumber = source.FieldNumber;
						do
						{
							System.Collections.Generic.List<LorriTra.DataModel.PlayerStatistic> tmp_select14 = tmp9;
							// Each entry is read inside its own sub-item token, so the nested
							// reader stops at that entry's length boundary.
							ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
							// A null start value makes the PlayerStatistic overload create a fresh
							// element for each entry.
							LorriTra.DataModel.PlayerStatistic item = Read(default(LorriTra.DataModel.PlayerStatistic), source);
							ProtoBuf.ProtoReader.EndSubItem(token, source);
							tmp_select14.Add(item);
						} while (source.TryReadFieldHeader(fieldNumber));
						break;
					}
					default:
					{
						if (value == null)
						{
							value = new LorriTra.DataModel.PlayerStatistics();
							ProtoBuf.ProtoReader.NoteObject(value, source);
						}
						// Field numbers this reader does not handle are kept as extension data on
						// the object rather than dropped.
						source.AppendExtensionData(value);
						break;
					}
				}
			}
			// An empty input still yields a new PlayerStatistics rather than null.
			if (value == null)
			{
				value = new LorriTra.DataModel.PlayerStatistics();
				ProtoBuf.ProtoReader.NoteObject(value, source);
			}
			return value;
		}

		/// <summary>
		/// Emits a PointLog message field by field, skipping each field that holds its default.
		/// Readers therefore depend on the object's initial values for any missing field. Field
		/// number 8 is never written; input that carries it is routed to extension data by the
		/// reader.
		/// </summary>
		private static void Write(LorriTra.DataModel.PointLog obj, ProtoBuf.ProtoWriter dest)
		{
			if (obj.GetType() != typeof(LorriTra.DataModel.PointLog)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(LorriTra.DataModel.PointLog), obj.GetType());
			uint tmp4 = obj.pointTypeFlags;
			if (tmp4 != 0u)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
				ProtoBuf.ProtoWriter.WriteUInt32((uint)tmp4, dest);
			}
			int tmp7 = obj.winningPlayerIndex;
			// -1 is the omitted default for each of the six index fields, numbers 2 to 7, so every
			// other index, including 0, is written.
			if (tmp7 != -1)
			{
				// SignedVariant applies zigzag encoding, which keeps small negatives short: 2 is
				// sent as 4 and -2 as 3.
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.SignedVariant, dest);
				ProtoBuf.ProtoWriter.WriteInt32((int)tmp7, dest);
			}
			int tmp10 = obj.winningTeamIndex;
			if (tmp10 != -1)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.SignedVariant, dest);
				ProtoBuf.ProtoWriter.WriteInt32((int)tmp10, dest);
			}
			int tmp13 = obj.receivingPlayerIndex;
			if (tmp13 != -1)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.SignedVariant, dest);
				ProtoBuf.ProtoWriter.WriteInt32((int)tmp13, dest);
			}
			int tmp16 = obj.receivingTeamIndex;
			if (tmp16 != -1)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.SignedVariant, dest);
				ProtoBuf.ProtoWriter.WriteInt32((int)tmp16, dest);
			}
			int tmp19 = obj.servingPlayerIndex;
			if (tmp19 != -1)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.SignedVariant, dest);
				ProtoBuf.ProtoWriter.WriteInt32((int)tmp19, dest);
			}
			int tmp22 = obj.servingTeamIndex;
			if (tmp22 != -1)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.SignedVariant, dest);
				ProtoBuf.ProtoWriter.WriteInt32((int)tmp22, dest);
			}
			LorriTra.DataModel.ServiceResult tmp25 = obj.serviceResult;
			// The comparison is against the enum's underlying value 0; when serviceResult holds
			// that value, field 9 is left out entirely.
			if (tmp25 != 0)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, dest);
				// Wire numbers are fixed per member here, apart from the enum's own values: Ace 0,
				// DoubleFault 1, FirstService 2, SecondService 3. Any other value is reported
				// through the writer.
				switch (tmp25)
				{
					case LorriTra.DataModel.ServiceResult.Ace:
					{
						ProtoBuf.ProtoWriter.WriteInt32(0, dest);
						break;
					}
					case LorriTra.DataModel.ServiceResult.DoubleFault:
					{
						ProtoBuf.ProtoWriter.WriteInt32(1, dest);
						break;
					}
					case LorriTra.DataModel.ServiceResult.FirstService:
					{
						ProtoBuf.ProtoWriter.WriteInt32(2, dest);
						break;
					}
					case LorriTra.DataModel.ServiceResult.SecondService:
					{
						ProtoBuf.ProtoWriter.WriteInt32(3, dest);
						break;
					}
					default:
					{
						ProtoBuf.ProtoWriter.ThrowEnumException(dest, tmp25);
						break;
					}
				}
			}
			string tmp42 = obj.pointWonTypeId;
			// Both null and the empty string count as absent and produce no field 10.
			switch (tmp42)
			{
				case null:
				case "":
				{
					break;
				}
				default:
				{
					ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.String, dest);
					ProtoBuf.ProtoWriter.WriteString((string)tmp42, dest);
					break;
				}
			}
			bool tmp46 = obj.isPunchPoint;
			// Only true is written, so false is carried by the field's absence.
			if (tmp46 != default(bool))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.Variant, dest);
				ProtoBuf.ProtoWriter.WriteBoolean((bool)tmp46, dest);
			}
			ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
		}

		/// <summary>
		/// Reads a PointLog until the current message ends, creating the object on the first field
		/// as the PlayerStatistics reader does. A field that does not appear keeps the value a new
		/// PointLog starts with. This matters for the index fields, whose omitted default on the
		/// writing side is -1.
		/// </summary>
		private static LorriTra.DataModel.PointLog Read(LorriTra.DataModel.PointLog value, ProtoBuf.ProtoReader source)
		{
			int field;
			while ((field = source.ReadFieldHeader()) > 0)
			{
				switch (field)
				{
					case 1:
					{
						if (value == null)
						{
							value = new LorriTra.DataModel.PointLog();
							ProtoBuf.ProtoReader.NoteObject(value, source);
						}
						{
							// pointTypeFlags is read as an unsigned varint, matching the Variant
							// written for field 1.
							uint tmp21 = source.ReadUInt32();
							value.pointTypeFlags = (uint)tmp21;
							break;
						}
					}
					case 2:
					{
						if (value == null)
						{
							value = new LorriTra.DataModel.PointLog();
							ProtoBuf.ProtoReader.NoteObject(value, source);
						}
						{
							// Hint tells the reader the varint is zigzag-encoded, matching the
							// SignedVariant used by the writer, so a stored 3 is decoded as -2
							// rather than 3.
							source.Hint(ProtoBuf.WireType.SignedVariant);
							int tmp24 = source.ReadInt32();
							value.winningPlayerIndex = (int)tmp24;
							break;
						}
					}
					case 3:
					{
						if (value == null)
						{
							value = new LorriTra.DataModel.PointLog();
							ProtoBuf.ProtoReader.NoteObject(value, source);
						}
						{
							source.Hint(ProtoBuf.WireType.SignedVariant);
							int tmp27 = source.ReadInt32();
							value.winningTeamIndex = (int)tmp27;
							break;
						}
					}
					case 4:
					{
						if (value == null)
						{
							value = new LorriTra.DataModel.PointLog();
							ProtoBuf.ProtoReader.NoteObject(value, source);
						}
						{
							source.Hint(ProtoBuf.WireType.SignedVariant);
							int tmp30 = source.ReadInt32();
							value.receivingPlayerIndex = (int)tmp30;
							break;
						}
					}
					case 5:
					{
						if (value == null)
						{
							value = new LorriTra.DataModel.PointLog();
							ProtoBuf.ProtoReader.NoteObject(value, source);
						}
						{
							source.Hint(ProtoBuf.WireType.SignedVariant);
							int tmp33 = source.ReadInt32();
							value.receivingTeamIndex = (int)tmp33;
							break;
						}
					}
					case 6:
					{
						if (value == null)
						{
							value = new LorriTra.DataModel.PointLog();
							ProtoBuf.ProtoReader.NoteObject(value, source);
						}
						{
							source.Hint(ProtoBuf.WireType.SignedVariant);
							int tmp36 = source.ReadInt32();
							value.servingPlayerIndex = (int)tmp36;
							break;
						}
					}
					case 7:
					{
						if (value == null)
						{
							value = new LorriTra.DataModel.PointLog();
							ProtoBuf.ProtoReader.NoteObject(value, source);
						}
						{
							source.Hint(ProtoBuf.WireType.SignedVariant);
							int tmp39 = source.ReadInt32();
							value.servingTeamIndex = (int)tmp39;
							break;
						}
					}
					case 9:
					{
						if (value == null)
						{
							value = new LorriTra.DataModel.PointLog();
							ProtoBuf.ProtoReader.NoteObject(value, source);
						}
						{
							// The wire number is translated back with the same table the writer
							// uses; numbers other than 0 to 3 are reported through the reader.
							int tmp48 = source.ReadInt32();
							LorriTra.DataModel.ServiceResult tmp_select50;
							switch (tmp48)
							{
								case 0:
									tmp_select50 = LorriTra.DataModel.ServiceResult.Ace;
									break;
								case 1:
									tmp_select50 = LorriTra.DataModel.ServiceResult.DoubleFault;
									break;
								case 2:
									tmp_select50 = LorriTra.DataModel.ServiceResult.FirstService;
									break;
								case 3:
									tmp_select50 = LorriTra.DataModel.ServiceResult.SecondService;
									break;
								default:
									source.ThrowEnumException(typeof(LorriTra.DataModel.ServiceResult), tmp48);
									tmp_select50 = default(LorriTra.DataModel.ServiceResult);
									break;
							}
							value.serviceResult = tmp_select50;
							break;
						}
					}
					case 10:
					{
						if (value == null)
						{
							value = new LorriTra.DataModel.PointLog();
							ProtoBuf.ProtoReader.NoteObject(value, source);
						}
						{
							string tmp56 = source.ReadString();
							// The null check leaves the existing pointWonTypeId in place when the
							// reader yields no string.
							if (tmp56 != null) value.pointWonTypeId = tmp56;
							break;
						}
					}
					case 11:
					{
						if (value == null)
						{
							value = new LorriTra.DataModel.PointLog();
							ProtoBuf.ProtoReader.NoteObject(value, source);
						}
						{
							bool tmp59 = source.ReadBoolean();
							value.isPunchPoint = tmp59;
							break;
						}
					}
					default:
					{
						if (value == null)
						{
							value = new LorriTra.DataModel.PointLog();
							ProtoBuf.ProtoReader.NoteObject(value, source);
						}
						source.AppendExtensionData(value);
						break;
					}
				}
			}
			// An empty message still produces a new PointLog instead of null.
			if (value == null)
			{
				value = new LorriTra.DataModel.PointLog();
				ProtoBuf.ProtoReader.NoteObject(value, source);
			}
			return value;
		}

		/// <summary>
		/// Writes a PointType as field 1 followed by its wire number. Normal is 0, and every other
		/// member has a distinct power of two, from BreakPoint at 1 up to TripleMatchPoint at 2048,
		/// which is 1 shifted left by 11.
		/// </summary>
		private static void Write(LorriTra.DataModel.PointLog.PointType value, ProtoBuf.ProtoWriter dest)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
			switch (value)
			{
				case LorriTra.DataModel.PointLog.PointType.Normal:
				{
					ProtoBuf.ProtoWriter.WriteInt32(0, dest);
					break;
				}
				case LorriTra.DataModel.PointLog.PointType.BreakPoint:
				{
					ProtoBuf.ProtoWriter.WriteInt32(1, dest);
					break;
				}
				case LorriTra.DataModel.PointLog.PointType.GamePoint:
				{
					ProtoBuf.ProtoWriter.WriteInt32(2, dest);
					break;
				}
				case LorriTra.DataModel.PointLog.PointType.SetPoint:
				{
					ProtoBuf.ProtoWriter.WriteInt32(4, dest);
					break;
				}
				case LorriTra.DataModel.PointLog.PointType.MatchPoint:
				{
					ProtoBuf.ProtoWriter.WriteInt32(8, dest);
					break;
				}
				case LorriTra.DataModel.PointLog.PointType.DoubleBreakPoint:
				{
					ProtoBuf.ProtoWriter.WriteInt32(16, dest);
					break;
				}
				case LorriTra.DataModel.PointLog.PointType.DoubleGamePoint:
				{
					ProtoBuf.ProtoWriter.WriteInt32(32, dest);
					break;
				}
				case LorriTra.DataModel.PointLog.PointType.DoubleSetPoint:
				{
					ProtoBuf.ProtoWriter.WriteInt32(64, dest);
					break;
				}
				case LorriTra.DataModel.PointLog.PointType.DoubleMatchPoint:
				{
					ProtoBuf.ProtoWriter.WriteInt32(128, dest);
					break;
				}
				case LorriTra.DataModel.PointLog.PointType.TripleBreakPoint:
				{
					ProtoBuf.ProtoWriter.WriteInt32(256, dest);
					break;
				}
				case LorriTra.DataModel.PointLog.PointType.TripleGamePoint:
				{
					ProtoBuf.ProtoWriter.WriteInt32(512, dest);
					break;
				}
				case LorriTra.DataModel.PointLog.PointType.TripleSetPoint:
				{
					ProtoBuf.ProtoWriter.WriteInt32(1024, dest);
					break;
				}
				case LorriTra.DataModel.PointLog.PointType.TripleMatchPoint:
				{
					ProtoBuf.ProtoWriter.WriteInt32(2048, dest);
					break;
				}
				default:
				{
					ProtoBuf.ProtoWriter.ThrowEnumException(dest, value);
					break;
				}
			}
		}

		/// <summary>
		/// Reads the bare varint and accepts only the thirteen listed numbers. A combined bit
		/// pattern such as 3, which is BreakPoint plus GamePoint, is not in the switch and goes to
		/// ThrowEnumException.
		/// </summary>
		private static LorriTra.DataModel.PointLog.PointType Read(LorriTra.DataModel.PointLog.PointType value, ProtoBuf.ProtoReader source)
		{
			int tmp0 = source.ReadInt32();
			switch (tmp0)
			{
				case 0:
				{
					return LorriTra.DataModel.PointLog.PointType.Normal;
				}
				case 1:
				{
					return LorriTra.DataModel.PointLog.PointType.BreakPoint;
				}
				case 2:
				{
					return LorriTra.DataModel.PointLog.PointType.GamePoint;
				}
				case 4:
				{
					return LorriTra.DataModel.PointLog.PointType.SetPoint;
				}
				case 8:
				{
					return LorriTra.DataModel.PointLog.PointType.MatchPoint;
				}
				case 16:
				{
					return LorriTra.DataModel.PointLog.PointType.DoubleBreakPoint;
				}
				case 32:
				{
					return LorriTra.DataModel.PointLog.PointType.DoubleGamePoint;
				}
				case 64:
				{
					return LorriTra.DataModel.PointLog.PointType.DoubleSetPoint;
				}
				case 128:
				{
					return LorriTra.DataModel.PointLog.PointType.DoubleMatchPoint;
				}
				case 256:
				{
					return LorriTra.DataModel.PointLog.PointType.TripleBreakPoint;
				}
				case 512:
				{
					return LorriTra.DataModel.PointLog.PointType.TripleGamePoint;
				}
				case 1024:
				{
					return LorriTra.DataModel.PointLog.PointType.TripleSetPoint;
				}
				case 2048:
				{
					return LorriTra.DataModel.PointLog.PointType.TripleMatchPoint;
				}
			}
			source.ThrowEnumException(typeof(LorriTra.DataModel.PointLog.PointType), tmp0);
			return value;
		}

		/// <summary>
		/// Writes a PositionChestThematicImage as field 1 plus a wire number. The eleven members
		/// map in order to 0 through 10; for example, MIDDLE_BUTTON_CHEST is 4.
		/// </summary>
		private static void Write(LorriTra.DataModel.PositionChestThematicImage value, ProtoBuf.ProtoWriter dest)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
			switch (value)
			{
				case LorriTra.DataModel.PositionChestThematicImage.NO_CHEST_POPUP_THEMATIC_POSITION:
				{
					ProtoBuf.ProtoWriter.WriteInt32(0, dest);
					break;
				}
				case LorriTra.DataModel.PositionChestThematicImage.TOP_LEFT_POPUP_CHEST:
				{
					ProtoBuf.ProtoWriter.WriteInt32(1, dest);
					break;
				}
				case LorriTra.DataModel.PositionChestThematicImage.LEFT_BUTTON_CHEST:
				{
					ProtoBuf.ProtoWriter.WriteInt32(2, dest);
					break;
				}
				case LorriTra.DataModel.PositionChestThematicImage.BOT_LEFT_POPUP_CHEST:
				{
					ProtoBuf.ProtoWriter.WriteInt32(3, dest);
					break;
				}
				case LorriTra.DataModel.PositionChestThematicImage.MIDDLE_BUTTON_CHEST:
				{
					ProtoBuf.ProtoWriter.WriteInt32(4, dest);
					break;
				}
				case LorriTra.DataModel.PositionChestThematicImage.BOT_MIDDLE_LEFT_POPUP_CHEST:
				{
					ProtoBuf.ProtoWriter.WriteInt32(5, dest);
					break;
				}
				case LorriTra.DataModel.PositionChestThematicImage.BOT_MIDDLE_MIDDLE_POPUP_CHEST:
				{
					ProtoBuf.ProtoWriter.WriteInt32(6, dest);
					break;
				}
				case LorriTra.DataModel.PositionChestThematicImage.BOT_MIDDLE_RIGHT_POPUP_CHEST:
				{
					ProtoBuf.ProtoWriter.WriteInt32(7, dest);
					break;
				}
				case LorriTra.DataModel.PositionChestThematicImage.TOP_RIGHT_POPUP_CHEST:
				{
					ProtoBuf.ProtoWriter.WriteInt32(8, dest);
					break;
				}
				case LorriTra.DataModel.PositionChestThematicImage.RIGHT_BUTTON_CHEST:
				{
					ProtoBuf.ProtoWriter.WriteInt32(9, dest);
					break;
				}
				case LorriTra.DataModel.PositionChestThematicImage.BOT_RIGHT_POPUP_CHEST:
				{
					ProtoBuf.ProtoWriter.WriteInt32(10, dest);
					break;
				}
				default:
				{
					ProtoBuf.ProtoWriter.ThrowEnumException(dest, value);
					break;
				}
			}
		}

		/// <summary>
		/// Reverses the table above. Numbers outside 0 to 10 reach ThrowEnumException, and the
		/// passed-in value is returned only on that path.
		/// </summary>
		private static LorriTra.DataModel.PositionChestThematicImage Read(LorriTra.DataModel.PositionChestThematicImage value, ProtoBuf.ProtoReader source)
		{
			int tmp0 = source.ReadInt32();
			switch (tmp0)
			{
				case 0:
				{
					return LorriTra.DataModel.PositionChestThematicImage.NO_CHEST_POPUP_THEMATIC_POSITION;
				}
				case 1:
				{
					return LorriTra.DataModel.PositionChestThematicImage.TOP_LEFT_POPUP_CHEST;
				}
				case 2:
				{
					return LorriTra.DataModel.PositionChestThematicImage.LEFT_BUTTON_CHEST;
				}
				case 3:
				{
					return LorriTra.DataModel.PositionChestThematicImage.BOT_LEFT_POPUP_CHEST;
				}
				case 4:
				{
					return LorriTra.DataModel.PositionChestThematicImage.MIDDLE_BUTTON_CHEST;
				}
				case 5:
				{
					return LorriTra.DataModel.PositionChestThematicImage.BOT_MIDDLE_LEFT_POPUP_CHEST;
				}
				case 6:
				{
					return LorriTra.DataModel.PositionChestThematicImage.BOT_MIDDLE_MIDDLE_POPUP_CHEST;
				}
				case 7:
				{
					return LorriTra.DataModel.PositionChestThematicImage.BOT_MIDDLE_RIGHT_POPUP_CHEST;
				}
				case 8:
				{
					return LorriTra.DataModel.PositionChestThematicImage.TOP_RIGHT_POPUP_CHEST;
				}
				case 9:
				{
					return LorriTra.DataModel.PositionChestThematicImage.RIGHT_BUTTON_CHEST;
				}
				case 10:
				{
					return LorriTra.DataModel.PositionChestThematicImage.BOT_RIGHT_POPUP_CHEST;
				}
			}
			source.ThrowEnumException(typeof(LorriTra.DataModel.PositionChestThematicImage), tmp0);
			return value;
		}

		/// <summary>
		/// Writes the four ProfileCharacteristics integers as fields 1 to 4, leaving out any that
		/// are 0. The numbers interleave hand and backhand values: 1 right-handed, 2 two-handed
		/// backhand, 3 left-handed, 4 one-handed backhand. These numbers are the wire contract, so
		/// the writer and reader must keep the same pairing.
		/// </summary>
		private static void Write(LorriTra.DataModel.ProfileCharacteristics obj, ProtoBuf.ProtoWriter dest)
		{
			if (obj.GetType() != typeof(LorriTra.DataModel.ProfileCharacteristics)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(LorriTra.DataModel.ProfileCharacteristics), obj.GetType());
			int tmp4 = obj.rightHandedProbability;
			if (tmp4 != 0)
			{
				// This field uses plain Variant rather than SignedVariant, so under protobuf rules
				// a negative value takes a ten-byte varint, while 1 to 127 take one byte.
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
				ProtoBuf.ProtoWriter.WriteInt32((int)tmp4, dest);
			}
			int tmp7 = obj.twoHandedBackhandProbability;
			if (tmp7 != 0)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
				ProtoBuf.ProtoWriter.WriteInt32((int)tmp7, dest);
			}
			int tmp10 = obj.leftHandedProbability;
			if (tmp10 != 0)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
				ProtoBuf.ProtoWriter.WriteInt32((int)tmp10, dest);
			}
			int tmp13 = obj.oneHandedBackhandProbability;
			if (tmp13 != 0)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
				ProtoBuf.ProtoWriter.WriteInt32((int)tmp13, dest);
			}
			ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
		}

		/// <summary>
		/// Reads the four integers back by field number and leaves any missing field untouched.
		/// Because the writer drops zeros, a round trip restores them only if a new
		/// ProfileCharacteristics starts with 0 in each of these members.
		/// </summary>
		private static LorriTra.DataModel.ProfileCharacteristics Read(LorriTra.DataModel.ProfileCharacteristics value, ProtoBuf.ProtoReader source)
		{
			int field;
			while ((field = source.ReadFieldHeader()) > 0)
			{
				switch (field)
				{
					case 1:
					{
						if (value == null)
						{
							value = new LorriTra.DataModel.ProfileCharacteristics();
							ProtoBuf.ProtoReader.NoteObject(value, source);
						}
						{
							int tmp21 = source.ReadInt32();
							value.rightHandedProbability = (int)tmp21;
							break;
						}
					}
					case 2:
					{
						if (value == null)
						{
							value = new LorriTra.DataModel.ProfileCharacteristics();
							ProtoBuf.ProtoReader.NoteObject(value, source);
						}
						{
							int tmp24 = source.ReadInt32();
							value.twoHandedBackhandProbability = (int)tmp24;
							break;
						}
					}
					case 3:
					{
						if (value == null)
						{
							value = new LorriTra.DataModel.ProfileCharacteristics();
							ProtoBuf.ProtoReader.NoteObject(value, source);
						}
						{
							int tmp27 = source.ReadInt32();
							value.leftHandedProbability = (int)tmp27;
							break;
						}
					}
					case 4:
					{
						if (value == null)
						{
							value = new LorriTra.DataModel.ProfileCharacteristics();
							ProtoBuf.ProtoReader.NoteObject(value, source);
						}
						{
							int tmp30 = source.ReadInt32();
							value.oneHandedBackhandProbability = (int)tmp30;
							break;
						}
					}
					default:
					{
						if (value == null)
						{
							value = new LorriTra.DataModel.ProfileCharacteristics();
							ProtoBuf.ProtoReader.NoteObject(value, source);
						}
						// Field numbers other than 1 to 4 are kept as extension data, which Write
						// re-emits after the four known fields.
						source.AppendExtensionData(value);
						break;
					}
				}
			}
			if (value == null)
			{
				value = new LorriTra.DataModel.ProfileCharacteristics();
				ProtoBuf.ProtoReader.NoteObject(value, source);
			}
			return value;
		}
	}
