/*
 * Converts several game-state types to and from the protocol buffers wire format through
 * protobuf-net's ProtoReader and ProtoWriter, as overloads on the partial ProtoSerializer type
 * model. The message Write methods emit fields in ascending field number, skip most values that
 * equal their default, and finish by appending any stored extension data. Each message Read loops
 * over field headers, dispatches on the field number, creates the target object only when first
 * needed, and keeps unknown fields as extension data. Nested messages are framed by
 * StartSubItem/EndSubItem pairs and recurse into the Read or Write overload picked by the
 * parameter's static type. The NTUECheckPoint pair maps enum members to the fixed wire numbers 1,
 * 2 and 3.
 */
using System;
using ProtoBuf.Meta;
using ProtoBuf;
using System.Collections.Generic;


public sealed partial class ProtoSerializer : TypeModel {
		/// <summary>
		/// Fills obj from the reader, or builds a new one when obj is null, and returns it. Fields
		/// may arrive in any order. If a field number repeats, the later value overwrites the
		/// earlier one. Field 1 is an int64 timestamp, fields 2 and 4 are int32 counters, and
		/// fields 3 and 5 are booleans.
		/// </summary>
		private static LorriTra.DataModel.GameState.NotificationPopupStatus Read(LorriTra.DataModel.GameState.NotificationPopupStatus obj, ProtoReader protoReader)
		{
			int num;
			// ReadFieldHeader yields the next field number and returns zero or less at the end of
			// the current message, which ends the loop.
			while ((num = protoReader.ReadFieldHeader()) > 0)
			{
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
									// Every branch creates the object the same way before touching
									// it, so the first field read decides when the instance comes
									// into being.
									if (obj == null)
									{
										obj = new LorriTra.DataModel.GameState.NotificationPopupStatus();
										// Registers the new instance with the reader the moment it
										// exists, before any of its fields are filled.
										ProtoReader.NoteObject(obj, protoReader);
									}
									// Any field number other than 1 to 5 is kept as extension data
									// on the object rather than dropped, so a later Write can emit
									// it again.
									protoReader.AppendExtensionData(obj);
								}
								else
								{
									if (obj == null)
									{
										obj = new LorriTra.DataModel.GameState.NotificationPopupStatus();
										ProtoReader.NoteObject(obj, protoReader);
									}
									// Booleans travel as varints, so a field 5 value of 0 reads
									// back as false and any other value as true.
									bool flag = protoReader.ReadBoolean();
									obj.hasStartedNewTimer = flag;
								}
							}
							else
							{
								if (obj == null)
								{
									obj = new LorriTra.DataModel.GameState.NotificationPopupStatus();
									ProtoReader.NoteObject(obj, protoReader);
								}
								int num2 = protoReader.ReadInt32();
								obj.numbersOfTimersStartedSinceLastNotif = num2;
							}
						}
						else
						{
							if (obj == null)
							{
								obj = new LorriTra.DataModel.GameState.NotificationPopupStatus();
								ProtoReader.NoteObject(obj, protoReader);
							}
							bool flag2 = protoReader.ReadBoolean();
							obj.hasAcceptedNotifications = flag2;
						}
					}
					else
					{
						if (obj == null)
						{
							obj = new LorriTra.DataModel.GameState.NotificationPopupStatus();
							ProtoReader.NoteObject(obj, protoReader);
						}
						int num3 = protoReader.ReadInt32();
						obj.notificationPopupSpamIndex = num3;
					}
				}
				else
				{
					if (obj == null)
					{
						obj = new LorriTra.DataModel.GameState.NotificationPopupStatus();
						ProtoReader.NoteObject(obj, protoReader);
					}
					// Field 1 is read as a 64-bit signed varint, so values beyond the int range
					// survive intact.
					long num4 = protoReader.ReadInt64();
					obj.lastTimeSinceNotificationPopup = num4;
				}
			}
			// An empty message, or one that is null on entry and carries no fields, still yields a
			// fresh registered instance, so callers never get null back.
			if (obj == null)
			{
				obj = new LorriTra.DataModel.GameState.NotificationPopupStatus();
				ProtoReader.NoteObject(obj, protoReader);
			}
			return obj;
		}

		/// <summary>
		/// Writes the enum as field 1 with varint wire type, mapping each known member to a fixed
		/// wire number. For example, PlayerCreated goes on the wire as the field 1 header followed
		/// by the varint 3.
		/// </summary>
		private static void Write(LorriTra.DataModel.GameState.NTUECheckPoint value, ProtoWriter protoWriter)
		{
			// The header is written before the member is checked, so the field header is already
			// in the stream when an unmapped value reaches the throw below.
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, protoWriter);
			if (value == LorriTra.DataModel.GameState.NTUECheckPoint.NoNTUE)
			{
				ProtoWriter.WriteInt32(1, protoWriter);
				return;
			}
			if (value == LorriTra.DataModel.GameState.NTUECheckPoint.NTUEBegan)
			{
				ProtoWriter.WriteInt32(2, protoWriter);
				return;
			}
			if (value == LorriTra.DataModel.GameState.NTUECheckPoint.PlayerCreated)
			{
				ProtoWriter.WriteInt32(3, protoWriter);
				return;
			}
			// Any value that is not one of the three mapped members, such as a cast integer, is
			// passed to ThrowEnumException instead of being written as a raw number.
			ProtoWriter.ThrowEnumException(protoWriter, value);
		}

		/// <summary>
		/// Reads one int32 and maps it back to a member, the inverse of the Write above: 1 gives
		/// NoNTUE, 2 gives NTUEBegan and 3 gives PlayerCreated. The caller is expected to have
		/// consumed the field header already.
		/// </summary>
		private static LorriTra.DataModel.GameState.NTUECheckPoint Read(LorriTra.DataModel.GameState.NTUECheckPoint value, ProtoReader protoReader)
		{
			// The default starts the result so that the variable is assigned on the path through
			// ThrowEnumException.
			LorriTra.DataModel.GameState.NTUECheckPoint nTUECheckPoint = default(LorriTra.DataModel.GameState.NTUECheckPoint);
			int num = protoReader.ReadInt32();
			if (num == 1)
			{
				nTUECheckPoint = LorriTra.DataModel.GameState.NTUECheckPoint.NoNTUE;
				return nTUECheckPoint;
			}
			if (num == 2)
			{
				nTUECheckPoint = LorriTra.DataModel.GameState.NTUECheckPoint.NTUEBegan;
				return nTUECheckPoint;
			}
			if (num == 3)
			{
				nTUECheckPoint = LorriTra.DataModel.GameState.NTUECheckPoint.PlayerCreated;
				return nTUECheckPoint;
			}
			// A wire number outside 1 to 3, for example 7, is reported through ThrowEnumException
			// with the enum type and the raw number.
			protoReader.ThrowEnumException(typeof(LorriTra.DataModel.GameState.NTUECheckPoint), num);
			return nTUECheckPoint;
		}

		/// <summary>
		/// Serializes an offerwall entry as up to five scalar fields, skipping each one that holds
		/// its default so that a freshly built object encodes to almost nothing.
		/// </summary>
		private static void Write(LorriTra.DataModel.GameState.OfferwallInSave obj, ProtoWriter protoWriter)
		{
			// The type must match exactly. A derived instance is rejected through
			// ThrowUnexpectedSubtype because its extra members have no field numbers in this
			// layout.
			if (obj.GetType() != typeof(LorriTra.DataModel.GameState.OfferwallInSave))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(LorriTra.DataModel.GameState.OfferwallInSave), obj.GetType());
			}
			string text = obj.offerWallCampaignID;
			// Both null and empty campaign IDs are omitted, so the two cannot be told apart after
			// a round trip.
			if (text != null && text != string.Empty)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.String, protoWriter);
				ProtoWriter.WriteString(text, protoWriter);
			}
			int num = obj.currentCollected;
			// Zero counts are not written. On reading, the field then keeps whatever value the
			// object already holds.
			if (num != 0)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, protoWriter);
				ProtoWriter.WriteInt32(num, protoWriter);
			}
			int num2 = obj.maxCollected;
			if (num2 != 0)
			{
				ProtoWriter.WriteFieldHeader(3, WireType.Variant, protoWriter);
				ProtoWriter.WriteInt32(num2, protoWriter);
			}
			double num3 = obj.timeThisCampaignStarted;
			// Doubles use the Fixed64 wire type, always eight bytes. Only an exact 0.0 is skipped,
			// so a tiny nonzero time is still written.
			if (num3 != 0.0)
			{
				ProtoWriter.WriteFieldHeader(4, WireType.Fixed64, protoWriter);
				ProtoWriter.WriteDouble(num3, protoWriter);
			}
			double num4 = obj.timeThisCampaignEnd;
			if (num4 != 0.0)
			{
				ProtoWriter.WriteFieldHeader(5, WireType.Fixed64, protoWriter);
				ProtoWriter.WriteDouble(num4, protoWriter);
			}
			// Re-emits fields that were read into extension data but are unknown to this layout,
			// after all known fields.
			ProtoWriter.AppendExtensionData(obj, protoWriter);
		}

		/// <summary>
		/// Mirror of the Write above: field 1 is a string, fields 2 and 3 are int32 counts, and
		/// fields 4 and 5 are doubles. Fields absent from the stream leave the object's existing or
		/// default values untouched.
		/// </summary>
		private static LorriTra.DataModel.GameState.OfferwallInSave Read(LorriTra.DataModel.GameState.OfferwallInSave obj, ProtoReader protoReader)
		{
			int num;
			while ((num = protoReader.ReadFieldHeader()) > 0)
			{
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
									if (obj == null)
									{
										obj = new LorriTra.DataModel.GameState.OfferwallInSave();
										ProtoReader.NoteObject(obj, protoReader);
									}
									protoReader.AppendExtensionData(obj);
								}
								else
								{
									if (obj == null)
									{
										obj = new LorriTra.DataModel.GameState.OfferwallInSave();
										ProtoReader.NoteObject(obj, protoReader);
									}
									// ReadDouble consumes the eight fixed bytes that Write
									// produced with the Fixed64 wire type.
									double num2 = protoReader.ReadDouble();
									obj.timeThisCampaignEnd = num2;
								}
							}
							else
							{
								if (obj == null)
								{
									obj = new LorriTra.DataModel.GameState.OfferwallInSave();
									ProtoReader.NoteObject(obj, protoReader);
								}
								double num3 = protoReader.ReadDouble();
								obj.timeThisCampaignStarted = num3;
							}
						}
						else
						{
							if (obj == null)
							{
								obj = new LorriTra.DataModel.GameState.OfferwallInSave();
								ProtoReader.NoteObject(obj, protoReader);
							}
							int num4 = protoReader.ReadInt32();
							obj.maxCollected = num4;
						}
					}
					else
					{
						if (obj == null)
						{
							obj = new LorriTra.DataModel.GameState.OfferwallInSave();
							ProtoReader.NoteObject(obj, protoReader);
						}
						int num5 = protoReader.ReadInt32();
						obj.currentCollected = num5;
					}
				}
				else
				{
					if (obj == null)
					{
						obj = new LorriTra.DataModel.GameState.OfferwallInSave();
						ProtoReader.NoteObject(obj, protoReader);
					}
					string text = protoReader.ReadString();
					// The campaign ID is assigned only when a non-null string came back, so a null
					// result never clears an existing value.
					if (text != null)
					{
						obj.offerWallCampaignID = text;
					}
				}
			}
			if (obj == null)
			{
				obj = new LorriTra.DataModel.GameState.OfferwallInSave();
				ProtoReader.NoteObject(obj, protoReader);
			}
			return obj;
		}

		/// <summary>
		/// Writes the three cooldown sub-messages as length-delimited fields 1 to 3, followed by
		/// the int32 field 4.
		/// </summary>
		private static void Write(LorriTra.DataModel.GameState.RecommendationEligibility obj, ProtoWriter protoWriter)
		{
			if (obj.GetType() != typeof(LorriTra.DataModel.GameState.RecommendationEligibility))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(LorriTra.DataModel.GameState.RecommendationEligibility), obj.GetType());
			}
			LorriTra.DataModel.GameState.RecommendationEligibilityCD prematchCD = obj.prematchCD;
			// A null sub-object is left out completely. On reading, the matching property then
			// stays as the constructed object left it.
			if (prematchCD != null)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.String, protoWriter);
				// StartSubItem opens the length-delimited frame for the nested message. The token
				// it returns must be handed to the matching EndSubItem once the nested fields are
				// written, so frames close in the order they opened.
				SubItemToken token = ProtoWriter.StartSubItem(prematchCD, protoWriter);
				ProtoSerializer.Write(prematchCD, protoWriter);
				ProtoWriter.EndSubItem(token, protoWriter);
			}
			LorriTra.DataModel.GameState.RecommendationEligibilityCD popupCD = obj.popupCD;
			if (popupCD != null)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.String, protoWriter);
				SubItemToken token2 = ProtoWriter.StartSubItem(popupCD, protoWriter);
				ProtoSerializer.Write(popupCD, protoWriter);
				ProtoWriter.EndSubItem(token2, protoWriter);
			}
			LorriTra.DataModel.GameState.RecommendationEligibilityCD indicationCD = obj.indicationCD;
			if (indicationCD != null)
			{
				ProtoWriter.WriteFieldHeader(3, WireType.String, protoWriter);
				SubItemToken token3 = ProtoWriter.StartSubItem(indicationCD, protoWriter);
				ProtoSerializer.Write(indicationCD, protoWriter);
				ProtoWriter.EndSubItem(token3, protoWriter);
			}
			int nbCurrentMatchPlayedWhenIneligible = obj.nbCurrentMatchPlayedWhenIneligible;
			// The value 1 is treated as the default and is never written. For example, 1 produces
			// no bytes, while 0 and 2 are both written as field 4.
			if (nbCurrentMatchPlayedWhenIneligible != 1)
			{
				ProtoWriter.WriteFieldHeader(4, WireType.Variant, protoWriter);
				ProtoWriter.WriteInt32(nbCurrentMatchPlayedWhenIneligible, protoWriter);
			}
			ProtoWriter.AppendExtensionData(obj, protoWriter);
		}

		/// <summary>
		/// Reads the parent message. Each nested field is decoded into the object the property
		/// already holds, which lets data merge into it rather than replace it.
		/// </summary>
		private static LorriTra.DataModel.GameState.RecommendationEligibility Read(LorriTra.DataModel.GameState.RecommendationEligibility obj, ProtoReader protoReader)
		{
			int num;
			while ((num = protoReader.ReadFieldHeader()) > 0)
			{
				if (num != 1)
				{
					if (num != 2)
					{
						if (num != 3)
						{
							if (num != 4)
							{
								if (obj == null)
								{
									obj = new LorriTra.DataModel.GameState.RecommendationEligibility();
									ProtoReader.NoteObject(obj, protoReader);
								}
								protoReader.AppendExtensionData(obj);
							}
							else
							{
								if (obj == null)
								{
									obj = new LorriTra.DataModel.GameState.RecommendationEligibility();
									ProtoReader.NoteObject(obj, protoReader);
								}
								int nbCurrentMatchPlayedWhenIneligible = protoReader.ReadInt32();
								obj.nbCurrentMatchPlayedWhenIneligible = nbCurrentMatchPlayedWhenIneligible;
							}
						}
						else
						{
							if (obj == null)
							{
								obj = new LorriTra.DataModel.GameState.RecommendationEligibility();
								ProtoReader.NoteObject(obj, protoReader);
							}
							// The current nested object, which may be null, is handed to the
							// nested Read, which fills it or builds a new one.
							LorriTra.DataModel.GameState.RecommendationEligibilityCD indicationCD = obj.indicationCD;
							// The sub-item frame limits the nested Read to this field's bytes. Its
							// loop therefore stops at the frame end and not at the end of the
							// parent.
							SubItemToken token = ProtoReader.StartSubItem(protoReader);
							LorriTra.DataModel.GameState.RecommendationEligibilityCD recommendationEligibilityCD = ProtoSerializer.Read(indicationCD, protoReader);
							ProtoReader.EndSubItem(token, protoReader);
							LorriTra.DataModel.GameState.RecommendationEligibilityCD recommendationEligibilityCD2 = recommendationEligibilityCD;
							// The nested Read in this file never returns null, but the result is
							// still assigned only when non-null, which leaves the existing
							// reference otherwise untouched.
							if (recommendationEligibilityCD2 != null)
							{
								obj.indicationCD = recommendationEligibilityCD2;
							}
						}
					}
					else
					{
						if (obj == null)
						{
							obj = new LorriTra.DataModel.GameState.RecommendationEligibility();
							ProtoReader.NoteObject(obj, protoReader);
						}
						LorriTra.DataModel.GameState.RecommendationEligibilityCD popupCD = obj.popupCD;
						SubItemToken token2 = ProtoReader.StartSubItem(protoReader);
						LorriTra.DataModel.GameState.RecommendationEligibilityCD recommendationEligibilityCD3 = ProtoSerializer.Read(popupCD, protoReader);
						ProtoReader.EndSubItem(token2, protoReader);
						LorriTra.DataModel.GameState.RecommendationEligibilityCD recommendationEligibilityCD4 = recommendationEligibilityCD3;
						if (recommendationEligibilityCD4 != null)
						{
							obj.popupCD = recommendationEligibilityCD4;
						}
					}
				}
				else
				{
					if (obj == null)
					{
						obj = new LorriTra.DataModel.GameState.RecommendationEligibility();
						ProtoReader.NoteObject(obj, protoReader);
					}
					LorriTra.DataModel.GameState.RecommendationEligibilityCD prematchCD = obj.prematchCD;
					SubItemToken token3 = ProtoReader.StartSubItem(protoReader);
					LorriTra.DataModel.GameState.RecommendationEligibilityCD recommendationEligibilityCD5 = ProtoSerializer.Read(prematchCD, protoReader);
					ProtoReader.EndSubItem(token3, protoReader);
					LorriTra.DataModel.GameState.RecommendationEligibilityCD recommendationEligibilityCD6 = recommendationEligibilityCD5;
					if (recommendationEligibilityCD6 != null)
					{
						obj.prematchCD = recommendationEligibilityCD6;
					}
				}
			}
			if (obj == null)
			{
				obj = new LorriTra.DataModel.GameState.RecommendationEligibility();
				ProtoReader.NoteObject(obj, protoReader);
			}
			return obj;
		}

		/// <summary>
		/// Writes the cooldown counters. Each one is skipped only at its own default value, which
		/// differs between the two fields.
		/// </summary>
		private static void Write(LorriTra.DataModel.GameState.RecommendationEligibilityCD obj, ProtoWriter protoWriter)
		{
			if (obj.GetType() != typeof(LorriTra.DataModel.GameState.RecommendationEligibilityCD))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(LorriTra.DataModel.GameState.RecommendationEligibilityCD), obj.GetType());
			}
			int nbCurrentMatchPlayed = obj.nbCurrentMatchPlayed;
			// -1 is the value that is skipped here, not 0. A count of 0 is therefore written
			// explicitly, and reading it back gives 0 rather than whatever the constructor set.
			if (nbCurrentMatchPlayed != -1)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, protoWriter);
				ProtoWriter.WriteInt32(nbCurrentMatchPlayed, protoWriter);
			}
			int timesSeen = obj.timesSeen;
			// timesSeen uses the usual zero default, so 0 is omitted.
			if (timesSeen != 0)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, protoWriter);
				ProtoWriter.WriteInt32(timesSeen, protoWriter);
			}
			ProtoWriter.AppendExtensionData(obj, protoWriter);
		}

		/// <summary>
		/// Reads the two counters. Field 1 goes to nbCurrentMatchPlayed and field 2 to timesSeen,
		/// and every other field becomes extension data.
		/// </summary>
		private static LorriTra.DataModel.GameState.RecommendationEligibilityCD Read(LorriTra.DataModel.GameState.RecommendationEligibilityCD obj, ProtoReader protoReader)
		{
			int num;
			while ((num = protoReader.ReadFieldHeader()) > 0)
			{
				if (num != 1)
				{
					if (num != 2)
					{
						if (obj == null)
						{
							obj = new LorriTra.DataModel.GameState.RecommendationEligibilityCD();
							ProtoReader.NoteObject(obj, protoReader);
						}
						protoReader.AppendExtensionData(obj);
					}
					else
					{
						if (obj == null)
						{
							obj = new LorriTra.DataModel.GameState.RecommendationEligibilityCD();
							ProtoReader.NoteObject(obj, protoReader);
						}
						int num2 = protoReader.ReadInt32();
						obj.timesSeen = num2;
					}
				}
				else
				{
					if (obj == null)
					{
						obj = new LorriTra.DataModel.GameState.RecommendationEligibilityCD();
						ProtoReader.NoteObject(obj, protoReader);
					}
					int num3 = protoReader.ReadInt32();
					obj.nbCurrentMatchPlayed = num3;
				}
			}
			if (obj == null)
			{
				obj = new LorriTra.DataModel.GameState.RecommendationEligibilityCD();
				ProtoReader.NoteObject(obj, protoReader);
			}
			return obj;
		}

		/// <summary>
		/// Serializes the segmentation block as 18 fields in ascending order: string fields 1, 5,
		/// 6, 11 and 12, and repeated sub-message lists for the rest. Each list element goes to the
		/// Write overload that matches its element type.
		/// </summary>
		private static void Write(LorriTra.DataModel.GameState.SegmentationData obj, ProtoWriter protoWriter)
		{
			// As with the other messages, only the exact runtime type is accepted here.
			if (obj.GetType() != typeof(LorriTra.DataModel.GameState.SegmentationData))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(LorriTra.DataModel.GameState.SegmentationData), obj.GetType());
			}
			string segmentId = obj.segmentId;
			// String fields are omitted when null or empty, so a reader sees no difference between
			// the two.
			if (segmentId != null && segmentId != string.Empty)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.String, protoWriter);
				ProtoWriter.WriteString(segmentId, protoWriter);
			}
			List<LorriTra.DataModel.GameState.ServerConfigurationVersion> serverConfigVersions = obj.serverConfigVersions;
			// A null list writes nothing. An empty list also writes nothing, because the loop has
			// no elements, so null and empty lists look the same on the wire.
			if (serverConfigVersions != null)
			{
				foreach (LorriTra.DataModel.GameState.ServerConfigurationVersion serverConfigurationVersion in serverConfigVersions)
				{
					// Each element gets its own field header and its own length-delimited frame. A
					// list of three entries therefore yields three separate field 2 records and
					// not one packed block.
					ProtoWriter.WriteFieldHeader(2, WireType.String, protoWriter);
					SubItemToken token = ProtoWriter.StartSubItem(serverConfigurationVersion, protoWriter);
					ProtoSerializer.Write(serverConfigurationVersion, protoWriter);
					ProtoWriter.EndSubItem(token, protoWriter);
				}
			}
			List<LorriTra.DataModel.GameState.ServerConfigurationParameter> serverConfigParams = obj.serverConfigParams;
			if (serverConfigParams != null)
			{
				foreach (LorriTra.DataModel.GameState.ServerConfigurationParameter serverConfigurationParameter in serverConfigParams)
				{
					ProtoWriter.WriteFieldHeader(3, WireType.String, protoWriter);
					SubItemToken token2 = ProtoWriter.StartSubItem(serverConfigurationParameter, protoWriter);
					ProtoSerializer.Write(serverConfigurationParameter, protoWriter);
					ProtoWriter.EndSubItem(token2, protoWriter);
				}
			}
			List<LorriTra.DataModel.GameState.ServerConfigurationSpecialOfferEnabled> serverConfigSpecialOffersEnabled = obj.serverConfigSpecialOffersEnabled;
			if (serverConfigSpecialOffersEnabled != null)
			{
				foreach (LorriTra.DataModel.GameState.ServerConfigurationSpecialOfferEnabled serverConfigurationSpecialOfferEnabled in serverConfigSpecialOffersEnabled)
				{
					ProtoWriter.WriteFieldHeader(4, WireType.String, protoWriter);
					SubItemToken token3 = ProtoWriter.StartSubItem(serverConfigurationSpecialOfferEnabled, protoWriter);
					ProtoSerializer.Write(serverConfigurationSpecialOfferEnabled, protoWriter);
					ProtoWriter.EndSubItem(token3, protoWriter);
				}
			}
			string lastAdvertisingId = obj.lastAdvertisingId;
			// Field 5 follows the same null-or-empty rule as the other strings and sits between
			// two runs of list fields, so write order follows field number and not field kind.
			if (lastAdvertisingId != null && lastAdvertisingId != string.Empty)
			{
				ProtoWriter.WriteFieldHeader(5, WireType.String, protoWriter);
				ProtoWriter.WriteString(lastAdvertisingId, protoWriter);
			}
			string lastCountryCode = obj.lastCountryCode;
			if (lastCountryCode != null && lastCountryCode != string.Empty)
			{
				ProtoWriter.WriteFieldHeader(6, WireType.String, protoWriter);
				ProtoWriter.WriteString(lastCountryCode, protoWriter);
			}
			List<LorriTra.DataModel.SpecialOffer> serverSpecialOffers = obj.serverSpecialOffers;
			if (serverSpecialOffers != null)
			{
				foreach (LorriTra.DataModel.SpecialOffer specialOffer in serverSpecialOffers)
				{
					ProtoWriter.WriteFieldHeader(7, WireType.String, protoWriter);
					SubItemToken token4 = ProtoWriter.StartSubItem(specialOffer, protoWriter);
					ProtoSerializer.Write(specialOffer, protoWriter);
					ProtoWriter.EndSubItem(token4, protoWriter);
				}
			}
			List<LorriTra.DataModel.BankPurchasesDefinition> serverBankPurchases = obj.serverBankPurchases;
			if (serverBankPurchases != null)
			{
				foreach (LorriTra.DataModel.BankPurchasesDefinition bankPurchasesDefinition in serverBankPurchases)
				{
					ProtoWriter.WriteFieldHeader(8, WireType.String, protoWriter);
					SubItemToken token5 = ProtoWriter.StartSubItem(bankPurchasesDefinition, protoWriter);
					ProtoSerializer.Write(bankPurchasesDefinition, protoWriter);
					ProtoWriter.EndSubItem(token5, protoWriter);
				}
			}
			List<LorriTra.DataModel.ChestClass> serverChests = obj.serverChests;
			if (serverChests != null)
			{
				foreach (LorriTra.DataModel.ChestClass chestClass in serverChests)
				{
					ProtoWriter.WriteFieldHeader(9, WireType.String, protoWriter);
					SubItemToken token6 = ProtoWriter.StartSubItem(chestClass, protoWriter);
					ProtoSerializer.Write(chestClass, protoWriter);
					ProtoWriter.EndSubItem(token6, protoWriter);
				}
			}
			// Field 10 sits between the server chests list and the segment tags string, again by
			// field number.
			List<LorriTra.DataModel.GameState.ServerConfigurationPackValueBadgeEnabled> serverConfigPackValueBadgeEnabled = obj.serverConfigPackValueBadgeEnabled;
			if (serverConfigPackValueBadgeEnabled != null)
			{
				foreach (LorriTra.DataModel.GameState.ServerConfigurationPackValueBadgeEnabled serverConfigurationPackValueBadgeEnabled in serverConfigPackValueBadgeEnabled)
				{
					ProtoWriter.WriteFieldHeader(10, WireType.String, protoWriter);
					SubItemToken token7 = ProtoWriter.StartSubItem(serverConfigurationPackValueBadgeEnabled, protoWriter);
					ProtoSerializer.Write(serverConfigurationPackValueBadgeEnabled, protoWriter);
					ProtoWriter.EndSubItem(token7, protoWriter);
				}
			}
			string segmentTags = obj.segmentTags;
			// Field 11 holds segmentTags as a single string and not as a repeated field.
			if (segmentTags != null && segmentTags != string.Empty)
			{
				ProtoWriter.WriteFieldHeader(11, WireType.String, protoWriter);
				ProtoWriter.WriteString(segmentTags, protoWriter);
			}
			string lastConfigId = obj.lastConfigId;
			if (lastConfigId != null && lastConfigId != string.Empty)
			{
				ProtoWriter.WriteFieldHeader(12, WireType.String, protoWriter);
				ProtoWriter.WriteString(lastConfigId, protoWriter);
			}
			// Field 13 resumes the run of repeated sub-message lists that continues through field
			// 18.
			List<LorriTra.DataModel.SpecialOfferLayoutConfig> serverSpecialOfferLayouts = obj.serverSpecialOfferLayouts;
			if (serverSpecialOfferLayouts != null)
			{
				foreach (LorriTra.DataModel.SpecialOfferLayoutConfig specialOfferLayoutConfig in serverSpecialOfferLayouts)
				{
					ProtoWriter.WriteFieldHeader(13, WireType.String, protoWriter);
					SubItemToken token8 = ProtoWriter.StartSubItem(specialOfferLayoutConfig, protoWriter);
					ProtoSerializer.Write(specialOfferLayoutConfig, protoWriter);
					ProtoWriter.EndSubItem(token8, protoWriter);
				}
			}
			List<LorriTra.DataModel.GameState.AssetBundleConfig> serverAssetBundles = obj.serverAssetBundles;
			if (serverAssetBundles != null)
			{
				foreach (LorriTra.DataModel.GameState.AssetBundleConfig assetBundleConfig in serverAssetBundles)
				{
					ProtoWriter.WriteFieldHeader(14, WireType.String, protoWriter);
					SubItemToken token9 = ProtoWriter.StartSubItem(assetBundleConfig, protoWriter);
					ProtoSerializer.Write(assetBundleConfig, protoWriter);
					ProtoWriter.EndSubItem(token9, protoWriter);
				}
			}
			List<LorriTra.DataModel.GameState.ServerI18NConfig> serverI18NConfig = obj.serverI18NConfig;
			if (serverI18NConfig != null)
			{
				foreach (LorriTra.DataModel.GameState.ServerI18NConfig serverI18NConfig2 in serverI18NConfig)
				{
					ProtoWriter.WriteFieldHeader(15, WireType.String, protoWriter);
					SubItemToken token10 = ProtoWriter.StartSubItem(serverI18NConfig2, protoWriter);
					ProtoSerializer.Write(serverI18NConfig2, protoWriter);
					ProtoWriter.EndSubItem(token10, protoWriter);
				}
			}
			List<LorriTra.DataModel.DiscountHC> serverDiscountsHC = obj.serverDiscountsHC;
			if (serverDiscountsHC != null)
			{
				foreach (LorriTra.DataModel.DiscountHC discountHC in serverDiscountsHC)
				{
					ProtoWriter.WriteFieldHeader(16, WireType.String, protoWriter);
					SubItemToken token11 = ProtoWriter.StartSubItem(discountHC, protoWriter);
					ProtoSerializer.Write(discountHC, protoWriter);
					ProtoWriter.EndSubItem(token11, protoWriter);
				}
			}
			List<LorriTra.DataModel.CommunityGift> serverCommunityGifts = obj.serverCommunityGifts;
			if (serverCommunityGifts != null)
			{
				foreach (LorriTra.DataModel.CommunityGift communityGift in serverCommunityGifts)
				{
					ProtoWriter.WriteFieldHeader(17, WireType.String, protoWriter);
					SubItemToken token12 = ProtoWriter.StartSubItem(communityGift, protoWriter);
					ProtoSerializer.Write(communityGift, protoWriter);
					ProtoWriter.EndSubItem(token12, protoWriter);
				}
			}
			List<LorriTra.DataModel.InGameEventConfiguration> serverMainInGameEvents = obj.serverMainInGameEvents;
			if (serverMainInGameEvents != null)
			{
				foreach (LorriTra.DataModel.InGameEventConfiguration inGameEventConfiguration in serverMainInGameEvents)
				{
					ProtoWriter.WriteFieldHeader(18, WireType.String, protoWriter);
					SubItemToken token13 = ProtoWriter.StartSubItem(inGameEventConfiguration, protoWriter);
					ProtoSerializer.Write(inGameEventConfiguration, protoWriter);
					ProtoWriter.EndSubItem(token13, protoWriter);
				}
			}
			// Stored extension data is appended last, after field 18, so unknown fields read
			// earlier are carried through a read-write cycle.
			ProtoWriter.AppendExtensionData(obj, protoWriter);
		}
}
