/*
 * Converts achievement configuration objects and their enums to and from protobuf wire data
 * through protobuf-net's ProtoWriter and ProtoReader. The routines are private static Write and
 * Read overloads on the ProtoSerializer type model, and the type of the first argument picks which
 * one runs. The enum routines turn each member into a fixed wire integer and back, so the numbers
 * on the wire come from these switches and not from the enums' underlying values. The object
 * writers check for the exact runtime type and emit a field only when it differs from its default
 * (a null or empty string, zero, or the chosen enum default). They finish by appending the
 * extension data kept from an earlier read. The object reader creates its instance lazily,
 * registers it with the reader, and stores unrecognised fields as extension data so they can be
 * written out again.
 */
using System;
using System.Collections.Generic;

using global::ProtoBuf.Meta;

public sealed partial class ProtoSerializer : global::ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Emits an AchievementValidationGroup as field 1 with varint wire type. The header is written
    /// before the switch runs, so for an unlisted value the header is already in the stream when
    /// ThrowEnumException is reached.
    /// </summary>
    private static void Write(global::LorriTra.DataModel.TopSeedAchievement.AchievementValidationGroup value, global::ProtoBuf.ProtoWriter writer)
    {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        // Each case writes the member's wire number and returns at once. Numbers 1 to 39 form the
        // contract with the matching Read below, so renumbering or reusing a number changes how
        // already stored data decodes. Example: ServeSpeed goes out as the field-1 header followed
        // by varint 4.
        switch (value)
        {
            case global::LorriTra.DataModel.TopSeedAchievement.AchievementValidationGroup.WinTournamentMatches: global::ProtoBuf.ProtoWriter.WriteInt32(1, writer); return;
            case global::LorriTra.DataModel.TopSeedAchievement.AchievementValidationGroup.BreakThroughRank: global::ProtoBuf.ProtoWriter.WriteInt32(2, writer); return;
            case global::LorriTra.DataModel.TopSeedAchievement.AchievementValidationGroup.BeatPlayerBeforeRetirement: global::ProtoBuf.ProtoWriter.WriteInt32(3, writer); return;
            case global::LorriTra.DataModel.TopSeedAchievement.AchievementValidationGroup.ServeSpeed: global::ProtoBuf.ProtoWriter.WriteInt32(4, writer); return;
            case global::LorriTra.DataModel.TopSeedAchievement.AchievementValidationGroup.WinSetWithoutLosingGame: global::ProtoBuf.ProtoWriter.WriteInt32(5, writer); return;
            case global::LorriTra.DataModel.TopSeedAchievement.AchievementValidationGroup.WinMatchesInStraightSet: global::ProtoBuf.ProtoWriter.WriteInt32(6, writer); return;
            case global::LorriTra.DataModel.TopSeedAchievement.AchievementValidationGroup.SaveBreakpointInSameSet: global::ProtoBuf.ProtoWriter.WriteInt32(7, writer); return;
            case global::LorriTra.DataModel.TopSeedAchievement.AchievementValidationGroup.SaveBreakpointInSameSetTop10: global::ProtoBuf.ProtoWriter.WriteInt32(8, writer); return;
            case global::LorriTra.DataModel.TopSeedAchievement.AchievementValidationGroup.BreakOpponentInSameSet: global::ProtoBuf.ProtoWriter.WriteInt32(9, writer); return;
            case global::LorriTra.DataModel.TopSeedAchievement.AchievementValidationGroup.BreakOpponentInSameSetTop10: global::ProtoBuf.ProtoWriter.WriteInt32(10, writer); return;
            case global::LorriTra.DataModel.TopSeedAchievement.AchievementValidationGroup.WinTieBreakInTournamentMatches: global::ProtoBuf.ProtoWriter.WriteInt32(11, writer); return;
            case global::LorriTra.DataModel.TopSeedAchievement.AchievementValidationGroup.WinCategoryTournamentAtAge: global::ProtoBuf.ProtoWriter.WriteInt32(12, writer); return;
            case global::LorriTra.DataModel.TopSeedAchievement.AchievementValidationGroup.BreakthroughTop100BeforeAge: global::ProtoBuf.ProtoWriter.WriteInt32(13, writer); return;
            case global::LorriTra.DataModel.TopSeedAchievement.AchievementValidationGroup.WinTournamentOnSurfaceType: global::ProtoBuf.ProtoWriter.WriteInt32(14, writer); return;
            case global::LorriTra.DataModel.TopSeedAchievement.AchievementValidationGroup.WinTournamentOnTournamentId: global::ProtoBuf.ProtoWriter.WriteInt32(15, writer); return;
            case global::LorriTra.DataModel.TopSeedAchievement.AchievementValidationGroup.WinAllTournamentIds: global::ProtoBuf.ProtoWriter.WriteInt32(16, writer); return;
            case global::LorriTra.DataModel.TopSeedAchievement.AchievementValidationGroup.WinAllTournamentIdsInTheSameYear: global::ProtoBuf.ProtoWriter.WriteInt32(17, writer); return;
            case global::LorriTra.DataModel.TopSeedAchievement.AchievementValidationGroup.WinAnyTournamentIdsNumberOfTime: global::ProtoBuf.ProtoWriter.WriteInt32(18, writer); return;
            case global::LorriTra.DataModel.TopSeedAchievement.AchievementValidationGroup.WinCareerTitleNumberOfTime: global::ProtoBuf.ProtoWriter.WriteInt32(19, writer); return;
            case global::LorriTra.DataModel.TopSeedAchievement.AchievementValidationGroup.WinNumberOfTournamentInTheSameSeason: global::ProtoBuf.ProtoWriter.WriteInt32(20, writer); return;
            case global::LorriTra.DataModel.TopSeedAchievement.AchievementValidationGroup.ActivateFacebookAutoSave: global::ProtoBuf.ProtoWriter.WriteInt32(21, writer); return;
            case global::LorriTra.DataModel.TopSeedAchievement.AchievementValidationGroup.GetMoneyFromNumberOfTimeDifferentFriends: global::ProtoBuf.ProtoWriter.WriteInt32(22, writer); return;
            case global::LorriTra.DataModel.TopSeedAchievement.AchievementValidationGroup.CompleteNumberOfTimeWeeksOfSponsorship: global::ProtoBuf.ProtoWriter.WriteInt32(23, writer); return;
            case global::LorriTra.DataModel.TopSeedAchievement.AchievementValidationGroup.AssembleFullStaffOfLevel: global::ProtoBuf.ProtoWriter.WriteInt32(24, writer); return;
            case global::LorriTra.DataModel.TopSeedAchievement.AchievementValidationGroup.BringAllCategorySkillsToMaxLevelBeforeAge: global::ProtoBuf.ProtoWriter.WriteInt32(25, writer); return;
            case global::LorriTra.DataModel.TopSeedAchievement.AchievementValidationGroup.BringAllSkillsToMaxLevel: global::ProtoBuf.ProtoWriter.WriteInt32(26, writer); return;
            case global::LorriTra.DataModel.TopSeedAchievement.AchievementValidationGroup.BecomeNumber1WithNumberOfTimeDifferentPlayers: global::ProtoBuf.ProtoWriter.WriteInt32(27, writer); return;
            case global::LorriTra.DataModel.TopSeedAchievement.AchievementValidationGroup.ShareInterviewNumberOfTime: global::ProtoBuf.ProtoWriter.WriteInt32(28, writer); return;
            case global::LorriTra.DataModel.TopSeedAchievement.AchievementValidationGroup.WinMatchesOnSurfaceType: global::ProtoBuf.ProtoWriter.WriteInt32(29, writer); return;
            case global::LorriTra.DataModel.TopSeedAchievement.AchievementValidationGroup.BeatHigherRankedPlayer: global::ProtoBuf.ProtoWriter.WriteInt32(30, writer); return;
            case global::LorriTra.DataModel.TopSeedAchievement.AchievementValidationGroup.PlayGrindingWithDifferentOpponents: global::ProtoBuf.ProtoWriter.WriteInt32(31, writer); return;
            case global::LorriTra.DataModel.TopSeedAchievement.AchievementValidationGroup.PlayTacticsFavorableContext: global::ProtoBuf.ProtoWriter.WriteInt32(32, writer); return;
            case global::LorriTra.DataModel.TopSeedAchievement.AchievementValidationGroup.PlayGrinding: global::ProtoBuf.ProtoWriter.WriteInt32(33, writer); return;
            case global::LorriTra.DataModel.TopSeedAchievement.AchievementValidationGroup.QualifyMtfNumberOfTimes: global::ProtoBuf.ProtoWriter.WriteInt32(34, writer); return;
            case global::LorriTra.DataModel.TopSeedAchievement.AchievementValidationGroup.WinTournamentNumberOfTimes: global::ProtoBuf.ProtoWriter.WriteInt32(35, writer); return;
            case global::LorriTra.DataModel.TopSeedAchievement.AchievementValidationGroup.EventsGetReputationXFromEvent: global::ProtoBuf.ProtoWriter.WriteInt32(36, writer); return;
            case global::LorriTra.DataModel.TopSeedAchievement.AchievementValidationGroup.EventsCollectXRewardFromEvent: global::ProtoBuf.ProtoWriter.WriteInt32(37, writer); return;
            case global::LorriTra.DataModel.TopSeedAchievement.AchievementValidationGroup.EventsWinAllEventsFromList: global::ProtoBuf.ProtoWriter.WriteInt32(38, writer); return;
            case global::LorriTra.DataModel.TopSeedAchievement.AchievementValidationGroup.WinXTournamentsFromEvents: global::ProtoBuf.ProtoWriter.WriteInt32(39, writer); return;
        }

        // Reached only when value matches none of the 39 cases, for example an integer cast to the
        // enum type that has no entry in the switch.
        global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, value);
    }

    /// <summary>
    /// Reads a single varint and maps it back to an AchievementValidationGroup member. It reads no
    /// field header, only the integer payload, and the result depends only on that integer.
    /// </summary>
    private static global::LorriTra.DataModel.TopSeedAchievement.AchievementValidationGroup Read(global::LorriTra.DataModel.TopSeedAchievement.AchievementValidationGroup value, global::ProtoBuf.ProtoReader reader)
    {
        // Starts from the enum's default so the variable is definitely assigned on every path,
        // including the default branch.
        global::LorriTra.DataModel.TopSeedAchievement.AchievementValidationGroup result = default(global::LorriTra.DataModel.TopSeedAchievement.AchievementValidationGroup);
        int number = reader.ReadInt32();
        // Inverse of the writer's switch. Example: 4 reads back as ServeSpeed, 21 as
        // ActivateFacebookAutoSave and 39 as WinXTournamentsFromEvents.
        switch (number)
        {
            case 1: result = global::LorriTra.DataModel.TopSeedAchievement.AchievementValidationGroup.WinTournamentMatches; break;
            case 2: result = global::LorriTra.DataModel.TopSeedAchievement.AchievementValidationGroup.BreakThroughRank; break;
            case 3: result = global::LorriTra.DataModel.TopSeedAchievement.AchievementValidationGroup.BeatPlayerBeforeRetirement; break;
            case 4: result = global::LorriTra.DataModel.TopSeedAchievement.AchievementValidationGroup.ServeSpeed; break;
            case 5: result = global::LorriTra.DataModel.TopSeedAchievement.AchievementValidationGroup.WinSetWithoutLosingGame; break;
            case 6: result = global::LorriTra.DataModel.TopSeedAchievement.AchievementValidationGroup.WinMatchesInStraightSet; break;
            case 7: result = global::LorriTra.DataModel.TopSeedAchievement.AchievementValidationGroup.SaveBreakpointInSameSet; break;
            case 8: result = global::LorriTra.DataModel.TopSeedAchievement.AchievementValidationGroup.SaveBreakpointInSameSetTop10; break;
            case 9: result = global::LorriTra.DataModel.TopSeedAchievement.AchievementValidationGroup.BreakOpponentInSameSet; break;
            case 10: result = global::LorriTra.DataModel.TopSeedAchievement.AchievementValidationGroup.BreakOpponentInSameSetTop10; break;
            case 11: result = global::LorriTra.DataModel.TopSeedAchievement.AchievementValidationGroup.WinTieBreakInTournamentMatches; break;
            case 12: result = global::LorriTra.DataModel.TopSeedAchievement.AchievementValidationGroup.WinCategoryTournamentAtAge; break;
            case 13: result = global::LorriTra.DataModel.TopSeedAchievement.AchievementValidationGroup.BreakthroughTop100BeforeAge; break;
            case 14: result = global::LorriTra.DataModel.TopSeedAchievement.AchievementValidationGroup.WinTournamentOnSurfaceType; break;
            case 15: result = global::LorriTra.DataModel.TopSeedAchievement.AchievementValidationGroup.WinTournamentOnTournamentId; break;
            case 16: result = global::LorriTra.DataModel.TopSeedAchievement.AchievementValidationGroup.WinAllTournamentIds; break;
            case 17: result = global::LorriTra.DataModel.TopSeedAchievement.AchievementValidationGroup.WinAllTournamentIdsInTheSameYear; break;
            case 18: result = global::LorriTra.DataModel.TopSeedAchievement.AchievementValidationGroup.WinAnyTournamentIdsNumberOfTime; break;
            case 19: result = global::LorriTra.DataModel.TopSeedAchievement.AchievementValidationGroup.WinCareerTitleNumberOfTime; break;
            case 20: result = global::LorriTra.DataModel.TopSeedAchievement.AchievementValidationGroup.WinNumberOfTournamentInTheSameSeason; break;
            case 21: result = global::LorriTra.DataModel.TopSeedAchievement.AchievementValidationGroup.ActivateFacebookAutoSave; break;
            case 22: result = global::LorriTra.DataModel.TopSeedAchievement.AchievementValidationGroup.GetMoneyFromNumberOfTimeDifferentFriends; break;
            case 23: result = global::LorriTra.DataModel.TopSeedAchievement.AchievementValidationGroup.CompleteNumberOfTimeWeeksOfSponsorship; break;
            case 24: result = global::LorriTra.DataModel.TopSeedAchievement.AchievementValidationGroup.AssembleFullStaffOfLevel; break;
            case 25: result = global::LorriTra.DataModel.TopSeedAchievement.AchievementValidationGroup.BringAllCategorySkillsToMaxLevelBeforeAge; break;
            case 26: result = global::LorriTra.DataModel.TopSeedAchievement.AchievementValidationGroup.BringAllSkillsToMaxLevel; break;
            case 27: result = global::LorriTra.DataModel.TopSeedAchievement.AchievementValidationGroup.BecomeNumber1WithNumberOfTimeDifferentPlayers; break;
            case 28: result = global::LorriTra.DataModel.TopSeedAchievement.AchievementValidationGroup.ShareInterviewNumberOfTime; break;
            case 29: result = global::LorriTra.DataModel.TopSeedAchievement.AchievementValidationGroup.WinMatchesOnSurfaceType; break;
            case 30: result = global::LorriTra.DataModel.TopSeedAchievement.AchievementValidationGroup.BeatHigherRankedPlayer; break;
            case 31: result = global::LorriTra.DataModel.TopSeedAchievement.AchievementValidationGroup.PlayGrindingWithDifferentOpponents; break;
            case 32: result = global::LorriTra.DataModel.TopSeedAchievement.AchievementValidationGroup.PlayTacticsFavorableContext; break;
            case 33: result = global::LorriTra.DataModel.TopSeedAchievement.AchievementValidationGroup.PlayGrinding; break;
            case 34: result = global::LorriTra.DataModel.TopSeedAchievement.AchievementValidationGroup.QualifyMtfNumberOfTimes; break;
            case 35: result = global::LorriTra.DataModel.TopSeedAchievement.AchievementValidationGroup.WinTournamentNumberOfTimes; break;
            case 36: result = global::LorriTra.DataModel.TopSeedAchievement.AchievementValidationGroup.EventsGetReputationXFromEvent; break;
            case 37: result = global::LorriTra.DataModel.TopSeedAchievement.AchievementValidationGroup.EventsCollectXRewardFromEvent; break;
            case 38: result = global::LorriTra.DataModel.TopSeedAchievement.AchievementValidationGroup.EventsWinAllEventsFromList; break;
            case 39: result = global::LorriTra.DataModel.TopSeedAchievement.AchievementValidationGroup.WinXTournamentsFromEvents; break;
            // Any number outside 1 to 39, including 0 and negative values, goes with the enum type
            // to ThrowEnumException instead of being cast blindly to the enum.
            default: reader.ThrowEnumException(typeof(global::LorriTra.DataModel.TopSeedAchievement.AchievementValidationGroup), number); break;
        }

        return result;
    }

    /// <summary>
    /// Same scheme as the validation-group writer, applied to the nine DisplayType members: a
    /// field-1 varint header, then a wire number from 1 to 9.
    /// </summary>
    private static void Write(global::LorriTra.DataModel.TopSeedAchievement.DisplayType value, global::ProtoBuf.ProtoWriter writer)
    {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        switch (value)
        {
            // Wire numbers follow the case order. Example: Rank is written as varint 4 and
            // Reputation as 9; Read below must keep the same pairs.
            case global::LorriTra.DataModel.TopSeedAchievement.DisplayType.ProgressBar: global::ProtoBuf.ProtoWriter.WriteInt32(1, writer); return;
            case global::LorriTra.DataModel.TopSeedAchievement.DisplayType.Tournaments: global::ProtoBuf.ProtoWriter.WriteInt32(2, writer); return;
            case global::LorriTra.DataModel.TopSeedAchievement.DisplayType.BigServe: global::ProtoBuf.ProtoWriter.WriteInt32(3, writer); return;
            case global::LorriTra.DataModel.TopSeedAchievement.DisplayType.Rank: global::ProtoBuf.ProtoWriter.WriteInt32(4, writer); return;
            case global::LorriTra.DataModel.TopSeedAchievement.DisplayType.Opponent: global::ProtoBuf.ProtoWriter.WriteInt32(5, writer); return;
            case global::LorriTra.DataModel.TopSeedAchievement.DisplayType.Staff: global::ProtoBuf.ProtoWriter.WriteInt32(6, writer); return;
            case global::LorriTra.DataModel.TopSeedAchievement.DisplayType.Trainings: global::ProtoBuf.ProtoWriter.WriteInt32(7, writer); return;
            case global::LorriTra.DataModel.TopSeedAchievement.DisplayType.Surfaces: global::ProtoBuf.ProtoWriter.WriteInt32(8, writer); return;
            case global::LorriTra.DataModel.TopSeedAchievement.DisplayType.Reputation: global::ProtoBuf.ProtoWriter.WriteInt32(9, writer); return;
        }

        // Reached only for a DisplayType value that none of the nine cases match, after the field
        // header has already been written.
        global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, value);
    }

    /// <summary>
    /// Inverse of the DisplayType writer: reads one varint with no field header, maps 1 to 9 back
    /// to members, and sends anything else to ThrowEnumException.
    /// </summary>
    private static global::LorriTra.DataModel.TopSeedAchievement.DisplayType Read(global::LorriTra.DataModel.TopSeedAchievement.DisplayType value, global::ProtoBuf.ProtoReader reader)
    {
        global::LorriTra.DataModel.TopSeedAchievement.DisplayType result = default(global::LorriTra.DataModel.TopSeedAchievement.DisplayType);
        int number = reader.ReadInt32();
        switch (number)
        {
            case 1: result = global::LorriTra.DataModel.TopSeedAchievement.DisplayType.ProgressBar; break;
            case 2: result = global::LorriTra.DataModel.TopSeedAchievement.DisplayType.Tournaments; break;
            case 3: result = global::LorriTra.DataModel.TopSeedAchievement.DisplayType.BigServe; break;
            case 4: result = global::LorriTra.DataModel.TopSeedAchievement.DisplayType.Rank; break;
            case 5: result = global::LorriTra.DataModel.TopSeedAchievement.DisplayType.Opponent; break;
            case 6: result = global::LorriTra.DataModel.TopSeedAchievement.DisplayType.Staff; break;
            case 7: result = global::LorriTra.DataModel.TopSeedAchievement.DisplayType.Trainings; break;
            case 8: result = global::LorriTra.DataModel.TopSeedAchievement.DisplayType.Surfaces; break;
            case 9: result = global::LorriTra.DataModel.TopSeedAchievement.DisplayType.Reputation; break;
            default: reader.ThrowEnumException(typeof(global::LorriTra.DataModel.TopSeedAchievement.DisplayType), number); break;
        }

        return result;
    }

    /// <summary>
    /// Writes the two string fields of a TopSeedAchievementInformation and then its extension data.
    /// GetType is called on value directly, so value must not be null, and any derived runtime type
    /// is rejected by ThrowUnexpectedSubtype.
    /// </summary>
    private static void Write(global::LorriTra.DataModel.TopSeedAchievementInformation value, global::ProtoBuf.ProtoWriter writer)
    {
        if (value.GetType() != typeof(global::LorriTra.DataModel.TopSeedAchievementInformation)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::LorriTra.DataModel.TopSeedAchievementInformation), value.GetType());
        string informationId = value.achievementInformationId;
        // Null and empty strings are both skipped. After a round trip an empty id therefore comes
        // back as whatever the type's constructor leaves in that field, which is not necessarily
        // an empty string.
        if (informationId != null && informationId != "")
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(informationId, writer);
        }

        // The value string follows the same null-or-empty rule as the id and is written as field 2
        // with length-prefixed string wire type.
        string informationValue = value.achievementInformationValue;
        if (informationValue != null && informationValue != "")
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(informationValue, writer);
        }

        // Written last, after the known fields. It re-emits any unknown fields that the reader
        // stored on this object.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
    }

    /// <summary>
    /// Merges fields into value when a non-null instance is passed in; otherwise it creates one the
    /// first time it is needed. It returns a non-null object even for a message with no fields.
    /// </summary>
    private static global::LorriTra.DataModel.TopSeedAchievementInformation Read(global::LorriTra.DataModel.TopSeedAchievementInformation value, global::ProtoBuf.ProtoReader reader)
    {
        int field;
        // ReadFieldHeader yields the next field number and returns 0 at the end of the current
        // message, which ends the loop.
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            string text;
            if (field == 1)
            {
                // The instance is created lazily and registered with NoteObject before any field
                // is assigned, so the reader's object tracking refers to the same instance that is
                // finally returned.
                if (object.ReferenceEquals(value, null))
                {
                    global::LorriTra.DataModel.TopSeedAchievementInformation created = new global::LorriTra.DataModel.TopSeedAchievementInformation();
                    global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                    value = created;
                }

                text = reader.ReadString();
                // A null string leaves the existing id in place rather than clearing it. When
                // merging into a passed-in object, earlier data survives unless a non-null string
                // arrives.
                if (text != null) value.achievementInformationId = text;
                continue;
            }

            if (field == 2)
            {
                if (object.ReferenceEquals(value, null))
                {
                    global::LorriTra.DataModel.TopSeedAchievementInformation created = new global::LorriTra.DataModel.TopSeedAchievementInformation();
                    global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                    value = created;
                }

                text = reader.ReadString();
                // Same rule for field 2: the value string is only overwritten when ReadString
                // yields a non-null result.
                if (text != null) value.achievementInformationValue = text;
                continue;
            }

            // Every field number other than 1 and 2 ends up here. Its raw data is kept as
            // extension data on the object, so the writer can append it again later.
            if (object.ReferenceEquals(value, null))
            {
                global::LorriTra.DataModel.TopSeedAchievementInformation created = new global::LorriTra.DataModel.TopSeedAchievementInformation();
                global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                value = created;
            }

            reader.AppendExtensionData(value);
        }

        // Covers a message that contained no fields at all: the caller still gets a fresh,
        // registered instance and not null.
        if (object.ReferenceEquals(value, null))
        {
            global::LorriTra.DataModel.TopSeedAchievementInformation created = new global::LorriTra.DataModel.TopSeedAchievementInformation();
            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
            value = created;
        }

        return value;
    }

    /// <summary>
    /// Writes fields 1 to 26 in ascending order, skipping each one that holds its default, then
    /// appends extension data. As with the information type, value must be non-null and of exactly
    /// this runtime type.
    /// </summary>
    private static void Write(global::LorriTra.DataModel.TopSeedAchievements value, global::ProtoBuf.ProtoWriter writer)
    {
        if (value.GetType() != typeof(global::LorriTra.DataModel.TopSeedAchievements)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::LorriTra.DataModel.TopSeedAchievements), value.GetType());
        string communityGiftId = value.communityGiftId;
        // String fields are written with length-prefixed wire type only when neither null nor
        // empty, so an empty communityGiftId and a null one encode identically as absent.
        if (communityGiftId != null && communityGiftId != "")
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(communityGiftId, writer);
        }

        // Integers use varint encoding and are omitted at 0, so 0 and an unset value look the same
        // on the wire. Example: isEnabled = 1 becomes field 2 with varint 1, while isEnabled = 0
        // writes nothing.
        int isEnabled = value.isEnabled;
        if (isEnabled != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(isEnabled, writer);
        }

        string giftCampaignId = value.giftCampaignId;
        if (giftCampaignId != null && giftCampaignId != "")
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(giftCampaignId, writer);
        }

        // The availability window is stored as four independent integers (fields 4 to 7). Nothing
        // here checks that the first year and week come before the last ones.
        int firstAvailableYear = value.firstAvailableYear;
        if (firstAvailableYear != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(firstAvailableYear, writer);
        }

        int firstAvailableWeek = value.firstAvailableWeek;
        if (firstAvailableWeek != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(firstAvailableWeek, writer);
        }

        int lastAvailableYear = value.lastAvailableYear;
        if (lastAvailableYear != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(lastAvailableYear, writer);
        }

        int lastAvailableWeek = value.lastAvailableWeek;
        if (lastAvailableWeek != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(lastAvailableWeek, writer);
        }

        // The rank bounds (fields 8 and 9) follow the same zero-means-omitted rule. A bound of 0
        // cannot be told apart from no bound once written.
        int firstAvailableRank = value.firstAvailableRank;
        if (firstAvailableRank != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(firstAvailableRank, writer);
        }

        int lastAvailableRank = value.lastAvailableRank;
        if (lastAvailableRank != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(lastAvailableRank, writer);
        }

        // timeReference and timeDuration (fields 10 and 12) are plain varint integers. A negative
        // value is still written, since only 0 is skipped.
        int timeReference = value.timeReference;
        if (timeReference != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(timeReference, writer);
        }

        // The double is written as a fixed 8-byte value. Because -0.0 compares equal to 0d it is
        // omitted too, while NaN compares unequal to 0d and is written.
        double startDate = value.startDate;
        if (startDate != 0d)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Fixed64, writer);
            global::ProtoBuf.ProtoWriter.WriteDouble(startDate, writer);
        }

        int timeDuration = value.timeDuration;
        if (timeDuration != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(timeDuration, writer);
        }

        // StaffHireScPriceReduction acts as this field's default and is not written. The other
        // members map to wire numbers 2 (TrainingScPriceReduction), 3 (MatchScBonus) and 4 (Any),
        // so a reader must treat a missing field 13 as StaffHireScPriceReduction.
        global::LorriTra.DataModel.TopSeedAchievements.CommunityGiftType giftType = value.communityGiftType;
        if (giftType != global::LorriTra.DataModel.TopSeedAchievements.CommunityGiftType.StaffHireScPriceReduction)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.Variant, writer);
            switch (giftType)
            {
                case global::LorriTra.DataModel.TopSeedAchievements.CommunityGiftType.StaffHireScPriceReduction: global::ProtoBuf.ProtoWriter.WriteInt32(1, writer); break;
                case global::LorriTra.DataModel.TopSeedAchievements.CommunityGiftType.TrainingScPriceReduction: global::ProtoBuf.ProtoWriter.WriteInt32(2, writer); break;
                case global::LorriTra.DataModel.TopSeedAchievements.CommunityGiftType.MatchScBonus: global::ProtoBuf.ProtoWriter.WriteInt32(3, writer); break;
                case global::LorriTra.DataModel.TopSeedAchievements.CommunityGiftType.Any: global::ProtoBuf.ProtoWriter.WriteInt32(4, writer); break;
                // A value outside the four listed members reaches ThrowEnumException after the
                // field-13 header has already been written.
                default: global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, giftType); break;
            }
        }

        // A repeated, unpacked string field: each element gets its own field-14 header, in list
        // order. A null list and an empty list both write nothing.
        List<string> giftArguments = value.giftArguments;
        if (giftArguments != null)
        {
            // Unlike the single string fields, elements are not filtered, so an empty string
            // element is still written and keeps its position in the sequence.
            foreach (string argument in giftArguments)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(14, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(argument, writer);
            }
        }

        // The icon and popup strings in fields 15 to 24 each follow the same null-or-empty skip
        // rule as the other string fields.
        string communityIconPopUp = value.communityIconPopUp;
        if (communityIconPopUp != null && communityIconPopUp != "")
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(15, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(communityIconPopUp, writer);
        }

        string communityIconBonus = value.communityIconBonus;
        if (communityIconBonus != null && communityIconBonus != "")
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(16, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(communityIconBonus, writer);
        }

        string popupTitle = value.popupTitle;
        if (popupTitle != null && popupTitle != "")
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(17, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(popupTitle, writer);
        }

        string popupLegend = value.popupLegend;
        if (popupLegend != null && popupLegend != "")
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(18, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(popupLegend, writer);
        }

        string popupBonusTitle = value.popupBonusTitle;
        if (popupBonusTitle != null && popupBonusTitle != "")
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(19, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(popupBonusTitle, writer);
        }

        string popupBonusTitleShort = value.popupBonusTitleShort;
        if (popupBonusTitleShort != null && popupBonusTitleShort != "")
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(20, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(popupBonusTitleShort, writer);
        }

        string popupBonusDesc = value.popupBonusDesc;
        if (popupBonusDesc != null && popupBonusDesc != "")
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(21, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(popupBonusDesc, writer);
        }

        string popupButton = value.popupButton;
        if (popupButton != null && popupButton != "")
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(22, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(popupButton, writer);
        }

        string popupExpiredLegend = value.popupExpiredLegend;
        if (popupExpiredLegend != null && popupExpiredLegend != "")
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(23, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(popupExpiredLegend, writer);
        }

        // communityIconBonusMatch sits at field 24, after the popup texts. Its number follows the
        // file's fixed ordering and not any grouping by name.
        string communityIconBonusMatch = value.communityIconBonusMatch;
        if (communityIconBonusMatch != null && communityIconBonusMatch != "")
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(24, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(communityIconBonusMatch, writer);
        }

        // activeWithDeepLink and activeWithCode are plain integers on the wire. Any nonzero value,
        // not only 1, is written as it is.
        int activeWithDeepLink = value.activeWithDeepLink;
        if (activeWithDeepLink != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(25, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(activeWithDeepLink, writer);
        }

        int activeWithCode = value.activeWithCode;
        if (activeWithCode != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(26, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(activeWithCode, writer);
        }

        // Appended after field 26, so unknown fields kept from an earlier read come after all
        // known fields in the output.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
    }
}
