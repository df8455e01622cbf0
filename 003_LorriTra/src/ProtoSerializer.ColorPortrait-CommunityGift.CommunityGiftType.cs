/*
 * Converts ColorPortrait values, CommunityGift objects and CommunityGiftType values to and from
 * the protocol buffer wire format, using protobuf-net's ProtoWriter and ProtoReader inside a
 * TypeModel subclass. Both enums are written as field 1 with a fixed table of numeric codes, and
 * read back through the inverse table, which throws on any code outside it. The gift writer emits
 * its 28 numbered fields in ascending order, skips null, empty or zero values, and then appends
 * any unknown fields the object carries. The gift reader accepts fields in any order, creates the
 * object the first time it needs one, and keeps unrecognised fields as extension data so that a
 * later write emits them again. The gift type is encoded inline at field 13 with the same 1-to-4
 * codes that the standalone enum methods use.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class ProtoSerializer : TypeModel
{
    /// <summary>
    /// Writes a ColorPortrait as field 1 with a varint code. The codes run from 0 to 19 in the
    /// order the cases list them, so BROWNHAIR goes out as 9. Read below uses the identical table,
    /// so a code must be changed in both places, or stored data will decode as a different member.
    /// </summary>
    private static void Write(LorriTra.DataModel.ColorPortrait value, ProtoWriter writer)
    {
        // The header is written before the switch, so for an unmapped value the exception is
        // raised after the header is already on the writer.
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        // Each member is mapped explicitly rather than cast, so the wire codes do not depend on
        // the enum's own numeric values.
        switch (value)
        {
            case LorriTra.DataModel.ColorPortrait.NOCOLOR:
                ProtoBuf.ProtoWriter.WriteInt32(0, writer);
                break;
            case LorriTra.DataModel.ColorPortrait.YELLOWSKIN:
                ProtoBuf.ProtoWriter.WriteInt32(1, writer);
                break;
            case LorriTra.DataModel.ColorPortrait.WHITESKIN:
                ProtoBuf.ProtoWriter.WriteInt32(2, writer);
                break;
            case LorriTra.DataModel.ColorPortrait.REDSKIN:
                ProtoBuf.ProtoWriter.WriteInt32(3, writer);
                break;
            case LorriTra.DataModel.ColorPortrait.BROWNSKIN:
                ProtoBuf.ProtoWriter.WriteInt32(4, writer);
                break;
            case LorriTra.DataModel.ColorPortrait.BLACKSKIN:
                ProtoBuf.ProtoWriter.WriteInt32(5, writer);
                break;
            case LorriTra.DataModel.ColorPortrait.BLONDLIGHTHAIR:
                ProtoBuf.ProtoWriter.WriteInt32(6, writer);
                break;
            case LorriTra.DataModel.ColorPortrait.BLONDHAIR:
                ProtoBuf.ProtoWriter.WriteInt32(7, writer);
                break;
            case LorriTra.DataModel.ColorPortrait.REDHAIR:
                ProtoBuf.ProtoWriter.WriteInt32(8, writer);
                break;
            case LorriTra.DataModel.ColorPortrait.BROWNHAIR:
                ProtoBuf.ProtoWriter.WriteInt32(9, writer);
                break;
            case LorriTra.DataModel.ColorPortrait.BLACKHAIR:
                ProtoBuf.ProtoWriter.WriteInt32(10, writer);
                break;
            case LorriTra.DataModel.ColorPortrait.BLUEEYES:
                ProtoBuf.ProtoWriter.WriteInt32(11, writer);
                break;
            case LorriTra.DataModel.ColorPortrait.GREENEYES:
                ProtoBuf.ProtoWriter.WriteInt32(12, writer);
                break;
            case LorriTra.DataModel.ColorPortrait.BROWNEYES:
                ProtoBuf.ProtoWriter.WriteInt32(13, writer);
                break;
            case LorriTra.DataModel.ColorPortrait.BLACKEYES:
                ProtoBuf.ProtoWriter.WriteInt32(14, writer);
                break;
            case LorriTra.DataModel.ColorPortrait.YELLOWACCESSORY:
                ProtoBuf.ProtoWriter.WriteInt32(15, writer);
                break;
            case LorriTra.DataModel.ColorPortrait.GREENACCESSORY:
                ProtoBuf.ProtoWriter.WriteInt32(16, writer);
                break;
            case LorriTra.DataModel.ColorPortrait.BLUEACCESSORY:
                ProtoBuf.ProtoWriter.WriteInt32(17, writer);
                break;
            case LorriTra.DataModel.ColorPortrait.ORANGEACCESSORY:
                ProtoBuf.ProtoWriter.WriteInt32(18, writer);
                break;
            case LorriTra.DataModel.ColorPortrait.REDACCESSORY:
                ProtoBuf.ProtoWriter.WriteInt32(19, writer);
                break;
            // A value not listed, for example an out-of-range integer cast to the enum, stops
            // serialization with an enum exception instead of writing a code.
            default:
                ProtoBuf.ProtoWriter.ThrowEnumException(writer, value);
                break;
        }
    }

    /// <summary>
    /// Reads one varint and maps it back through the same 0-to-19 table as the writer, so a raw 14
    /// yields BLACKEYES.
    /// </summary>
    private static LorriTra.DataModel.ColorPortrait Read(LorriTra.DataModel.ColorPortrait value, ProtoReader reader)
    {
        // Each listed case assigns result before it is returned; the default branch raises an enum
        // exception instead.
        LorriTra.DataModel.ColorPortrait result = default(LorriTra.DataModel.ColorPortrait);
        // No header is read here, so the reader must already be positioned on the field's value
        // when this is called.
        int raw = reader.ReadInt32();
        switch (raw)
        {
            case 0:
                result = LorriTra.DataModel.ColorPortrait.NOCOLOR;
                break;
            case 1:
                result = LorriTra.DataModel.ColorPortrait.YELLOWSKIN;
                break;
            case 2:
                result = LorriTra.DataModel.ColorPortrait.WHITESKIN;
                break;
            case 3:
                result = LorriTra.DataModel.ColorPortrait.REDSKIN;
                break;
            case 4:
                result = LorriTra.DataModel.ColorPortrait.BROWNSKIN;
                break;
            case 5:
                result = LorriTra.DataModel.ColorPortrait.BLACKSKIN;
                break;
            case 6:
                result = LorriTra.DataModel.ColorPortrait.BLONDLIGHTHAIR;
                break;
            case 7:
                result = LorriTra.DataModel.ColorPortrait.BLONDHAIR;
                break;
            case 8:
                result = LorriTra.DataModel.ColorPortrait.REDHAIR;
                break;
            case 9:
                result = LorriTra.DataModel.ColorPortrait.BROWNHAIR;
                break;
            case 10:
                result = LorriTra.DataModel.ColorPortrait.BLACKHAIR;
                break;
            case 11:
                result = LorriTra.DataModel.ColorPortrait.BLUEEYES;
                break;
            case 12:
                result = LorriTra.DataModel.ColorPortrait.GREENEYES;
                break;
            case 13:
                result = LorriTra.DataModel.ColorPortrait.BROWNEYES;
                break;
            case 14:
                result = LorriTra.DataModel.ColorPortrait.BLACKEYES;
                break;
            case 15:
                result = LorriTra.DataModel.ColorPortrait.YELLOWACCESSORY;
                break;
            case 16:
                result = LorriTra.DataModel.ColorPortrait.GREENACCESSORY;
                break;
            case 17:
                result = LorriTra.DataModel.ColorPortrait.BLUEACCESSORY;
                break;
            case 18:
                result = LorriTra.DataModel.ColorPortrait.ORANGEACCESSORY;
                break;
            case 19:
                result = LorriTra.DataModel.ColorPortrait.REDACCESSORY;
                break;
            // A negative code or one above 19 is rejected with an enum exception that names the
            // type and the raw number, instead of silently becoming NOCOLOR.
            default:
                reader.ThrowEnumException(typeof(LorriTra.DataModel.ColorPortrait), raw);
                break;
        }
        return result;
    }

    /// <summary>
    /// Writes a gift's fields in ascending field-number order. A string is written only when it is
    /// neither null nor empty, a number only when it is non-zero, and a list once per element.
    /// Reading the result into a fresh object therefore reproduces those defaults. Merging it into
    /// an existing object leaves the omitted fields as they already were.
    /// </summary>
    private static void Write(LorriTra.DataModel.CommunityGift gift, ProtoWriter writer)
    {
        // Exact-type check: an instance of a subclass is refused with an exception, because this
        // method writes only the CommunityGift fields and would leave the subclass's own data out.
        if (gift.GetType() != typeof(LorriTra.DataModel.CommunityGift))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(LorriTra.DataModel.CommunityGift), gift.GetType());
        }
        // Null and "" both count as absent and write nothing for field 1, so a reader cannot tell
        // them apart and keeps its existing communityGiftId.
        string communityGiftId = gift.communityGiftId;
        if (communityGiftId == null)
        {
        }
        else if (!(communityGiftId == ""))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(communityGiftId, writer);
        }
        else
        {
        }

        // isEnabled is an int, not a bool, so any non-zero value is written as field 2, including
        // negatives. A negative Int32 varint takes ten bytes on the wire.
        int isEnabled = gift.isEnabled;
        if (isEnabled != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(isEnabled, writer);
        }
        else
        {
        }

        // Field 3 follows the same rule as field 1: no record for null or "".
        string giftCampaignId = gift.giftCampaignId;
        if (giftCampaignId == null)
        {
        }
        else if (!(giftCampaignId == ""))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(giftCampaignId, writer);
        }
        else
        {
        }

        // The availability year and week numbers at fields 4 to 7 are each dropped when zero, so a
        // year or week of 0 cannot be told apart from one that was never set.
        int firstAvailableYear = gift.firstAvailableYear;
        if (firstAvailableYear != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(firstAvailableYear, writer);
        }
        else
        {
        }

        int firstAvailableWeek = gift.firstAvailableWeek;
        if (firstAvailableWeek != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(firstAvailableWeek, writer);
        }
        else
        {
        }

        int lastAvailableYear = gift.lastAvailableYear;
        if (lastAvailableYear != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(lastAvailableYear, writer);
        }
        else
        {
        }

        int lastAvailableWeek = gift.lastAvailableWeek;
        if (lastAvailableWeek != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(lastAvailableWeek, writer);
        }
        else
        {
        }

        // The ranks at fields 8 and 9 use the same zero-omission rule.
        int firstAvailableRank = gift.firstAvailableRank;
        if (firstAvailableRank != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(firstAvailableRank, writer);
        }
        else
        {
        }

        int lastAvailableRank = gift.lastAvailableRank;
        if (lastAvailableRank != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(lastAvailableRank, writer);
        }
        else
        {
        }

        // timeReference goes out as field 10 only when it is non-zero.
        int timeReference = gift.timeReference;
        if (timeReference != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(timeReference, writer);
        }
        else
        {
        }

        // startDate is a double, written as field 11 with the Fixed64 wire type, which always
        // takes eight bytes. The != 0.0 test also skips -0.0, because it compares equal to 0.0.
        // NaN is written, because NaN != 0.0 is true.
        double startDate = gift.startDate;
        if (startDate != 0.0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.Fixed64, writer);
            ProtoBuf.ProtoWriter.WriteDouble(startDate, writer);
        }
        else
        {
        }

        // timeDuration, field 12, is dropped when it is zero, like the other ints.
        int timeDuration = gift.timeDuration;
        if (timeDuration != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(timeDuration, writer);
        }
        else
        {
        }

        // The gift type is field 13. It is omitted when it equals StaffHireScPriceReduction; any
        // other member is written with its code from the switch below, so MatchScBonus goes out as
        // 3.
        LorriTra.DataModel.CommunityGift.CommunityGiftType communityGiftType = gift.communityGiftType;
        if (communityGiftType != LorriTra.DataModel.CommunityGift.CommunityGiftType.StaffHireScPriceReduction)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(13, ProtoBuf.WireType.Variant, writer);
            LorriTra.DataModel.CommunityGift.CommunityGiftType giftType = communityGiftType;
            switch (giftType)
            {
                case LorriTra.DataModel.CommunityGift.CommunityGiftType.StaffHireScPriceReduction:
                    ProtoBuf.ProtoWriter.WriteInt32(1, writer);
                    break;
                case LorriTra.DataModel.CommunityGift.CommunityGiftType.TrainingScPriceReduction:
                    ProtoBuf.ProtoWriter.WriteInt32(2, writer);
                    break;
                case LorriTra.DataModel.CommunityGift.CommunityGiftType.MatchScBonus:
                    ProtoBuf.ProtoWriter.WriteInt32(3, writer);
                    break;
                case LorriTra.DataModel.CommunityGift.CommunityGiftType.Any:
                    ProtoBuf.ProtoWriter.WriteInt32(4, writer);
                    break;
                // A value outside the four members throws instead of writing a code, the same as
                // the standalone type writer near the end of the class.
                default:
                    ProtoBuf.ProtoWriter.ThrowEnumException(writer, giftType);
                    break;
            }
        }
        else
        {
        }

        // Repeated field 14 gives each element its own header and string rather than one packed
        // block, so a three-entry list produces three field-14 records in list order. A null list
        // writes nothing. An empty string inside the list is still written, unlike the
        // single-string fields.
        List<string> giftArguments = gift.giftArguments;
        // values is reused as the alias for both repeated-field loops, fields 14 and 27.
        List<string> values;
        if (giftArguments == null)
        {
        }
        else
        {
            values = giftArguments;
            foreach (string argument in values)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(14, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(argument, writer);
            }
        }

        // Fields 15 to 24 are ten more strings. Each is written in ascending order under the same
        // rule: no record when it is null or "".
        string communityIconPopUp = gift.communityIconPopUp;
        if (communityIconPopUp == null)
        {
        }
        else if (!(communityIconPopUp == ""))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(15, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(communityIconPopUp, writer);
        }
        else
        {
        }

        string communityIconBonus = gift.communityIconBonus;
        if (communityIconBonus == null)
        {
        }
        else if (!(communityIconBonus == ""))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(16, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(communityIconBonus, writer);
        }
        else
        {
        }

        // The popup texts occupy the consecutive fields 17 to 23.
        string popupTitle = gift.popupTitle;
        if (popupTitle == null)
        {
        }
        else if (!(popupTitle == ""))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(17, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(popupTitle, writer);
        }
        else
        {
        }

        string popupLegend = gift.popupLegend;
        if (popupLegend == null)
        {
        }
        else if (!(popupLegend == ""))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(18, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(popupLegend, writer);
        }
        else
        {
        }

        string popupBonusTitle = gift.popupBonusTitle;
        if (popupBonusTitle == null)
        {
        }
        else if (!(popupBonusTitle == ""))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(19, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(popupBonusTitle, writer);
        }
        else
        {
        }

        string popupBonusTitleShort = gift.popupBonusTitleShort;
        if (popupBonusTitleShort == null)
        {
        }
        else if (!(popupBonusTitleShort == ""))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(20, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(popupBonusTitleShort, writer);
        }
        else
        {
        }

        string popupBonusDesc = gift.popupBonusDesc;
        if (popupBonusDesc == null)
        {
        }
        else if (!(popupBonusDesc == ""))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(21, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(popupBonusDesc, writer);
        }
        else
        {
        }

        string popupButton = gift.popupButton;
        if (popupButton == null)
        {
        }
        else if (!(popupButton == ""))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(22, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(popupButton, writer);
        }
        else
        {
        }

        string popupExpiredLegend = gift.popupExpiredLegend;
        if (popupExpiredLegend == null)
        {
        }
        else if (!(popupExpiredLegend == ""))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(23, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(popupExpiredLegend, writer);
        }
        else
        {
        }

        // Field 24 is the last of the string run before the int flags.
        string communityIconBonusMatch = gift.communityIconBonusMatch;
        if (communityIconBonusMatch == null)
        {
        }
        else if (!(communityIconBonusMatch == ""))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(24, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(communityIconBonusMatch, writer);
        }
        else
        {
        }

        // The activation values at fields 25 and 26 are ints and, like isEnabled, are dropped when
        // zero.
        int activeWithDeepLink = gift.activeWithDeepLink;
        if (activeWithDeepLink != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(25, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(activeWithDeepLink, writer);
        }
        else
        {
        }

        int activeWithCode = gift.activeWithCode;
        if (activeWithCode != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(26, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(activeWithCode, writer);
        }
        else
        {
        }

        // Field 27 repeats like field 14: one record per entry, empty strings included, and
        // nothing when the list is null.
        List<string> pushNotificationID = gift.pushNotificationID;
        if (pushNotificationID == null)
        {
        }
        else
        {
            values = pushNotificationID;
            foreach (string notificationId in values)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(27, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(notificationId, writer);
            }
        }

        // Field 28 is the highest numbered field the writer emits.
        string pushNotificationI18N = gift.pushNotificationI18N;
        if (pushNotificationI18N == null)
        {
        }
        else if (!(pushNotificationI18N == ""))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(28, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(pushNotificationI18N, writer);
        }
        else
        {
        }

        // Appends the unknown fields that Read stored on the object through IExtensible, so
        // records with field numbers this code does not know survive a read followed by a write.
        // The cast throws at run time if the gift type does not implement IExtensible.
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)gift, writer);
    }

    /// <summary>
    /// Loops over field headers until ReadFieldHeader returns 0. Each field number is tested in
    /// turn, and each matched branch ends in continue. A non-null gift passed in is filled in
    /// place, merging with its existing values; a null one is replaced by a new instance. Fields
    /// may arrive in any order and may repeat; for scalars the last occurrence wins.
    /// </summary>
    private static LorriTra.DataModel.CommunityGift Read(LorriTra.DataModel.CommunityGift gift, ProtoReader reader)
    {
        // Holds the decoded gift type until it is copied onto the gift; every accepted code
        // assigns it before that copy.
        LorriTra.DataModel.CommunityGift.CommunityGiftType communityGiftType = default(LorriTra.DataModel.CommunityGift.CommunityGiftType);
        int field;
        // A header of 0 or less ends the loop, which marks the end of the message being read.
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            string text;
            // Each number is tested with an inverted check and an empty branch. Any other number
            // falls through to the next test; a match reads the value and continues with the next
            // header.
            if (field != 1)
            {
            }
            else
            {
                // The gift is created lazily, so a caller can pass null. NoteObject registers the
                // new instance with the reader straight after construction, before any field is
                // stored into it. The same block guards every field below.
                if (gift == null)
                {
                    LorriTra.DataModel.CommunityGift created = new LorriTra.DataModel.CommunityGift();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    gift = created;
                }
                // When ReadString gives null, communityGiftId keeps its current value. Otherwise
                // the incoming text replaces it, an empty string included.
                text = reader.ReadString();
                if (text != null)
                {
                    gift.communityGiftId = text;
                }
                continue;
            }
            int intValue;
            if (field != 2)
            {
            }
            else
            {
                if (gift == null)
                {
                    LorriTra.DataModel.CommunityGift created = new LorriTra.DataModel.CommunityGift();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    gift = created;
                }
                // Assigned unconditionally, so an explicit 0 on the wire resets isEnabled even
                // when merging into an existing object, although Write itself never sends that 0.
                intValue = reader.ReadInt32();
                gift.isEnabled = intValue;
                continue;
            }
            if (field != 3)
            {
            }
            else
            {
                if (gift == null)
                {
                    LorriTra.DataModel.CommunityGift created = new LorriTra.DataModel.CommunityGift();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    gift = created;
                }
                text = reader.ReadString();
                if (text != null)
                {
                    gift.giftCampaignId = text;
                }
                continue;
            }
            if (field != 4)
            {
            }
            else
            {
                if (gift == null)
                {
                    LorriTra.DataModel.CommunityGift created = new LorriTra.DataModel.CommunityGift();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    gift = created;
                }
                // Fields 4 to 10 and 12 use the same read-then-assign step; a later record with
                // the same number overwrites an earlier one.
                intValue = reader.ReadInt32();
                gift.firstAvailableYear = intValue;
                continue;
            }
            if (field != 5)
            {
            }
            else
            {
                if (gift == null)
                {
                    LorriTra.DataModel.CommunityGift created = new LorriTra.DataModel.CommunityGift();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    gift = created;
                }
                intValue = reader.ReadInt32();
                gift.firstAvailableWeek = intValue;
                continue;
            }
            if (field != 6)
            {
            }
            else
            {
                if (gift == null)
                {
                    LorriTra.DataModel.CommunityGift created = new LorriTra.DataModel.CommunityGift();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    gift = created;
                }
                intValue = reader.ReadInt32();
                gift.lastAvailableYear = intValue;
                continue;
            }
            if (field != 7)
            {
            }
            else
            {
                if (gift == null)
                {
                    LorriTra.DataModel.CommunityGift created = new LorriTra.DataModel.CommunityGift();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    gift = created;
                }
                intValue = reader.ReadInt32();
                gift.lastAvailableWeek = intValue;
                continue;
            }
            if (field != 8)
            {
            }
            else
            {
                if (gift == null)
                {
                    LorriTra.DataModel.CommunityGift created = new LorriTra.DataModel.CommunityGift();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    gift = created;
                }
                intValue = reader.ReadInt32();
                gift.firstAvailableRank = intValue;
                continue;
            }
            if (field != 9)
            {
            }
            else
            {
                if (gift == null)
                {
                    LorriTra.DataModel.CommunityGift created = new LorriTra.DataModel.CommunityGift();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    gift = created;
                }
                intValue = reader.ReadInt32();
                gift.lastAvailableRank = intValue;
                continue;
            }
            if (field != 10)
            {
            }
            else
            {
                if (gift == null)
                {
                    LorriTra.DataModel.CommunityGift created = new LorriTra.DataModel.CommunityGift();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    gift = created;
                }
                intValue = reader.ReadInt32();
                gift.timeReference = intValue;
                continue;
            }
            double doubleValue;
            if (field != 11)
            {
            }
            else
            {
                if (gift == null)
                {
                    LorriTra.DataModel.CommunityGift created = new LorriTra.DataModel.CommunityGift();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    gift = created;
                }
                // The double is stored as read, so NaN or -0.0 coming off the wire pass through
                // unchanged.
                doubleValue = reader.ReadDouble();
                gift.startDate = doubleValue;
                continue;
            }
            if (field != 12)
            {
            }
            else
            {
                if (gift == null)
                {
                    LorriTra.DataModel.CommunityGift created = new LorriTra.DataModel.CommunityGift();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    gift = created;
                }
                intValue = reader.ReadInt32();
                gift.timeDuration = intValue;
                continue;
            }
            if (field != 13)
            {
            }
            else
            {
                if (gift == null)
                {
                    LorriTra.DataModel.CommunityGift created = new LorriTra.DataModel.CommunityGift();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    gift = created;
                }
                // Maps codes 1 to 4 back to the members, the inverse of the switch in Write, so 2
                // becomes TrainingScPriceReduction. A code of 0 or 5 throws.
                intValue = reader.ReadInt32();
                switch (intValue)
                {
                    case 1:
                        communityGiftType = LorriTra.DataModel.CommunityGift.CommunityGiftType.StaffHireScPriceReduction;
                        break;
                    case 2:
                        communityGiftType = LorriTra.DataModel.CommunityGift.CommunityGiftType.TrainingScPriceReduction;
                        break;
                    case 3:
                        communityGiftType = LorriTra.DataModel.CommunityGift.CommunityGiftType.MatchScBonus;
                        break;
                    case 4:
                        communityGiftType = LorriTra.DataModel.CommunityGift.CommunityGiftType.Any;
                        break;
                    default:
                        reader.ThrowEnumException(typeof(LorriTra.DataModel.CommunityGift.CommunityGiftType), intValue);
                        break;
                }
                // The value is copied onto the gift only after the switch, once a valid code has
                // been decoded.
                gift.communityGiftType = communityGiftType;
                continue;
            }
            List<string> list;
            if (field != 14)
            {
            }
            else
            {
                if (gift == null)
                {
                    LorriTra.DataModel.CommunityGift created = new LorriTra.DataModel.CommunityGift();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    gift = created;
                }
                // When the object already holds a list, new entries are appended after the
                // existing ones: two held plus three read gives five.
                list = gift.giftArguments;
                if (list == null)
                {
                    list = new List<string>();
                }
                // Here intValue holds the field number, not a value. TryReadFieldHeader consumes
                // the next header only when it carries this number, so a run of consecutive
                // field-14 records is drained in one pass of the outer loop. Records separated by
                // other fields are picked up on later passes.
                intValue = reader.FieldNumber;
                do
                {
                    // Each element is added as read, with no null or empty check.
                    list.Add(reader.ReadString());
                }
                while (reader.TryReadFieldHeader(intValue));
                continue;
            }
            if (field != 15)
            {
            }
            else
            {
                if (gift == null)
                {
                    LorriTra.DataModel.CommunityGift created = new LorriTra.DataModel.CommunityGift();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    gift = created;
                }
                text = reader.ReadString();
                if (text != null)
                {
                    gift.communityIconPopUp = text;
                }
                continue;
            }
            if (field != 16)
            {
            }
            else
            {
                if (gift == null)
                {
                    LorriTra.DataModel.CommunityGift created = new LorriTra.DataModel.CommunityGift();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    gift = created;
                }
                text = reader.ReadString();
                if (text != null)
                {
                    gift.communityIconBonus = text;
                }
                continue;
            }
            if (field != 17)
            {
            }
            else
            {
                if (gift == null)
                {
                    LorriTra.DataModel.CommunityGift created = new LorriTra.DataModel.CommunityGift();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    gift = created;
                }
                text = reader.ReadString();
                if (text != null)
                {
                    gift.popupTitle = text;
                }
                continue;
            }
            if (field != 18)
            {
            }
            else
            {
                if (gift == null)
                {
                    LorriTra.DataModel.CommunityGift created = new LorriTra.DataModel.CommunityGift();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    gift = created;
                }
                text = reader.ReadString();
                if (text != null)
                {
                    gift.popupLegend = text;
                }
                continue;
            }
            if (field != 19)
            {
            }
            else
            {
                if (gift == null)
                {
                    LorriTra.DataModel.CommunityGift created = new LorriTra.DataModel.CommunityGift();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    gift = created;
                }
                text = reader.ReadString();
                if (text != null)
                {
                    gift.popupBonusTitle = text;
                }
                continue;
            }
            if (field != 20)
            {
            }
            else
            {
                if (gift == null)
                {
                    LorriTra.DataModel.CommunityGift created = new LorriTra.DataModel.CommunityGift();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    gift = created;
                }
                text = reader.ReadString();
                if (text != null)
                {
                    gift.popupBonusTitleShort = text;
                }
                continue;
            }
            if (field != 21)
            {
            }
            else
            {
                if (gift == null)
                {
                    LorriTra.DataModel.CommunityGift created = new LorriTra.DataModel.CommunityGift();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    gift = created;
                }
                text = reader.ReadString();
                if (text != null)
                {
                    gift.popupBonusDesc = text;
                }
                continue;
            }
            if (field != 22)
            {
            }
            else
            {
                if (gift == null)
                {
                    LorriTra.DataModel.CommunityGift created = new LorriTra.DataModel.CommunityGift();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    gift = created;
                }
                text = reader.ReadString();
                if (text != null)
                {
                    gift.popupButton = text;
                }
                continue;
            }
            if (field != 23)
            {
            }
            else
            {
                if (gift == null)
                {
                    LorriTra.DataModel.CommunityGift created = new LorriTra.DataModel.CommunityGift();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    gift = created;
                }
                text = reader.ReadString();
                if (text != null)
                {
                    gift.popupExpiredLegend = text;
                }
                continue;
            }
            if (field != 24)
            {
            }
            else
            {
                if (gift == null)
                {
                    LorriTra.DataModel.CommunityGift created = new LorriTra.DataModel.CommunityGift();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    gift = created;
                }
                text = reader.ReadString();
                if (text != null)
                {
                    gift.communityIconBonusMatch = text;
                }
                continue;
            }
            if (field != 25)
            {
            }
            else
            {
                if (gift == null)
                {
                    LorriTra.DataModel.CommunityGift created = new LorriTra.DataModel.CommunityGift();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    gift = created;
                }
                intValue = reader.ReadInt32();
                gift.activeWithDeepLink = intValue;
                continue;
            }
            if (field != 26)
            {
            }
            else
            {
                if (gift == null)
                {
                    LorriTra.DataModel.CommunityGift created = new LorriTra.DataModel.CommunityGift();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    gift = created;
                }
                intValue = reader.ReadInt32();
                gift.activeWithCode = intValue;
                continue;
            }
            if (field != 27)
            {
            }
            else
            {
                if (gift == null)
                {
                    LorriTra.DataModel.CommunityGift created = new LorriTra.DataModel.CommunityGift();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    gift = created;
                }
                // Field 27 is read the same way as field 14: existing entries are kept and each
                // consecutive record is appended.
                list = gift.pushNotificationID;
                if (list == null)
                {
                    list = new List<string>();
                }
                intValue = reader.FieldNumber;
                do
                {
                    list.Add(reader.ReadString());
                }
                while (reader.TryReadFieldHeader(intValue));
                continue;
            }
            if (field != 28)
            {
            }
            else
            {
                if (gift == null)
                {
                    LorriTra.DataModel.CommunityGift created = new LorriTra.DataModel.CommunityGift();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    gift = created;
                }
                // Field 28 keeps the non-null-only assignment used for every single-string field.
                text = reader.ReadString();
                if (text != null)
                {
                    gift.pushNotificationI18N = text;
                }
                continue;
            }
            // A number outside 1 to 28 reaches this point. The gift is created if it is still
            // missing, and the field's data is kept as extension data instead of being discarded,
            // so Write's AppendExtensionData can emit it again.
            if (gift == null)
            {
                LorriTra.DataModel.CommunityGift created = new LorriTra.DataModel.CommunityGift();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                gift = created;
            }
            reader.AppendExtensionData((ProtoBuf.IExtensible)gift);
        }
        // An empty message never enters the loop body, so this step guarantees a non-null result:
        // zero bytes with a null gift yields a new CommunityGift holding its constructor defaults.
        if (gift == null)
        {
            LorriTra.DataModel.CommunityGift created = new LorriTra.DataModel.CommunityGift();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            gift = created;
        }
        return gift;
    }

    /// <summary>
    /// Writes a standalone gift type as field 1 with codes 1 to 4. The header is always written,
    /// and unlike field 13 inside a gift, StaffHireScPriceReduction is not skipped here: it goes
    /// out as 1.
    /// </summary>
    private static void Write(LorriTra.DataModel.CommunityGift.CommunityGiftType value, ProtoWriter writer)
    {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        switch (value)
        {
            case LorriTra.DataModel.CommunityGift.CommunityGiftType.StaffHireScPriceReduction:
                ProtoBuf.ProtoWriter.WriteInt32(1, writer);
                break;
            case LorriTra.DataModel.CommunityGift.CommunityGiftType.TrainingScPriceReduction:
                ProtoBuf.ProtoWriter.WriteInt32(2, writer);
                break;
            case LorriTra.DataModel.CommunityGift.CommunityGiftType.MatchScBonus:
                ProtoBuf.ProtoWriter.WriteInt32(3, writer);
                break;
            case LorriTra.DataModel.CommunityGift.CommunityGiftType.Any:
                ProtoBuf.ProtoWriter.WriteInt32(4, writer);
                break;
            default:
                ProtoBuf.ProtoWriter.ThrowEnumException(writer, value);
                break;
        }
    }

    /// <summary>
    /// Inverse of the writer above: a raw 3 becomes MatchScBonus. This table starts at 1, unlike
    /// ColorPortrait's, so a raw 0 is rejected with an enum exception.
    /// </summary>
    private static LorriTra.DataModel.CommunityGift.CommunityGiftType Read(LorriTra.DataModel.CommunityGift.CommunityGiftType value, ProtoReader reader)
    {
        LorriTra.DataModel.CommunityGift.CommunityGiftType result = default(LorriTra.DataModel.CommunityGift.CommunityGiftType);
        // As with the ColorPortrait reader, no header is consumed here, so only the value is read.
        int raw = reader.ReadInt32();
        switch (raw)
        {
            case 1:
                result = LorriTra.DataModel.CommunityGift.CommunityGiftType.StaffHireScPriceReduction;
                break;
            case 2:
                result = LorriTra.DataModel.CommunityGift.CommunityGiftType.TrainingScPriceReduction;
                break;
            case 3:
                result = LorriTra.DataModel.CommunityGift.CommunityGiftType.MatchScBonus;
                break;
            case 4:
                result = LorriTra.DataModel.CommunityGift.CommunityGiftType.Any;
                break;
            default:
                reader.ThrowEnumException(typeof(LorriTra.DataModel.CommunityGift.CommunityGiftType), raw);
                break;
        }
        return result;
    }
}
