/*
 * Decodes and encodes protobuf-net messages for an in-game notification configuration, its
 * zone-type enum and a set of initial player parameters, working directly on a ProtoReader or
 * ProtoWriter supplied by the caller. The configuration reader loops over field headers, fills
 * fields 1 to 4 and keeps any other field as extension data. Each zone-type value read, whether
 * alone, as a list item or as the nested enum, passes through the same fixed mapping of wire
 * numbers 0 to 25 to enum members. The zone-type writer uses the reverse of that mapping. The
 * player-parameter writer emits scalar fields only when they are non-zero, and nests list items as
 * length-prefixed sub-messages through the Write overloads for those item types.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class ProtoSerializer : TypeModel
{
		/// <summary>
		/// Builds a configuration from the reader's current message, or adds to the instance passed
		/// in. The object is created only when the first field arrives, or at the end if no field
		/// arrives, so the returned value is never null. A header that can't be used as 1, 2, 3 or
		/// 4 falls through to the extension-data path below the switch.
		/// </summary>
		private static LorriTra.DataModel.InGameNotificationConfiguration Read(LorriTra.DataModel.InGameNotificationConfiguration value, ProtoReader source)
		{

			int num;
			// ReadFieldHeader yields 0 when the message or enclosing sub-item has no more fields,
			// which ends the loop.
			while ((num = source.ReadFieldHeader()) > 0)
			{
				int num2;
				switch (num)
				{
				case 1:
				{
					// Every case repeats this lazy creation, so whichever field comes first
					// creates the object. It is registered with the reader through NoteObject
					// before any field is assigned to it.
					if (value == null)
					{
						LorriTra.DataModel.InGameNotificationConfiguration result = new LorriTra.DataModel.InGameNotificationConfiguration();
						ProtoReader.NoteObject(result, source);
						value = result;
					}
					// The zone type arrives as a varint and is mapped explicitly, not cast. For
					// example, wire value 8 becomes FacebookLikeNotification and 25 becomes
					// SettingsDataPrivacySettings.
					num2 = source.ReadInt32();
					LorriTra.DataModel.InGameNotificationZoneType instance;
					switch (num2)
					{
					case 0:
						instance = LorriTra.DataModel.InGameNotificationZoneType.Invalid;
						break;
					case 1:
						instance = LorriTra.DataModel.InGameNotificationZoneType.SettingsTabGameOptions;
						break;
					case 2:
						instance = LorriTra.DataModel.InGameNotificationZoneType.SettingsTabGameSave;
						break;
					case 3:
						instance = LorriTra.DataModel.InGameNotificationZoneType.SettingsTabCustomerSupport;
						break;
					case 4:
						instance = LorriTra.DataModel.InGameNotificationZoneType.SettingsSaveCloud;
						break;
					case 5:
						instance = LorriTra.DataModel.InGameNotificationZoneType.SettingsSupport;
						break;
					case 6:
						instance = LorriTra.DataModel.InGameNotificationZoneType.HelpshiftNotification;
						break;
					case 7:
						instance = LorriTra.DataModel.InGameNotificationZoneType.HelpshiftMailBoxNotification;
						break;
					case 8:
						instance = LorriTra.DataModel.InGameNotificationZoneType.FacebookLikeNotification;
						break;
					case 9:
						instance = LorriTra.DataModel.InGameNotificationZoneType.FacebookAutosaveNotification;
						break;
					case 10:
						instance = LorriTra.DataModel.InGameNotificationZoneType.SettingsMain;
						break;
					case 11:
						instance = LorriTra.DataModel.InGameNotificationZoneType.BankWorldmapButton;
						break;
					case 12:
						instance = LorriTra.DataModel.InGameNotificationZoneType.BankScAdUnitNotification;
						break;
					case 13:
						instance = LorriTra.DataModel.InGameNotificationZoneType.BankHcAdUnitNotification;
						break;
					case 14:
						instance = LorriTra.DataModel.InGameNotificationZoneType.BankSpecialCoachNotification;
						break;
					case 15:
						instance = LorriTra.DataModel.InGameNotificationZoneType.BankSpecialAgentNotification;
						break;
					case 16:
						instance = LorriTra.DataModel.InGameNotificationZoneType.BankUnlimitedChestsNotification;
						break;
					case 17:
						instance = LorriTra.DataModel.InGameNotificationZoneType.SettingsSaveFacebook;
						break;
					case 18:
						instance = LorriTra.DataModel.InGameNotificationZoneType.BankWorldMapChestGoodDeal;
						break;
					case 19:
						instance = LorriTra.DataModel.InGameNotificationZoneType.BankHeaderChestGoodDeal;
						break;
					case 20:
						instance = LorriTra.DataModel.InGameNotificationZoneType.BankHeaderChestNotification;
						break;
					case 21:
						instance = LorriTra.DataModel.InGameNotificationZoneType.SettingsDownloadPersistentAssets;
						break;
					case 22:
						instance = LorriTra.DataModel.InGameNotificationZoneType.InGameEventButtonWorldMap;
						break;
					case 23:
						instance = LorriTra.DataModel.InGameNotificationZoneType.RegChestRecommendationNotification;
						break;
					case 24:
						instance = LorriTra.DataModel.InGameNotificationZoneType.SettingsDataPrivacy;
						break;
					case 25:
						instance = LorriTra.DataModel.InGameNotificationZoneType.SettingsDataPrivacySettings;
						break;
					// Any number outside 0 to 25 is passed to ThrowEnumException. The default
					// assignment only satisfies C# definite-assignment rules for the variable.
					default:
						source.ThrowEnumException(typeof(LorriTra.DataModel.InGameNotificationZoneType), num2);
						instance = default(LorriTra.DataModel.InGameNotificationZoneType);
						break;
					}
					value.notificationType = instance;
					continue;
				}
				case 2:
				{
					if (value == null)
					{
						LorriTra.DataModel.InGameNotificationConfiguration result2 = new LorriTra.DataModel.InGameNotificationConfiguration();
						ProtoReader.NoteObject(result2, source);
						value = result2;
					}
					// A null string leaves the current onUpdateEventName as it was. Any non-null
					// string, including an empty one, replaces it.
					string text = source.ReadString();
					if (text != null)
					{
						value.onUpdateEventName = text;
					}
					continue;
				}
				case 3:
				{
					if (value == null)
					{
						LorriTra.DataModel.InGameNotificationConfiguration result3 = new LorriTra.DataModel.InGameNotificationConfiguration();
						ProtoReader.NoteObject(result3, source);
						value = result3;
					}
					// When the object already holds a list, zones are appended to it. Reading into
					// an existing instance therefore adds to its zones and does not clear them.
					List<LorriTra.DataModel.InGameNotificationZoneType> list = value.affiliatedZones;
					if (list == null)
					{
						list = new List<LorriTra.DataModel.InGameNotificationZoneType>();
					}
					// Repeated field 3 can arrive in two encodings. The unpacked form has one
					// varint per header. The packed form is a single length-delimited block of
					// varints, marked by WireType.String.
					if (source.WireType != WireType.String)
					{
						int fieldNumber = source.FieldNumber;
						// The field number is kept so the do-while can consume further headers of
						// the same field in a row. For example, three consecutive field-3 varints
						// add three zones in one pass of the outer loop.
						do
						{
							List<LorriTra.DataModel.InGameNotificationZoneType> list2 = list;
							num2 = source.ReadInt32();
							LorriTra.DataModel.InGameNotificationZoneType instance2;
							switch (num2)
							{
							case 0:
								instance2 = LorriTra.DataModel.InGameNotificationZoneType.Invalid;
								break;
							case 1:
								instance2 = LorriTra.DataModel.InGameNotificationZoneType.SettingsTabGameOptions;
								break;
							case 2:
								instance2 = LorriTra.DataModel.InGameNotificationZoneType.SettingsTabGameSave;
								break;
							case 3:
								instance2 = LorriTra.DataModel.InGameNotificationZoneType.SettingsTabCustomerSupport;
								break;
							case 4:
								instance2 = LorriTra.DataModel.InGameNotificationZoneType.SettingsSaveCloud;
								break;
							case 5:
								instance2 = LorriTra.DataModel.InGameNotificationZoneType.SettingsSupport;
								break;
							case 6:
								instance2 = LorriTra.DataModel.InGameNotificationZoneType.HelpshiftNotification;
								break;
							case 7:
								instance2 = LorriTra.DataModel.InGameNotificationZoneType.HelpshiftMailBoxNotification;
								break;
							case 8:
								instance2 = LorriTra.DataModel.InGameNotificationZoneType.FacebookLikeNotification;
								break;
							case 9:
								instance2 = LorriTra.DataModel.InGameNotificationZoneType.FacebookAutosaveNotification;
								break;
							case 10:
								instance2 = LorriTra.DataModel.InGameNotificationZoneType.SettingsMain;
								break;
							case 11:
								instance2 = LorriTra.DataModel.InGameNotificationZoneType.BankWorldmapButton;
								break;
							case 12:
								instance2 = LorriTra.DataModel.InGameNotificationZoneType.BankScAdUnitNotification;
								break;
							case 13:
								instance2 = LorriTra.DataModel.InGameNotificationZoneType.BankHcAdUnitNotification;
								break;
							case 14:
								instance2 = LorriTra.DataModel.InGameNotificationZoneType.BankSpecialCoachNotification;
								break;
							case 15:
								instance2 = LorriTra.DataModel.InGameNotificationZoneType.BankSpecialAgentNotification;
								break;
							case 16:
								instance2 = LorriTra.DataModel.InGameNotificationZoneType.BankUnlimitedChestsNotification;
								break;
							case 17:
								instance2 = LorriTra.DataModel.InGameNotificationZoneType.SettingsSaveFacebook;
								break;
							case 18:
								instance2 = LorriTra.DataModel.InGameNotificationZoneType.BankWorldMapChestGoodDeal;
								break;
							case 19:
								instance2 = LorriTra.DataModel.InGameNotificationZoneType.BankHeaderChestGoodDeal;
								break;
							case 20:
								instance2 = LorriTra.DataModel.InGameNotificationZoneType.BankHeaderChestNotification;
								break;
							case 21:
								instance2 = LorriTra.DataModel.InGameNotificationZoneType.SettingsDownloadPersistentAssets;
								break;
							case 22:
								instance2 = LorriTra.DataModel.InGameNotificationZoneType.InGameEventButtonWorldMap;
								break;
							case 23:
								instance2 = LorriTra.DataModel.InGameNotificationZoneType.RegChestRecommendationNotification;
								break;
							case 24:
								instance2 = LorriTra.DataModel.InGameNotificationZoneType.SettingsDataPrivacy;
								break;
							case 25:
								instance2 = LorriTra.DataModel.InGameNotificationZoneType.SettingsDataPrivacySettings;
								break;
							default:
								source.ThrowEnumException(typeof(LorriTra.DataModel.InGameNotificationZoneType), num2);
								instance2 = default(LorriTra.DataModel.InGameNotificationZoneType);
								break;
							}
							list2.Add(instance2);
						}
						while (source.TryReadFieldHeader(fieldNumber));
					}
					else
					{
						// StartSubItem reads the block length and limits reading to it.
						// HasSubValue stays true while bytes remain inside that block. For
						// example, a packed block holding 3 and 11 appends
						// SettingsTabCustomerSupport and then BankWorldmapButton.
						SubItemToken token = ProtoReader.StartSubItem(source);
						while (ProtoReader.HasSubValue(WireType.Variant, source))
						{
							List<LorriTra.DataModel.InGameNotificationZoneType> list3 = list;
							num2 = source.ReadInt32();
							LorriTra.DataModel.InGameNotificationZoneType instance3;
							switch (num2)
							{
							case 0:
								instance3 = LorriTra.DataModel.InGameNotificationZoneType.Invalid;
								break;
							case 1:
								instance3 = LorriTra.DataModel.InGameNotificationZoneType.SettingsTabGameOptions;
								break;
							case 2:
								instance3 = LorriTra.DataModel.InGameNotificationZoneType.SettingsTabGameSave;
								break;
							case 3:
								instance3 = LorriTra.DataModel.InGameNotificationZoneType.SettingsTabCustomerSupport;
								break;
							case 4:
								instance3 = LorriTra.DataModel.InGameNotificationZoneType.SettingsSaveCloud;
								break;
							case 5:
								instance3 = LorriTra.DataModel.InGameNotificationZoneType.SettingsSupport;
								break;
							case 6:
								instance3 = LorriTra.DataModel.InGameNotificationZoneType.HelpshiftNotification;
								break;
							case 7:
								instance3 = LorriTra.DataModel.InGameNotificationZoneType.HelpshiftMailBoxNotification;
								break;
							case 8:
								instance3 = LorriTra.DataModel.InGameNotificationZoneType.FacebookLikeNotification;
								break;
							case 9:
								instance3 = LorriTra.DataModel.InGameNotificationZoneType.FacebookAutosaveNotification;
								break;
							case 10:
								instance3 = LorriTra.DataModel.InGameNotificationZoneType.SettingsMain;
								break;
							case 11:
								instance3 = LorriTra.DataModel.InGameNotificationZoneType.BankWorldmapButton;
								break;
							case 12:
								instance3 = LorriTra.DataModel.InGameNotificationZoneType.BankScAdUnitNotification;
								break;
							case 13:
								instance3 = LorriTra.DataModel.InGameNotificationZoneType.BankHcAdUnitNotification;
								break;
							case 14:
								instance3 = LorriTra.DataModel.InGameNotificationZoneType.BankSpecialCoachNotification;
								break;
							case 15:
								instance3 = LorriTra.DataModel.InGameNotificationZoneType.BankSpecialAgentNotification;
								break;
							case 16:
								instance3 = LorriTra.DataModel.InGameNotificationZoneType.BankUnlimitedChestsNotification;
								break;
							case 17:
								instance3 = LorriTra.DataModel.InGameNotificationZoneType.SettingsSaveFacebook;
								break;
							case 18:
								instance3 = LorriTra.DataModel.InGameNotificationZoneType.BankWorldMapChestGoodDeal;
								break;
							case 19:
								instance3 = LorriTra.DataModel.InGameNotificationZoneType.BankHeaderChestGoodDeal;
								break;
							case 20:
								instance3 = LorriTra.DataModel.InGameNotificationZoneType.BankHeaderChestNotification;
								break;
							case 21:
								instance3 = LorriTra.DataModel.InGameNotificationZoneType.SettingsDownloadPersistentAssets;
								break;
							case 22:
								instance3 = LorriTra.DataModel.InGameNotificationZoneType.InGameEventButtonWorldMap;
								break;
							case 23:
								instance3 = LorriTra.DataModel.InGameNotificationZoneType.RegChestRecommendationNotification;
								break;
							case 24:
								instance3 = LorriTra.DataModel.InGameNotificationZoneType.SettingsDataPrivacy;
								break;
							case 25:
								instance3 = LorriTra.DataModel.InGameNotificationZoneType.SettingsDataPrivacySettings;
								break;
							default:
								source.ThrowEnumException(typeof(LorriTra.DataModel.InGameNotificationZoneType), num2);
								instance3 = default(LorriTra.DataModel.InGameNotificationZoneType);
								break;
							}
							list3.Add(instance3);
						}
						// EndSubItem must pair with the token from StartSubItem. It closes the
						// length-limited region so the outer loop resumes after the packed block.
						ProtoReader.EndSubItem(token, source);
					}
					continue;
				}
				// The count limit is stored exactly as read. Zero, negative and large values are
				// all accepted, and a repeated field 4 overwrites the earlier value.
				case 4:
					if (value == null)
					{
						LorriTra.DataModel.InGameNotificationConfiguration result4 = new LorriTra.DataModel.InGameNotificationConfiguration();
						ProtoReader.NoteObject(result4, source);
						value = result4;
					}
					num2 = source.ReadInt32();
					value.notificationCountLimit = num2;
					continue;
				}
				// Reached only for field numbers the switch does not handle. The object is still
				// created here, so a message holding only unknown fields still yields an instance
				// to carry them.
				if (value == null)
				{
					LorriTra.DataModel.InGameNotificationConfiguration result5 = new LorriTra.DataModel.InGameNotificationConfiguration();
					ProtoReader.NoteObject(result5, source);
					value = result5;
				}
				// AppendExtensionData keeps the unknown field's bytes with the object instead of
				// discarding them.
				source.AppendExtensionData(value);
			}
			// An empty message, or one with no fields at all, produces a fresh default instance,
			// so callers never receive null.
			if (value == null)
			{
				LorriTra.DataModel.InGameNotificationConfiguration result6 = new LorriTra.DataModel.InGameNotificationConfiguration();
				ProtoReader.NoteObject(result6, source);
				value = result6;
			}
			// When a caller passed a non-null value, this is that same object with the fields it
			// read applied on top.
			return value;
		}

		/// <summary>
		/// Emits a zone type as field 1 with varint wire type, using the reverse of the read
		/// mapping. For example, SettingsMain is written as 10 and BankHeaderChestNotification as
		/// 20. A value that round-trips through this method and the matching Read returns the same
		/// member.
		/// </summary>
		private static void Write(LorriTra.DataModel.InGameNotificationZoneType value, ProtoWriter dest)
		{
			// The header is written before the value is checked. A value outside the listed
			// members reaches ThrowEnumException after the header is already in the output.
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			switch (value)
			{
			case LorriTra.DataModel.InGameNotificationZoneType.Invalid:
				ProtoWriter.WriteInt32(0, dest);
				break;
			case LorriTra.DataModel.InGameNotificationZoneType.SettingsTabGameOptions:
				ProtoWriter.WriteInt32(1, dest);
				break;
			case LorriTra.DataModel.InGameNotificationZoneType.SettingsTabGameSave:
				ProtoWriter.WriteInt32(2, dest);
				break;
			case LorriTra.DataModel.InGameNotificationZoneType.SettingsTabCustomerSupport:
				ProtoWriter.WriteInt32(3, dest);
				break;
			case LorriTra.DataModel.InGameNotificationZoneType.SettingsSaveCloud:
				ProtoWriter.WriteInt32(4, dest);
				break;
			case LorriTra.DataModel.InGameNotificationZoneType.SettingsSupport:
				ProtoWriter.WriteInt32(5, dest);
				break;
			case LorriTra.DataModel.InGameNotificationZoneType.HelpshiftNotification:
				ProtoWriter.WriteInt32(6, dest);
				break;
			case LorriTra.DataModel.InGameNotificationZoneType.HelpshiftMailBoxNotification:
				ProtoWriter.WriteInt32(7, dest);
				break;
			case LorriTra.DataModel.InGameNotificationZoneType.FacebookLikeNotification:
				ProtoWriter.WriteInt32(8, dest);
				break;
			case LorriTra.DataModel.InGameNotificationZoneType.FacebookAutosaveNotification:
				ProtoWriter.WriteInt32(9, dest);
				break;
			case LorriTra.DataModel.InGameNotificationZoneType.SettingsMain:
				ProtoWriter.WriteInt32(10, dest);
				break;
			case LorriTra.DataModel.InGameNotificationZoneType.BankWorldmapButton:
				ProtoWriter.WriteInt32(11, dest);
				break;
			case LorriTra.DataModel.InGameNotificationZoneType.BankScAdUnitNotification:
				ProtoWriter.WriteInt32(12, dest);
				break;
			case LorriTra.DataModel.InGameNotificationZoneType.BankHcAdUnitNotification:
				ProtoWriter.WriteInt32(13, dest);
				break;
			case LorriTra.DataModel.InGameNotificationZoneType.BankSpecialCoachNotification:
				ProtoWriter.WriteInt32(14, dest);
				break;
			case LorriTra.DataModel.InGameNotificationZoneType.BankSpecialAgentNotification:
				ProtoWriter.WriteInt32(15, dest);
				break;
			case LorriTra.DataModel.InGameNotificationZoneType.BankUnlimitedChestsNotification:
				ProtoWriter.WriteInt32(16, dest);
				break;
			case LorriTra.DataModel.InGameNotificationZoneType.SettingsSaveFacebook:
				ProtoWriter.WriteInt32(17, dest);
				break;
			case LorriTra.DataModel.InGameNotificationZoneType.BankWorldMapChestGoodDeal:
				ProtoWriter.WriteInt32(18, dest);
				break;
			case LorriTra.DataModel.InGameNotificationZoneType.BankHeaderChestGoodDeal:
				ProtoWriter.WriteInt32(19, dest);
				break;
			case LorriTra.DataModel.InGameNotificationZoneType.BankHeaderChestNotification:
				ProtoWriter.WriteInt32(20, dest);
				break;
			case LorriTra.DataModel.InGameNotificationZoneType.SettingsDownloadPersistentAssets:
				ProtoWriter.WriteInt32(21, dest);
				break;
			case LorriTra.DataModel.InGameNotificationZoneType.InGameEventButtonWorldMap:
				ProtoWriter.WriteInt32(22, dest);
				break;
			case LorriTra.DataModel.InGameNotificationZoneType.RegChestRecommendationNotification:
				ProtoWriter.WriteInt32(23, dest);
				break;
			case LorriTra.DataModel.InGameNotificationZoneType.SettingsDataPrivacy:
				ProtoWriter.WriteInt32(24, dest);
				break;
			case LorriTra.DataModel.InGameNotificationZoneType.SettingsDataPrivacySettings:
				ProtoWriter.WriteInt32(25, dest);
				break;
			default:
				// Any enum value without a listed case, such as one produced by casting an
				// arbitrary integer, is passed to ThrowEnumException.
				ProtoWriter.ThrowEnumException(dest, value);
				break;
			}
		}

		/// <summary>
		/// Reads only the varint payload. The field header must already have been consumed by the
		/// caller. The passed-in value plays no part in the result.
		/// </summary>
		private static LorriTra.DataModel.InGameNotificationZoneType Read(LorriTra.DataModel.InGameNotificationZoneType value, ProtoReader source)
		{
			// This is the same number-to-member table used inside the configuration reader. For
			// example, 0 maps to Invalid and 12 maps to BankScAdUnitNotification.
			int num = source.ReadInt32();
			LorriTra.DataModel.InGameNotificationZoneType result;
			switch (num)
			{
			case 0:
				result = LorriTra.DataModel.InGameNotificationZoneType.Invalid;
				break;
			case 1:
				result = LorriTra.DataModel.InGameNotificationZoneType.SettingsTabGameOptions;
				break;
			case 2:
				result = LorriTra.DataModel.InGameNotificationZoneType.SettingsTabGameSave;
				break;
			case 3:
				result = LorriTra.DataModel.InGameNotificationZoneType.SettingsTabCustomerSupport;
				break;
			case 4:
				result = LorriTra.DataModel.InGameNotificationZoneType.SettingsSaveCloud;
				break;
			case 5:
				result = LorriTra.DataModel.InGameNotificationZoneType.SettingsSupport;
				break;
			case 6:
				result = LorriTra.DataModel.InGameNotificationZoneType.HelpshiftNotification;
				break;
			case 7:
				result = LorriTra.DataModel.InGameNotificationZoneType.HelpshiftMailBoxNotification;
				break;
			case 8:
				result = LorriTra.DataModel.InGameNotificationZoneType.FacebookLikeNotification;
				break;
			case 9:
				result = LorriTra.DataModel.InGameNotificationZoneType.FacebookAutosaveNotification;
				break;
			case 10:
				result = LorriTra.DataModel.InGameNotificationZoneType.SettingsMain;
				break;
			case 11:
				result = LorriTra.DataModel.InGameNotificationZoneType.BankWorldmapButton;
				break;
			case 12:
				result = LorriTra.DataModel.InGameNotificationZoneType.BankScAdUnitNotification;
				break;
			case 13:
				result = LorriTra.DataModel.InGameNotificationZoneType.BankHcAdUnitNotification;
				break;
			case 14:
				result = LorriTra.DataModel.InGameNotificationZoneType.BankSpecialCoachNotification;
				break;
			case 15:
				result = LorriTra.DataModel.InGameNotificationZoneType.BankSpecialAgentNotification;
				break;
			case 16:
				result = LorriTra.DataModel.InGameNotificationZoneType.BankUnlimitedChestsNotification;
				break;
			case 17:
				result = LorriTra.DataModel.InGameNotificationZoneType.SettingsSaveFacebook;
				break;
			case 18:
				result = LorriTra.DataModel.InGameNotificationZoneType.BankWorldMapChestGoodDeal;
				break;
			case 19:
				result = LorriTra.DataModel.InGameNotificationZoneType.BankHeaderChestGoodDeal;
				break;
			case 20:
				result = LorriTra.DataModel.InGameNotificationZoneType.BankHeaderChestNotification;
				break;
			case 21:
				result = LorriTra.DataModel.InGameNotificationZoneType.SettingsDownloadPersistentAssets;
				break;
			case 22:
				result = LorriTra.DataModel.InGameNotificationZoneType.InGameEventButtonWorldMap;
				break;
			case 23:
				result = LorriTra.DataModel.InGameNotificationZoneType.RegChestRecommendationNotification;
				break;
			case 24:
				result = LorriTra.DataModel.InGameNotificationZoneType.SettingsDataPrivacy;
				break;
			case 25:
				result = LorriTra.DataModel.InGameNotificationZoneType.SettingsDataPrivacySettings;
				break;
			default:
				// Numbers without a case are passed to ThrowEnumException. The default value is
				// assigned only so that result is definitely assigned before the return.
				source.ThrowEnumException(typeof(LorriTra.DataModel.InGameNotificationZoneType), num);
				result = default(LorriTra.DataModel.InGameNotificationZoneType);
				break;
			}
			return result;
		}

		/// <summary>
		/// Serializes the player parameters field by field, in field-number order from 1 to 12, and
		/// then appends any extension data. Numeric fields equal to zero and an empty or null
		/// playerECId produce no bytes. Lists are written unpacked, with one header per element.
		/// </summary>
		private static void Write(LorriTra.DataModel.InitialPlayerParameters obj, ProtoWriter dest)
		{
			// Only the exact type is accepted. An instance of a derived type is passed to
			// ThrowUnexpectedSubtype instead of being written with only its base fields.
			if (obj.GetType() != typeof(LorriTra.DataModel.InitialPlayerParameters))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(LorriTra.DataModel.InitialPlayerParameters), obj.GetType());
			}
			// Zero is the omitted default. A playerSC of 0 writes nothing, while 250 writes header
			// 1 followed by the varint 250. The same pattern holds for fields 2 to 6, 10 and 11.
			int num = obj.playerSC;
			if (num != 0)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
				ProtoWriter.WriteInt32(num, dest);
			}
			int num2 = obj.playerHC;
			if (num2 != 0)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
				ProtoWriter.WriteInt32(num2, dest);
			}
			int num3 = obj.xpLevel;
			if (num3 != 0)
			{
				ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
				ProtoWriter.WriteInt32(num3, dest);
			}
			int num4 = obj.xp;
			if (num4 != 0)
			{
				ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
				ProtoWriter.WriteInt32(num4, dest);
			}
			int num5 = obj.rankingPoints;
			if (num5 != 0)
			{
				ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
				ProtoWriter.WriteInt32(num5, dest);
			}
			int num6 = obj.tacticHandSize;
			if (num6 != 0)
			{
				ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
				ProtoWriter.WriteInt32(num6, dest);
			}
			// A null list and an empty list both write nothing, so a reader cannot tell the two
			// apart.
			List<LorriTra.DataModel.InitialPlayerParameters.TacticInstance> list = obj.inventoryTactics;
			if (list != null)
			{
				List<LorriTra.DataModel.InitialPlayerParameters.TacticInstance> list2 = list;
				int i = 0;
				while (i < list2.Count)
				{
					LorriTra.DataModel.InitialPlayerParameters.TacticInstance obj2 = list2[i];
					// Each tactic is its own field-7 entry with length-delimited wire type, so the
					// list's order is preserved on the wire.
					ProtoWriter.WriteFieldHeader(7, WireType.String, dest);
					// StartSubItem must come before the nested write and EndSubItem after it. The
					// token pairs them so the writer can set the length prefix of the nested
					// message.
					SubItemToken token = ProtoWriter.StartSubItem(obj2, dest);
					// Resolves to the Write overload for TacticInstance, which writes the tactic's
					// own fields inside the sub-item.
					Write(obj2, dest);
					ProtoWriter.EndSubItem(token, dest);
					i++;
				}
			}
			List<string> list3 = obj.equippedTactic;
			if (list3 != null)
			{
				List<string> list4 = list3;
				int j = 0;
				while (j < list4.Count)
				{
					// Each equipped-tactic string gets its own field-8 header. Strings are written
					// directly with no nesting, so no sub-item token is needed.
					string value = list4[j];
					ProtoWriter.WriteFieldHeader(8, WireType.String, dest);
					ProtoWriter.WriteString(value, dest);
					j++;
				}
			}
			List<LorriTra.DataModel.InitialPlayerParameters.SkillValue> list5 = obj.skillValues;
			if (list5 != null)
			{
				List<LorriTra.DataModel.InitialPlayerParameters.SkillValue> list6 = list5;
				int k = 0;
				while (k < list6.Count)
				{
					LorriTra.DataModel.InitialPlayerParameters.SkillValue obj3 = list6[k];
					// Skill values follow the same nested layout as tactics, but under field 9.
					// Each item is written by the Write overload for SkillValue between
					// StartSubItem and EndSubItem.
					ProtoWriter.WriteFieldHeader(9, WireType.String, dest);
					SubItemToken token2 = ProtoWriter.StartSubItem(obj3, dest);
					Write(obj3, dest);
					ProtoWriter.EndSubItem(token2, dest);
					k++;
				}
			}
			int num7 = obj.startAge;
			if (num7 != 0)
			{
				ProtoWriter.WriteFieldHeader(10, WireType.Variant, dest);
				ProtoWriter.WriteInt32(num7, dest);
			}
			int num8 = obj.playerECAmount;
			if (num8 != 0)
			{
				ProtoWriter.WriteFieldHeader(11, WireType.Variant, dest);
				ProtoWriter.WriteInt32(num8, dest);
			}
			string text = obj.playerECId;
			// Null and empty strings are both treated as absent, so neither writes field 12.
			if (text != null && text != "")
			{
				ProtoWriter.WriteFieldHeader(12, WireType.String, dest);
				ProtoWriter.WriteString(text, dest);
			}
			// Extension data is appended after all known fields. Unknown fields attached to the
			// object are written out again after fields 1 to 12.
			ProtoWriter.AppendExtensionData(obj, dest);
		}
}
