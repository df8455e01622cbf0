/*
 * Converts several game-state records to and from the protobuf wire format, with a static Write
 * and Read overload for each type inside one partial TypeModel subclass. Each Write shown first
 * checks that the runtime type matches exactly. It then emits the known fields in field-number
 * order, skipping any value equal to its default (zero, false, null or Invalid), and finally
 * appends unknown fields kept from an earlier read. Each Read loops over field headers until the
 * reader reports zero, creates its target lazily and registers it with the reader, and stores
 * unrecognised fields as extension data so they survive a later write. Nested records travel as
 * length-delimited sub-items, and the list reader calls the single-record reader once per element.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using System;
using System.Collections.Generic;

public sealed partial class ProtoSerializer : TypeModel
{
    /// <summary>
    /// Fills the given tournament result, or builds a new one when obj is null, from the current
    /// message or sub-item, and returns that same instance. The list reader below calls it with
    /// null for every element, so each element gets a fresh object.
    /// </summary>
    private static LorriTra.DataModel.GameState.InGameEventTournamentResult Read(LorriTra.DataModel.GameState.InGameEventTournamentResult obj, ProtoReader source)
    {
        int fieldNumber;
        // ReadFieldHeader returns the next field number, or zero once the enclosing message or
        // sub-item has no more data, which ends the loop; a message with no fields skips the loop
        // entirely.
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    {
                        // The object is created only when a field actually arrives. NoteObject
                        // registers the new instance with the reader so that the reader's
                        // reference tracking sees the same object this method returns.
                        if (obj == null)
                        {
                            ProtoReader.NoteObject((object)(obj = new LorriTra.DataModel.GameState.InGameEventTournamentResult()), source);
                        }
                        string value1 = source.ReadString();
                        // Only a non-null string overwrites tournamentID, so a value already
                        // present on a passed-in object is kept when the read yields nothing.
                        if (value1 != null)
                        {
                            obj.tournamentID = value1;
                        }
                        // continue jumps to the next header and skips the extension-data code
                        // after the switch, so only field numbers without a case ever reach that
                        // code.
                        continue;
                    }
                case 2:
                    {
                        if (obj == null)
                        {
                            ProtoReader.NoteObject((object)(obj = new LorriTra.DataModel.GameState.InGameEventTournamentResult()), source);
                        }
                        // turnsWon takes whatever int32 was read, zero or negative included; when
                        // field 2 is absent the field keeps the value the new object was
                        // constructed with.
                        int value2 = source.ReadInt32();
                        obj.turnsWon = value2;
                        continue;
                    }
                case 3:
                    {
                        if (obj == null)
                        {
                            ProtoReader.NoteObject((object)(obj = new LorriTra.DataModel.GameState.InGameEventTournamentResult()), source);
                        }
                        string value3 = source.ReadString();
                        // Same rule as field 1: campaignID changes only when the read string is
                        // non-null.
                        if (value3 != null)
                        {
                            obj.campaignID = value3;
                        }
                        continue;
                    }
                case 4:
                    {
                        if (obj == null)
                        {
                            ProtoReader.NoteObject((object)(obj = new LorriTra.DataModel.GameState.InGameEventTournamentResult()), source);
                        }
                        string value4 = source.ReadString();
                        // Same rule again for eventCampaignConfigID, field 4.
                        if (value4 != null)
                        {
                            obj.eventCampaignConfigID = value4;
                        }
                        continue;
                    }
            }
            // Reached only for field numbers 5 and above or any other number without a case. The
            // object still has to exist before the raw field can be stored on it.
            if (obj == null)
            {
                ProtoReader.NoteObject((object)(obj = new LorriTra.DataModel.GameState.InGameEventTournamentResult()), source);
            }
            // AppendExtensionData copies the unrecognised field into the object's IExtensible
            // store, so a later Write of this object re-emits it instead of silently dropping it.
            source.AppendExtensionData((IExtensible)obj);
        }
        // When the stream held no fields at all, a fresh instance is still created and returned,
        // so this method never returns null. The list reader relies on that when it adds the
        // result straight to the list.
        if (obj == null)
        {
            ProtoReader.NoteObject((object)(obj = new LorriTra.DataModel.GameState.InGameEventTournamentResult()), source);
        }
        return obj;
    }

    /// <summary>
    /// Writes a results container as a sequence of field 1 entries, one per tournament result,
    /// followed by any extension data it carries.
    /// </summary>
    private static void Write(LorriTra.DataModel.GameState.InGameEventTournamentResults obj, ProtoWriter dest)
    {
        // Only the exact container type is accepted. A derived instance throws here, because this
        // method writes only this type's own fields.
        if ((object)obj.GetType() != typeof(LorriTra.DataModel.GameState.InGameEventTournamentResults))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(LorriTra.DataModel.GameState.InGameEventTournamentResults), obj.GetType());
        }
        // A null list writes no field 1 at all, and so does an empty list; either way the message
        // carries only extension data, if any.
        List<LorriTra.DataModel.GameState.InGameEventTournamentResult> values = obj.values;
        if (values != null)
        {
            List<LorriTra.DataModel.GameState.InGameEventTournamentResult>.Enumerator enumerator = values.GetEnumerator();
            try
            {
                // Each element becomes its own field 1 entry rather than a packed block. For
                // example, three results emit three headers, each followed by its own
                // length-delimited sub-message.
                while (enumerator.MoveNext())
                {
                    LorriTra.DataModel.GameState.InGameEventTournamentResult current = enumerator.Current;
                    // WireType.String marks a length-delimited payload, which is the framing a
                    // nested message needs on the wire.
                    ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                    // StartSubItem reserves room for the length prefix and EndSubItem fills it in
                    // once the nested Write has finished. The token ties the two calls together,
                    // so they must stay paired around exactly one nested write.
                    SubItemToken token = ProtoWriter.StartSubItem((object)current, dest);
                    // The call resolves by static type to the single-result Write overload, which
                    // writes that element's fields into the sub-item.
                    ProtoSerializer.Write(current, dest);
                    ProtoWriter.EndSubItem(token, dest);
                }
            }
            finally
            {
                // The enumerator is released in finally, so it is disposed even when a nested
                // write throws partway through the list.
                enumerator.Dispose();
            }
        }
        // Extension data kept from an earlier read goes after all known fields, so it round-trips
        // unchanged.
        ProtoWriter.AppendExtensionData((IExtensible)obj, dest);
    }

    /// <summary>
    /// Rebuilds a results container, appending every field 1 sub-message it finds as one tournament
    /// result; all other fields are kept as extension data.
    /// </summary>
    private static LorriTra.DataModel.GameState.InGameEventTournamentResults Read(LorriTra.DataModel.GameState.InGameEventTournamentResults obj, ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            // Field 1 is the repeated result entry. Every other field number falls to the else
            // branch and is stored rather than rejected.
            if (fieldNumber == 1)
            {
                if (obj == null)
                {
                    ProtoReader.NoteObject((object)(obj = new LorriTra.DataModel.GameState.InGameEventTournamentResults()), source);
                }
                // When obj.values already holds a list, the decoded results are appended after its
                // existing items rather than replacing them.
                List<LorriTra.DataModel.GameState.InGameEventTournamentResult> source1 = obj.values ?? new List<LorriTra.DataModel.GameState.InGameEventTournamentResult>();
                // The current field number is saved so the inner loop can keep reading entries for
                // as long as the next header repeats it.
                int num1 = source.FieldNumber;
                // The do/while always reads one element for the header the outer loop has already
                // consumed. TryReadFieldHeader consumes the next header only when it matches;
                // otherwise it leaves that header for the outer loop. A field 1 entry that appears
                // after some other field is picked up when the outer loop reaches it again.
                do
                {
                    List<LorriTra.DataModel.GameState.InGameEventTournamentResult> objs = source1;
                    // StartSubItem reads the element's length and limits the reader to it, so the
                    // nested Read sees zero at the element's end. EndSubItem then checks that the
                    // element was fully consumed and restores the outer limit.
                    SubItemToken token = ProtoReader.StartSubItem((ProtoReader)source);
                    // Passing null makes the element reader build a new result. It returns a
                    // non-null instance even for an empty sub-message, so no null ever reaches the
                    // list.
                    LorriTra.DataModel.GameState.InGameEventTournamentResult gameInGameEventTournamentResult = ProtoSerializer.Read((LorriTra.DataModel.GameState.InGameEventTournamentResult)null, source);
                    ProtoReader.EndSubItem(token, (ProtoReader)source);
                    objs.Add(gameInGameEventTournamentResult);
                }
                while (source.TryReadFieldHeader(num1));
            }
            else
            {
                // Any non-1 field creates the container if needed and keeps the raw bytes for the
                // next Write.
                if (obj == null)
                    ProtoReader.NoteObject((object)(obj = new LorriTra.DataModel.GameState.InGameEventTournamentResults()), source);
                source.AppendExtensionData((IExtensible)obj);
            }
        }
        // An empty stream still yields a new, registered container instead of null.
        if (obj == null)
            ProtoReader.NoteObject((object)(obj = new LorriTra.DataModel.GameState.InGameEventTournamentResults()), source);
        return obj;
    }

    /// <summary>
    /// Writes a notification entity as an enum zone in field 1 and two counters in fields 2 and 3,
    /// each omitted when at its default.
    /// </summary>
    private static void Write(LorriTra.DataModel.GameState.InGameNotificationEntity obj, ProtoWriter dest)
    {
        // Rejects subclasses, as the other writers do, because only this exact type's fields are
        // handled here.
        if ((object)obj.GetType() != typeof(LorriTra.DataModel.GameState.InGameNotificationEntity))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(LorriTra.DataModel.GameState.InGameNotificationEntity), obj.GetType());
        }
        LorriTra.DataModel.InGameNotificationZoneType numNotificationType = obj.notificationType;
        // Invalid counts as the default and writes nothing. A reader therefore finds no field 1
        // and leaves notificationType at the value the new object already has.
        if (numNotificationType != LorriTra.DataModel.InGameNotificationZoneType.Invalid)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            // Each member is written under an explicit wire number, and the case order does not
            // follow those numbers. For example, SettingsSaveFacebook writes 17 even though its
            // case comes after the one that writes 20. Changing a number here would make any data
            // already stored decode as a different zone.
            switch (numNotificationType)
            {
                case LorriTra.DataModel.InGameNotificationZoneType.Invalid:
                    {
                        ProtoWriter.WriteInt32(0, dest);
                        break;
                    }
                case LorriTra.DataModel.InGameNotificationZoneType.SettingsTabGameOptions:
                    {
                        ProtoWriter.WriteInt32(1, dest);
                        break;
                    }
                case LorriTra.DataModel.InGameNotificationZoneType.SettingsTabGameSave:
                    {
                        ProtoWriter.WriteInt32(2, dest);
                        break;
                    }
                case LorriTra.DataModel.InGameNotificationZoneType.SettingsTabCustomerSupport:
                    {
                        ProtoWriter.WriteInt32(3, dest);
                        break;
                    }
                case LorriTra.DataModel.InGameNotificationZoneType.SettingsSaveCloud:
                    {
                        ProtoWriter.WriteInt32(4, dest);
                        break;
                    }
                case LorriTra.DataModel.InGameNotificationZoneType.SettingsSupport:
                    {
                        ProtoWriter.WriteInt32(5, dest);
                        break;
                    }
                case LorriTra.DataModel.InGameNotificationZoneType.HelpshiftNotification:
                    {
                        ProtoWriter.WriteInt32(6, dest);
                        break;
                    }
                case LorriTra.DataModel.InGameNotificationZoneType.HelpshiftMailBoxNotification:
                    {
                        ProtoWriter.WriteInt32(7, dest);
                        break;
                    }
                case LorriTra.DataModel.InGameNotificationZoneType.FacebookLikeNotification:
                    {
                        ProtoWriter.WriteInt32(8, dest);
                        break;
                    }
                case LorriTra.DataModel.InGameNotificationZoneType.FacebookAutosaveNotification:
                    {
                        ProtoWriter.WriteInt32(9, dest);
                        break;
                    }
                case LorriTra.DataModel.InGameNotificationZoneType.SettingsMain:
                    {
                        ProtoWriter.WriteInt32(10, dest);
                        break;
                    }
                case LorriTra.DataModel.InGameNotificationZoneType.BankWorldmapButton:
                    {
                        ProtoWriter.WriteInt32(11, dest);
                        break;
                    }
                case LorriTra.DataModel.InGameNotificationZoneType.BankScAdUnitNotification:
                    {
                        ProtoWriter.WriteInt32(12, dest);
                        break;
                    }
                case LorriTra.DataModel.InGameNotificationZoneType.BankHcAdUnitNotification:
                    {
                        ProtoWriter.WriteInt32(13, dest);
                        break;
                    }
                case LorriTra.DataModel.InGameNotificationZoneType.BankSpecialCoachNotification:
                    {
                        ProtoWriter.WriteInt32(14, dest);
                        break;
                    }
                case LorriTra.DataModel.InGameNotificationZoneType.BankSpecialAgentNotification:
                    {
                        ProtoWriter.WriteInt32(15, dest);
                        break;
                    }
                case LorriTra.DataModel.InGameNotificationZoneType.BankUnlimitedChestsNotification:
                    {
                        ProtoWriter.WriteInt32(16, dest);
                        break;
                    }
                case LorriTra.DataModel.InGameNotificationZoneType.BankWorldMapChestGoodDeal:
                    {
                        ProtoWriter.WriteInt32(18, dest);
                        break;
                    }
                case LorriTra.DataModel.InGameNotificationZoneType.BankHeaderChestGoodDeal:
                    {
                        ProtoWriter.WriteInt32(19, dest);
                        break;
                    }
                case LorriTra.DataModel.InGameNotificationZoneType.BankHeaderChestNotification:
                    {
                        ProtoWriter.WriteInt32(20, dest);
                        break;
                    }
                case LorriTra.DataModel.InGameNotificationZoneType.SettingsSaveFacebook:
                    {
                        ProtoWriter.WriteInt32(17, dest);
                        break;
                    }
                case LorriTra.DataModel.InGameNotificationZoneType.SettingsDownloadPersistentAssets:
                    {
                        ProtoWriter.WriteInt32(21, dest);
                        break;
                    }
                case LorriTra.DataModel.InGameNotificationZoneType.InGameEventButtonWorldMap:
                    {
                        ProtoWriter.WriteInt32(22, dest);
                        break;
                    }
                case LorriTra.DataModel.InGameNotificationZoneType.RegChestRecommendationNotification:
                    {
                        ProtoWriter.WriteInt32(23, dest);
                        break;
                    }
                case LorriTra.DataModel.InGameNotificationZoneType.SettingsDataPrivacy:
                    {
                        ProtoWriter.WriteInt32(24, dest);
                        break;
                    }
                case LorriTra.DataModel.InGameNotificationZoneType.SettingsDataPrivacySettings:
                    {
                        ProtoWriter.WriteInt32(25, dest);
                        break;
                    }
                default:
                    {
                        // A value with no case throws instead of writing a guess. That covers an
                        // arbitrary integer cast to the enum, or a member that has no mapping in
                        // this switch.
                        ProtoWriter.ThrowEnumException(dest, (object)numNotificationType);
                        break;
                    }
            }
        }
        // notificationCount is written as an int32 varint only when it is non-zero. A negative
        // count still encodes as a ten-byte varint on the wire.
        int notificationCount = obj.notificationCount;
        if (notificationCount != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoWriter.WriteInt32(notificationCount, dest);
        }
        // totalNotificationCount follows the same rule under field 3. The two counts are written
        // independently, and nothing here checks how one relates to the other.
        int numTotalNotificationCount = obj.totalNotificationCount;
        if (numTotalNotificationCount != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
            ProtoWriter.WriteInt32(numTotalNotificationCount, dest);
        }
        // Unknown fields kept from an earlier read follow the three known fields.
        ProtoWriter.AppendExtensionData((IExtensible)obj, dest);
    }

    /// <summary>
    /// Reads a notification entity, translating the stored integer back into a zone member through
    /// the same number table that the writer uses.
    /// </summary>
    private static LorriTra.DataModel.GameState.InGameNotificationEntity Read(LorriTra.DataModel.GameState.InGameNotificationEntity obj, ProtoReader source)
    {
        // Holds the decoded zone. It starts as Invalid and is overwritten for every field 1 entry,
        // so when field 1 repeats, the last one wins.
        LorriTra.DataModel.InGameNotificationZoneType inGameNotificationZoneType1 = LorriTra.DataModel.InGameNotificationZoneType.Invalid;
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    {
                        if (obj == null)
                        {
                            ProtoReader.NoteObject((object)(obj = new LorriTra.DataModel.GameState.InGameNotificationEntity()), source);
                        }
                        // The raw int32 goes through a switch that mirrors the writer's table. For
                        // example, 17 becomes SettingsSaveFacebook and 20 becomes
                        // BankHeaderChestNotification.
                        int num3 = source.ReadInt32();
                        switch (num3)
                        {
                            // Zero maps to Invalid. An explicit field 1 holding 0 therefore reads
                            // back the same way as an absent field would on a new object.
                            case 0:
                                {
                                    inGameNotificationZoneType1 = LorriTra.DataModel.InGameNotificationZoneType.Invalid;
                                    break;
                                }
                            case 1:
                                {
                                    inGameNotificationZoneType1 = LorriTra.DataModel.InGameNotificationZoneType.SettingsTabGameOptions;
                                    break;
                                }
                            case 2:
                                {
                                    inGameNotificationZoneType1 = LorriTra.DataModel.InGameNotificationZoneType.SettingsTabGameSave;
                                    break;
                                }
                            case 3:
                                {
                                    inGameNotificationZoneType1 = LorriTra.DataModel.InGameNotificationZoneType.SettingsTabCustomerSupport; 
                                    break;
                                }
                            case 4:
                                {
                                    inGameNotificationZoneType1 = LorriTra.DataModel.InGameNotificationZoneType.SettingsSaveCloud; 
                                    break;
                                }
                            case 5:
                                {
                                    inGameNotificationZoneType1 = LorriTra.DataModel.InGameNotificationZoneType.SettingsSupport;
                                    break;
                                }
                            case 6:
                                {
                                    inGameNotificationZoneType1 = LorriTra.DataModel.InGameNotificationZoneType.HelpshiftNotification;
                                    break;
                                }
                            case 7:
                                {
                                    inGameNotificationZoneType1 = LorriTra.DataModel.InGameNotificationZoneType.HelpshiftMailBoxNotification;
                                    break;
                                }
                            case 8:
                                {
                                    inGameNotificationZoneType1 = LorriTra.DataModel.InGameNotificationZoneType.FacebookLikeNotification;
                                    break;
                                }
                            case 9:
                                {
                                    inGameNotificationZoneType1 = LorriTra.DataModel.InGameNotificationZoneType.FacebookAutosaveNotification;
                                    break;
                                }
                            case 10:
                                {
                                    inGameNotificationZoneType1 = LorriTra.DataModel.InGameNotificationZoneType.SettingsMain;
                                    break;
                                }
                            case 11:
                                {
                                    inGameNotificationZoneType1 = LorriTra.DataModel.InGameNotificationZoneType.BankWorldmapButton;
                                    break;
                                }
                            case 12:
                                {
                                    inGameNotificationZoneType1 = LorriTra.DataModel.InGameNotificationZoneType.BankScAdUnitNotification;
                                    break;
                                }
                            case 13:
                                {
                                    inGameNotificationZoneType1 = LorriTra.DataModel.InGameNotificationZoneType.BankHcAdUnitNotification;
                                    break;
                                }
                            case 14:
                                {
                                    inGameNotificationZoneType1 = LorriTra.DataModel.InGameNotificationZoneType.BankSpecialCoachNotification;
                                    break;
                                }
                            case 15:
                                {
                                    inGameNotificationZoneType1 = LorriTra.DataModel.InGameNotificationZoneType.BankSpecialAgentNotification;
                                    break;
                                }
                            case 16:
                                {
                                    inGameNotificationZoneType1 = LorriTra.DataModel.InGameNotificationZoneType.BankUnlimitedChestsNotification;
                                    break;
                                }
                            case 18:
                                {
                                    inGameNotificationZoneType1 = LorriTra.DataModel.InGameNotificationZoneType.BankWorldMapChestGoodDeal;
                                    break;
                                }
                            case 19:
                                {
                                    inGameNotificationZoneType1 = LorriTra.DataModel.InGameNotificationZoneType.BankHeaderChestGoodDeal;
                                    break;
                                }
                            case 20:
                                {
                                    inGameNotificationZoneType1 = LorriTra.DataModel.InGameNotificationZoneType.BankHeaderChestNotification;
                                    break;
                                }
                            case 17:
                                {
                                    inGameNotificationZoneType1 = LorriTra.DataModel.InGameNotificationZoneType.SettingsSaveFacebook;
                                    break;
                                }
                            case 21:
                                {
                                    inGameNotificationZoneType1 = LorriTra.DataModel.InGameNotificationZoneType.SettingsDownloadPersistentAssets;
                                    break;
                                }
                            case 22:
                                {
                                    inGameNotificationZoneType1 = LorriTra.DataModel.InGameNotificationZoneType.InGameEventButtonWorldMap;
                                    break;
                                }
                            case 23:
                                {
                                    inGameNotificationZoneType1 = LorriTra.DataModel.InGameNotificationZoneType.RegChestRecommendationNotification;
                                    break;
                                }
                            case 24:
                                {
                                    inGameNotificationZoneType1 = LorriTra.DataModel.InGameNotificationZoneType.SettingsDataPrivacy;
                                    break;
                                }
                            case 25:
                                {
                                    inGameNotificationZoneType1 = LorriTra.DataModel.InGameNotificationZoneType.SettingsDataPrivacySettings;
                                    break;
                                }
                            default:
                                {
                                    // Any number without a case throws, for example 26 or a
                                    // negative value, rather than storing a value the enum does
                                    // not define.
                                    source.ThrowEnumException(typeof(LorriTra.DataModel.InGameNotificationZoneType), num3);
                                    break;
                                }
                        }
                        // The value is assigned only after the switch has resolved it, so an
                        // unknown number throws before the object is changed.
                        obj.notificationType = inGameNotificationZoneType1;
                        continue;
                    }
                case 2:
                    {
                        if (obj == null)
                        {
                            ProtoReader.NoteObject((object)(obj = new LorriTra.DataModel.GameState.InGameNotificationEntity()), source);
                        }
                        // notificationCount takes the read value as is, zero and negative numbers
                        // included.
                        int num2 = source.ReadInt32();
                        obj.notificationCount = num2;
                        continue;
                    }
                case 3:
                    {
                        if (obj == null)
                        {
                            ProtoReader.NoteObject((object)(obj = new LorriTra.DataModel.GameState.InGameNotificationEntity()), source);
                        }
                        // totalNotificationCount is read the same way from field 3.
                        int num2 = source.ReadInt32();
                        obj.totalNotificationCount = num2;
                        continue;
                    }
            }
            // Field numbers 4 and above end up here and are kept as extension data on the entity.
            if (obj == null)
            {
                ProtoReader.NoteObject((object)(obj = new LorriTra.DataModel.GameState.InGameNotificationEntity()), source);
            }
            source.AppendExtensionData((IExtensible)obj);
        }
        // A message with no fields still produces a registered instance.
        if (obj == null)
        {
            ProtoReader.NoteObject((object)(obj = new LorriTra.DataModel.GameState.InGameNotificationEntity()), source);
        }
        return obj;
    }

    /// <summary>
    /// Writes the popup status as two flags and three counters, skipping every flag that is false
    /// and every counter that is zero.
    /// </summary>
    private static void Write(LorriTra.DataModel.GameState.InstagramPopupStatus obj, ProtoWriter dest)
    {
        // Only the exact type is written; a subclass throws before any bytes are emitted.
        if ((object)obj.GetType() != typeof(LorriTra.DataModel.GameState.InstagramPopupStatus))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(LorriTra.DataModel.GameState.InstagramPopupStatus), obj.GetType());
        }
        // A flag is written only when it is true. A status with both flags false and all counters
        // at zero therefore produces nothing beyond its extension data.
        bool instagramFollowed = obj.instagramFollowed;
        if (instagramFollowed)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteBoolean(instagramFollowed, dest);
        }
        // neverAskAgain uses field 2 and follows the same true-only rule.
        bool flag = obj.neverAskAgain;
        if (flag)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoWriter.WriteBoolean(flag, dest);
        }
        // Displayed-count and both waiting counters go out as int32 varints in fields 3 to 5. Zero
        // is omitted, and on read it comes back as whatever the new object holds.
        int numberOfTimeDisplayed = obj.numberOfTimeDisplayed;
        if (numberOfTimeDisplayed != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
            ProtoWriter.WriteInt32(numberOfTimeDisplayed, dest);
        }
        int weekToWaitBeforeDisplay = obj.weekToWaitBeforeDisplay;
        if (weekToWaitBeforeDisplay != 0)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
            ProtoWriter.WriteInt32(weekToWaitBeforeDisplay, dest);
        }
        int num = obj.matchToWaitBeforeDisplay;
        if (num != 0)
        {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
            ProtoWriter.WriteInt32(num, dest);
        }
        // Extension data kept from an earlier read comes last.
        ProtoWriter.AppendExtensionData((IExtensible)obj, dest);
    }

    /// <summary>
    /// Reads the popup status, assigning each known field as it arrives; a field that appears twice
    /// simply overwrites the earlier value.
    /// </summary>
    private static LorriTra.DataModel.GameState.InstagramPopupStatus Read(LorriTra.DataModel.GameState.InstagramPopupStatus obj, ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    {
                        if (obj == null)
                        {
                            ProtoReader.NoteObject((object)(obj = new LorriTra.DataModel.GameState.InstagramPopupStatus()), source);
                        }
                        // ReadBoolean turns the varint into true or false, and the result is
                        // assigned directly with no merging.
                        bool instagramFollowed = source.ReadBoolean();
                        obj.instagramFollowed = instagramFollowed;
                        continue;
                    }
                case 2:
                    {
                        if (obj == null)
                        {
                            ProtoReader.NoteObject((object)(obj = new LorriTra.DataModel.GameState.InstagramPopupStatus()), source);
                        }
                        bool flag = source.ReadBoolean();
                        obj.neverAskAgain = flag;
                        continue;
                    }
                case 3:
                    {
                        if (obj == null)
                        {
                            ProtoReader.NoteObject((object)(obj = new LorriTra.DataModel.GameState.InstagramPopupStatus()), source);
                        }
                        // numberOfTimeDisplayed accepts any int32, including zero or negative
                        // values.
                        int num1 = source.ReadInt32();
                        obj.numberOfTimeDisplayed = num1;
                        continue;
                    }
                case 4:
                    {
                        if (obj == null)
                        {
                            ProtoReader.NoteObject((object)(obj = new LorriTra.DataModel.GameState.InstagramPopupStatus()), source);
                        }
                        // weekToWaitBeforeDisplay from field 4 is stored as read.
                        int num2 = source.ReadInt32();
                        obj.weekToWaitBeforeDisplay = num2;
                        continue;
                    }
                case 5:
                    {
                        if (obj == null)
                        {
                            ProtoReader.NoteObject((object)(obj = new LorriTra.DataModel.GameState.InstagramPopupStatus()), source);
                        }
                        // matchToWaitBeforeDisplay from field 5 is stored as read.
                        int num2 = source.ReadInt32();
                        obj.matchToWaitBeforeDisplay = num2;
                        continue;
                    }
            }
            // Field numbers 6 and above land here and are preserved for a later Write.
            if (obj == null)
            {
                ProtoReader.NoteObject((object)(obj = new LorriTra.DataModel.GameState.InstagramPopupStatus()), source);
            }
            source.AppendExtensionData((IExtensible)obj);
        }
        // An empty message still returns a new, registered instance.
        if (obj == null)
        {
            ProtoReader.NoteObject((object)(obj = new LorriTra.DataModel.GameState.InstagramPopupStatus()), source);
        }
        return obj;
    }

    /// <summary>
    /// Writes a most-faced-opponent record as a nested player profile in field 1 plus three int32
    /// counters.
    /// </summary>
    private static void Write(LorriTra.DataModel.GameState.MostFacedOpponent obj, ProtoWriter dest)
    {
        if ((object)obj.GetType() != typeof(LorriTra.DataModel.GameState.MostFacedOpponent))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(LorriTra.DataModel.GameState.MostFacedOpponent), obj.GetType());
        }
        // The opponent profile is nested as a length-delimited sub-message under field 1 and is
        // left out entirely when null.
        LorriTra.DataModel.PlayerProfile opponent = obj.opponent;
        if (opponent != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            // The token from StartSubItem has to be closed by EndSubItem after the profile is
            // written, so that the length prefix covers exactly the profile's bytes.
            SubItemToken token = ProtoWriter.StartSubItem((object)opponent, dest);
            ProtoSerializer.Write(opponent, dest);
            ProtoWriter.EndSubItem(token, dest);
        }
        // nbWin, nbLoss and rank are written only when non-zero, so a record with no games and
        // rank 0 carries just its profile.
        int nbWin = obj.nbWin;
        if (nbWin != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoWriter.WriteInt32(nbWin, dest);
        }
        int nbLoss = obj.nbLoss;
        if (nbLoss != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
            ProtoWriter.WriteInt32(nbLoss, dest);
        }
        int rank = obj.rank;
        if (rank != 0)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
            ProtoWriter.WriteInt32(rank, dest);
        }
        // Unknown fields kept from an earlier read are written last.
        ProtoWriter.AppendExtensionData((IExtensible)obj, dest);
    }

    /// <summary>
    /// Reads a most-faced-opponent record, decoding the nested profile in its own sub-item and the
    /// counters directly.
    /// </summary>
    private static LorriTra.DataModel.GameState.MostFacedOpponent Read(LorriTra.DataModel.GameState.MostFacedOpponent obj, ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    {
                        if (obj == null)
                        {
                            ProtoReader.NoteObject((object)(obj = new LorriTra.DataModel.GameState.MostFacedOpponent()), source);
                        }
                        // The current opponent, if any, is handed to the profile reader as the
                        // object to fill, so a repeated field 1 is read into the same instance
                        // again.
                        LorriTra.DataModel.PlayerProfile opponent1 = obj.opponent;
                        // The reader is limited to the profile's length so the nested Read stops
                        // at its end; EndSubItem restores the outer limit afterwards.
                        SubItemToken token = ProtoReader.StartSubItem((ProtoReader)source);

                        LorriTra.DataModel.PlayerProfile opponent2 = ProtoSerializer.Read(opponent1, source);
                        
                        ProtoReader.EndSubItem(token, (ProtoReader)source);
                        // Only a non-null result replaces opponent.
                        if (opponent2 != null)
                        {
                            obj.opponent = opponent2;
                        }
                        continue;
                    }
                case 2:
                    {
                        if (obj == null)
                        {
                            ProtoReader.NoteObject((object)(obj = new LorriTra.DataModel.GameState.MostFacedOpponent()), source);
                        }
                        // nbWin is stored as read, with no checks on sign or range.
                        int nbWin = source.ReadInt32();
                        obj.nbWin = nbWin;
                        continue;
                    }
                case 3:
                    {
                        if (obj == null)
                        {
                            ProtoReader.NoteObject((object)(obj = new LorriTra.DataModel.GameState.MostFacedOpponent()), source);
                        }
                        // nbLoss is read from field 3 the same way.
                        int nbLoss = source.ReadInt32();
                        obj.nbLoss = nbLoss;
                        continue;
                    }
                case 4:
                    {
                        if (obj == null)
                        {
                            ProtoReader.NoteObject((object)(obj = new LorriTra.DataModel.GameState.MostFacedOpponent()), source);
                        }
                        // rank is assigned as read; zero is a possible value and is
                        // indistinguishable from an absent field.
                        int rank = source.ReadInt32();
                        obj.rank = rank;
                        continue;
                    }
            }
            // Field numbers 5 and above are kept as extension data on the record.
            if (obj == null)
            {
                ProtoReader.NoteObject((object)(obj = new LorriTra.DataModel.GameState.MostFacedOpponent()), source);
            }
            source.AppendExtensionData((IExtensible)obj);
        }
        // An empty message still returns a new, registered instance.
        if (obj == null)
        {
            ProtoReader.NoteObject((object)(obj = new LorriTra.DataModel.GameState.MostFacedOpponent()), source);
        }
        return obj;
    }

    /// <summary>
    /// Writes the notification popup status as a 64-bit value, two int32 counters and two flags.
    /// Each one is skipped when at its default.
    /// </summary>
    private static void Write(LorriTra.DataModel.GameState.NotificationPopupStatus obj, ProtoWriter dest)
    {
        // Subclasses are rejected here before any field is written.
        if ((object)obj.GetType() != typeof(LorriTra.DataModel.GameState.NotificationPopupStatus))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(LorriTra.DataModel.GameState.NotificationPopupStatus), obj.GetType());
        }
        // lastTimeSinceNotificationPopup goes out as an Int64 varint and only when non-zero. After
        // a round trip, zero and absence look the same.
        long lastTimeSinceNotificationPopup = obj.lastTimeSinceNotificationPopup;
        if (lastTimeSinceNotificationPopup != 0L)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt64(lastTimeSinceNotificationPopup, dest);
        }
        // notificationPopupSpamIndex is omitted at zero, like the other counters.
        int notificationPopupSpamIndex = obj.notificationPopupSpamIndex;
        if (notificationPopupSpamIndex != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoWriter.WriteInt32(notificationPopupSpamIndex, dest);
        }
        // hasAcceptedNotifications is written only when true, under field 3.
        bool hasAcceptedNotifications = obj.hasAcceptedNotifications;
        if (hasAcceptedNotifications)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
            ProtoWriter.WriteBoolean(hasAcceptedNotifications, dest);
        }
        // numbersOfTimersStartedSinceLastNotif uses field 4 and is skipped at zero.
        int numbersOfTimersStartedSinceLastNotif = obj.numbersOfTimersStartedSinceLastNotif;
        if (numbersOfTimersStartedSinceLastNotif != 0)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
            ProtoWriter.WriteInt32(numbersOfTimersStartedSinceLastNotif, dest);
        }
        // hasStartedNewTimer is written as field 5 only when set.
        bool hasStartedNewTimer = obj.hasStartedNewTimer;
        if (hasStartedNewTimer)
        {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
            ProtoWriter.WriteBoolean(hasStartedNewTimer, dest);
        }
        // Extension data kept from an earlier read follows the five known fields.
        ProtoWriter.AppendExtensionData((IExtensible)obj, dest);
    }
}
