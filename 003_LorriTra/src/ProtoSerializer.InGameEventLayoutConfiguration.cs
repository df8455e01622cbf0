/*
 * Deserializes one InGameEventLayoutConfiguration message from a protobuf-net ProtoReader, either
 * filling a new object or merging into one the caller supplies. Read pulls field headers until the
 * reader reports the end of the message. It maps each field number from 1 to 109 to one string
 * member of the data model and routes every other number into the instance's extension data. The
 * object is created lazily on the first field, or after the loop if the message has no fields, and
 * is registered with the reader whenever it is created.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using LorriTra.DataModel;

public sealed partial class ProtoSerializer : TypeModel {
    /// <summary>
    /// Returns the filled instance: either the object passed in, now updated, or a newly created
    /// one, but never null. Passing an existing instance gives merge behaviour: only fields present
    /// in the stream are overwritten, and members whose numbers never appear keep the values they
    /// already had. Being private and static, it can only be called from code inside this partial
    /// ProtoSerializer.
    /// </summary>
    private static LorriTra.DataModel.InGameEventLayoutConfiguration Read(
        LorriTra.DataModel.InGameEventLayoutConfiguration instance,
        ProtoReader reader
    ) {
        // Holds the current field number; it is declared outside the loop so that the assignment
        // can sit inside the while condition.
        int fieldNumber;
        // ReadFieldHeader moves to the next field and returns its number, and returns zero at the
        // end of the message, which stops the loop. Fields may arrive in any order and a number
        // may repeat; each occurrence is handled in turn, so for a repeated number the last value
        // wins. Example: headers 1 ("A"), 34 ("B"), 1 ("C") leave eventLayoutConfigID as "C" and
        // mainHeaderBackground as "B".
        while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
            // Creation waits until a field is actually seen. The check runs on every pass but can
            // only succeed on the first, because instance is non-null from then on. When the
            // caller supplies an object, this block never runs.
            if (instance is null) {
                // Default construction supplies the starting value of every member that the stream
                // never mentions.
                LorriTra.DataModel.InGameEventLayoutConfiguration created = new LorriTra.DataModel.InGameEventLayoutConfiguration();
                // The new object is registered with the reader as soon as it exists and before any
                // member is assigned. The empty-message path after the loop uses the same order.
                ProtoReader.NoteObject(created, reader);
                instance = created;
            }
            // One scratch variable serves every case. It is reassigned before each use, so no
            // value carries over from one field to the next.
            string text;
            // The case labels are the wire contract: each number maps to exactly one member, and
            // changing a number here without the same change on the writing side would send stored
            // values to a different member or into extension data. The numbering does not follow
            // member groups; for example, statsTitleTextColor is 69 while statsTitleTextColorValue
            // is 96, so find a member by its name rather than by its position.
            switch (fieldNumber) {
                // Field 1 fills eventLayoutConfigID. Nothing here requires the field to be
                // present, so a message without it leaves the member at its prior or default
                // value.
                case 1:
                    // ReadString consumes a length-delimited payload. If the field arrives with a
                    // different wire type, the reader raises an error instead of skipping it, and
                    // the error leaves this method with only the earlier fields assigned.
                    text = reader.ReadString();
                    // A null result leaves the member unchanged, so a caller-supplied instance
                    // keeps its earlier value. An empty string is not null and is assigned. The
                    // same guard repeats in every case below.
                    if (text != null) {
                        instance.eventLayoutConfigID = text;
                    }
                    break;
                case 2:
                    text = reader.ReadString();
                    if (text != null) {
                        instance.eventCurrencyIcon = text;
                    }
                    break;
                // Fields 3, 4 and 5 fill three separate reputation icon members. Each is assigned
                // on its own, so a message may carry any subset of them, and the absent ones keep
                // their prior values.
                case 3:
                    text = reader.ReadString();
                    if (text != null) {
                        instance.eventReputationIconEmpty = text;
                    }
                    break;
                case 4:
                    text = reader.ReadString();
                    if (text != null) {
                        instance.eventReputationIconInProgress = text;
                    }
                    break;
                case 5:
                    text = reader.ReadString();
                    if (text != null) {
                        instance.eventReputationIconFull = text;
                    }
                    break;
                case 6:
                    text = reader.ReadString();
                    if (text != null) {
                        instance.eventTournamentLogo = text;
                    }
                    break;
                case 7:
                    text = reader.ReadString();
                    if (text != null) {
                        instance.eventTournamentTrophy = text;
                    }
                    break;
                case 8:
                    text = reader.ReadString();
                    if (text != null) {
                        instance.genericBackground = text;
                    }
                    break;
                case 9:
                    text = reader.ReadString();
                    if (text != null) {
                        instance.horizontalLargeAsset1 = text;
                    }
                    break;
                case 10:
                    text = reader.ReadString();
                    if (text != null) {
                        instance.horizontalSmallAsset1 = text;
                    }
                    break;
                case 11:
                    text = reader.ReadString();
                    if (text != null) {
                        instance.horizontalSmallAsset2 = text;
                    }
                    break;
                case 12:
                    text = reader.ReadString();
                    if (text != null) {
                        instance.horizontalMediumAsset1 = text;
                    }
                    break;
                case 13:
                    text = reader.ReadString();
                    if (text != null) {
                        instance.horizontalMediumAsset2 = text;
                    }
                    break;
                case 14:
                    text = reader.ReadString();
                    if (text != null) {
                        instance.horizontalLargeAsset2Top = text;
                    }
                    break;
                // horizontalLargeAsset1 (field 9) and horizontalLargeAsset1Bot (field 15) are
                // separate members with similar names. Swapping their numbers would silently
                // exchange two assets, because both are strings and no type check would catch it.
                case 15:
                    text = reader.ReadString();
                    if (text != null) {
                        instance.horizontalLargeAsset1Bot = text;
                    }
                    break;
                case 16:
                    text = reader.ReadString();
                    if (text != null) {
                        instance.miscAsset = text;
                    }
                    break;
                // The member name FXParticule is used exactly as declared on the data model; the
                // case label, not the name, decides which wire field it receives.
                case 17:
                    text = reader.ReadString();
                    if (text != null) {
                        instance.FXParticule = text;
                    }
                    break;
                case 18:
                    text = reader.ReadString();
                    if (text != null) {
                        instance.specialTextColor = text;
                    }
                    break;
                case 19:
                    text = reader.ReadString();
                    if (text != null) {
                        instance.specialTextOutlineColor = text;
                    }
                    break;
                case 20:
                    text = reader.ReadString();
                    if (text != null) {
                        instance.gameLoadingIllustration = text;
                    }
                    break;
                // Fields 20 to 30 are independent strings assigned one at a time. A message that
                // ends after field 22 therefore sets 20 to 22 and leaves 23 to 30 at their prior
                // values.
                case 21:
                    text = reader.ReadString();
                    if (text != null) {
                        instance.gameLoadingGameLogo = text;
                    }
                    break;
                case 22:
                    text = reader.ReadString();
                    if (text != null) {
                        instance.gameLoadingParticuleStatic = text;
                    }
                    break;
                case 23:
                    text = reader.ReadString();
                    if (text != null) {
                        instance.gameLoadingQuoteBox = text;
                    }
                    break;
                // Colour members like this one are read as plain strings. No parsing or format
                // check happens here, so a badly formed colour value is stored unchanged.
                case 24:
                    text = reader.ReadString();
                    if (text != null) {
                        instance.gameLoadingLoadingBarBackgroundColor = text;
                    }
                    break;
                case 25:
                    text = reader.ReadString();
                    if (text != null) {
                        instance.gameLoadingQuoteAsset = text;
                    }
                    break;
                case 26:
                    text = reader.ReadString();
                    if (text != null) {
                        instance.gameLoadingQuoteTextColor = text;
                    }
                    break;
                case 27:
                    text = reader.ReadString();
                    if (text != null) {
                        instance.gameLoadingQuoteNameColor = text;
                    }
                    break;
                case 28:
                    text = reader.ReadString();
                    if (text != null) {
                        instance.gameLoadingLoadingTextColor = text;
                    }
                    break;
                case 29:
                    text = reader.ReadString();
                    if (text != null) {
                        instance.gameLoadingLoadingTextOutlineColor = text;
                    }
                    break;
                case 30:
                    text = reader.ReadString();
                    if (text != null) {
                        instance.gameLoadingLoadingBarColor = text;
                    }
                    break;
                // Stream order affects the result only through repeated numbers: a writer that
                // emits 31 after 109 produces the same object as one that emits them in ascending
                // order.
                case 31:
                    text = reader.ReadString();
                    if (text != null) {
                        instance.worldMapButtonVisualBackground = text;
                    }
                    break;
                case 32:
                    text = reader.ReadString();
                    if (text != null) {
                        instance.worldMapButtonVisual = text;
                    }
                    break;
                case 33:
                    text = reader.ReadString();
                    if (text != null) {
                        instance.worldMapAssetTop = text;
                    }
                    break;
                case 34:
                    text = reader.ReadString();
                    if (text != null) {
                        instance.mainHeaderBackground = text;
                    }
                    break;
                case 35:
                    text = reader.ReadString();
                    if (text != null) {
                        instance.mainHeaderTextColor1 = text;
                    }
                    break;
                case 36:
                    text = reader.ReadString();
                    if (text != null) {
                        instance.mainHeaderTextColorOutline1 = text;
                    }
                    break;
                case 37:
                    text = reader.ReadString();
                    if (text != null) {
                        instance.mainHeaderTextColor2 = text;
                    }
                    break;
                case 38:
                    text = reader.ReadString();
                    if (text != null) {
                        instance.mainHeaderTextColorOutline2 = text;
                    }
                    break;
                case 39:
                    text = reader.ReadString();
                    if (text != null) {
                        instance.subHeaderBackground = text;
                    }
                    break;
                case 40:
                    text = reader.ReadString();
                    if (text != null) {
                        instance.subHeaderTextColor = text;
                    }
                    break;
                case 41:
                    text = reader.ReadString();
                    if (text != null) {
                        instance.remainingTimeFrameBarBackgroundColor = text;
                    }
                    break;
                case 42:
                    text = reader.ReadString();
                    if (text != null) {
                        instance.remainingTimeFrameBarBarColor = text;
                    }
                    break;
                case 43:
                    text = reader.ReadString();
                    if (text != null) {
                        instance.remainingTimeFrameBarBarTextColor = text;
                    }
                    break;
                case 44:
                    text = reader.ReadString();
                    if (text != null) {
                        instance.remainingTimeFrameBarBarTextOutlineColor = text;
                    }
                    break;
                case 45:
                    text = reader.ReadString();
                    if (text != null) {
                        instance.descriptionBlockBackground = text;
                    }
                    break;
                case 46:
                    text = reader.ReadString();
                    if (text != null) {
                        instance.descriptionBlockTextColor = text;
                    }
                    break;
                case 47:
                    text = reader.ReadString();
                    if (text != null) {
                        instance.descriptionBlockSignatureColor = text;
                    }
                    break;
                case 48:
                    text = reader.ReadString();
                    if (text != null) {
                        instance.rewardsTitleBlock1Background = text;
                    }
                    break;
                case 49:
                    text = reader.ReadString();
                    if (text != null) {
                        instance.rewardsTitleBlock2Background = text;
                    }
                    break;
                case 50:
                    text = reader.ReadString();
                    if (text != null) {
                        instance.rewardsTitleTextColor = text;
                    }
                    break;
                case 51:
                    text = reader.ReadString();
                    if (text != null) {
                        instance.rewardNbItemsBackgroundColor = text;
                    }
                    break;
                case 52:
                    text = reader.ReadString();
                    if (text != null) {
                        instance.rewardNbItemsTextColor = text;
                    }
                    break;
                case 53:
                    text = reader.ReadString();
                    if (text != null) {
                        instance.rewardNbItemsTextOutlineColor = text;
                    }
                    break;
                case 54:
                    text = reader.ReadString();
                    if (text != null) {
                        instance.rewardLockedBackground = text;
                    }
                    break;
                case 55:
                    text = reader.ReadString();
                    if (text != null) {
                        instance.rewardLockedTopTextColor = text;
                    }
                    break;
                case 56:
                    text = reader.ReadString();
                    if (text != null) {
                        instance.rewardLockedTopTextOutlineColor = text;
                    }
                    break;
                case 57:
                    text = reader.ReadString();
                    if (text != null) {
                        instance.rewardsNotOwnedBackground = text;
                    }
                    break;
                case 58:
                    text = reader.ReadString();
                    if (text != null) {
                        instance.rewardsNotOwnedTopTextColor = text;
                    }
                    break;
                case 59:
                    text = reader.ReadString();
                    if (text != null) {
                        instance.rewardsNotOwnedTopTextOutlineColor = text;
                    }
                    break;
                case 60:
                    text = reader.ReadString();
                    if (text != null) {
                        instance.rewardsNotOwnedBottomTextColor = text;
                    }
                    break;
                case 61:
                    text = reader.ReadString();
                    if (text != null) {
                        instance.rewardsNotOwnedBottomTextOutlineColor = text;
                    }
                    break;
                case 62:
                    text = reader.ReadString();
                    if (text != null) {
                        instance.rewardsOwnedBackground = text;
                    }
                    break;
                case 63:
                    text = reader.ReadString();
                    if (text != null) {
                        instance.rewardsOwnedTopTextColor = text;
                    }
                    break;
                case 64:
                    text = reader.ReadString();
                    if (text != null) {
                        instance.rewardsOwnedTopTextOutlineColor = text;
                    }
                    break;
                case 65:
                    text = reader.ReadString();
                    if (text != null) {
                        instance.rewardsOwnedCheckColor = text;
                    }
                    break;
                case 66:
                    text = reader.ReadString();
                    if (text != null) {
                        instance.rewardsOwnedBottomTextColor = text;
                    }
                    break;
                case 67:
                    text = reader.ReadString();
                    if (text != null) {
                        instance.rewardsOwnedBottomTextOutlineColor = text;
                    }
                    break;
                case 68:
                    text = reader.ReadString();
                    if (text != null) {
                        instance.statsTitleBackground = text;
                    }
                    break;
                case 69:
                    text = reader.ReadString();
                    if (text != null) {
                        instance.statsTitleTextColor = text;
                    }
                    break;
                case 70:
                    text = reader.ReadString();
                    if (text != null) {
                        instance.statsTitleTextOutlineColor = text;
                    }
                    break;
                case 71:
                    text = reader.ReadString();
                    if (text != null) {
                        instance.startTournamentTitleBackground = text;
                    }
                    break;
                case 72:
                    text = reader.ReadString();
                    if (text != null) {
                        instance.startTournamentYouHaveTextColor = text;
                    }
                    break;
                case 73:
                    text = reader.ReadString();
                    if (text != null) {
                        instance.playMatchNbItemsTextColor = text;
                    }
                    break;
                case 74:
                    text = reader.ReadString();
                    if (text != null) {
                        instance.nextMatchTitleBackground = text;
                    }
                    break;
                case 75:
                    text = reader.ReadString();
                    if (text != null) {
                        instance.nextMatchTitleTextColor = text;
                    }
                    break;
                case 76:
                    text = reader.ReadString();
                    if (text != null) {
                        instance.ratingTitleBackground = text;
                    }
                    break;
                case 77:
                    text = reader.ReadString();
                    if (text != null) {
                        instance.ratingTitleTextColor = text;
                    }
                    break;
                case 78:
                    text = reader.ReadString();
                    if (text != null) {
                        instance.tournamentBracketHeaderAsset = text;
                    }
                    break;
                case 79:
                    text = reader.ReadString();
                    if (text != null) {
                        instance.preMatchFX = text;
                    }
                    break;
                case 80:
                    text = reader.ReadString();
                    if (text != null) {
                        instance.matchSpeedTextColor = text;
                    }
                    break;
                // matchTennisCourt, like the other asset members, receives the stored string as
                // is; nothing in this read resolves or checks the asset it names.
                case 81:
                    text = reader.ReadString();
                    if (text != null) {
                        instance.matchTennisCourt = text;
                    }
                    break;
                case 82:
                    text = reader.ReadString();
                    if (text != null) {
                        instance.postMatchAssetAbovePlayerVictory = text;
                    }
                    break;
                case 83:
                    text = reader.ReadString();
                    if (text != null) {
                        instance.postMatchAssetAbovePlayerDefeat = text;
                    }
                    break;
                case 84:
                    text = reader.ReadString();
                    if (text != null) {
                        instance.eOTTapToOpenTextColor = text;
                    }
                    break;
                case 85:
                    text = reader.ReadString();
                    if (text != null) {
                        instance.eOTTapToOpenTextOutlineColor = text;
                    }
                    break;
                case 86:
                    text = reader.ReadString();
                    if (text != null) {
                        instance.eOTYouGotTextColor = text;
                    }
                    break;
                case 87:
                    text = reader.ReadString();
                    if (text != null) {
                        instance.eOTYouGotBackgroundColor = text;
                    }
                    break;
                case 88:
                    text = reader.ReadString();
                    if (text != null) {
                        instance.eOTAboutTextColor = text;
                    }
                    break;
                case 89:
                    text = reader.ReadString();
                    if (text != null) {
                        instance.eOTResultBackground = text;
                    }
                    break;
                case 90:
                    text = reader.ReadString();
                    if (text != null) {
                        instance.eOTResultSubPart1Background = text;
                    }
                    break;
                case 91:
                    text = reader.ReadString();
                    if (text != null) {
                        instance.eOTResultSubPart1TextColor = text;
                    }
                    break;
                case 92:
                    text = reader.ReadString();
                    if (text != null) {
                        instance.eOTResultSubPart2Background = text;
                    }
                    break;
                case 93:
                    text = reader.ReadString();
                    if (text != null) {
                        instance.eOTResultSubPart2TextColor = text;
                    }
                    break;
                case 94:
                    text = reader.ReadString();
                    if (text != null) {
                        instance.newItemOwnedBackground = text;
                    }
                    break;
                case 95:
                    text = reader.ReadString();
                    if (text != null) {
                        instance.chestOpeningBackground = text;
                    }
                    break;
                case 96:
                    text = reader.ReadString();
                    if (text != null) {
                        instance.statsTitleTextColorValue = text;
                    }
                    break;
                case 97:
                    text = reader.ReadString();
                    if (text != null) {
                        instance.statsTitleTextOutlineColorValue = text;
                    }
                    break;
                // ratingTitleTextOutlineColor at 98 belongs with the rating title members at 76
                // and 77. A new member must get a new, unused number rather than be slotted in
                // beside related ones, because existing numbers must not move.
                case 98:
                    text = reader.ReadString();
                    if (text != null) {
                        instance.ratingTitleTextOutlineColor = text;
                    }
                    break;
                case 99:
                    text = reader.ReadString();
                    if (text != null) {
                        instance.nextMatchCountryNamesColor = text;
                    }
                    break;
                // Three-digit numbers still get one case each. There is no range handling, so any
                // number without its own case, including one inside 1 to 109, would go to the
                // default branch.
                case 100:
                    text = reader.ReadString();
                    if (text != null) {
                        instance.nextMatchPlayersNamesColor = text;
                    }
                    break;
                case 101:
                    text = reader.ReadString();
                    if (text != null) {
                        instance.rewardLockedBottomTextColor = text;
                    }
                    break;
                case 102:
                    text = reader.ReadString();
                    if (text != null) {
                        instance.rewardLockedBottomTextOutlineColor = text;
                    }
                    break;
                case 103:
                    text = reader.ReadString();
                    if (text != null) {
                        instance.mainHeaderEditionTextColor = text;
                    }
                    break;
                case 104:
                    text = reader.ReadString();
                    if (text != null) {
                        instance.mainHeaderEditionOutlineColor = text;
                    }
                    break;
                case 105:
                    text = reader.ReadString();
                    if (text != null) {
                        instance.rewardLockedAboveBottomTextColor = text;
                    }
                    break;
                case 106:
                    text = reader.ReadString();
                    if (text != null) {
                        instance.rewardLockedAboveBottomTextOutlineColor = text;
                    }
                    break;
                // Every case ends with break because C# forbids falling through from one non-empty
                // section to the next; a newly added case needs its own break.
                case 107:
                    text = reader.ReadString();
                    if (text != null) {
                        instance.nextMatchRoundTextColor = text;
                    }
                    break;
                case 108:
                    text = reader.ReadString();
                    if (text != null) {
                        instance.tournamentBracketFilterColor = text;
                    }
                    break;
                // 109 is the highest number with a named member; anything above it goes to the
                // default branch.
                case 109:
                    text = reader.ReadString();
                    if (text != null) {
                        instance.rewardsBackgroundColor = text;
                    }
                    break;
                // Unknown field numbers are not discarded: AppendExtensionData stores the raw
                // field in the instance's extension data, so it can be written out again without
                // loss. This needs a live instance, which the lazy creation at the top of the loop
                // guarantees by the time any case runs.
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        // This path runs when the message held no fields and the caller passed no instance, so the
        // loop body never created one. An empty message still yields an object with default member
        // values rather than null.
        if (instance is null) {
            LorriTra.DataModel.InGameEventLayoutConfiguration created = new LorriTra.DataModel.InGameEventLayoutConfiguration();
            // The object is registered with the reader exactly as on the in-loop path, so both
            // ways of creating it give the reader the same view.
            ProtoReader.NoteObject(created, reader);
            instance = created;
        }
        // instance is non-null on every path here: it was supplied by the caller, created on the
        // first field, or created just above.
        return instance;
    }
}
