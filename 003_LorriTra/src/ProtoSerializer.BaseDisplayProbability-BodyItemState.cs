/*
 * Converts several LorriTra.DataModel settings types and the BodyItemState enum to and from the
 * protobuf wire format, as static Write and Read overloads on ProtoSerializer that are chosen by
 * parameter type. Each Write checks that the instance has exactly the expected runtime type. It
 * then emits every non-default member as a field-number header plus value, and ends by re-emitting
 * the unknown fields stored on the instance. Each Read loops over field headers until the reader
 * returns zero, creates its object on the first field seen, registers it with NoteObject, and
 * sends unrecognised field numbers to the instance's extension data. Write and Read for a type
 * must use the same field numbers; if they differ, the reading side treats the value as unknown
 * and passes it to the extension-data path.
 */
#pragma warning disable CS1591, CS0612, CS3021
public sealed partial class ProtoSerializer : global::ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Decodes a BaseDisplayProbability message. The caller may pass an existing instance to read
    /// into, or null, in which case the object is created as soon as the first field arrives. Only
    /// fields 1 and 2 are recognised, and both are repeated int32 values. The same object reference
    /// that was filled is returned.
    /// </summary>
    private static global::LorriTra.DataModel.BaseDisplayProbability Read(global::LorriTra.DataModel.BaseDisplayProbability instance, global::ProtoBuf.ProtoReader source)
    {
        int key;
        // ReadFieldHeader returns the number of the next field and leaves its wire type on the
        // reader. It returns zero when the current message or sub-message has no fields left, and
        // that zero ends the loop.
        while ((key = source.ReadFieldHeader()) > 0)
            switch (key)
            {
                case 1:
                    // Creation is repeated in every case so that whichever field arrives first
                    // builds the object. NoteObject then records the new object with the reader,
                    // which protobuf-net uses for reference tracking. This has to happen before
                    // any member is read so that nested references can resolve to it.
                    if (instance == null)
                    {
                        instance = new global::LorriTra.DataModel.BaseDisplayProbability();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    // Field 1 is a repeated int32. The instance's current list is read first, and
                    // an empty list takes its place locally when that member is null.
                    var a_tournamentStars = instance.tournamentStars;
                    if (a_tournamentStars == null)
                        a_tournamentStars = new global::System.Collections.Generic.List<int>();
                    // A repeated scalar can arrive in two encodings: one varint per element, each
                    // with its own header, or a single length-delimited packed block marked as
                    // WireType.String. Writers may choose either encoding, so this branch accepts
                    // both, and a stream may even mix them for the same field.
                    if (source.WireType != global::ProtoBuf.WireType.String)
                    {
                        // Unpacked form. The first element's header has already been consumed, so
                        // its value is read first. TryReadFieldHeader then consumes the next
                        // header only if it carries this same field number. For example, headers
                        // 1, 1, 1, 2 give three elements and leave field 2 for the outer loop.
                        var fieldNumber_tournamentStars = source.FieldNumber;
                        do
                        {
                            a_tournamentStars.Add(source.ReadInt32());
                        } while (source.TryReadFieldHeader(fieldNumber_tournamentStars));
                    }
                    else
                    {
                        // Packed form. StartSubItem limits reading to the block's length,
                        // HasSubValue reports whether varints remain inside it, and EndSubItem
                        // with the returned token restores the outer position. For example, bytes
                        // 0x0A 0x03 0x05 0x06 0x07 are field 1, length 3, values 5, 6 and 7.
                        // Without EndSubItem the reader would stay confined to the block.
                        var to_tournamentStars = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source))
                            a_tournamentStars.Add(source.ReadInt32());
                        global::ProtoBuf.ProtoReader.EndSubItem(to_tournamentStars, source);
                    }
                    break;
                case 2:
                    if (instance == null)
                    {
                        instance = new global::LorriTra.DataModel.BaseDisplayProbability();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    // Field 2 follows the same pattern as field 1: the member's list is taken or
                    // replaced by a new local list, and both the unpacked and packed encodings are
                    // accepted.
                    var a_tournamentRounds = instance.tournamentRounds;
                    if (a_tournamentRounds == null)
                        a_tournamentRounds = new global::System.Collections.Generic.List<int>();
                    if (source.WireType != global::ProtoBuf.WireType.String)
                    {
                        var fieldNumber_tournamentRounds = source.FieldNumber;
                        do
                        {
                            a_tournamentRounds.Add(source.ReadInt32());
                        } while (source.TryReadFieldHeader(fieldNumber_tournamentRounds));
                    }
                    else
                    {
                        var to_tournamentRounds = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source))
                            a_tournamentRounds.Add(source.ReadInt32());
                        global::ProtoBuf.ProtoReader.EndSubItem(to_tournamentRounds, source);
                    }
                    break;
                // Any other field number is not part of this type. AppendExtensionData keeps its
                // bytes with the instance instead of discarding them, so a later write that
                // appends extension data can emit them again.
                default:
                    if (instance == null)
                    {
                        instance = new global::LorriTra.DataModel.BaseDisplayProbability();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    source.AppendExtensionData(instance);
                    break;
            }
        // An empty message never enters the switch. This guard makes sure a caller that passed
        // null still receives a new, registered object rather than null.
        if (instance == null)
        {
            instance = new global::LorriTra.DataModel.BaseDisplayProbability();
            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }

    /// <summary>
    /// Writes the seven int32 settings of a BaseFBLikePopupProbability as varint fields 1 to 7, in
    /// field-number order. Any member equal to zero is left out of the output.
    /// </summary>
    private static void Write(global::LorriTra.DataModel.BaseFBLikePopupProbability instance, global::ProtoBuf.ProtoWriter dest)
    {
#pragma warning disable CS0162
        if (instance.GetType() != typeof(global::LorriTra.DataModel.BaseFBLikePopupProbability)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::LorriTra.DataModel.BaseFBLikePopupProbability), instance.GetType());
#pragma warning restore CS0162
        // Zero is the default and is not written. A reader that sees no field 1 therefore leaves
        // the member as it already was on the object it fills. For example, a value of 25 is
        // emitted as the header byte 0x08 followed by 0x19.
        var val_specialOfferDisplayProbabilityDecrease = instance.specialOfferDisplayProbabilityDecrease;
        if (val_specialOfferDisplayProbabilityDecrease != default(int))
        {
            // A header byte is (field number << 3) | wire type, with wire type 0 for varints.
            // Field 1 therefore becomes 0x08 and field 7 becomes 0x38.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            // With a varint header, a negative int32 is sign-extended to 64 bits and takes ten
            // bytes, so a negative setting costs more space than a small positive one.
            global::ProtoBuf.ProtoWriter.WriteInt32(val_specialOfferDisplayProbabilityDecrease, dest);
        }
        var val_appRatingDisplayProbabilityDecrease = instance.appRatingDisplayProbabilityDecrease;
        if (val_appRatingDisplayProbabilityDecrease != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(val_appRatingDisplayProbabilityDecrease, dest);
        }
        var val_facebookLoginProbabilityIncrease = instance.facebookLoginProbabilityIncrease;
        if (val_facebookLoginProbabilityIncrease != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(val_facebookLoginProbabilityIncrease, dest);
        }
        var val_fiveStarRatedProbabilityIncrease = instance.fiveStarRatedProbabilityIncrease;
        if (val_fiveStarRatedProbabilityIncrease != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(val_fiveStarRatedProbabilityIncrease, dest);
        }
        var val_baseProbabilityToDisplay = instance.baseProbabilityToDisplay;
        if (val_baseProbabilityToDisplay != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(val_baseProbabilityToDisplay, dest);
        }
        var val_minimumYearBeforeDisplay = instance.minimumYearBeforeDisplay;
        if (val_minimumYearBeforeDisplay != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(val_minimumYearBeforeDisplay, dest);
        }
        var val_minimumWeekBeforeDisplay = instance.minimumWeekBeforeDisplay;
        if (val_minimumWeekBeforeDisplay != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(val_minimumWeekBeforeDisplay, dest);
        }
        // Writes any unknown fields kept on the instance after the known ones. Fields the matching
        // Read could not recognise therefore survive a read-then-write round trip.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Mirrors the Write above: field numbers 1 to 7 each assign the member with the same number.
    /// If a number appears twice, the later value overwrites the earlier one, because each case
    /// assigns directly.
    /// </summary>
    private static global::LorriTra.DataModel.BaseFBLikePopupProbability Read(global::LorriTra.DataModel.BaseFBLikePopupProbability instance, global::ProtoBuf.ProtoReader source)
    {
        int key;
        while ((key = source.ReadFieldHeader()) > 0)
            switch (key)
            {
                case 1:
                    if (instance == null)
                    {
                        instance = new global::LorriTra.DataModel.BaseFBLikePopupProbability();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    // ReadInt32 decodes the varint that WriteInt32 produced, including the
                    // ten-byte form used for negative values, and yields a 32-bit result.
                    instance.specialOfferDisplayProbabilityDecrease = source.ReadInt32();
                    break;
                case 2:
                    if (instance == null)
                    {
                        instance = new global::LorriTra.DataModel.BaseFBLikePopupProbability();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    instance.appRatingDisplayProbabilityDecrease = source.ReadInt32();
                    break;
                case 3:
                    if (instance == null)
                    {
                        instance = new global::LorriTra.DataModel.BaseFBLikePopupProbability();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    instance.facebookLoginProbabilityIncrease = source.ReadInt32();
                    break;
                case 4:
                    if (instance == null)
                    {
                        instance = new global::LorriTra.DataModel.BaseFBLikePopupProbability();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    instance.fiveStarRatedProbabilityIncrease = source.ReadInt32();
                    break;
                case 5:
                    if (instance == null)
                    {
                        instance = new global::LorriTra.DataModel.BaseFBLikePopupProbability();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    instance.baseProbabilityToDisplay = source.ReadInt32();
                    break;
                case 6:
                    if (instance == null)
                    {
                        instance = new global::LorriTra.DataModel.BaseFBLikePopupProbability();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    instance.minimumYearBeforeDisplay = source.ReadInt32();
                    break;
                case 7:
                    if (instance == null)
                    {
                        instance = new global::LorriTra.DataModel.BaseFBLikePopupProbability();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    instance.minimumWeekBeforeDisplay = source.ReadInt32();
                    break;
                // Unrecognised numbers, such as an 8 from a message that has more fields, are
                // stored as extension data rather than making the read fail.
                default:
                    if (instance == null)
                    {
                        instance = new global::LorriTra.DataModel.BaseFBLikePopupProbability();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    source.AppendExtensionData(instance);
                    break;
            }
        // Same empty-message guard as the other readers: with no fields present, the caller still
        // gets a new object instead of null.
        if (instance == null)
        {
            instance = new global::LorriTra.DataModel.BaseFBLikePopupProbability();
            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }

    /// <summary>
    /// Writes the fourteen int32 settings of a BaseFUOIPopupProbability as varint fields 1 to 14.
    /// Member names shared with BaseFBLikePopupProbability do not share numbers:
    /// baseProbabilityToDisplay is field 7 here and field 5 there, and minimumYearBeforeDisplay is
    /// 2 here and 6 there. The two layouts must therefore be kept apart.
    /// </summary>
    private static void Write(global::LorriTra.DataModel.BaseFUOIPopupProbability instance, global::ProtoBuf.ProtoWriter dest)
    {
#pragma warning disable CS0162
        // Rejects any runtime type other than BaseFUOIPopupProbability itself, so a derived
        // instance cannot be written with only the base fields.
        if (instance.GetType() != typeof(global::LorriTra.DataModel.BaseFUOIPopupProbability)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::LorriTra.DataModel.BaseFUOIPopupProbability), instance.GetType());
#pragma warning restore CS0162
        // Every member follows one rule: compare it with default(int), and write the header and
        // value only when it is not zero. A value of zero and a missing field look the same to a
        // reader.
        var val_minimumCarreerBeforeDisplay = instance.minimumCarreerBeforeDisplay;
        if (val_minimumCarreerBeforeDisplay != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(val_minimumCarreerBeforeDisplay, dest);
        }
        var val_minimumYearBeforeDisplay = instance.minimumYearBeforeDisplay;
        if (val_minimumYearBeforeDisplay != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(val_minimumYearBeforeDisplay, dest);
        }
        var val_minimumWeekBeforeDisplay = instance.minimumWeekBeforeDisplay;
        if (val_minimumWeekBeforeDisplay != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(val_minimumWeekBeforeDisplay, dest);
        }
        var val_minimumNbTimeFbPopupDisplayed = instance.minimumNbTimeFbPopupDisplayed;
        if (val_minimumNbTimeFbPopupDisplayed != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(val_minimumNbTimeFbPopupDisplayed, dest);
        }
        var val_minimumNbMatchPlayedSinceLastFbPopup = instance.minimumNbMatchPlayedSinceLastFbPopup;
        if (val_minimumNbMatchPlayedSinceLastFbPopup != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(val_minimumNbMatchPlayedSinceLastFbPopup, dest);
        }
        var val_minimumNbWeekPlayedSinceLastFUOI = instance.minimumNbWeekPlayedSinceLastFUOI;
        if (val_minimumNbWeekPlayedSinceLastFUOI != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(val_minimumNbWeekPlayedSinceLastFUOI, dest);
        }
        var val_baseProbabilityToDisplay = instance.baseProbabilityToDisplay;
        if (val_baseProbabilityToDisplay != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(val_baseProbabilityToDisplay, dest);
        }
        var val_userHasNotSeenRatingPopupDecrease = instance.userHasNotSeenRatingPopupDecrease;
        if (val_userHasNotSeenRatingPopupDecrease != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(val_userHasNotSeenRatingPopupDecrease, dest);
        }
        var val_userHasNotRatedDecrease = instance.userHasNotRatedDecrease;
        if (val_userHasNotRatedDecrease != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(val_userHasNotRatedDecrease, dest);
        }
        var val_lessThanFiveStarsRatedProbabilityDecrease = instance.lessThanFiveStarsRatedProbabilityDecrease;
        if (val_lessThanFiveStarsRatedProbabilityDecrease != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(val_lessThanFiveStarsRatedProbabilityDecrease, dest);
        }
        var val_lessThanFourStarsRatedProbabilityDecrease = instance.lessThanFourStarsRatedProbabilityDecrease;
        if (val_lessThanFourStarsRatedProbabilityDecrease != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(val_lessThanFourStarsRatedProbabilityDecrease, dest);
        }
        var val_otherPopupAboutToBeDisplayedDecrease = instance.otherPopupAboutToBeDisplayedDecrease;
        if (val_otherPopupAboutToBeDisplayedDecrease != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(val_otherPopupAboutToBeDisplayedDecrease, dest);
        }
        var val_minimumNbOfWeeksToWaitIfDisplayFailed = instance.minimumNbOfWeeksToWaitIfDisplayFailed;
        if (val_minimumNbOfWeeksToWaitIfDisplayFailed != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(val_minimumNbOfWeeksToWaitIfDisplayFailed, dest);
        }
        var val_minimumNbOfDisplayBeforeNeverAskAgainButtonIsAvailable = instance.minimumNbOfDisplayBeforeNeverAskAgainButtonIsAvailable;
        if (val_minimumNbOfDisplayBeforeNeverAskAgainButtonIsAvailable != default(int))
        {
            // Field 14's header is (14 << 3) | 0 = 112, still under 128, so it fits in one byte.
            // Field numbers from 16 upward need two header bytes.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(14, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(val_minimumNbOfDisplayBeforeNeverAskAgainButtonIsAvailable, dest);
        }
        // Appends stored unknown fields after field 14, as in the other writers.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Assigns fields 1 to 14 to the members that Write uses for the same numbers. A member absent
    /// from the stream keeps the value already on the instance. This matters when a non-null
    /// instance is passed in to be updated, because its older values then remain.
    /// </summary>
    private static global::LorriTra.DataModel.BaseFUOIPopupProbability Read(global::LorriTra.DataModel.BaseFUOIPopupProbability instance, global::ProtoBuf.ProtoReader source)
    {
        int key;
        while ((key = source.ReadFieldHeader()) > 0)
            switch (key)
            {
                case 1:
                    if (instance == null)
                    {
                        instance = new global::LorriTra.DataModel.BaseFUOIPopupProbability();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    instance.minimumCarreerBeforeDisplay = source.ReadInt32();
                    break;
                case 2:
                    if (instance == null)
                    {
                        instance = new global::LorriTra.DataModel.BaseFUOIPopupProbability();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    instance.minimumYearBeforeDisplay = source.ReadInt32();
                    break;
                case 3:
                    if (instance == null)
                    {
                        instance = new global::LorriTra.DataModel.BaseFUOIPopupProbability();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    instance.minimumWeekBeforeDisplay = source.ReadInt32();
                    break;
                case 4:
                    if (instance == null)
                    {
                        instance = new global::LorriTra.DataModel.BaseFUOIPopupProbability();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    instance.minimumNbTimeFbPopupDisplayed = source.ReadInt32();
                    break;
                case 5:
                    if (instance == null)
                    {
                        instance = new global::LorriTra.DataModel.BaseFUOIPopupProbability();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    instance.minimumNbMatchPlayedSinceLastFbPopup = source.ReadInt32();
                    break;
                case 6:
                    if (instance == null)
                    {
                        instance = new global::LorriTra.DataModel.BaseFUOIPopupProbability();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    instance.minimumNbWeekPlayedSinceLastFUOI = source.ReadInt32();
                    break;
                case 7:
                    if (instance == null)
                    {
                        instance = new global::LorriTra.DataModel.BaseFUOIPopupProbability();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    instance.baseProbabilityToDisplay = source.ReadInt32();
                    break;
                case 8:
                    if (instance == null)
                    {
                        instance = new global::LorriTra.DataModel.BaseFUOIPopupProbability();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    instance.userHasNotSeenRatingPopupDecrease = source.ReadInt32();
                    break;
                case 9:
                    if (instance == null)
                    {
                        instance = new global::LorriTra.DataModel.BaseFUOIPopupProbability();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    instance.userHasNotRatedDecrease = source.ReadInt32();
                    break;
                case 10:
                    if (instance == null)
                    {
                        instance = new global::LorriTra.DataModel.BaseFUOIPopupProbability();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    instance.lessThanFiveStarsRatedProbabilityDecrease = source.ReadInt32();
                    break;
                case 11:
                    if (instance == null)
                    {
                        instance = new global::LorriTra.DataModel.BaseFUOIPopupProbability();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    instance.lessThanFourStarsRatedProbabilityDecrease = source.ReadInt32();
                    break;
                case 12:
                    if (instance == null)
                    {
                        instance = new global::LorriTra.DataModel.BaseFUOIPopupProbability();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    instance.otherPopupAboutToBeDisplayedDecrease = source.ReadInt32();
                    break;
                case 13:
                    if (instance == null)
                    {
                        instance = new global::LorriTra.DataModel.BaseFUOIPopupProbability();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    instance.minimumNbOfWeeksToWaitIfDisplayFailed = source.ReadInt32();
                    break;
                case 14:
                    if (instance == null)
                    {
                        instance = new global::LorriTra.DataModel.BaseFUOIPopupProbability();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    instance.minimumNbOfDisplayBeforeNeverAskAgainButtonIsAvailable = source.ReadInt32();
                    break;
                // Numbers outside 1 to 14 are kept as extension data so they can be written back
                // out unchanged.
                default:
                    if (instance == null)
                    {
                        instance = new global::LorriTra.DataModel.BaseFUOIPopupProbability();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    source.AppendExtensionData(instance);
                    break;
            }
        // Guarantees a non-null, registered result even for a message that contains no fields.
        if (instance == null)
        {
            instance = new global::LorriTra.DataModel.BaseFUOIPopupProbability();
            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }

    /// <summary>
    /// Writes rank as field 1 and likes as field 2. With rank 3 and likes 0 the output is just 0x08
    /// 0x03. With both at zero, only extension data, if any, is written.
    /// </summary>
    private static void Write(global::LorriTra.DataModel.BaseLikeNewRank instance, global::ProtoBuf.ProtoWriter dest)
    {
#pragma warning disable CS0162
        // Rejects subclasses of BaseLikeNewRank, so only the two fields shown here are ever
        // serialised for this type.
        if (instance.GetType() != typeof(global::LorriTra.DataModel.BaseLikeNewRank)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::LorriTra.DataModel.BaseLikeNewRank), instance.GetType());
#pragma warning restore CS0162
        var val_rank = instance.rank;
        if (val_rank != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(val_rank, dest);
        }
        var val_likes = instance.likes;
        if (val_likes != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(val_likes, dest);
        }
        // Re-emits unknown fields after rank and likes.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Reads rank and likes back by field number. The fields may come in any order, because each
    /// case assigns only its own member.
    /// </summary>
    private static global::LorriTra.DataModel.BaseLikeNewRank Read(global::LorriTra.DataModel.BaseLikeNewRank instance, global::ProtoBuf.ProtoReader source)
    {
        int key;
        while ((key = source.ReadFieldHeader()) > 0)
            switch (key)
            {
                case 1:
                    if (instance == null)
                    {
                        instance = new global::LorriTra.DataModel.BaseLikeNewRank();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    instance.rank = source.ReadInt32();
                    break;
                case 2:
                    if (instance == null)
                    {
                        instance = new global::LorriTra.DataModel.BaseLikeNewRank();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    instance.likes = source.ReadInt32();
                    break;
                // Unknown field numbers are kept on the instance through extension data.
                default:
                    if (instance == null)
                    {
                        instance = new global::LorriTra.DataModel.BaseLikeNewRank();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    source.AppendExtensionData(instance);
                    break;
            }
        // Returns a new object when the message was empty and no instance was supplied.
        if (instance == null)
        {
            instance = new global::LorriTra.DataModel.BaseLikeNewRank();
            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }

    /// <summary>
    /// Uses the same layout as BaseLikeNewRank, with rank in field 1 and likes in field 2, so bytes
    /// written for either type decode the same way as the other. The GetType check still accepts
    /// only BaseLikesRank itself.
    /// </summary>
    private static void Write(global::LorriTra.DataModel.BaseLikesRank instance, global::ProtoBuf.ProtoWriter dest)
    {
#pragma warning disable CS0162
        if (instance.GetType() != typeof(global::LorriTra.DataModel.BaseLikesRank)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::LorriTra.DataModel.BaseLikesRank), instance.GetType());
#pragma warning restore CS0162
        var val_rank = instance.rank;
        if (val_rank != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(val_rank, dest);
        }
        var val_likes = instance.likes;
        if (val_likes != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(val_likes, dest);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Reads rank from field 1 and likes from field 2, creating the object on the first field.
    /// Anything else goes to extension data.
    /// </summary>
    private static global::LorriTra.DataModel.BaseLikesRank Read(global::LorriTra.DataModel.BaseLikesRank instance, global::ProtoBuf.ProtoReader source)
    {
        int key;
        while ((key = source.ReadFieldHeader()) > 0)
            switch (key)
            {
                case 1:
                    if (instance == null)
                    {
                        instance = new global::LorriTra.DataModel.BaseLikesRank();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    instance.rank = source.ReadInt32();
                    break;
                case 2:
                    if (instance == null)
                    {
                        instance = new global::LorriTra.DataModel.BaseLikesRank();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    instance.likes = source.ReadInt32();
                    break;
                default:
                    if (instance == null)
                    {
                        instance = new global::LorriTra.DataModel.BaseLikesRank();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    source.AppendExtensionData(instance);
                    break;
            }
        // Empty-message guard: a null instance is still replaced by a new, registered object.
        if (instance == null)
        {
            instance = new global::LorriTra.DataModel.BaseLikesRank();
            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }

    /// <summary>
    /// Writes betaOnOff as a varint in field 1 and os as a length-delimited string in field 2, then
    /// any stored extension data.
    /// </summary>
    private static void Write(global::LorriTra.DataModel.BetaOnOff instance, global::ProtoBuf.ProtoWriter dest)
    {
#pragma warning disable CS0162
        if (instance.GetType() != typeof(global::LorriTra.DataModel.BetaOnOff)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::LorriTra.DataModel.BetaOnOff), instance.GetType());
#pragma warning restore CS0162
        // A betaOnOff value of zero is left out, so the reader keeps whatever the object already
        // holds for it.
        var val_betaOnOff = instance.betaOnOff;
        if (val_betaOnOff != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(val_betaOnOff, dest);
        }
        var val_os = instance.os;
        // Null and the empty string are both skipped, so a reader sees no field 2 in either case.
        // For example, os "ab" is written as header 0x12 (field 2, wire type 2), length 0x02, then
        // the two UTF-8 bytes.
        if (val_os != null && val_os != "")
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
            // WriteString writes the UTF-8 byte length as a varint prefix, followed by the bytes
            // themselves.
            global::ProtoBuf.ProtoWriter.WriteString(val_os, dest);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Reads betaOnOff from field 1 and os from field 2, creating the object on the first field
    /// seen. Other numbers go to extension data.
    /// </summary>
    private static global::LorriTra.DataModel.BetaOnOff Read(global::LorriTra.DataModel.BetaOnOff instance, global::ProtoBuf.ProtoReader source)
    {
        int key;
        while ((key = source.ReadFieldHeader()) > 0)
            switch (key)
            {
                case 1:
                    if (instance == null)
                    {
                        instance = new global::LorriTra.DataModel.BetaOnOff();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    instance.betaOnOff = source.ReadInt32();
                    break;
                case 2:
                    if (instance == null)
                    {
                        instance = new global::LorriTra.DataModel.BetaOnOff();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    // The member is only overwritten when ReadString returns a non-null value.
                    // Otherwise os keeps whatever the instance already held.
                    var val_os = source.ReadString();
                    if (val_os != null) 
                        instance.os = val_os;
                    break;
                default:
                    if (instance == null)
                    {
                        instance = new global::LorriTra.DataModel.BetaOnOff();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    source.AppendExtensionData(instance);
                    break;
            }
        // If the message had no fields and no instance was passed, a new one is created and
        // registered before returning.
        if (instance == null)
        {
            instance = new global::LorriTra.DataModel.BetaOnOff();
            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }

    /// <summary>
    /// Writes a BodyItemState as field 1 holding a fixed integer chosen per member, not the enum's
    /// own numeric value. The wire numbers therefore stay 0, 1 and 2 even if the C# member values
    /// change.
    /// </summary>
    private static void Write(global::LorriTra.DataModel.BodyItemState instance, global::ProtoBuf.ProtoWriter dest)
    {
        // The header is written before the value is chosen. For a value that none of the cases
        // match, the header is already in the output when ThrowEnumException is called.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        switch(instance)
        {
            // IS_UNLOCK maps to 0, IS_LOCK to 1 and IS_HIDE to 2. Read below must use the same
            // pairs.
            case global::LorriTra.DataModel.BodyItemState.IS_UNLOCK: 
                global::ProtoBuf.ProtoWriter.WriteInt32(0, dest); 
                break;
            case global::LorriTra.DataModel.BodyItemState.IS_LOCK: 
                global::ProtoBuf.ProtoWriter.WriteInt32(1, dest); 
                break;
            case global::LorriTra.DataModel.BodyItemState.IS_HIDE: 
                global::ProtoBuf.ProtoWriter.WriteInt32(2, dest); 
                break;
            // Any value that none of the three cases match, such as a cast integer, is reported
            // through ThrowEnumException with the writer and the offending value.
            default: 
                global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, instance); 
                break;
        }
    }

    /// <summary>
    /// Reads one varint directly without consuming a field header. The caller must therefore
    /// already have read the header that precedes the value.
    /// </summary>
    private static global::LorriTra.DataModel.BodyItemState Read(global::LorriTra.DataModel.BodyItemState instance, global::ProtoBuf.ProtoReader source)
    {
        global::LorriTra.DataModel.BodyItemState result = default;
        // The raw wire integer is translated back through the same fixed table Write uses. For
        // example, a wire value of 2 yields IS_HIDE.
        var value = source.ReadInt32();
        switch (value)
        {
            case 0: 
                result = global::LorriTra.DataModel.BodyItemState.IS_UNLOCK; 
                break;
            case 1: 
                result = global::LorriTra.DataModel.BodyItemState.IS_LOCK; 
                break;
            case 2: 
                result = global::LorriTra.DataModel.BodyItemState.IS_HIDE; 
                break;
            // Any other number, such as 3, is passed to ThrowEnumException together with the enum
            // type and the raw value, instead of being cast to BodyItemState.
            default: 
                source.ThrowEnumException(typeof(global::LorriTra.DataModel.BodyItemState), value); 
                break;
        }
        return result;
    }
}

#pragma warning restore CS1591, CS0612, CS3021
