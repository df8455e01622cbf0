/*
 * Converts the two-valued enums DefaultEntryPortrait and DefaultTab, the DiscountHC message and
 * its nested Discount entries to and from the protobuf wire format, using protobuf-net's
 * ProtoWriter and ProtoReader. The DiscountHC writer visits its fields in ascending tag order and
 * skips any field that holds its default. It writes each Discount entry through the Discount
 * writer, inside a length-delimited sub-item. The DiscountHC reader loops over field headers and
 * dispatches on the tag. It creates the target object the first time it is needed and keeps
 * unrecognised tags as extension data, which the writers emit again at the end. The only state
 * these methods share is the writer or reader passed in, so every StartSubItem must be matched by
 * EndSubItem on that same instance.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using LorriTra.DataModel;

public sealed partial class ProtoSerializer : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Writes the enum as its own field 1, a header followed by a varint. OTHER maps to 0 and
    /// ISDEFAULT maps to 1, so the wire values do not depend on the enum's underlying numbers.
    /// </summary>
    private static void Write(LorriTra.DataModel.DefaultEntryPortrait obj, ProtoWriter dest)
    {
        // The header goes out before the switch, so a value that fails the switch has already had
        // its header written when the exception is thrown.
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        switch (obj)
        {
            case LorriTra.DataModel.DefaultEntryPortrait.OTHER:
                ProtoWriter.WriteInt32(0, dest);
                break;
            case LorriTra.DataModel.DefaultEntryPortrait.ISDEFAULT:
                ProtoWriter.WriteInt32(1, dest);
                break;
            // Any value other than the two named members, for example one cast from the integer 2,
            // is rejected here rather than written as a raw number.
            default:
                ProtoWriter.ThrowEnumException(dest, obj);
                break;
        }
    }
    /// <summary>
    /// Reads only the varint value and does not read a field header, so the caller must already
    /// have consumed the tag. This differs from the matching Write, which emits its own header. The
    /// result comes only from the integer read, never from the obj argument.
    /// </summary>
    private static LorriTra.DataModel.DefaultEntryPortrait Read(
        LorriTra.DataModel.DefaultEntryPortrait obj,
        ProtoReader source)
    {
        LorriTra.DataModel.DefaultEntryPortrait result = default(LorriTra.DataModel.DefaultEntryPortrait);
        // Despite its name, fieldNumber holds the enum's integer wire value, not a tag. A value of
        // 1 selects ISDEFAULT and a value of 0 selects OTHER.
        int fieldNumber = source.ReadInt32();
        switch (fieldNumber)
        {
            case 0:
                result = LorriTra.DataModel.DefaultEntryPortrait.OTHER;
                break;
            case 1:
                result = LorriTra.DataModel.DefaultEntryPortrait.ISDEFAULT;
                break;
            // Any other integer, for example 5, goes to ThrowEnumException. The default(...)
            // initial value therefore never reaches the caller for an unknown input.
            default:
                source.ThrowEnumException(typeof(LorriTra.DataModel.DefaultEntryPortrait), fieldNumber);
                break;
        }
        return result;
    }
    /// <summary>
    /// Same layout as the DefaultEntryPortrait writer: field 1 as a varint, with RECORD written as
    /// 0 and STATS written as 1, and any other value rejected before a value is written.
    /// </summary>
    private static void Write(LorriTra.DataModel.DefaultTab obj, ProtoWriter dest)
    {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        switch (obj)
        {
            case LorriTra.DataModel.DefaultTab.RECORD:
                ProtoWriter.WriteInt32(0, dest);
                break;
            case LorriTra.DataModel.DefaultTab.STATS:
                ProtoWriter.WriteInt32(1, dest);
                break;
            default:
                ProtoWriter.ThrowEnumException(dest, obj);
                break;
        }
    }
    /// <summary>
    /// Mirror of the DefaultEntryPortrait reader. The caller must have read the tag, wire value 0
    /// gives RECORD, 1 gives STATS, and anything else throws.
    /// </summary>
    private static LorriTra.DataModel.DefaultTab Read(
        LorriTra.DataModel.DefaultTab obj,
        ProtoReader source)
    {
        LorriTra.DataModel.DefaultTab result = default(LorriTra.DataModel.DefaultTab);
        int fieldNumber = source.ReadInt32();
        switch (fieldNumber)
        {
            case 0:
                result = LorriTra.DataModel.DefaultTab.RECORD;
                break;
            case 1:
                result = LorriTra.DataModel.DefaultTab.STATS;
                break;
            default:
                source.ThrowEnumException(typeof(LorriTra.DataModel.DefaultTab), fieldNumber);
                break;
        }
        return result;
    }
    /// <summary>
    /// Emits every populated DiscountHC field as a tag and value pair in ascending tag order. Any
    /// field equal to its type's default is left out entirely. The reader copes with any tag order,
    /// but keeping this order keeps the output stable from one run to the next.
    /// </summary>
    private static void Write(LorriTra.DataModel.DiscountHC obj, ProtoWriter dest)
    {
        // Only the exact DiscountHC type is accepted. An instance of a derived class throws here,
        // because its additional members would otherwise be dropped silently.
        if (obj.GetType() != typeof(LorriTra.DataModel.DiscountHC))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(LorriTra.DataModel.DiscountHC), obj.GetType());
        }
        // Null and "" are both treated as absent, so neither produces any bytes. A reader that
        // finds no field 1 leaves discountUniqueID at whatever a freshly constructed DiscountHC
        // holds.
        string discountUniqueID = obj.discountUniqueID;
        if (discountUniqueID != null && discountUniqueID != "")
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            ProtoWriter.WriteString(discountUniqueID, dest);
        }
        // Int fields are skipped when they are 0, so 0 and "not set" look the same on the wire.
        // Any nonzero value is written as a varint, and a negative value such as -1 takes ten
        // bytes under standard protobuf varint rules.
        int isEnabled = obj.isEnabled;
        if (isEnabled != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoWriter.WriteInt32(isEnabled, dest);
        }
        string segment = obj.segment;
        if (segment != null && segment != "")
        {
            ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
            ProtoWriter.WriteString(segment, dest);
        }
        int firstAvailableYear = obj.firstAvailableYear;
        if (firstAvailableYear != 0)
        {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
            ProtoWriter.WriteInt32(firstAvailableYear, dest);
        }
        int firstAvailableWeek = obj.firstAvailableWeek;
        if (firstAvailableWeek != 0)
        {
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
            ProtoWriter.WriteInt32(firstAvailableWeek, dest);
        }
        int lastAvailableYear = obj.lastAvailableYear;
        if (lastAvailableYear != 0)
        {
            ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest);
            ProtoWriter.WriteInt32(lastAvailableYear, dest);
        }
        int lastAvailableWeek = obj.lastAvailableWeek;
        if (lastAvailableWeek != 0)
        {
            ProtoWriter.WriteFieldHeader(8, WireType.Variant, dest);
            ProtoWriter.WriteInt32(lastAvailableWeek, dest);
        }
        int firstAvailableRank = obj.firstAvailableRank;
        if (firstAvailableRank != 0)
        {
            ProtoWriter.WriteFieldHeader(9, WireType.Variant, dest);
            ProtoWriter.WriteInt32(firstAvailableRank, dest);
        }
        int lastAvailableRank = obj.lastAvailableRank;
        if (lastAvailableRank != 0)
        {
            ProtoWriter.WriteFieldHeader(10, WireType.Variant, dest);
            ProtoWriter.WriteInt32(lastAvailableRank, dest);
        }
        // A float is written as four fixed bytes. Because -0f != 0f is false, negative zero is
        // skipped just like 0f, while NaN compares unequal to 0f and is written.
        float minAmountSpend = obj.minAmountSpend;
        if (minAmountSpend != 0f)
        {
            ProtoWriter.WriteFieldHeader(11, WireType.Fixed32, dest);
            ProtoWriter.WriteSingle(minAmountSpend, dest);
        }
        float maxAmountSpend = obj.maxAmountSpend;
        if (maxAmountSpend != 0f)
        {
            ProtoWriter.WriteFieldHeader(12, WireType.Fixed32, dest);
            ProtoWriter.WriteSingle(maxAmountSpend, dest);
        }
        int timeReference = obj.timeReference;
        if (timeReference != 0)
        {
            ProtoWriter.WriteFieldHeader(13, WireType.Variant, dest);
            ProtoWriter.WriteInt32(timeReference, dest);
        }
        // A double uses the Fixed64 wire type and always takes eight bytes when present. 0.0 and
        // -0.0 are both left out.
        double startDate = obj.startDate;
        if (startDate != 0.0)
        {
            ProtoWriter.WriteFieldHeader(14, WireType.Fixed64, dest);
            ProtoWriter.WriteDouble(startDate, dest);
        }
        int timeRecurrency = obj.timeRecurrency;
        if (timeRecurrency != 0)
        {
            ProtoWriter.WriteFieldHeader(15, WireType.Variant, dest);
            ProtoWriter.WriteInt32(timeRecurrency, dest);
        }
        int timeDuration = obj.timeDuration;
        if (timeDuration != 0)
        {
            ProtoWriter.WriteFieldHeader(16, WireType.Variant, dest);
            ProtoWriter.WriteInt32(timeDuration, dest);
        }
        // A repeated string field: each element gets its own header 17 instead of being packed. A
        // null list and an empty list both produce no bytes, so a reader cannot tell them apart.
        List<string> pushNotificationID = obj.pushNotificationID;
        if (pushNotificationID != null)
        {
            List<string>.Enumerator enumerator = pushNotificationID.GetEnumerator();
            while (enumerator.MoveNext())
            {
                ProtoWriter.WriteFieldHeader(17, WireType.String, dest);
                ProtoWriter.WriteString(enumerator.Current, dest);
            }
        }
        string pushNotificationI18N = obj.pushNotificationI18N;
        if (pushNotificationI18N != null && pushNotificationI18N != "")
        {
            ProtoWriter.WriteFieldHeader(18, WireType.String, dest);
            ProtoWriter.WriteString(pushNotificationI18N, dest);
        }
        // Each Discount is written as a length-delimited field 24, one header per entry. A null
        // list or an empty list writes nothing.
        List<LorriTra.DataModel.DiscountHC.Discount> items = obj.item;
        if (items != null)
        {
            List<LorriTra.DataModel.DiscountHC.Discount>.Enumerator enumerator2 = items.GetEnumerator();
            while (enumerator2.MoveNext())
            {
                LorriTra.DataModel.DiscountHC.Discount discount = enumerator2.Current;
                ProtoWriter.WriteFieldHeader(24, WireType.String, dest);
                // StartSubItem reserves a place for the entry's length, and EndSubItem with the
                // same token fills it in. Nesting must stay balanced, or the lengths of the
                // enclosing message go wrong.
                SubItemToken token = ProtoWriter.StartSubItem((object)discount, dest);
                // Calls the Discount overload at the end of this class. That overload repeats the
                // exact-type check for each entry.
                Write(discount, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
        }
        int firstAvailableCareer = obj.firstAvailableCareer;
        if (firstAvailableCareer != 0)
        {
            ProtoWriter.WriteFieldHeader(25, WireType.Variant, dest);
            ProtoWriter.WriteInt32(firstAvailableCareer, dest);
        }
        int lastAvailableCareer = obj.lastAvailableCareer;
        if (lastAvailableCareer != 0)
        {
            ProtoWriter.WriteFieldHeader(26, WireType.Variant, dest);
            ProtoWriter.WriteInt32(lastAvailableCareer, dest);
        }
        string bankHeaderLoca = obj.bankHeaderLoca;
        if (bankHeaderLoca != null && bankHeaderLoca != "")
        {
            ProtoWriter.WriteFieldHeader(27, WireType.String, dest);
            ProtoWriter.WriteString(bankHeaderLoca, dest);
        }
        // Stored and sent as a plain int with the same zero-skipping rule. Nothing here checks the
        // value against a known set.
        int worldMapNotificationType = obj.worldMapNotificationType;
        if (worldMapNotificationType != 0)
        {
            ProtoWriter.WriteFieldHeader(28, WireType.Variant, dest);
            ProtoWriter.WriteInt32(worldMapNotificationType, dest);
        }
        // Each reminder value is written unpacked, with its own field-29 varint header. The reader
        // also accepts the packed form, so input from writers that pack this field still loads.
        List<int> remindersDisplay = obj.remindersDisplay;
        if (remindersDisplay != null)
        {
            List<int>.Enumerator enumerator3 = remindersDisplay.GetEnumerator();
            while (enumerator3.MoveNext())
            {
                ProtoWriter.WriteFieldHeader(29, WireType.Variant, dest);
                ProtoWriter.WriteInt32(enumerator3.Current, dest);
            }
        }
        string worldMapLoca = obj.worldMapLoca;
        if (worldMapLoca != null && worldMapLoca != "")
        {
            ProtoWriter.WriteFieldHeader(30, WireType.String, dest);
            ProtoWriter.WriteString(worldMapLoca, dest);
        }
        string title = obj.title;
        if (title != null && title != "")
        {
            ProtoWriter.WriteFieldHeader(31, WireType.String, dest);
            ProtoWriter.WriteString(title, dest);
        }
        string subTitle = obj.subTitle;
        if (subTitle != null && subTitle != "")
        {
            ProtoWriter.WriteFieldHeader(32, WireType.String, dest);
            ProtoWriter.WriteString(subTitle, dest);
        }
        int displayPriority = obj.displayPriority;
        if (displayPriority != 0)
        {
            ProtoWriter.WriteFieldHeader(33, WireType.Variant, dest);
            ProtoWriter.WriteInt32(displayPriority, dest);
        }
        string backgroundPopUpImageID = obj.backgroundPopUpImageID;
        if (backgroundPopUpImageID != null && backgroundPopUpImageID != "")
        {
            ProtoWriter.WriteFieldHeader(34, WireType.String, dest);
            ProtoWriter.WriteString(backgroundPopUpImageID, dest);
        }
        string headerImageID = obj.headerImageID;
        if (headerImageID != null && headerImageID != "")
        {
            ProtoWriter.WriteFieldHeader(35, WireType.String, dest);
            ProtoWriter.WriteString(headerImageID, dest);
        }
        string globalBackgroundImageID = obj.globalBackgroundImageID;
        if (globalBackgroundImageID != null && globalBackgroundImageID != "")
        {
            ProtoWriter.WriteFieldHeader(36, WireType.String, dest);
            ProtoWriter.WriteString(globalBackgroundImageID, dest);
        }
        // Zero means the field is left out. Values such as 3 are written as a one-byte varint
        // after the tag.
        int nbPurchasesBeforeKill = obj.nbPurchasesBeforeKill;
        if (nbPurchasesBeforeKill != 0)
        {
            ProtoWriter.WriteFieldHeader(37, WireType.Variant, dest);
            ProtoWriter.WriteInt32(nbPurchasesBeforeKill, dest);
        }
        // Held as an int, not a bool, so any nonzero value, for example 2, is written as it stands
        // rather than collapsed to 1.
        int shouldImageBeDisplayedInBank = obj.shouldImageBeDisplayedInBank;
        if (shouldImageBeDisplayedInBank != 0)
        {
            ProtoWriter.WriteFieldHeader(38, WireType.Variant, dest);
            ProtoWriter.WriteInt32(shouldImageBeDisplayedInBank, dest);
        }
        string imageToDisplayInBankID = obj.imageToDisplayInBankID;
        if (imageToDisplayInBankID != null && imageToDisplayInBankID != "")
        {
            ProtoWriter.WriteFieldHeader(39, WireType.String, dest);
            ProtoWriter.WriteString(imageToDisplayInBankID, dest);
        }
        // Appends any unknown fields captured on a previous read, after all the known fields. This
        // lets data with unrecognised tags survive a read followed by a write. It relies on
        // DiscountHC implementing IExtensible, otherwise the cast throws.
        ProtoWriter.AppendExtensionData((IExtensible)(obj), dest);
    }
    /// <summary>
    /// Fills obj from the current message, or builds a new DiscountHC when obj is null. Each scalar
    /// tag overwrites its member, so when a tag appears twice the last value wins. Repeated tags
    /// add entries to lists. The object that was filled is returned.
    /// </summary>
    private static LorriTra.DataModel.DiscountHC Read(LorriTra.DataModel.DiscountHC obj, ProtoReader source)
    {
        int fieldNumber;
        // ReadFieldHeader returns 0 at the end of the message, or at the end of the enclosing
        // sub-item when called from a nested read, and that ends the loop.
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            // A single scratch variable serves every string case. It is always assigned by
            // ReadString before it is tested.
            string text;
            switch (fieldNumber)
            {
                case 1:
                {
                    // The target is created lazily on the first field seen. NoteObject registers
                    // it with the reader before any member is set, so reference tracking within
                    // the same stream can resolve to this instance.
                    if (object.ReferenceEquals(obj, null))
                    {
                        LorriTra.DataModel.DiscountHC temp = new LorriTra.DataModel.DiscountHC();
                        ProtoReader.NoteObject(temp, source);
                        obj = temp;
                    }
                    // A string member is overwritten only when the read gives a non-null result.
                    // An explicit empty string from the wire is still assigned.
                    text = source.ReadString();
                    if (text != null)
                    {
                        obj.discountUniqueID = text;
                    }
                    // continue returns to the header loop to fetch the next tag. No case falls
                    // through into another.
                    continue;
                }
                case 2:
                {
                    if (object.ReferenceEquals(obj, null))
                    {
                        LorriTra.DataModel.DiscountHC temp = new LorriTra.DataModel.DiscountHC();
                        ProtoReader.NoteObject(temp, source);
                        obj = temp;
                    }
                    // The varint is stored as it is read. Zero is only seen here if the sender
                    // wrote it, because this class's writer skips zeros.
                    int isEnabled = source.ReadInt32();
                    obj.isEnabled = isEnabled;
                    continue;
                }
                case 3:
                {
                    if (object.ReferenceEquals(obj, null))
                    {
                        LorriTra.DataModel.DiscountHC temp = new LorriTra.DataModel.DiscountHC();
                        ProtoReader.NoteObject(temp, source);
                        obj = temp;
                    }
                    text = source.ReadString();
                    if (text != null)
                    {
                        obj.segment = text;
                    }
                    continue;
                }
                case 5:
                {
                    if (object.ReferenceEquals(obj, null))
                    {
                        LorriTra.DataModel.DiscountHC temp = new LorriTra.DataModel.DiscountHC();
                        ProtoReader.NoteObject(temp, source);
                        obj = temp;
                    }
                    int firstAvailableYear = source.ReadInt32();
                    obj.firstAvailableYear = firstAvailableYear;
                    continue;
                }
                case 6:
                {
                    if (object.ReferenceEquals(obj, null))
                    {
                        LorriTra.DataModel.DiscountHC temp = new LorriTra.DataModel.DiscountHC();
                        ProtoReader.NoteObject(temp, source);
                        obj = temp;
                    }
                    int firstAvailableWeek = source.ReadInt32();
                    obj.firstAvailableWeek = firstAvailableWeek;
                    continue;
                }
                case 7:
                {
                    if (object.ReferenceEquals(obj, null))
                    {
                        LorriTra.DataModel.DiscountHC temp = new LorriTra.DataModel.DiscountHC();
                        ProtoReader.NoteObject(temp, source);
                        obj = temp;
                    }
                    int lastAvailableYear = source.ReadInt32();
                    obj.lastAvailableYear = lastAvailableYear;
                    continue;
                }
                case 8:
                {
                    if (object.ReferenceEquals(obj, null))
                    {
                        LorriTra.DataModel.DiscountHC temp = new LorriTra.DataModel.DiscountHC();
                        ProtoReader.NoteObject(temp, source);
                        obj = temp;
                    }
                    int lastAvailableWeek = source.ReadInt32();
                    obj.lastAvailableWeek = lastAvailableWeek;
                    continue;
                }
                case 9:
                {
                    if (object.ReferenceEquals(obj, null))
                    {
                        LorriTra.DataModel.DiscountHC temp = new LorriTra.DataModel.DiscountHC();
                        ProtoReader.NoteObject(temp, source);
                        obj = temp;
                    }
                    int firstAvailableRank = source.ReadInt32();
                    obj.firstAvailableRank = firstAvailableRank;
                    continue;
                }
                case 10:
                {
                    if (object.ReferenceEquals(obj, null))
                    {
                        LorriTra.DataModel.DiscountHC temp = new LorriTra.DataModel.DiscountHC();
                        ProtoReader.NoteObject(temp, source);
                        obj = temp;
                    }
                    int lastAvailableRank = source.ReadInt32();
                    obj.lastAvailableRank = lastAvailableRank;
                    continue;
                }
                case 11:
                {
                    if (object.ReferenceEquals(obj, null))
                    {
                        LorriTra.DataModel.DiscountHC temp = new LorriTra.DataModel.DiscountHC();
                        ProtoReader.NoteObject(temp, source);
                        obj = temp;
                    }
                    // ReadSingle consumes the four bytes written under the Fixed32 wire type. The
                    // stored value is bit-for-bit what the writer sent.
                    float minAmountSpend = source.ReadSingle();
                    obj.minAmountSpend = minAmountSpend;
                    continue;
                }
                case 12:
                {
                    if (object.ReferenceEquals(obj, null))
                    {
                        LorriTra.DataModel.DiscountHC temp = new LorriTra.DataModel.DiscountHC();
                        ProtoReader.NoteObject(temp, source);
                        obj = temp;
                    }
                    float maxAmountSpend = source.ReadSingle();
                    obj.maxAmountSpend = maxAmountSpend;
                    continue;
                }
                case 13:
                {
                    if (object.ReferenceEquals(obj, null))
                    {
                        LorriTra.DataModel.DiscountHC temp = new LorriTra.DataModel.DiscountHC();
                        ProtoReader.NoteObject(temp, source);
                        obj = temp;
                    }
                    int timeReference = source.ReadInt32();
                    obj.timeReference = timeReference;
                    continue;
                }
                case 14:
                {
                    if (object.ReferenceEquals(obj, null))
                    {
                        LorriTra.DataModel.DiscountHC temp = new LorriTra.DataModel.DiscountHC();
                        ProtoReader.NoteObject(temp, source);
                        obj = temp;
                    }
                    // ReadDouble consumes the eight Fixed64 bytes, matching the WriteDouble call
                    // for tag 14.
                    double startDate = source.ReadDouble();
                    obj.startDate = startDate;
                    continue;
                }
                case 15:
                {
                    if (object.ReferenceEquals(obj, null))
                    {
                        LorriTra.DataModel.DiscountHC temp = new LorriTra.DataModel.DiscountHC();
                        ProtoReader.NoteObject(temp, source);
                        obj = temp;
                    }
                    int timeRecurrency = source.ReadInt32();
                    obj.timeRecurrency = timeRecurrency;
                    continue;
                }
                case 16:
                {
                    if (object.ReferenceEquals(obj, null))
                    {
                        LorriTra.DataModel.DiscountHC temp = new LorriTra.DataModel.DiscountHC();
                        ProtoReader.NoteObject(temp, source);
                        obj = temp;
                    }
                    int timeDuration = source.ReadInt32();
                    obj.timeDuration = timeDuration;
                    continue;
                }
                case 17:
                {
                    if (object.ReferenceEquals(obj, null))
                    {
                        LorriTra.DataModel.DiscountHC temp = new LorriTra.DataModel.DiscountHC();
                        ProtoReader.NoteObject(temp, source);
                        obj = temp;
                    }
                    // Strings are added to the list held in obj.pushNotificationID, or to a new
                    // list when that member is null.
                    List<string> notificationIds = obj.pushNotificationID;
                    if (notificationIds == null)
                    {
                        notificationIds = new List<string>();
                    }
                    // fieldNumber is reused to remember tag 17. TryReadFieldHeader consumes the
                    // next header only when it carries that same tag, so consecutive entries are
                    // read in one pass. A different tag is left for the outer loop to dispatch.
                    fieldNumber = source.FieldNumber;
                    do
                    {
                        notificationIds.Add(source.ReadString());
                    } while (source.TryReadFieldHeader(fieldNumber));
                    continue;
                }
                case 18:
                {
                    if (object.ReferenceEquals(obj, null))
                    {
                        LorriTra.DataModel.DiscountHC temp = new LorriTra.DataModel.DiscountHC();
                        ProtoReader.NoteObject(temp, source);
                        obj = temp;
                    }
                    text = source.ReadString();
                    if (text != null)
                    {
                        obj.pushNotificationI18N = text;
                    }
                    continue;
                }
                case 24:
                {
                    if (object.ReferenceEquals(obj, null))
                    {
                        LorriTra.DataModel.DiscountHC temp = new LorriTra.DataModel.DiscountHC();
                        ProtoReader.NoteObject(temp, source);
                        obj = temp;
                    }
                    // Entries are added to the list held in obj.item, or to a new list when that
                    // member is null.
                    List<LorriTra.DataModel.DiscountHC.Discount> items = obj.item;
                    if (items == null)
                    {
                        items = new List<LorriTra.DataModel.DiscountHC.Discount>();
                    }
                    fieldNumber = source.FieldNumber;
                    do
                    {
                        List<LorriTra.DataModel.DiscountHC.Discount> list = items;
                        // Every entry is a length-delimited sub-message. Passing null makes the
                        // Discount reader build a fresh object for each entry, so entries never
                        // share an instance.
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        LorriTra.DataModel.DiscountHC.Discount temp = Read((LorriTra.DataModel.DiscountHC.Discount)null, source);
                        ProtoReader.EndSubItem(token, source);
                        // The entry is added only after EndSubItem succeeds. A sub-message that
                        // fails while being read therefore throws before it can be added.
                        list.Add(temp);
                    } while (source.TryReadFieldHeader(fieldNumber));
                    continue;
                }
                case 25:
                {
                    if (object.ReferenceEquals(obj, null))
                    {
                        LorriTra.DataModel.DiscountHC temp = new LorriTra.DataModel.DiscountHC();
                        ProtoReader.NoteObject(temp, source);
                        obj = temp;
                    }
                    int firstAvailableCareer = source.ReadInt32();
                    obj.firstAvailableCareer = firstAvailableCareer;
                    continue;
                }
                case 26:
                {
                    if (object.ReferenceEquals(obj, null))
                    {
                        LorriTra.DataModel.DiscountHC temp = new LorriTra.DataModel.DiscountHC();
                        ProtoReader.NoteObject(temp, source);
                        obj = temp;
                    }
                    int lastAvailableCareer = source.ReadInt32();
                    obj.lastAvailableCareer = lastAvailableCareer;
                    continue;
                }
                case 27:
                {
                    if (object.ReferenceEquals(obj, null))
                    {
                        LorriTra.DataModel.DiscountHC temp = new LorriTra.DataModel.DiscountHC();
                        ProtoReader.NoteObject(temp, source);
                        obj = temp;
                    }
                    text = source.ReadString();
                    if (text != null)
                    {
                        obj.bankHeaderLoca = text;
                    }
                    continue;
                }
                case 28:
                {
                    if (object.ReferenceEquals(obj, null))
                    {
                        LorriTra.DataModel.DiscountHC temp = new LorriTra.DataModel.DiscountHC();
                        ProtoReader.NoteObject(temp, source);
                        obj = temp;
                    }
                    int worldMapNotificationType = source.ReadInt32();
                    obj.worldMapNotificationType = worldMapNotificationType;
                    continue;
                }
                case 29:
                {
                    if (object.ReferenceEquals(obj, null))
                    {
                        LorriTra.DataModel.DiscountHC temp = new LorriTra.DataModel.DiscountHC();
                        ProtoReader.NoteObject(temp, source);
                        obj = temp;
                    }
                    // Values are added to the list held in obj.remindersDisplay, or to a new list
                    // when that member is null.
                    List<int> reminders = obj.remindersDisplay;
                    if (reminders == null)
                    {
                        reminders = new List<int>();
                    }
                    // A Variant wire type means the unpacked form, one header per value. A String
                    // wire type means a packed block in which several varints share a single
                    // length-prefixed header.
                    if (source.WireType != WireType.String)
                    {
                        fieldNumber = source.FieldNumber;
                        // Unpacked path: reads one varint, then keeps going while the next header
                        // is again tag 29.
                        do
                        {
                            reminders.Add(source.ReadInt32());
                        } while (source.TryReadFieldHeader(fieldNumber));
                    }
                    else
                    {
                        // Packed path: HasSubValue stays true while bytes remain in the block, so
                        // a block holding 4, 7 and 9 adds three values in that order.
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        while (ProtoReader.HasSubValue(WireType.Variant, source))
                        {
                            reminders.Add(source.ReadInt32());
                        }
                        ProtoReader.EndSubItem(token, source);
                    }
                    continue;
                }
                case 30:
                {
                    if (object.ReferenceEquals(obj, null))
                    {
                        LorriTra.DataModel.DiscountHC temp = new LorriTra.DataModel.DiscountHC();
                        ProtoReader.NoteObject(temp, source);
                        obj = temp;
                    }
                    text = source.ReadString();
                    if (text != null)
                    {
                        obj.worldMapLoca = text;
                    }
                    continue;
                }
                case 31:
                {
                    if (object.ReferenceEquals(obj, null))
                    {
                        LorriTra.DataModel.DiscountHC temp = new LorriTra.DataModel.DiscountHC();
                        ProtoReader.NoteObject(temp, source);
                        obj = temp;
                    }
                    text = source.ReadString();
                    if (text != null)
                    {
                        obj.title = text;
                    }
                    continue;
                }
                case 32:
                {
                    if (object.ReferenceEquals(obj, null))
                    {
                        LorriTra.DataModel.DiscountHC temp = new LorriTra.DataModel.DiscountHC();
                        ProtoReader.NoteObject(temp, source);
                        obj = temp;
                    }
                    text = source.ReadString();
                    if (text != null)
                    {
                        obj.subTitle = text;
                    }
                    continue;
                }
                case 33:
                {
                    if (object.ReferenceEquals(obj, null))
                    {
                        LorriTra.DataModel.DiscountHC temp = new LorriTra.DataModel.DiscountHC();
                        ProtoReader.NoteObject(temp, source);
                        obj = temp;
                    }
                    int displayPriority = source.ReadInt32();
                    obj.displayPriority = displayPriority;
                    continue;
                }
                case 34:
                {
                    if (object.ReferenceEquals(obj, null))
                    {
                        LorriTra.DataModel.DiscountHC temp = new LorriTra.DataModel.DiscountHC();
                        ProtoReader.NoteObject(temp, source);
                        obj = temp;
                    }
                    text = source.ReadString();
                    if (text != null)
                    {
                        obj.backgroundPopUpImageID = text;
                    }
                    continue;
                }
                case 35:
                {
                    if (object.ReferenceEquals(obj, null))
                    {
                        LorriTra.DataModel.DiscountHC temp = new LorriTra.DataModel.DiscountHC();
                        ProtoReader.NoteObject(temp, source);
                        obj = temp;
                    }
                    text = source.ReadString();
                    if (text != null)
                    {
                        obj.headerImageID = text;
                    }
                    continue;
                }
                case 36:
                {
                    if (object.ReferenceEquals(obj, null))
                    {
                        LorriTra.DataModel.DiscountHC temp = new LorriTra.DataModel.DiscountHC();
                        ProtoReader.NoteObject(temp, source);
                        obj = temp;
                    }
                    text = source.ReadString();
                    if (text != null)
                    {
                        obj.globalBackgroundImageID = text;
                    }
                    continue;
                }
                case 37:
                {
                    if (object.ReferenceEquals(obj, null))
                    {
                        LorriTra.DataModel.DiscountHC temp = new LorriTra.DataModel.DiscountHC();
                        ProtoReader.NoteObject(temp, source);
                        obj = temp;
                    }
                    int nbPurchasesBeforeKill = source.ReadInt32();
                    obj.nbPurchasesBeforeKill = nbPurchasesBeforeKill;
                    continue;
                }
                case 38:
                {
                    if (object.ReferenceEquals(obj, null))
                    {
                        LorriTra.DataModel.DiscountHC temp = new LorriTra.DataModel.DiscountHC();
                        ProtoReader.NoteObject(temp, source);
                        obj = temp;
                    }
                    int shouldImageBeDisplayedInBank = source.ReadInt32();
                    obj.shouldImageBeDisplayedInBank = shouldImageBeDisplayedInBank;
                    continue;
                }
                case 39:
                {
                    if (object.ReferenceEquals(obj, null))
                    {
                        LorriTra.DataModel.DiscountHC temp = new LorriTra.DataModel.DiscountHC();
                        ProtoReader.NoteObject(temp, source);
                        obj = temp;
                    }
                    text = source.ReadString();
                    if (text != null)
                    {
                        obj.imageToDisplayInBankID = text;
                    }
                    continue;
                }
                // Tags with no case of their own land here. That includes 4 and 19 through 23,
                // which this class's writer never emits.
                default:
                {
                    if (object.ReferenceEquals(obj, null))
                    {
                        LorriTra.DataModel.DiscountHC temp = new LorriTra.DataModel.DiscountHC();
                        ProtoReader.NoteObject(temp, source);
                        obj = temp;
                    }
                    // Stores the raw field on obj so the writer can append it later. The cast
                    // needs DiscountHC to implement IExtensible.
                    source.AppendExtensionData((IExtensible)(obj));
                    continue;
                }
            }
        }
        // Reached with obj still null only when the caller passed null and the message held no
        // fields at all, for example a zero-length sub-item. A default DiscountHC is built in that
        // case.
        if (object.ReferenceEquals(obj, null))
        {
            LorriTra.DataModel.DiscountHC temp = new LorriTra.DataModel.DiscountHC();
            ProtoReader.NoteObject(temp, source);
            obj = temp;
        }
        // Never null: the result is either the caller's instance or one created and registered
        // above.
        return obj;
    }
    /// <summary>
    /// Writes a Discount's six fields with the same rules as DiscountHC: exact type only, null or
    /// "" strings and zero ints left out, and unknown fields appended at the end. Its caller must
    /// have opened a sub-item first.
    /// </summary>
    private static void Write(LorriTra.DataModel.DiscountHC.Discount obj, ProtoWriter dest)
    {
        // Rejects subclasses of Discount, just as the outer writer does for DiscountHC.
        if (obj.GetType() != typeof(LorriTra.DataModel.DiscountHC.Discount))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(LorriTra.DataModel.DiscountHC.Discount), obj.GetType());
        }
        string packOriginalID = obj.packOriginalID;
        if (packOriginalID != null && packOriginalID != "")
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            ProtoWriter.WriteString(packOriginalID, dest);
        }
        // The discount amount is an int written as a varint. A discount of 0 is indistinguishable
        // on the wire from one that was never set.
        int discount = obj.discount;
        if (discount != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoWriter.WriteInt32(discount, dest);
        }
        string packNewID = obj.packNewID;
        if (packNewID != null && packNewID != "")
        {
            ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
            ProtoWriter.WriteString(packNewID, dest);
        }
        int maxPurchasable = obj.maxPurchasable;
        if (maxPurchasable != 0)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
            ProtoWriter.WriteInt32(maxPurchasable, dest);
        }
        string labelLoca = obj.labelLoca;
        if (labelLoca != null && labelLoca != "")
        {
            ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
            ProtoWriter.WriteString(labelLoca, dest);
        }
        // Held as an int, not a bool, so any nonzero value is written as it is.
        int overrideBestDeal = obj.overrideBestDeal;
        if (overrideBestDeal != 0)
        {
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
            ProtoWriter.WriteInt32(overrideBestDeal, dest);
        }
        // Writes this entry's unknown fields inside its own sub-item, so they stay with the entry
        // instead of being attached to the enclosing DiscountHC.
        ProtoWriter.AppendExtensionData((IExtensible)(obj), dest);
    }
}
