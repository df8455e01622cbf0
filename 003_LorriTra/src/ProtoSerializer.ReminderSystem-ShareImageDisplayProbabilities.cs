/*
 * Converts a handful of game data objects to and from the protocol buffer wire format through
 * explicit ProtoWriter and ProtoReader calls, with one Write and one Read overload per type. Each
 * Write first rejects subclasses, then emits only the fields that differ from their defaults, and
 * ends by re-emitting any extension data. Each matching Read loops over field headers, creates the
 * target object the first time one is needed, and routes unknown fields into extension data.
 * Nested messages such as the set scores and statistics go through the same pattern recursively
 * inside length-prefixed sub-items.
 */
using System;
using System.Collections.Generic;
using LorriTra.DataModel;
using ProtoBuf;
using ProtoBuf.Meta;


public sealed partial class ProtoSerializer : TypeModel
{

	/// <summary>
	/// Writes up to three fields in fixed order 1, 2, 3, each with its own header; a fully default
	/// object produces only its extension data.
	/// </summary>
	private static void Write(ReminderSystem a, ProtoWriter b)
	{
		// The check is on the exact runtime type, so a subclass instance throws here instead of
		// being silently written as the base type and losing its extra fields.
		bool flag = a.GetType() != typeof(ReminderSystem);
		if (flag)
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(ReminderSystem), a.GetType());
		}
		// A false bool is skipped, so a reader that never sees field 1 keeps whatever value its
		// object already holds.
		bool flag2 = a.displayNotifSettingsICloud;
		if (flag2)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
			ProtoWriter.WriteBoolean(flag2, b);
		}
		bool flag3 = a.displayNotifICloud;
		if (flag3)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
			ProtoWriter.WriteBoolean(flag3, b);
		}
		// Zero is treated as the default and omitted; for example a week number of 12 costs a
		// header byte plus one varint byte, while 0 costs nothing.
		int num = a.lastWeekNumberRemindICloud;
		if (num != 0)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, b);
			ProtoWriter.WriteInt32(num, b);
		}
		// Field numbers that an earlier Read kept as unknown are written back here, so they
		// survive a read-then-write round trip.
		ProtoWriter.AppendExtensionData(a, b);
	}


	/// <summary>
	/// Either fills the passed-in object or, when it is null, builds a new one; fields present in
	/// the stream overwrite, fields absent leave the existing values untouched.
	/// </summary>
	private static ReminderSystem Read(ReminderSystem a, ProtoReader b)
	{
		int num;
		// ReadFieldHeader yields zero at the end of the stream or of the enclosing sub-item, which
		// ends the loop; fields may arrive in any order and a repeated field number simply
		// overwrites the earlier value.
		while ((num = b.ReadFieldHeader()) > 0)
		{
			bool flag;
			if (num != 1)
			{
				if (num != 2)
				{
					if (num != 3)
					{
						// Each branch creates the object lazily and registers it with NoteObject
						// before use, so reference tracking sees the same instance that is later
						// returned.
						if (a == null)
						{
							ReminderSystem reminderSystem = new ReminderSystem();
							ProtoReader.NoteObject(reminderSystem, b);
							a = reminderSystem;
						}
						// A field number this type does not know is not skipped but stored on the
						// object, which is what Write later re-emits.
						b.AppendExtensionData(a);
					}
					else
					{
						if (a == null)
						{
							ReminderSystem reminderSystem2 = new ReminderSystem();
							ProtoReader.NoteObject(reminderSystem2, b);
							a = reminderSystem2;
						}
						int num2 = b.ReadInt32();
						a.lastWeekNumberRemindICloud = num2;
					}
				}
				else
				{
					if (a == null)
					{
						ReminderSystem reminderSystem3 = new ReminderSystem();
						ProtoReader.NoteObject(reminderSystem3, b);
						a = reminderSystem3;
					}
					flag = b.ReadBoolean();
					a.displayNotifICloud = flag;
				}
			}
			else
			{
				if (a == null)
				{
					ReminderSystem reminderSystem4 = new ReminderSystem();
					ProtoReader.NoteObject(reminderSystem4, b);
					a = reminderSystem4;
				}
				flag = b.ReadBoolean();
				a.displayNotifSettingsICloud = flag;
			}
		}
		// With an empty payload the loop never runs, so this guarantees a non-null result, a new
		// default instance, even for zero bytes of input.
		if (a == null)
		{
			ReminderSystem reminderSystem5 = new ReminderSystem();
			ProtoReader.NoteObject(reminderSystem5, b);
			a = reminderSystem5;
		}
		return a;
	}


	/// <summary>
	/// Same shape as the other writers: two int fields, each omitted when zero, then extension
	/// data.
	/// </summary>
	private static void Write(RetirementAge a, ProtoWriter b)
	{
		bool flag = a.GetType() != typeof(RetirementAge);
		if (flag)
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(RetirementAge), a.GetType());
		}
		int num = a.age;
		if (num != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
			ProtoWriter.WriteInt32(num, b);
		}
		int num2 = a.weight;
		if (num2 != 0)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
			ProtoWriter.WriteInt32(num2, b);
		}
		ProtoWriter.AppendExtensionData(a, b);
	}


	/// <summary>
	/// Field 1 fills age and field 2 fills weight; any other number goes to extension data.
	/// </summary>
	private static RetirementAge Read(RetirementAge a, ProtoReader b)
	{
		int num;
		while ((num = b.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (num != 2)
				{
					if (a == null)
					{
						RetirementAge retirementAge = new RetirementAge();
						ProtoReader.NoteObject(retirementAge, b);
						a = retirementAge;
					}
					b.AppendExtensionData(a);
				}
				else
				{
					if (a == null)
					{
						RetirementAge retirementAge2 = new RetirementAge();
						ProtoReader.NoteObject(retirementAge2, b);
						a = retirementAge2;
					}
					int num2 = b.ReadInt32();
					a.weight = num2;
				}
			}
			else
			{
				if (a == null)
				{
					RetirementAge retirementAge3 = new RetirementAge();
					ProtoReader.NoteObject(retirementAge3, b);
					a = retirementAge3;
				}
				int num2 = b.ReadInt32();
				a.age = num2;
			}
		}
		if (a == null)
		{
			RetirementAge retirementAge4 = new RetirementAge();
			ProtoReader.NoteObject(retirementAge4, b);
			a = retirementAge4;
		}
		return a;
	}


	private static void Write(SectionUnlockPlaythroughDefinition a, ProtoWriter b)
	{
		bool flag = a.GetType() != typeof(SectionUnlockPlaythroughDefinition);
		if (flag)
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(SectionUnlockPlaythroughDefinition), a.GetType());
		}
		// A null and an empty string are both omitted, so after a round trip an empty id reads
		// back as whatever the target object already had rather than as an explicit empty string.
		string text = a.sectionUnlockId;
		if (text != null && text != "")
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, b);
			ProtoWriter.WriteString(text, b);
		}
		int num = a.yearUnlock;
		if (num != 0)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
			ProtoWriter.WriteInt32(num, b);
		}
		int num2 = a.weekUnlock;
		if (num2 != 0)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, b);
			ProtoWriter.WriteInt32(num2, b);
		}
		int num3 = a.careerUnlock;
		if (num3 != 0)
		{
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, b);
			ProtoWriter.WriteInt32(num3, b);
		}
		ProtoWriter.AppendExtensionData(a, b);
	}


	/// <summary>
	/// Maps fields 1 to 4 onto the id, year, week and career values in that order; the three ints
	/// use plain varints, so negative values cost ten bytes each.
	/// </summary>
	private static SectionUnlockPlaythroughDefinition Read(SectionUnlockPlaythroughDefinition a, ProtoReader b)
	{
		int num;
		while ((num = b.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (num != 2)
				{
					if (num != 3)
					{
						if (num != 4)
						{
							if (a == null)
							{
								SectionUnlockPlaythroughDefinition sectionUnlockPlaythroughDefinition = new SectionUnlockPlaythroughDefinition();
								ProtoReader.NoteObject(sectionUnlockPlaythroughDefinition, b);
								a = sectionUnlockPlaythroughDefinition;
							}
							b.AppendExtensionData(a);
						}
						else
						{
							if (a == null)
							{
								SectionUnlockPlaythroughDefinition sectionUnlockPlaythroughDefinition2 = new SectionUnlockPlaythroughDefinition();
								ProtoReader.NoteObject(sectionUnlockPlaythroughDefinition2, b);
								a = sectionUnlockPlaythroughDefinition2;
							}
							int num2 = b.ReadInt32();
							a.careerUnlock = num2;
						}
					}
					else
					{
						if (a == null)
						{
							SectionUnlockPlaythroughDefinition sectionUnlockPlaythroughDefinition3 = new SectionUnlockPlaythroughDefinition();
							ProtoReader.NoteObject(sectionUnlockPlaythroughDefinition3, b);
							a = sectionUnlockPlaythroughDefinition3;
						}
						int num2 = b.ReadInt32();
						a.weekUnlock = num2;
					}
				}
				else
				{
					if (a == null)
					{
						SectionUnlockPlaythroughDefinition sectionUnlockPlaythroughDefinition4 = new SectionUnlockPlaythroughDefinition();
						ProtoReader.NoteObject(sectionUnlockPlaythroughDefinition4, b);
						a = sectionUnlockPlaythroughDefinition4;
					}
					int num2 = b.ReadInt32();
					a.yearUnlock = num2;
				}
			}
			else
			{
				if (a == null)
				{
					SectionUnlockPlaythroughDefinition sectionUnlockPlaythroughDefinition5 = new SectionUnlockPlaythroughDefinition();
					ProtoReader.NoteObject(sectionUnlockPlaythroughDefinition5, b);
					a = sectionUnlockPlaythroughDefinition5;
				}
				// The string is assigned only when non-null, leaving the existing id in place
				// otherwise.
				string text = b.ReadString();
				bool flag = text != null;
				if (flag)
				{
					a.sectionUnlockId = text;
				}
			}
		}
		if (a == null)
		{
			SectionUnlockPlaythroughDefinition sectionUnlockPlaythroughDefinition6 = new SectionUnlockPlaythroughDefinition();
			ProtoReader.NoteObject(sectionUnlockPlaythroughDefinition6, b);
			a = sectionUnlockPlaythroughDefinition6;
		}
		return a;
	}


	/// <summary>
	/// Two ints and three strings, with field numbers 1 to 5 following the order written here;
	/// defaults of 0, null and empty are all skipped.
	/// </summary>
	private static void Write(SegmentationCategory a, ProtoWriter b)
	{
		bool flag = a.GetType() != typeof(SegmentationCategory);
		if (flag)
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(SegmentationCategory), a.GetType());
		}
		int num = a.minAge;
		if (num != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
			ProtoWriter.WriteInt32(num, b);
		}
		int num2 = a.maxAge;
		if (num2 != 0)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
			ProtoWriter.WriteInt32(num2, b);
		}
		string text = a.nationality;
		if (text != null && text != "")
		{
			ProtoWriter.WriteFieldHeader(3, WireType.String, b);
			ProtoWriter.WriteString(text, b);
		}
		string text2 = a.gender;
		if (text2 != null && text2 != "")
		{
			ProtoWriter.WriteFieldHeader(4, WireType.String, b);
			ProtoWriter.WriteString(text2, b);
		}
		string text3 = a.bundleURL;
		if (text3 != null && text3 != "")
		{
			ProtoWriter.WriteFieldHeader(5, WireType.String, b);
			ProtoWriter.WriteString(text3, b);
		}
		ProtoWriter.AppendExtensionData(a, b);
	}


	/// <summary>
	/// Mirrors the writer: fields 1 and 2 are varints, fields 3 to 5 are strings, and strings
	/// replace existing values only when non-null.
	/// </summary>
	private static SegmentationCategory Read(SegmentationCategory a, ProtoReader b)
	{
		int num;
		while ((num = b.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				string text;
				if (num != 2)
				{
					if (num != 3)
					{
						if (num != 4)
						{
							if (num != 5)
							{
								if (a == null)
								{
									SegmentationCategory segmentationCategory = new SegmentationCategory();
									ProtoReader.NoteObject(segmentationCategory, b);
									a = segmentationCategory;
								}
								b.AppendExtensionData(a);
							}
							else
							{
								if (a == null)
								{
									SegmentationCategory segmentationCategory2 = new SegmentationCategory();
									ProtoReader.NoteObject(segmentationCategory2, b);
									a = segmentationCategory2;
								}
								text = b.ReadString();
								bool flag = text != null;
								if (flag)
								{
									a.bundleURL = text;
								}
							}
						}
						else
						{
							if (a == null)
							{
								SegmentationCategory segmentationCategory3 = new SegmentationCategory();
								ProtoReader.NoteObject(segmentationCategory3, b);
								a = segmentationCategory3;
							}
							text = b.ReadString();
							bool flag2 = text != null;
							if (flag2)
							{
								a.gender = text;
							}
						}
					}
					else
					{
						if (a == null)
						{
							SegmentationCategory segmentationCategory4 = new SegmentationCategory();
							ProtoReader.NoteObject(segmentationCategory4, b);
							a = segmentationCategory4;
						}
						text = b.ReadString();
						bool flag3 = text != null;
						if (flag3)
						{
							a.nationality = text;
						}
					}
				}
				else
				{
					if (a == null)
					{
						SegmentationCategory segmentationCategory5 = new SegmentationCategory();
						ProtoReader.NoteObject(segmentationCategory5, b);
						a = segmentationCategory5;
					}
					int num2 = b.ReadInt32();
					a.maxAge = num2;
				}
			}
			else
			{
				if (a == null)
				{
					SegmentationCategory segmentationCategory6 = new SegmentationCategory();
					ProtoReader.NoteObject(segmentationCategory6, b);
					a = segmentationCategory6;
				}
				int num2 = b.ReadInt32();
				a.minAge = num2;
			}
		}
		if (a == null)
		{
			SegmentationCategory segmentationCategory7 = new SegmentationCategory();
			ProtoReader.NoteObject(segmentationCategory7, b);
			a = segmentationCategory7;
		}
		return a;
	}


	/// <summary>
	/// An enum is written as field 1 holding a small varint: Ace becomes 0, DoubleFault 1,
	/// FirstService 2 and SecondService 3, regardless of the enum's own numeric values.
	/// </summary>
	private static void Write(ServiceResult a, ProtoWriter b)
	{
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
		bool flag = a == ServiceResult.Ace;
		if (flag)
		{
			ProtoWriter.WriteInt32(0, b);
		}
		else
		{
			bool flag2 = a == ServiceResult.DoubleFault;
			if (flag2)
			{
				ProtoWriter.WriteInt32(1, b);
			}
			else
			{
				bool flag3 = a == ServiceResult.FirstService;
				if (flag3)
				{
					ProtoWriter.WriteInt32(2, b);
				}
				else
				{
					bool flag4 = a == ServiceResult.SecondService;
					if (flag4)
					{
						ProtoWriter.WriteInt32(3, b);
					}
					else
					{
						// Any enum value outside those four throws rather than writing an
						// arbitrary number.
						ProtoWriter.ThrowEnumException(b, a);
					}
				}
			}
		}
	}


	/// <summary>
	/// Reads only the varint value, with no header loop, and maps 0 to 3 back onto the four named
	/// results.
	/// </summary>
	private static ServiceResult Read(ServiceResult a, ProtoReader b)
	{
		int num = b.ReadInt32();
		ServiceResult result;
		if (num != 0)
		{
			if (num != 1)
			{
				if (num != 2)
				{
					if (num != 3)
					{
						// Any other number raises an enum exception.
						b.ThrowEnumException(typeof(ServiceResult), num);
						result = ServiceResult.Ace;
					}
					else
					{
						result = ServiceResult.SecondService;
					}
				}
				else
				{
					result = ServiceResult.FirstService;
				}
			}
			else
			{
				result = ServiceResult.DoubleFault;
			}
		}
		else
		{
			result = ServiceResult.Ace;
		}
		return result;
	}


	/// <summary>
	/// Writes the set's two indexes, its game logs, set scores, event indexes and statistics as
	/// fields 1 to 6, followed by extension data.
	/// </summary>
	private static void Write(SetLog a, ProtoWriter b)
	{
		bool flag = a.GetType() != typeof(SetLog);
		if (flag)
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(SetLog), a.GetType());
		}
		// Here the default is -1, not zero, so an index of 0 is written; SignedVariant uses zigzag
		// encoding, where 0 becomes 0, 1 becomes 2 and -2 becomes 3, keeping small negative
		// numbers to one byte.
		int num = a.winningTeamIndex;
		if (num != -1)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.SignedVariant, b);
			ProtoWriter.WriteInt32(num, b);
		}
		int num2 = a.winningPlayerIndex;
		if (num2 != -1)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.SignedVariant, b);
			ProtoWriter.WriteInt32(num2, b);
		}
		// A null list writes nothing; otherwise each game log becomes its own field 3 entry,
		// repeated once per element in list order.
		List<GameLog> list = a.gameLogs;
		if (list != null)
		{
			foreach (GameLog gameLog in list)
			{
				ProtoWriter.WriteFieldHeader(3, WireType.String, b);
				// StartSubItem and EndSubItem bracket the nested message so that its length prefix
				// is filled in, letting a reader know where the embedded object ends.
				SubItemToken subItemToken = ProtoWriter.StartSubItem(gameLog, b);
				ProtoSerializer.Write(gameLog, b);
				ProtoWriter.EndSubItem(subItemToken, b);
			}
		}
		TeamScores teamSetScores = a.teamSetScores;
		if (teamSetScores != null)
		{
			ProtoWriter.WriteFieldHeader(4, WireType.String, b);
			SubItemToken subItemToken2 = ProtoWriter.StartSubItem(teamSetScores, b);
			ProtoSerializer.Write(teamSetScores, b);
			ProtoWriter.EndSubItem(subItemToken2, b);
		}
		// The event indexes are written unpacked, one header plus varint per element; three
		// indexes 4, 7, 9 yield three separate field 5 entries.
		List<int> list2 = a.eventIndexes;
		if (list2 != null)
		{
			List<int> list3 = list2;
			foreach (int num3 in list3)
			{
				ProtoWriter.WriteFieldHeader(5, WireType.Variant, b);
				ProtoWriter.WriteInt32(num3, b);
			}
		}
		// Statistics follow the same sub-item pattern as the set scores, and are omitted when
		// null.
		PlayerStatistics playerStatistics = a.playerStatistics;
		if (playerStatistics != null)
		{
			ProtoWriter.WriteFieldHeader(6, WireType.String, b);
			SubItemToken subItemToken3 = ProtoWriter.StartSubItem(playerStatistics, b);
			ProtoSerializer.Write(playerStatistics, b);
			ProtoWriter.EndSubItem(subItemToken3, b);
		}
		ProtoWriter.AppendExtensionData(a, b);
	}

	/// <summary>
	/// Reads a set log; nested messages are decoded inside their own sub-items and repeated fields
	/// are gathered by consuming consecutive entries with the same number.
	/// </summary>
	private static SetLog Read(SetLog a, ProtoReader b)
	{
		int num;
		while ((num = b.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (num != 2)
				{
					List<GameLog> list;
					SubItemToken subItemToken;
					if (num != 3)
					{
						if (num != 4)
						{
							if (num != 5)
							{
								if (num != 6)
								{
									if (a == null)
									{
										SetLog setLog = new SetLog();
										ProtoReader.NoteObject(setLog, b);
										a = setLog;
									}
									b.AppendExtensionData(a);
								}
								else
								{
									if (a == null)
									{
										SetLog setLog2 = new SetLog();
										ProtoReader.NoteObject(setLog2, b);
										a = setLog2;
									}
									PlayerStatistics playerStatistics = a.playerStatistics;
									// The existing statistics object is passed in, so the nested
									// Read merges into it instead of replacing it outright.
									subItemToken = ProtoReader.StartSubItem(b);
									PlayerStatistics playerStatistics2 = ProtoSerializer.Read(playerStatistics, b);
									ProtoReader.EndSubItem(subItemToken, b);
									PlayerStatistics playerStatistics3 = playerStatistics2;
									bool flag = playerStatistics3 != null;
									if (flag)
									{
										a.playerStatistics = playerStatistics3;
									}
								}
							}
							else
							{
								if (a == null)
								{
									SetLog setLog3 = new SetLog();
									ProtoReader.NoteObject(setLog3, b);
									a = setLog3;
								}
								List<int> list2 = a.eventIndexes;
								bool flag2 = list2 == null;
								if (flag2)
								{
									list2 = new List<int>();
								}
								// Repeated ints may arrive either unpacked, one varint per header,
								// or packed, as one length-delimited block; the wire type of the
								// current header tells which.
								bool flag3 = b.WireType != WireType.String;
								if (flag3)
								{
									int num2 = b.FieldNumber;
									// For unpacked data the loop keeps reading while the next
									// header carries the same field number, so a run of field 5
									// entries is consumed in one pass.
									do
									{
										list2.Add(b.ReadInt32());
									}
									while (b.TryReadFieldHeader(num2));
								}
								else
								{
									SubItemToken subItemToken2 = ProtoReader.StartSubItem(b);
									// In the packed form, values are read until the sub-item's
									// length is used up, then EndSubItem checks that the reader
									// landed exactly on its end.
									while (ProtoReader.HasSubValue(WireType.Variant, b))
									{
										list2.Add(b.ReadInt32());
									}
									ProtoReader.EndSubItem(subItemToken2, b);
								}
							}
						}
						else
						{
							if (a == null)
							{
								SetLog setLog4 = new SetLog();
								ProtoReader.NoteObject(setLog4, b);
								a = setLog4;
							}
							// As with statistics, existing set scores are passed to the nested
							// Read so present fields overwrite and absent ones remain.
							TeamScores teamScores = a.teamSetScores;
							subItemToken = ProtoReader.StartSubItem(b);
							TeamScores teamScores2 = ProtoSerializer.Read(teamScores, b);
							ProtoReader.EndSubItem(subItemToken, b);
							TeamScores teamScores3 = teamScores2;
							bool flag4 = teamScores3 != null;
							if (flag4)
							{
								a.teamSetScores = teamScores3;
							}
						}
					}
					else
					{
						if (a == null)
						{
							SetLog setLog5 = new SetLog();
							ProtoReader.NoteObject(setLog5, b);
							a = setLog5;
						}
						list = a.gameLogs;
						bool flag5 = list == null;
						if (flag5)
						{
							list = new List<GameLog>();
						}
						// The field number is remembered so TryReadFieldHeader can consume
						// following field 3 headers; a different number stops the loop and is
						// handled by the outer loop.
						int num3 = b.FieldNumber;
						do
						{
							List<GameLog> list3 = list;
							subItemToken = ProtoReader.StartSubItem(b);
							// Each element starts from null, so every game log in the stream
							// becomes a distinct new object rather than merging into an earlier
							// one.
							GameLog gameLog = ProtoSerializer.Read((GameLog)null, b);
							ProtoReader.EndSubItem(subItemToken, b);
							list3.Add(gameLog);
						}
						while (b.TryReadFieldHeader(num3));
					}
				}
				else
				{
					if (a == null)
					{
						SetLog setLog6 = new SetLog();
						ProtoReader.NoteObject(setLog6, b);
						a = setLog6;
					}
					// The hint makes the following ReadInt32 undo the zigzag encoding the writer
					// used; without it a stored 3 would be read as 3 instead of -2.
					b.Hint(WireType.SignedVariant);
					int num4 = b.ReadInt32();
					a.winningPlayerIndex = num4;
				}
			}
			else
			{
				if (a == null)
				{
					SetLog setLog7 = new SetLog();
					ProtoReader.NoteObject(setLog7, b);
					a = setLog7;
				}
				b.Hint(WireType.SignedVariant);
				int num4 = b.ReadInt32();
				a.winningTeamIndex = num4;
			}
		}
		if (a == null)
		{
			SetLog setLog8 = new SetLog();
			ProtoReader.NoteObject(setLog8, b);
			a = setLog8;
		}
		return a;
	}


	/// <summary>
	/// Writes three bools that default to false, one bool that defaults to true, and a speed
	/// multiplier that defaults to 1.
	/// </summary>
	private static void Write(Settings a, ProtoWriter b)
	{
		bool flag = a.GetType() != typeof(Settings);
		if (flag)
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(Settings), a.GetType());
		}
		bool flag2 = a.playerWantSound;
		if (flag2)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
			ProtoWriter.WriteBoolean(flag2, b);
		}
		bool flag3 = a.playerWantMusic;
		if (flag3)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
			ProtoWriter.WriteBoolean(flag3, b);
		}
		bool flag4 = a.playerWantNotification;
		if (flag4)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, b);
			ProtoWriter.WriteBoolean(flag4, b);
		}
		// The condition is inverted: MPH is written only when false, so a true value is implied by
		// its absence.
		bool flag5 = a.playerWantMPH;
		if (!flag5)
		{
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, b);
			ProtoWriter.WriteBoolean(flag5, b);
		}
		// The multiplier is omitted at exactly 1 and otherwise sent as Fixed32, a fixed four bytes
		// whatever the value; 2.5 therefore costs a one-byte header plus four bytes.
		float num = a.simulationSpeedMultiplier;
		bool flag6 = num != 1f;
		if (flag6)
		{
			ProtoWriter.WriteFieldHeader(5, WireType.Fixed32, b);
			ProtoWriter.WriteSingle(num, b);
		}
		ProtoWriter.AppendExtensionData(a, b);
	}


	/// <summary>
	/// Fields 1 to 4 are bools and field 5 is the float; a missing field 4 or 5 leaves the target's
	/// current value, which must already hold the intended default.
	/// </summary>
	private static Settings Read(Settings a, ProtoReader b)
	{
		int num;
		while ((num = b.ReadFieldHeader()) > 0)
		{
			bool flag;
			if (num != 1)
			{
				if (num != 2)
				{
					if (num != 3)
					{
						if (num != 4)
						{
							if (num != 5)
							{
								if (a == null)
								{
									Settings settings = new Settings();
									ProtoReader.NoteObject(settings, b);
									a = settings;
								}
								b.AppendExtensionData(a);
							}
							else
							{
								if (a == null)
								{
									Settings settings2 = new Settings();
									ProtoReader.NoteObject(settings2, b);
									a = settings2;
								}
								// ReadSingle expects the Fixed32 form the writer uses.
								float num2 = b.ReadSingle();
								a.simulationSpeedMultiplier = num2;
							}
						}
						else
						{
							if (a == null)
							{
								Settings settings3 = new Settings();
								ProtoReader.NoteObject(settings3, b);
								a = settings3;
							}
							flag = b.ReadBoolean();
							a.playerWantMPH = flag;
						}
					}
					else
					{
						if (a == null)
						{
							Settings settings4 = new Settings();
							ProtoReader.NoteObject(settings4, b);
							a = settings4;
						}
						flag = b.ReadBoolean();
						a.playerWantNotification = flag;
					}
				}
				else
				{
					if (a == null)
					{
						Settings settings5 = new Settings();
						ProtoReader.NoteObject(settings5, b);
						a = settings5;
					}
					flag = b.ReadBoolean();
					a.playerWantMusic = flag;
				}
			}
			else
			{
				if (a == null)
				{
					Settings settings6 = new Settings();
					ProtoReader.NoteObject(settings6, b);
					a = settings6;
				}
				flag = b.ReadBoolean();
				a.playerWantSound = flag;
			}
		}
		if (a == null)
		{
			Settings settings7 = new Settings();
			ProtoReader.NoteObject(settings7, b);
			a = settings7;
		}
		return a;
	}


	/// <summary>
	/// Writes the probability values unpacked as repeated field 1 varints, skipped entirely when
	/// the list is null.
	/// </summary>
	private static void Write(ShareImageDisplayProbabilities a, ProtoWriter b)
	{
		bool flag = a.GetType() != typeof(ShareImageDisplayProbabilities);
		if (flag)
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(ShareImageDisplayProbabilities), a.GetType());
		}
		List<int> list = a.probabilities;
		if (list != null)
		{
			foreach (int num in list)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
				ProtoWriter.WriteInt32(num, b);
			}
		}
		ProtoWriter.AppendExtensionData(a, b);
	}


	/// <summary>
	/// Field 1 entries are accepted in both packed and unpacked form; anything else goes to
	/// extension data.
	/// </summary>
	private static ShareImageDisplayProbabilities Read(ShareImageDisplayProbabilities a, ProtoReader b)
	{
		int num;
		while ((num = b.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (a == null)
				{
					ShareImageDisplayProbabilities shareImageDisplayProbabilities = new ShareImageDisplayProbabilities();
					ProtoReader.NoteObject(shareImageDisplayProbabilities, b);
					a = shareImageDisplayProbabilities;
				}
				b.AppendExtensionData(a);
			}
			else
			{
				if (a == null)
				{
					ShareImageDisplayProbabilities shareImageDisplayProbabilities2 = new ShareImageDisplayProbabilities();
					ProtoReader.NoteObject(shareImageDisplayProbabilities2, b);
					a = shareImageDisplayProbabilities2;
				}
				List<int> list = a.probabilities;
				bool flag = list == null;
				if (flag)
				{
					list = new List<int>();
				}
				// Same packed or unpacked choice as the event indexes: a String wire type means a
				// length-prefixed block of varints, otherwise consecutive field 1 headers are
				// consumed one value at a time.
				bool flag2 = b.WireType != WireType.String;
				if (flag2)
				{
					int num2 = b.FieldNumber;
					do
					{
						list.Add(b.ReadInt32());
					}
					while (b.TryReadFieldHeader(num2));
				}
				else
				{
					SubItemToken subItemToken = ProtoReader.StartSubItem(b);
					while (ProtoReader.HasSubValue(WireType.Variant, b))
					{
						list.Add(b.ReadInt32());
					}
					ProtoReader.EndSubItem(subItemToken, b);
				}
			}
		}
		if (a == null)
		{
			ShareImageDisplayProbabilities shareImageDisplayProbabilities3 = new ShareImageDisplayProbabilities();
			ProtoReader.NoteObject(shareImageDisplayProbabilities3, b);
			a = shareImageDisplayProbabilities3;
		}
		return a;
	}
}
