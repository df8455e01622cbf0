/*
 * Serializes event configuration objects to and from the protobuf wire format through
 * protobuf-net's ProtoWriter and ProtoReader. Each Write method first rejects subtypes. It then
 * emits members in ascending field-number order, skipping nulls, empty strings, zeros and false,
 * and writing each list element as its own repeated field, before appending any stored extension
 * data. Read pulls field headers until the message ends and dispatches on the number through a
 * nested if chain. It creates the target object lazily, registers it with the reader, and keeps
 * unknown fields as extension data. Write and Read must agree on every field number and wire type
 * for stored data to round-trip.
 */
using System;
using LorriTra.DataModel;
using ProtoBuf;
using ProtoBuf.Meta;
using System.Collections.Generic;

public sealed partial class ProtoSerializer : TypeModel
{
	/// <summary>
	/// Writes the 38 known members of an InGameEventConfiguration as protobuf fields 1 to 38, then
	/// any extension data. A member holding its default (null or "" string, 0 number, false bool,
	/// null list) produces no bytes at all. Reading such a message therefore leaves that member at
	/// whatever a freshly constructed or merged-into object already holds. It does not explicitly
	/// reset it.
	/// </summary>
	private static void Write(InGameEventConfiguration config, ProtoWriter writer)
	{
		// The check compares exact runtime types, so a subclass instance is refused even though it
		// would fit the parameter. This writer only knows the base members and would silently drop
		// a subclass's extra state.
		if (config.GetType() != typeof(InGameEventConfiguration))
		{
			// ThrowUnexpectedSubtype raises an exception, so nothing past this point runs for a
			// subtype. No partial fields are written for it.
			TypeModel.ThrowUnexpectedSubtype(typeof(InGameEventConfiguration), config.GetType());
		}
		// A null string and an empty string are treated alike: neither is written. After a round
		// trip the reader cannot tell which of the two was present.
		string eventCampaignConfigId = config.eventCampaignConfigID;
		if (eventCampaignConfigId != null && eventCampaignConfigId != "")
		{
			// A WireType.String header is the varint (field << 3) | 2. For field 1 that is the
			// single byte 0x0A, followed by the UTF-8 length and bytes from WriteString.
			ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
			ProtoWriter.WriteString(eventCampaignConfigId, writer);
		}
		// A bool is only written when true, as a varint 1 under tag (2 << 3) | 0 = 16. False costs
		// nothing on the wire.
		bool enabled = config.enabled;
		if (enabled)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteBoolean(enabled, writer);
		}
		// Integer members use Variant encoding. A positive value like 300 becomes the two bytes
		// 0xAC 0x02. A negative int is sign-extended to a 64-bit varint and takes ten bytes.
		int firstAvailableYear = config.firstAvailableYear;
		if (firstAvailableYear != 0)
		{
			// The header must be written immediately before its value. WriteInt32 relies on the
			// wire type set by this header to choose the encoding.
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
			ProtoWriter.WriteInt32(firstAvailableYear, writer);
		}
		int firstAvailableWeek = config.firstAvailableWeek;
		if (firstAvailableWeek != 0)
		{
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
			ProtoWriter.WriteInt32(firstAvailableWeek, writer);
		}
		// Fields 3 to 6 are written in number order, just like every other field here. Protobuf
		// readers accept any order, but keeping ascending order lets the reader's repeated-field
		// loops see consecutive entries together.
		int lastAvailableYear = config.lastAvailableYear;
		if (lastAvailableYear != 0)
		{
			ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
			ProtoWriter.WriteInt32(lastAvailableYear, writer);
		}
		int lastAvailableWeek = config.lastAvailableWeek;
		if (lastAvailableWeek != 0)
		{
			ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
			ProtoWriter.WriteInt32(lastAvailableWeek, writer);
		}
		// Fields 7 and 8 follow the same skip-on-zero rule. A stored value of 0 and an absent
		// field read back identically.
		int firstAvailableRank = config.firstAvailableRank;
		if (firstAvailableRank != 0)
		{
			ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
			ProtoWriter.WriteInt32(firstAvailableRank, writer);
		}
		int lastAvailableRank = config.lastAvailableRank;
		if (lastAvailableRank != 0)
		{
			ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
			ProtoWriter.WriteInt32(lastAvailableRank, writer);
		}
		// Field 9's header is (9 << 3) | 2 = 74, still a single byte. Field numbers up to 15 fit
		// their tag in one byte.
		string campaignId = config.campaignID;
		if (campaignId != null && campaignId != "")
		{
			ProtoWriter.WriteFieldHeader(9, WireType.String, writer);
			ProtoWriter.WriteString(campaignId, writer);
		}
		// Field 10 is an Int32 varint like the other integer members.
		int timeReference = config.timeReference;
		if (timeReference != 0)
		{
			ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
			ProtoWriter.WriteInt32(timeReference, writer);
		}
		// A double is skipped only when it compares equal to 0.0. In C#, -0.0 == 0.0 is true, so
		// negative zero is dropped too, while NaN compares unequal and is written.
		double startDate = config.startDate;
		if (startDate != 0.0)
		{
			// Fixed64 means the double is always written as exactly 8 little-endian bytes after
			// the header, whatever its magnitude.
			ProtoWriter.WriteFieldHeader(11, WireType.Fixed64, writer);
			ProtoWriter.WriteDouble(startDate, writer);
		}
		// Fields 12 to 15 are plain Int32 varints. Field 15 is the last number whose tag fits in
		// one byte.
		int timeDuration = config.timeDuration;
		if (timeDuration != 0)
		{
			ProtoWriter.WriteFieldHeader(12, WireType.Variant, writer);
			ProtoWriter.WriteInt32(timeDuration, writer);
		}
		int remainingTimeEventWarning = config.remainingTimeEventWarning;
		if (remainingTimeEventWarning != 0)
		{
			ProtoWriter.WriteFieldHeader(13, WireType.Variant, writer);
			ProtoWriter.WriteInt32(remainingTimeEventWarning, writer);
		}
		int disappearanceTime = config.disappearanceTime;
		if (disappearanceTime != 0)
		{
			ProtoWriter.WriteFieldHeader(14, WireType.Variant, writer);
			ProtoWriter.WriteInt32(disappearanceTime, writer);
		}
		int eventPriority = config.eventPriority;
		if (eventPriority != 0)
		{
			ProtoWriter.WriteFieldHeader(15, WireType.Variant, writer);
			ProtoWriter.WriteInt32(eventPriority, writer);
		}
		// Lists are written unpacked: every element gets its own header. An empty list and a null
		// list both write nothing, so the distinction is lost on the wire.
		List<string> segmentationList = config.segmentationList;
		if (segmentationList != null)
		{
			// Elements are emitted in list order. The reader appends them in the order they
			// arrive, so element order survives a round trip.
			foreach (string segment in segmentationList)
			{
				// Field 16's tag is (16 << 3) | 2 = 130, which needs two varint bytes, 0x82 0x01.
				// Each element of this list pays that two-byte header.
				ProtoWriter.WriteFieldHeader(16, WireType.String, writer);
				ProtoWriter.WriteString(segment, writer);
			}
		}
		// Field 17 is an Int32 varint, omitted when 0.
		int assetBundleId = config.assetBundleID;
		if (assetBundleId != 0)
		{
			ProtoWriter.WriteFieldHeader(17, WireType.Variant, writer);
			ProtoWriter.WriteInt32(assetBundleId, writer);
		}
		// Fields 18 to 27 are length-delimited strings, each written only when non-null and
		// non-empty.
		string remoteAssetBundleName = config.remoteAssetBundleName;
		if (remoteAssetBundleName != null && remoteAssetBundleName != "")
		{
			ProtoWriter.WriteFieldHeader(18, WireType.String, writer);
			ProtoWriter.WriteString(remoteAssetBundleName, writer);
		}
		string localAssetBundleName = config.localAssetBundleName;
		if (localAssetBundleName != null && localAssetBundleName != "")
		{
			ProtoWriter.WriteFieldHeader(19, WireType.String, writer);
			ProtoWriter.WriteString(localAssetBundleName, writer);
		}
		string distantServerUrl = config.distantServerURL;
		if (distantServerUrl != null && distantServerUrl != "")
		{
			ProtoWriter.WriteFieldHeader(20, WireType.String, writer);
			ProtoWriter.WriteString(distantServerUrl, writer);
		}
		string assetEventDictionaryName = config.assetEventDictionaryName;
		if (assetEventDictionaryName != null && assetEventDictionaryName != "")
		{
			ProtoWriter.WriteFieldHeader(21, WireType.String, writer);
			ProtoWriter.WriteString(assetEventDictionaryName, writer);
		}
		// Fields 22 to 27 hold identifier strings. Each is independent, so any subset may appear
		// in a message.
		string eventLayoutConfigId = config.eventLayoutConfigID;
		if (eventLayoutConfigId != null && eventLayoutConfigId != "")
		{
			ProtoWriter.WriteFieldHeader(22, WireType.String, writer);
			ProtoWriter.WriteString(eventLayoutConfigId, writer);
		}
		string eventTextConfigId = config.eventTextConfigID;
		if (eventTextConfigId != null && eventTextConfigId != "")
		{
			ProtoWriter.WriteFieldHeader(23, WireType.String, writer);
			ProtoWriter.WriteString(eventTextConfigId, writer);
		}
		string eventContentConfigId = config.eventContentConfigID;
		if (eventContentConfigId != null && eventContentConfigId != "")
		{
			ProtoWriter.WriteFieldHeader(24, WireType.String, writer);
			ProtoWriter.WriteString(eventContentConfigId, writer);
		}
		string eventTournamentId = config.eventTournamentID;
		if (eventTournamentId != null && eventTournamentId != "")
		{
			ProtoWriter.WriteFieldHeader(25, WireType.String, writer);
			ProtoWriter.WriteString(eventTournamentId, writer);
		}
		string eventReputationConfigId = config.eventReputationConfigID;
		if (eventReputationConfigId != null && eventReputationConfigId != "")
		{
			ProtoWriter.WriteFieldHeader(26, WireType.String, writer);
			ProtoWriter.WriteString(eventReputationConfigId, writer);
		}
		string eventCurrencyConfigId = config.eventCurrencyConfigID;
		if (eventCurrencyConfigId != null && eventCurrencyConfigId != "")
		{
			ProtoWriter.WriteFieldHeader(27, WireType.String, writer);
			ProtoWriter.WriteString(eventCurrencyConfigId, writer);
		}
		// Field 28 is a second repeated string list, encoded the same way as field 16: one header
		// per element.
		List<string> eventLootPieces = config.eventLootPieces;
		if (eventLootPieces != null)
		{
			foreach (string lootPiece in eventLootPieces)
			{
				ProtoWriter.WriteFieldHeader(28, WireType.String, writer);
				ProtoWriter.WriteString(lootPiece, writer);
			}
		}
		// Field 29 repeats the same list encoding. An element order of, for example, ["b", "a"] is
		// written and later read back as ["b", "a"].
		List<string> achievementIds = config.achievementsIDS;
		if (achievementIds != null)
		{
			foreach (string achievementId in achievementIds)
			{
				ProtoWriter.WriteFieldHeader(29, WireType.String, writer);
				ProtoWriter.WriteString(achievementId, writer);
			}
		}
		// Fields 30 to 32 are optional strings again, skipped when null or empty.
		string eventAudioId = config.eventAudioID;
		if (eventAudioId != null && eventAudioId != "")
		{
			ProtoWriter.WriteFieldHeader(30, WireType.String, writer);
			ProtoWriter.WriteString(eventAudioId, writer);
		}
		string eventCurrencyId = config.eventCurrencyID;
		if (eventCurrencyId != null && eventCurrencyId != "")
		{
			ProtoWriter.WriteFieldHeader(31, WireType.String, writer);
			ProtoWriter.WriteString(eventCurrencyId, writer);
		}
		string assetEventAudioDictionaryName = config.assetEventAudioDictionaryName;
		if (assetEventAudioDictionaryName != null && assetEventAudioDictionaryName != "")
		{
			ProtoWriter.WriteFieldHeader(32, WireType.String, writer);
			ProtoWriter.WriteString(assetEventAudioDictionaryName, writer);
		}
		// Field 33 is the last repeated list. On the read side the values append to any list the
		// target already holds.
		List<string> pushNotificationIds = config.pushNotificationID;
		if (pushNotificationIds != null)
		{
			foreach (string pushNotificationId in pushNotificationIds)
			{
				ProtoWriter.WriteFieldHeader(33, WireType.String, writer);
				ProtoWriter.WriteString(pushNotificationId, writer);
			}
		}
		// Field 34 is a single string, distinct from the field 33 list.
		string pushNotificationI18N = config.pushNotificationI18N;
		if (pushNotificationI18N != null && pushNotificationI18N != "")
		{
			ProtoWriter.WriteFieldHeader(34, WireType.String, writer);
			ProtoWriter.WriteString(pushNotificationI18N, writer);
		}
		// Fields 35 and 36 are Int32 varints, omitted when 0.
		int collectabilityPeriod = config.collectabilityPeriod;
		if (collectabilityPeriod != 0)
		{
			ProtoWriter.WriteFieldHeader(35, WireType.Variant, writer);
			ProtoWriter.WriteInt32(collectabilityPeriod, writer);
		}
		int editionId = config.editionID;
		if (editionId != 0)
		{
			ProtoWriter.WriteFieldHeader(36, WireType.Variant, writer);
			ProtoWriter.WriteInt32(editionId, writer);
		}
		// Field 37 is a string, written only when non-empty.
		string mainHeaderEditionText = config.mainHeaderEditionText;
		if (mainHeaderEditionText != null && mainHeaderEditionText != "")
		{
			ProtoWriter.WriteFieldHeader(37, WireType.String, writer);
			ProtoWriter.WriteString(mainHeaderEditionText, writer);
		}
		// Field 38 is the highest known number. Any higher number met while reading falls into the
		// extension-data branch.
		bool useStaffBonuses = config.useStaffBonusesForTLSetup;
		if (useStaffBonuses)
		{
			ProtoWriter.WriteFieldHeader(38, WireType.Variant, writer);
			ProtoWriter.WriteBoolean(useStaffBonuses, writer);
		}
		// Re-emits the raw fields the reader kept as extension data on this object, after all
		// known fields. Unknown field numbers therefore survive a read-then-write round trip
		// unchanged.
		ProtoWriter.AppendExtensionData(config, writer);
	}

	/// <summary>
	/// Reads one message into config, or into a new instance when config is null, and returns that
	/// object. Scalars overwrite what the object holds, and lists append to existing ones. A scalar
	/// field that appears twice in the stream ends with the last value read. The object is created
	/// only when the first field arrives or the message turns out empty. In both cases it is
	/// registered with the reader before any member is set.
	/// </summary>
	private static InGameEventConfiguration Read(InGameEventConfiguration config, ProtoReader reader)
	{
		int field;
		// ReadFieldHeader returns the next field number and returns 0 at the end of the message.
		// The loop therefore stops cleanly on an empty or fully consumed message.
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			// Each nesting level peels off one field number, 1 through 38, in turn. The chain acts
			// like a switch, so the order of fields in the stream does not matter.
			if (field != 1)
			{
				if (field != 2)
				{
					if (field != 3)
					{
						if (field != 4)
						{
							if (field != 5)
							{
								if (field != 6)
								{
									if (field != 7)
									{
										if (field != 8)
										{
											if (field != 9)
											{
												if (field != 10)
												{
													if (field != 11)
													{
														if (field != 12)
														{
															if (field != 13)
															{
																if (field != 14)
																{
																	if (field != 15)
																	{
																		if (field != 16)
																		{
																			if (field != 17)
																			{
																				if (field != 18)
																				{
																					if (field != 19)
																					{
																						if (field != 20)
																						{
																							if (field != 21)
																							{
																								if (field != 22)
																								{
																									if (field != 23)
																									{
																										if (field != 24)
																										{
																											if (field != 25)
																											{
																												if (field != 26)
																												{
																													if (field != 27)
																													{
																														if (field != 28)
																														{
																															if (field != 29)
																															{
																																if (field != 30)
																																{
																																	if (field != 31)
																																	{
																																		if (field != 32)
																																		{
																																			if (field != 33)
																																			{
																																				if (field != 34)
																																				{
																																					if (field != 35)
																																					{
																																						if (field != 36)
																																						{
																																							if (field != 37)
																																							{
																																								if (field != 38)
																																								{
																																									// Any number not matched above, including anything
																																									// over 38, lands here.
																																									if (config == null)
																																									{
																																										// Every branch repeats this lazy creation. The first
																																										// field of the message triggers it, and later fields
																																										// reuse the same instance.
																																										InGameEventConfiguration created = new InGameEventConfiguration();
																																										// NoteObject registers the new instance with the
																																										// reader before it is filled, which protobuf-net
																																										// uses to track objects it has already seen.
																																										ProtoReader.NoteObject(created, reader);
																																										config = created;
																																									}
																																									// Consumes the unknown field's payload and stores it
																																									// on config, which keeps the stream aligned. Write
																																									// later emits the stored data again through
																																									// AppendExtensionData.
																																									reader.AppendExtensionData(config);
																																								}
																																								else
																																								{
																																									if (config == null)
																																									{
																																										InGameEventConfiguration created = new InGameEventConfiguration();
																																										ProtoReader.NoteObject(created, reader);
																																										config = created;
																																									}
																																									// ReadBoolean turns any nonzero varint into true. A
																																									// stored 1, or any larger value, reads as true.
																																									config.useStaffBonusesForTLSetup = reader.ReadBoolean();
																																								}
																																							}
																																							else
																																							{
																																								if (config == null)
																																								{
																																									InGameEventConfiguration created = new InGameEventConfiguration();
																																									ProtoReader.NoteObject(created, reader);
																																									config = created;
																																								}
																																								// The member is only assigned when ReadString
																																								// returns a value, so a null result leaves the
																																								// previous content of the member untouched.
																																								string value = reader.ReadString();
																																								if (value != null)
																																								{
																																									config.mainHeaderEditionText = value;
																																								}
																																							}
																																						}
																																						else
																																						{
																																							if (config == null)
																																							{
																																								InGameEventConfiguration created = new InGameEventConfiguration();
																																								ProtoReader.NoteObject(created, reader);
																																								config = created;
																																							}
																																							config.editionID = reader.ReadInt32();
																																						}
																																					}
																																					else
																																					{
																																						if (config == null)
																																						{
																																							InGameEventConfiguration created = new InGameEventConfiguration();
																																							ProtoReader.NoteObject(created, reader);
																																							config = created;
																																						}
																																						// Like the other integer branches, this overwrites
																																						// the current value. Merging a message into a
																																						// populated object replaces only the fields that
																																						// actually appear.
																																						config.collectabilityPeriod = reader.ReadInt32();
																																					}
																																				}
																																				else
																																				{
																																					if (config == null)
																																					{
																																						InGameEventConfiguration created = new InGameEventConfiguration();
																																						ProtoReader.NoteObject(created, reader);
																																						config = created;
																																					}
																																					string value = reader.ReadString();
																																					if (value != null)
																																					{
																																						config.pushNotificationI18N = value;
																																					}
																																				}
																																			}
																																			else
																																			{
																																				if (config == null)
																																				{
																																					InGameEventConfiguration created = new InGameEventConfiguration();
																																					ProtoReader.NoteObject(created, reader);
																																					config = created;
																																				}
																																				// A null list is created and stored on config before
																																				// reading. An existing list is reused, so merging
																																				// appends: 2 existing entries plus 3 read gives 5.
																																				List<string> items = config.pushNotificationID;
																																				if (items == null)
																																				{
																																					items = (config.pushNotificationID = new List<string>());
																																				}
																																				// The current field number is captured so the loop
																																				// below can recognise further entries of this same
																																				// field.
																																				int fieldNumber = reader.FieldNumber;
																																				// The do-while reads the value whose header was
																																				// already consumed by the outer loop.
																																				// TryReadFieldHeader then consumes the next header
																																				// only if it has the same number.
																																				do
																																				{
																																					items.Add(reader.ReadString());
																																				}
																																				while (reader.TryReadFieldHeader(fieldNumber));
																																			}
																																		}
																																		else
																																		{
																																			if (config == null)
																																			{
																																				InGameEventConfiguration created = new InGameEventConfiguration();
																																				ProtoReader.NoteObject(created, reader);
																																				config = created;
																																			}
																																			string value = reader.ReadString();
																																			if (value != null)
																																			{
																																				config.assetEventAudioDictionaryName = value;
																																			}
																																		}
																																	}
																																	else
																																	{
																																		if (config == null)
																																		{
																																			InGameEventConfiguration created = new InGameEventConfiguration();
																																			ProtoReader.NoteObject(created, reader);
																																			config = created;
																																		}
																																		string value = reader.ReadString();
																																		if (value != null)
																																		{
																																			config.eventCurrencyID = value;
																																		}
																																	}
																																}
																																else
																																{
																																	if (config == null)
																																	{
																																		InGameEventConfiguration created = new InGameEventConfiguration();
																																		ProtoReader.NoteObject(created, reader);
																																		config = created;
																																	}
																																	string value = reader.ReadString();
																																	if (value != null)
																																	{
																																		config.eventAudioID = value;
																																	}
																																}
																															}
																															else
																															{
																																if (config == null)
																																{
																																	InGameEventConfiguration created = new InGameEventConfiguration();
																																	ProtoReader.NoteObject(created, reader);
																																	config = created;
																																}
																																// Field 29 uses the same create-or-append list
																																// handling, including the adjacent-header loop
																																// below.
																																List<string> items = config.achievementsIDS;
																																if (items == null)
																																{
																																	items = (config.achievementsIDS = new List<string>());
																																}
																																int fieldNumber = reader.FieldNumber;
																																do
																																{
																																	items.Add(reader.ReadString());
																																}
																																while (reader.TryReadFieldHeader(fieldNumber));
																															}
																														}
																														else
																														{
																															if (config == null)
																															{
																																InGameEventConfiguration created = new InGameEventConfiguration();
																																ProtoReader.NoteObject(created, reader);
																																config = created;
																															}
																															// Field 28 follows the same pattern. A null list on
																															// a new object becomes a list holding only the
																															// entries read from this message.
																															List<string> items = config.eventLootPieces;
																															if (items == null)
																															{
																																items = (config.eventLootPieces = new List<string>());
																															}
																															int fieldNumber = reader.FieldNumber;
																															do
																															{
																																items.Add(reader.ReadString());
																															}
																															while (reader.TryReadFieldHeader(fieldNumber));
																														}
																													}
																													else
																													{
																														if (config == null)
																														{
																															InGameEventConfiguration created = new InGameEventConfiguration();
																															ProtoReader.NoteObject(created, reader);
																															config = created;
																														}
																														string value = reader.ReadString();
																														if (value != null)
																														{
																															config.eventCurrencyConfigID = value;
																														}
																													}
																												}
																												else
																												{
																													if (config == null)
																													{
																														InGameEventConfiguration created = new InGameEventConfiguration();
																														ProtoReader.NoteObject(created, reader);
																														config = created;
																													}
																													string value = reader.ReadString();
																													if (value != null)
																													{
																														config.eventReputationConfigID = value;
																													}
																												}
																											}
																											else
																											{
																												if (config == null)
																												{
																													InGameEventConfiguration created = new InGameEventConfiguration();
																													ProtoReader.NoteObject(created, reader);
																													config = created;
																												}
																												string value = reader.ReadString();
																												if (value != null)
																												{
																													config.eventTournamentID = value;
																												}
																											}
																										}
																										else
																										{
																											if (config == null)
																											{
																												InGameEventConfiguration created = new InGameEventConfiguration();
																												ProtoReader.NoteObject(created, reader);
																												config = created;
																											}
																											string value = reader.ReadString();
																											if (value != null)
																											{
																												config.eventContentConfigID = value;
																											}
																										}
																									}
																									else
																									{
																										if (config == null)
																										{
																											InGameEventConfiguration created = new InGameEventConfiguration();
																											ProtoReader.NoteObject(created, reader);
																											config = created;
																										}
																										string value = reader.ReadString();
																										if (value != null)
																										{
																											config.eventTextConfigID = value;
																										}
																									}
																								}
																								else
																								{
																									if (config == null)
																									{
																										InGameEventConfiguration created = new InGameEventConfiguration();
																										ProtoReader.NoteObject(created, reader);
																										config = created;
																									}
																									string value = reader.ReadString();
																									if (value != null)
																									{
																										config.eventLayoutConfigID = value;
																									}
																								}
																							}
																							else
																							{
																								if (config == null)
																								{
																									InGameEventConfiguration created = new InGameEventConfiguration();
																									ProtoReader.NoteObject(created, reader);
																									config = created;
																								}
																								string value = reader.ReadString();
																								if (value != null)
																								{
																									config.assetEventDictionaryName = value;
																								}
																							}
																						}
																						else
																						{
																							if (config == null)
																							{
																								InGameEventConfiguration created = new InGameEventConfiguration();
																								ProtoReader.NoteObject(created, reader);
																								config = created;
																							}
																							string value = reader.ReadString();
																							if (value != null)
																							{
																								config.distantServerURL = value;
																							}
																						}
																					}
																					else
																					{
																						if (config == null)
																						{
																							InGameEventConfiguration created = new InGameEventConfiguration();
																							ProtoReader.NoteObject(created, reader);
																							config = created;
																						}
																						string value = reader.ReadString();
																						if (value != null)
																						{
																							config.localAssetBundleName = value;
																						}
																					}
																				}
																				else
																				{
																					if (config == null)
																					{
																						InGameEventConfiguration created = new InGameEventConfiguration();
																						ProtoReader.NoteObject(created, reader);
																						config = created;
																					}
																					string value = reader.ReadString();
																					if (value != null)
																					{
																						config.remoteAssetBundleName = value;
																					}
																				}
																			}
																			else
																			{
																				if (config == null)
																				{
																					InGameEventConfiguration created = new InGameEventConfiguration();
																					ProtoReader.NoteObject(created, reader);
																					config = created;
																				}
																				// Field 17 is read as an Int32 varint, matching how
																				// Write emits it.
																				config.assetBundleID = reader.ReadInt32();
																			}
																		}
																		else
																		{
																			if (config == null)
																			{
																				InGameEventConfiguration created = new InGameEventConfiguration();
																				ProtoReader.NoteObject(created, reader);
																				config = created;
																			}
																			// Field 16 uses the same list handling. Its entries
																			// read in one pass when the writer emitted them back
																			// to back.
																			List<string> items = config.segmentationList;
																			if (items == null)
																			{
																				items = (config.segmentationList = new List<string>());
																			}
																			int fieldNumber = reader.FieldNumber;
																			do
																			{
																				items.Add(reader.ReadString());
																			}
																			while (reader.TryReadFieldHeader(fieldNumber));
																		}
																	}
																	else
																	{
																		if (config == null)
																		{
																			InGameEventConfiguration created = new InGameEventConfiguration();
																			ProtoReader.NoteObject(created, reader);
																			config = created;
																		}
																		config.eventPriority = reader.ReadInt32();
																	}
																}
																else
																{
																	if (config == null)
																	{
																		InGameEventConfiguration created = new InGameEventConfiguration();
																		ProtoReader.NoteObject(created, reader);
																		config = created;
																	}
																	config.disappearanceTime = reader.ReadInt32();
																}
															}
															else
															{
																if (config == null)
																{
																	InGameEventConfiguration created = new InGameEventConfiguration();
																	ProtoReader.NoteObject(created, reader);
																	config = created;
																}
																config.remainingTimeEventWarning = reader.ReadInt32();
															}
														}
														else
														{
															if (config == null)
															{
																InGameEventConfiguration created = new InGameEventConfiguration();
																ProtoReader.NoteObject(created, reader);
																config = created;
															}
															config.timeDuration = reader.ReadInt32();
														}
													}
													else
													{
														if (config == null)
														{
															InGameEventConfiguration created = new InGameEventConfiguration();
															ProtoReader.NoteObject(created, reader);
															config = created;
														}
														// ReadDouble consumes exactly 8 bytes, matching the
														// Fixed64 header that Write puts on field 11.
														config.startDate = reader.ReadDouble();
													}
												}
												else
												{
													if (config == null)
													{
														InGameEventConfiguration created = new InGameEventConfiguration();
														ProtoReader.NoteObject(created, reader);
														config = created;
													}
													config.timeReference = reader.ReadInt32();
												}
											}
											else
											{
												if (config == null)
												{
													InGameEventConfiguration created = new InGameEventConfiguration();
													ProtoReader.NoteObject(created, reader);
													config = created;
												}
												string value = reader.ReadString();
												if (value != null)
												{
													config.campaignID = value;
												}
											}
										}
										else
										{
											if (config == null)
											{
												InGameEventConfiguration created = new InGameEventConfiguration();
												ProtoReader.NoteObject(created, reader);
												config = created;
											}
											config.lastAvailableRank = reader.ReadInt32();
										}
									}
									else
									{
										if (config == null)
										{
											InGameEventConfiguration created = new InGameEventConfiguration();
											ProtoReader.NoteObject(created, reader);
											config = created;
										}
										config.firstAvailableRank = reader.ReadInt32();
									}
								}
								else
								{
									if (config == null)
									{
										InGameEventConfiguration created = new InGameEventConfiguration();
										ProtoReader.NoteObject(created, reader);
										config = created;
									}
									config.lastAvailableWeek = reader.ReadInt32();
								}
							}
							else
							{
								if (config == null)
								{
									InGameEventConfiguration created = new InGameEventConfiguration();
									ProtoReader.NoteObject(created, reader);
									config = created;
								}
								config.lastAvailableYear = reader.ReadInt32();
							}
						}
						else
						{
							if (config == null)
							{
								InGameEventConfiguration created = new InGameEventConfiguration();
								ProtoReader.NoteObject(created, reader);
								config = created;
							}
							config.firstAvailableWeek = reader.ReadInt32();
						}
					}
					else
					{
						if (config == null)
						{
							InGameEventConfiguration created = new InGameEventConfiguration();
							ProtoReader.NoteObject(created, reader);
							config = created;
						}
						config.firstAvailableYear = reader.ReadInt32();
					}
				}
				else
				{
					if (config == null)
					{
						InGameEventConfiguration created = new InGameEventConfiguration();
						ProtoReader.NoteObject(created, reader);
						config = created;
					}
					// ReadBoolean reads field 2; absence in the stream leaves the object's current
					// value.
					config.enabled = reader.ReadBoolean();
				}
			}
			else
			{
				if (config == null)
				{
					InGameEventConfiguration created = new InGameEventConfiguration();
					ProtoReader.NoteObject(created, reader);
					config = created;
				}
				string value = reader.ReadString();
				if (value != null)
				{
					// Field 1 is handled in the outermost else, because it is the first number the
					// chain tests.
					config.eventCampaignConfigID = value;
				}
			}
		}
		// Reached when the message had no fields at all and no object was passed in. A zero-length
		// input therefore yields a fresh, registered instance rather than null.
		if (config == null)
		{
			InGameEventConfiguration created = new InGameEventConfiguration();
			ProtoReader.NoteObject(created, reader);
			config = created;
		}
		// When a non-null config was passed in, this is that same instance, now updated in place.
		return config;
	}

	/// <summary>
	/// Writes an InGameEventContentConfiguration as three fields: two strings, then one repeated
	/// string list, followed by any extension data. The same defaults are skipped as in the larger
	/// writer.
	/// </summary>
	private static void Write(InGameEventContentConfiguration config, ProtoWriter writer)
	{
		// As with the other writer, an exact type match is required, and a subtype instance raises
		// an exception before anything is written.
		if (config.GetType() != typeof(InGameEventContentConfiguration))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(InGameEventContentConfiguration), config.GetType());
		}
		// Field 1 is written only when non-null and non-empty, with the single-byte tag 0x0A.
		string eventContentConfigId = config.eventContentConfigID;
		if (eventContentConfigId != null && eventContentConfigId != "")
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
			ProtoWriter.WriteString(eventContentConfigId, writer);
		}
		// Field 2 follows the same rule, with tag (2 << 3) | 2 = 0x12.
		string finalBossId = config.finalBossID;
		if (finalBossId != null && finalBossId != "")
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
			ProtoWriter.WriteString(finalBossId, writer);
		}
		// Field 3 is an unpacked repeated field. Each element gets tag 0x1A followed by its length
		// and bytes, and a null or empty list writes nothing.
		List<string> opponentIds = config.opponentsID;
		if (opponentIds != null)
		{
			foreach (string opponentId in opponentIds)
			{
				ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
				ProtoWriter.WriteString(opponentId, writer);
			}
		}
		// Appends any unknown fields stored on this object, after the three known ones, so they
		// are not lost when the object is written back out.
		ProtoWriter.AppendExtensionData(config, writer);
	}
}
