/*
 * Converts several inventory record types and one enum to and from the protobuf wire format, using
 * explicit field numbers instead of reflection. Each Write checks for the exact type, emits only
 * the fields that differ from their default (non-empty strings, non-zero numbers, true booleans),
 * then appends any stored extension data. Each Read loops over field headers until the reader
 * reports zero. It creates the target object on the first field it sees, assigns known field
 * numbers to members, and keeps unknown ones as extension data, so a Write of that type can emit
 * them again. Enum values are mapped number by number, and any other value throws.
 */
using LorriTra.DataModel;
using static LorriTra.DataModel.PlayerProfile.Inventory;
using ProtoBuf;
using ProtoBuf.Meta;
using System;

public sealed partial class ProtoSerializer : TypeModel
{
    /// <summary>
    /// Merges a CommunityGiftHistory message into obj, or builds a new one when obj is null. Only
    /// fields present on the wire are assigned, so a caller that passes an existing object keeps
    /// its other members. For example, a stream holding just field 3 = true yields an object whose
    /// popUpDisplayedOnce is true and whose other members are left as they were.
    /// </summary>
    private static CommunityGiftHistory Read(CommunityGiftHistory obj, ProtoReader source)
    {
        // The three enum locals are set inside the nested switches. Their zero start values are
        // only stored if no case matches, and in that case the default branch calls
        // ThrowEnumException.
        CommunityGiftHistory.CommunityGiftState communityGiftState = 0;
        StaffCategory staffCategory = 0;
        TrainingCategory trainingCategory = 0;
        int num;
        // ReadFieldHeader returns 0 at the end of the message, which ends the loop. Each known
        // case ends with continue, so only unknown field numbers reach the code after the switch.
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    // The object is created lazily inside each case, and NoteObject registers the
                    // new instance with the reader. The creation is repeated in every branch
                    // because any field number may arrive first.
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new CommunityGiftHistory(), source);
                    }
                    // The wire integer is mapped case by case instead of cast. For example, 2
                    // becomes SHOWN, while 0 or 4 ends in ThrowEnumException rather than storing
                    // an undefined enum value.
                    num = source.ReadInt32();
                    switch (num)
                    {
                        case 1:
                            communityGiftState = CommunityGiftHistory.CommunityGiftState.AVAILABLE;
                            break;
                        case 2:
                            communityGiftState = CommunityGiftHistory.CommunityGiftState.SHOWN;
                            break;
                        case 3:
                            communityGiftState = CommunityGiftHistory.CommunityGiftState.OUTDATED;
                            break;
                        default:
                            source.ThrowEnumException(typeof(CommunityGiftHistory.CommunityGiftState), num);
                            break;
                    }
                    obj.communityGiftState = communityGiftState;
                    continue;
                case 2:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new CommunityGiftHistory(), source);
                    }
                    // A null result leaves the current idCommunityGift unchanged instead of
                    // overwriting it with null.
                    string text = source.ReadString();
                    if (text != null)
                    {
                        obj.idCommunityGift = text;
                    }
                    continue;
                case 3:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new CommunityGiftHistory(), source);
                    }
                    // The bool local declared here is reused by the later boolean fields 8 and 10
                    // within the same switch scope.
                    bool flag = source.ReadBoolean();
                    obj.popUpDisplayedOnce = flag;
                    continue;
                case 4:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new CommunityGiftHistory(), source);
                    }
                    text = source.ReadString();
                    if (text != null)
                    {
                        obj.giftCampaignId = text;
                    }
                    continue;
                case 5:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new CommunityGiftHistory(), source);
                    }
                    // seenTime is stored exactly as read, with no conversion or range check.
                    double num2 = source.ReadDouble();
                    obj.seenTime = num2;
                    continue;
                case 6:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new CommunityGiftHistory(), source);
                    }
                    // num is reused here for the field value. That does not disturb the loop,
                    // because the next iteration reassigns num from ReadFieldHeader.
                    num = source.ReadInt32();
                    obj.overrideDuration = num;
                    continue;
                case 7:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new CommunityGiftHistory(), source);
                    }
                    // The float is stored unchecked, so negative or NaN discount values pass
                    // through unchanged.
                    float num3 = source.ReadSingle();
                    obj.overrideDiscountAmount = num3;
                    continue;
                case 8:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new CommunityGiftHistory(), source);
                    }
                    flag = source.ReadBoolean();
                    obj.staffCategoryOverride = flag;
                    continue;
                case 9:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new CommunityGiftHistory(), source);
                    }
                    // StaffCategory uses the wire values 0, 1, 2, 4, 8 and 16, with 0 meaning
                    // NONE. A combined value such as 3 (1 | 2) is not in the list and throws, so
                    // only a single category can be decoded.
                    num = source.ReadInt32();
                    switch (num)
                    {
                        case 1:
                            staffCategory = StaffCategory.TENNIS_COACH;
                            break;
                        case 2:
                            staffCategory = StaffCategory.FITNESS_TRAINER;
                            break;
                        case 4:
                            staffCategory = StaffCategory.MASSEUR;
                            break;
                        case 8:
                            staffCategory = StaffCategory.PSYCHOLOGIST;
                            break;
                        case 16:
                            staffCategory = StaffCategory.DOCTOR;
                            break;
                        case 0:
                            staffCategory = StaffCategory.NONE;
                            break;
                        default:
                            source.ThrowEnumException(typeof(StaffCategory), num);
                            break;
                    }
                    obj.staffCategoryType = staffCategory;
                    continue;
                case 10:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new CommunityGiftHistory(), source);
                    }
                    flag = source.ReadBoolean();
                    obj.trainingCategoryOverride = flag;
                    continue;
                case 11:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new CommunityGiftHistory(), source);
                    }
                    num = source.ReadInt32();
                    // Unlike StaffCategory, TrainingCategory has no case for 0: a wire value of 0
                    // throws, and only 1 to 3 are accepted.
                    switch (num)
                    {
                        case 1:
                            trainingCategory = TrainingCategory.Physical;
                            break;
                        case 2:
                            trainingCategory = TrainingCategory.Technical;
                            break;
                        case 3:
                            trainingCategory = TrainingCategory.Mental;
                            break;
                        default:
                            source.ThrowEnumException(typeof(TrainingCategory), num);
                            break;
                    }
                    obj.trainingCategory = trainingCategory;
                    continue;
            }
            // Any field number outside 1 to 11, for example 12, falls through to here. The object
            // is created if needed so the unknown field has somewhere to be kept.
            if (obj == null)
            {
                ProtoReader.NoteObject(obj = new CommunityGiftHistory(), source);
            }
            // AppendExtensionData consumes the unknown field's payload from the reader and keeps
            // it with obj. Without this the reader would not move past that field.
            source.AppendExtensionData(obj);
        }
        // An empty message still produces a fresh instance when none was passed in, so this method
        // never returns null.
        if (obj == null)
        {
            ProtoReader.NoteObject(obj = new CommunityGiftHistory(), source);
        }
        return obj;
    }

    /// <summary>
    /// Writes a CommunityGiftState as field 1 with varint encoding, using the same number mapping
    /// as the matching Read (AVAILABLE=1, SHOWN=2, OUTDATED=3).
    /// </summary>
    private static void Write(CommunityGiftHistory.CommunityGiftState obj, ProtoWriter dest)
    {
        // The header is written before the value is checked. For an undefined value,
        // ThrowEnumException is reached after field 1's header has already gone to dest.
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        switch (obj)
        {
            default:
            {
                ProtoWriter.ThrowEnumException(dest, obj);
                break;
            }
            case CommunityGiftHistory.CommunityGiftState.AVAILABLE:
            {
                ProtoWriter.WriteInt32(1, dest);
                break;
            }
            case CommunityGiftHistory.CommunityGiftState.SHOWN:
            {
                ProtoWriter.WriteInt32(2, dest);
                break;
            }
            case CommunityGiftHistory.CommunityGiftState.OUTDATED:
            {
                ProtoWriter.WriteInt32(3, dest);
                break;
            }
        }
    }

    /// <summary>
    /// Decodes a single CommunityGiftState varint with the same mapping as Write. A value of 5
    /// reaches the default branch and throws, while 1 returns AVAILABLE.
    /// </summary>
    private static CommunityGiftHistory.CommunityGiftState Read(CommunityGiftHistory.CommunityGiftState obj, ProtoReader source)
    {
        CommunityGiftHistory.CommunityGiftState communityGiftState;
        int num = source.ReadInt32();
        switch (num)
        {
            default:
            {
                source.ThrowEnumException(typeof(CommunityGiftHistory.CommunityGiftState), num);
                communityGiftState = 0;
                break;
            }
            case 1:
            {
                communityGiftState = CommunityGiftHistory.CommunityGiftState.AVAILABLE;
                break;
            }
            case 2:
            {
                communityGiftState = CommunityGiftHistory.CommunityGiftState.SHOWN;
                break;
            }
            case 3:
            {
                communityGiftState = CommunityGiftHistory.CommunityGiftState.OUTDATED;
                break;
            }
        }
        return communityGiftState;
    }

    /// <summary>
    /// Serializes a LootPieceHistory as fields 1 to 5. Fields holding default values are skipped.
    /// Because Read only assigns fields that are present, a zero lootPieceCount reads back as
    /// whatever value a new LootPieceHistory starts with.
    /// </summary>
    private static void Write(LootPieceHistory obj, ProtoWriter dest)
    {
        // Only the exact type is accepted. A subclass instance throws, since this method only
        // knows the base type's fields and would silently drop any others.
        if (obj.GetType() != typeof(LootPieceHistory))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(LootPieceHistory), obj.GetType());
        }
        string text = obj.lootPieceId;
        // Both null and "" are treated as absent and produce no bytes for field 1.
        if (text != null && text != "")
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            ProtoWriter.WriteString(text, dest);
        }
        int num = obj.lootPieceCount;
        // Zero is skipped but negative counts are written. As Int32 varints, negatives take ten
        // bytes on the wire.
        if (num != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoWriter.WriteInt32(num, dest);
        }
        bool flag = obj.lootPieceCollected;
        // A false flag writes nothing and a true one writes varint 1 under field 3, so the reader
        // sees field 3 only when the flag is set.
        if (flag)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
            ProtoWriter.WriteBoolean(flag, dest);
        }
        int num2 = obj.lootPieceCountPrevious;
        if (num2 != 0)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
            ProtoWriter.WriteInt32(num2, dest);
        }
        bool flag2 = obj.lootPieceOpened;
        if (flag2)
        {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
            ProtoWriter.WriteBoolean(flag2, dest);
        }
        // Extension data captured by Read is emitted after the known fields, letting unknown
        // fields survive a read-then-write round trip.
        ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Reads a LootPieceHistory with the same loop as the other readers: known fields 1 to 5 map to
    /// members, other fields go to extension data, and an empty message still yields a new object.
    /// </summary>
    private static LootPieceHistory Read(LootPieceHistory obj, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new LootPieceHistory(), source);
                    }
                    string text = source.ReadString();
                    if (text != null)
                    {
                        obj.lootPieceId = text;
                    }
                    continue;
                case 2:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new LootPieceHistory(), source);
                    }
                    // lootPieceCount and lootPieceCountPrevious are read independently. No
                    // relation between the two counts is enforced here.
                    int num2 = source.ReadInt32();
                    obj.lootPieceCount = num2;
                    continue;
                case 3:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new LootPieceHistory(), source);
                    }
                    bool flag = source.ReadBoolean();
                    obj.lootPieceCollected = flag;
                    continue;
                case 4:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new LootPieceHistory(), source);
                    }
                    num2 = source.ReadInt32();
                    obj.lootPieceCountPrevious = num2;
                    continue;
                case 5:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new LootPieceHistory(), source);
                    }
                    flag = source.ReadBoolean();
                    obj.lootPieceOpened = flag;
                    continue;
            }
            // An unknown field such as 6 is kept as extension data on the object rather than being
            // discarded.
            if (obj == null)
            {
                ProtoReader.NoteObject(obj = new LootPieceHistory(), source);
            }
            source.AppendExtensionData(obj);
        }
        if (obj == null)
        {
            ProtoReader.NoteObject(obj = new LootPieceHistory(), source);
        }
        return obj;
    }

    /// <summary>
    /// Serializes a SpecialOfferHistory as fields 1 to 4. Its string fields use the same
    /// null-or-empty skip as the other writers, and numberTimeBought is omitted at 0.
    /// </summary>
    private static void Write(SpecialOfferHistory obj, ProtoWriter dest)
    {
        if (obj.GetType() != typeof(SpecialOfferHistory))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(SpecialOfferHistory), obj.GetType());
        }
        string text = obj.idSpecialOffer;
        // An idSpecialOffer of "" is not written, so it reads back with whatever value the new
        // object starts with rather than as an explicit empty string.
        if (text != null && text != "")
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            ProtoWriter.WriteString(text, dest);
        }
        int num = obj.numberTimeBought;
        if (num != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoWriter.WriteInt32(num, dest);
        }
        // popUpDisplayedOnce is field 3 here, matching the field number the same member uses in
        // CommunityGiftHistory.
        bool flag = obj.popUpDisplayedOnce;
        if (flag)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
            ProtoWriter.WriteBoolean(flag, dest);
        }
        string text2 = obj.offerCampaignId;
        if (text2 != null && text2 != "")
        {
            ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
            ProtoWriter.WriteString(text2, dest);
        }
        // Any extension data is appended after field 4, so fields kept from an earlier read come
        // last.
        ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Reads a SpecialOfferHistory. Field 2 is taken as a plain Int32, so a negative
    /// numberTimeBought is accepted without check.
    /// </summary>
    private static SpecialOfferHistory Read(SpecialOfferHistory obj, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new SpecialOfferHistory(), source);
                    }
                    // A null string leaves the existing idSpecialOffer untouched.
                    string text = source.ReadString();
                    if (text != null)
                    {
                        obj.idSpecialOffer = text;
                    }
                    continue;
                case 2:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new SpecialOfferHistory(), source);
                    }
                    int num2 = source.ReadInt32();
                    obj.numberTimeBought = num2;
                    continue;
                case 3:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new SpecialOfferHistory(), source);
                    }
                    bool flag = source.ReadBoolean();
                    obj.popUpDisplayedOnce = flag;
                    continue;
                case 4:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new SpecialOfferHistory(), source);
                    }
                    text = source.ReadString();
                    if (text != null)
                    {
                        obj.offerCampaignId = text;
                    }
                    continue;
            }
            // Any field beyond 4 is preserved as extension data so it is not lost on the next
            // Write.
            if (obj == null)
            {
                ProtoReader.NoteObject(obj = new SpecialOfferHistory(), source);
            }
            source.AppendExtensionData(obj);
        }
        if (obj == null)
        {
            ProtoReader.NoteObject(obj = new SpecialOfferHistory(), source);
        }
        return obj;
    }

    /// <summary>
    /// Serializes a StaffClassMeta as two fields: the class id (string, field 1) and seenStatus
    /// (varint, field 2). Each is skipped at its default, so a record with an empty id and status 0
    /// is written as extension data only.
    /// </summary>
    private static void Write(StaffClassMeta obj, ProtoWriter dest)
    {
        if (obj.GetType() != typeof(StaffClassMeta))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(StaffClassMeta), obj.GetType());
        }
        string text = obj.staffClassId;
        if (text != null && text != "")
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            ProtoWriter.WriteString(text, dest);
        }
        int num = obj.seenStatus;
        // seenStatus is a plain int. Any non-zero value, including a negative one, is written as
        // is.
        if (num != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoWriter.WriteInt32(num, dest);
        }
        ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Reads a StaffClassMeta. An empty message yields a new instance with no members assigned.
    /// </summary>
    private static StaffClassMeta Read(StaffClassMeta obj, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new StaffClassMeta(), source);
                    }
                    string text = source.ReadString();
                    if (text != null)
                    {
                        obj.staffClassId = text;
                    }
                    continue;
                case 2:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new StaffClassMeta(), source);
                    }
                    // The integer is stored directly. Unlike the enum fields elsewhere, no range
                    // of allowed values is checked.
                    int num2 = source.ReadInt32();
                    obj.seenStatus = num2;
                    continue;
            }
            // Unknown fields are kept as extension data on the object.
            if (obj == null)
            {
                ProtoReader.NoteObject(obj = new StaffClassMeta(), source);
            }
            source.AppendExtensionData(obj);
        }
        if (obj == null)
        {
            ProtoReader.NoteObject(obj = new StaffClassMeta(), source);
        }
        return obj;
    }

    /// <summary>
    /// Serializes a TacticClassMeta with the same first two fields as StaffClassMeta, plus
    /// unseenCraftStatus as field 3, which is written only when true.
    /// </summary>
    private static void Write(TacticClassMeta obj, ProtoWriter dest)
    {
        if (obj.GetType() != typeof(TacticClassMeta))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(TacticClassMeta), obj.GetType());
        }
        string text = obj.tacticClassId;
        if (text != null && text != "")
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            ProtoWriter.WriteString(text, dest);
        }
        int num = obj.seenStatus;
        if (num != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoWriter.WriteInt32(num, dest);
        }
        bool flag = obj.unseenCraftStatus;
        if (flag)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
            ProtoWriter.WriteBoolean(flag, dest);
        }
        // Extension data follows field 3.
        ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Reads a TacticClassMeta. Fields 1 to 3 may arrive in any order, since each case assigns its
    /// member independently.
    /// </summary>
    private static TacticClassMeta Read(TacticClassMeta obj, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new TacticClassMeta(), source);
                    }
                    string text = source.ReadString();
                    if (text != null)
                    {
                        obj.tacticClassId = text;
                    }
                    continue;
                case 2:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new TacticClassMeta(), source);
                    }
                    int num2 = source.ReadInt32();
                    obj.seenStatus = num2;
                    continue;
                case 3:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new TacticClassMeta(), source);
                    }
                    // A false value on the wire is assigned as false. This differs from Write,
                    // which never emits a false flag.
                    bool flag = source.ReadBoolean();
                    obj.unseenCraftStatus = flag;
                    continue;
            }
            // Field numbers above 3 are captured as extension data.
            if (obj == null)
            {
                ProtoReader.NoteObject(obj = new TacticClassMeta(), source);
            }
            source.AppendExtensionData(obj);
        }
        if (obj == null)
        {
            ProtoReader.NoteObject(obj = new TacticClassMeta(), source);
        }
        return obj;
    }

    /// <summary>
    /// Serializes a TimeSeenSpecialOffer: offer id (field 1), seenTime as an 8-byte double (field
    /// 2), and campaign id (field 3).
    /// </summary>
    private static void Write(TimeSeenSpecialOffer obj, ProtoWriter dest)
    {
        if (obj.GetType() != typeof(TimeSeenSpecialOffer))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(TimeSeenSpecialOffer), obj.GetType());
        }
        string text = obj.idSpecialOffer;
        if (text != null && text != "")
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            ProtoWriter.WriteString(text, dest);
        }
        double num = obj.seenTime;
        // The comparison uses floating-point equality, so both 0.0 and -0.0 are skipped. NaN
        // compares unequal to 0.0, so it is written.
        if (num != 0.0)
        {
            // Fixed64 matches the eight bytes that WriteDouble produces. Using another wire type
            // here would make the reader's ReadDouble fail on this field.
            ProtoWriter.WriteFieldHeader(2, WireType.Fixed64, dest);
            ProtoWriter.WriteDouble(num, dest);
        }
        string text2 = obj.offerCampaignId;
        if (text2 != null && text2 != "")
        {
            ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
            ProtoWriter.WriteString(text2, dest);
        }
        // Extension data is appended after field 3.
        ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Reads a TimeSeenSpecialOffer. The field layout matches fields 1, 5 and 4 of
    /// CommunityGiftHistory but under different field numbers, so the two messages are not
    /// interchangeable.
    /// </summary>
    private static TimeSeenSpecialOffer Read(TimeSeenSpecialOffer obj, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new TimeSeenSpecialOffer(), source);
                    }
                    string text = source.ReadString();
                    if (text != null)
                    {
                        obj.idSpecialOffer = text;
                    }
                    continue;
                case 2:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new TimeSeenSpecialOffer(), source);
                    }
                    // seenTime is assigned exactly as decoded, with no unit conversion.
                    double num2 = source.ReadDouble();
                    obj.seenTime = num2;
                    continue;
                case 3:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new TimeSeenSpecialOffer(), source);
                    }
                    text = source.ReadString();
                    // A null result keeps the previous offerCampaignId instead of clearing it.
                    if (text != null)
                    {
                        obj.offerCampaignId = text;
                    }
                    continue;
            }
            // Fields numbered 4 or higher are stored as extension data.
            if (obj == null)
            {
                ProtoReader.NoteObject(obj = new TimeSeenSpecialOffer(), source);
            }
            source.AppendExtensionData(obj);
        }
        // An empty message still returns a new TimeSeenSpecialOffer rather than null.
        if (obj == null)
        {
            ProtoReader.NoteObject(obj = new TimeSeenSpecialOffer(), source);
        }
        return obj;
    }
}
