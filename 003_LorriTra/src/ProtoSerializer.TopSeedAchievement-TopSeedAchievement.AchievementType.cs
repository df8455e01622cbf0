/*
 * Converts TopSeedAchievement records, their AchievementRandomChest entries and the
 * AchievementType enum between objects and the protobuf wire format for the ProtoSerializer type
 * model. The TopSeedAchievement reader walks field headers one at a time. It maps field numbers 1
 * to 32 onto members and turns wire integers into enum members through explicit tables. It hands
 * each field-25 entry to the AchievementRandomChest reader inside a sub-item boundary. The
 * AchievementRandomChest writer and reader mirror each other over fields 1 and 2, and the
 * AchievementType pair writes and reads the enum as one varint field. Each reader creates its
 * target only when first needed and passes unrecognised fields to AppendExtensionData.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class ProtoSerializer : TypeModel
{
  /// <summary>
  /// Fills obj from the reader, or builds a new TopSeedAchievement when obj is null, and returns
  /// it. Each loop pass handles one field. Numbers 1 to 32 set one member and continue straight to
  /// the next header. Any other number falls out of the switch and goes to extension data. A
  /// message with no fields at all still yields a fresh instance through the check after the loop.
  /// </summary>
  private static LorriTra.DataModel.TopSeedAchievement Read(LorriTra.DataModel.TopSeedAchievement obj, ProtoReader reader) {
    // The four enum targets live outside the loop and start at their defaults. Each is overwritten
    // only when its own field is read, just before being stored on obj.
    LorriTra.DataModel.TopSeedAchievement.AchievementType toValue0 = default(LorriTra.DataModel.TopSeedAchievement.AchievementType);
    LorriTra.DataModel.TopSeedAchievement.AchievementValidationGroup toValue1 = default(LorriTra.DataModel.TopSeedAchievement.AchievementValidationGroup);
    LorriTra.DataModel.TopSeedAchievement.DisplayType toValue2 = default(LorriTra.DataModel.TopSeedAchievement.DisplayType);
    LorriTra.DataModel.EffectTypes toValue3 = default(LorriTra.DataModel.EffectTypes);
    int num;
    // ReadFieldHeader returns zero once the current message or sub-item is used up, which ends the
    // loop. For a nested call, that boundary is the one set by StartSubItem.
    while((num = reader.ReadFieldHeader()) > 0) {
      switch(num)
      {
        case 1:
          // Every case repeats this lazy creation so that obj exists before its first member is
          // assigned. NoteObject registers the new instance with the reader before any of its
          // fields are filled.
          if(obj == null) {
            LorriTra.DataModel.TopSeedAchievement tmp = new LorriTra.DataModel.TopSeedAchievement();
            ProtoReader.NoteObject(tmp, reader);
            obj = tmp;
          }
          // A null result leaves the existing achievementId untouched instead of overwriting it.
          // Every string field below uses the same guard.
          string value0 = reader.ReadString();
          if(value0 != null) obj.achievementId = value0;
          continue;
        case 2:
          if(obj == null) {
            LorriTra.DataModel.TopSeedAchievement tmp = new LorriTra.DataModel.TopSeedAchievement();
            ProtoReader.NoteObject(tmp, reader);
            obj = tmp;
          }
          string value1 = reader.ReadString();
          if(value1 != null) obj.achievementIdIOS = value1;
          continue;
        case 3:
          if(obj == null) {
            LorriTra.DataModel.TopSeedAchievement tmp = new LorriTra.DataModel.TopSeedAchievement();
            ProtoReader.NoteObject(tmp, reader);
            obj = tmp;
          }
          string value2 = reader.ReadString();
          if(value2 != null) obj.achievementdIdANDROID = value2;
          continue;
        case 4:
          if(obj == null) {
            LorriTra.DataModel.TopSeedAchievement tmp = new LorriTra.DataModel.TopSeedAchievement();
            ProtoReader.NoteObject(tmp, reader);
            obj = tmp;
          }
          int tmp0;
          // Wire numbers map by position: 1 gives Incremental, 2 gives DailyChallenge and 3 gives
          // ShortLived. Any other value, including 0, goes to ThrowEnumException, which throws, so
          // the assignment below is not reached for it.
          switch(tmp0 = reader.ReadInt32()) {
            case 1: toValue0 = LorriTra.DataModel.TopSeedAchievement.AchievementType.Incremental; break;
            case 2: toValue0 = LorriTra.DataModel.TopSeedAchievement.AchievementType.DailyChallenge; break;
            case 3: toValue0 = LorriTra.DataModel.TopSeedAchievement.AchievementType.ShortLived; break;
            default: reader.ThrowEnumException(typeof(LorriTra.DataModel.TopSeedAchievement.AchievementType), tmp0); break;
          }
          obj.achievementType = toValue0;
          continue;
        case 5:
          if(obj == null) {
            LorriTra.DataModel.TopSeedAchievement tmp = new LorriTra.DataModel.TopSeedAchievement();
            ProtoReader.NoteObject(tmp, reader);
            obj = tmp;
          }
          // Integer fields are copied without any check, so a zero on the wire does overwrite
          // whatever obj already held.
          int value3 = reader.ReadInt32();
          obj.familyId = value3;
          continue;
        case 6:
          if(obj == null) {
            LorriTra.DataModel.TopSeedAchievement tmp = new LorriTra.DataModel.TopSeedAchievement();
            ProtoReader.NoteObject(tmp, reader);
            obj = tmp;
          }
          int value4 = reader.ReadInt32();
          obj.familyLevel = value4;
          continue;
        case 7:
          if(obj == null) {
            LorriTra.DataModel.TopSeedAchievement tmp = new LorriTra.DataModel.TopSeedAchievement();
            ProtoReader.NoteObject(tmp, reader);
            obj = tmp;
          }
          int tmp1;
          // Wire values 1 through 39 each map to one AchievementValidationGroup member in order.
          // For example, 21 gives ActivateFacebookAutoSave and 39 gives WinXTournamentsFromEvents,
          // while 0 or 40 is rejected by ThrowEnumException.
          switch(tmp1 = reader.ReadInt32()) {
            case 1: toValue1 = LorriTra.DataModel.TopSeedAchievement.AchievementValidationGroup.WinTournamentMatches; break;
            case 2: toValue1 = LorriTra.DataModel.TopSeedAchievement.AchievementValidationGroup.BreakThroughRank; break;
            case 3: toValue1 = LorriTra.DataModel.TopSeedAchievement.AchievementValidationGroup.BeatPlayerBeforeRetirement; break;
            case 4: toValue1 = LorriTra.DataModel.TopSeedAchievement.AchievementValidationGroup.ServeSpeed; break;
            case 5: toValue1 = LorriTra.DataModel.TopSeedAchievement.AchievementValidationGroup.WinSetWithoutLosingGame; break;
            case 6: toValue1 = LorriTra.DataModel.TopSeedAchievement.AchievementValidationGroup.WinMatchesInStraightSet; break;
            case 7: toValue1 = LorriTra.DataModel.TopSeedAchievement.AchievementValidationGroup.SaveBreakpointInSameSet; break;
            case 8: toValue1 = LorriTra.DataModel.TopSeedAchievement.AchievementValidationGroup.SaveBreakpointInSameSetTop10; break;
            case 9: toValue1 = LorriTra.DataModel.TopSeedAchievement.AchievementValidationGroup.BreakOpponentInSameSet; break;
            case 10: toValue1 = LorriTra.DataModel.TopSeedAchievement.AchievementValidationGroup.BreakOpponentInSameSetTop10; break;
            case 11: toValue1 = LorriTra.DataModel.TopSeedAchievement.AchievementValidationGroup.WinTieBreakInTournamentMatches; break;
            case 12: toValue1 = LorriTra.DataModel.TopSeedAchievement.AchievementValidationGroup.WinCategoryTournamentAtAge; break;
            case 13: toValue1 = LorriTra.DataModel.TopSeedAchievement.AchievementValidationGroup.BreakthroughTop100BeforeAge; break;
            case 14: toValue1 = LorriTra.DataModel.TopSeedAchievement.AchievementValidationGroup.WinTournamentOnSurfaceType; break;
            case 15: toValue1 = LorriTra.DataModel.TopSeedAchievement.AchievementValidationGroup.WinTournamentOnTournamentId; break;
            case 16: toValue1 = LorriTra.DataModel.TopSeedAchievement.AchievementValidationGroup.WinAllTournamentIds; break;
            case 17: toValue1 = LorriTra.DataModel.TopSeedAchievement.AchievementValidationGroup.WinAllTournamentIdsInTheSameYear; break;
            case 18: toValue1 = LorriTra.DataModel.TopSeedAchievement.AchievementValidationGroup.WinAnyTournamentIdsNumberOfTime; break;
            case 19: toValue1 = LorriTra.DataModel.TopSeedAchievement.AchievementValidationGroup.WinCareerTitleNumberOfTime; break;
            case 20: toValue1 = LorriTra.DataModel.TopSeedAchievement.AchievementValidationGroup.WinNumberOfTournamentInTheSameSeason; break;
            case 21: toValue1 = LorriTra.DataModel.TopSeedAchievement.AchievementValidationGroup.ActivateFacebookAutoSave; break;
            case 22: toValue1 = LorriTra.DataModel.TopSeedAchievement.AchievementValidationGroup.GetMoneyFromNumberOfTimeDifferentFriends; break;
            case 23: toValue1 = LorriTra.DataModel.TopSeedAchievement.AchievementValidationGroup.CompleteNumberOfTimeWeeksOfSponsorship; break;
            case 24: toValue1 = LorriTra.DataModel.TopSeedAchievement.AchievementValidationGroup.AssembleFullStaffOfLevel; break;
            case 25: toValue1 = LorriTra.DataModel.TopSeedAchievement.AchievementValidationGroup.BringAllCategorySkillsToMaxLevelBeforeAge; break;
            case 26: toValue1 = LorriTra.DataModel.TopSeedAchievement.AchievementValidationGroup.BringAllSkillsToMaxLevel; break;
            case 27: toValue1 = LorriTra.DataModel.TopSeedAchievement.AchievementValidationGroup.BecomeNumber1WithNumberOfTimeDifferentPlayers; break;
            case 28: toValue1 = LorriTra.DataModel.TopSeedAchievement.AchievementValidationGroup.ShareInterviewNumberOfTime; break;
            case 29: toValue1 = LorriTra.DataModel.TopSeedAchievement.AchievementValidationGroup.WinMatchesOnSurfaceType; break;
            case 30: toValue1 = LorriTra.DataModel.TopSeedAchievement.AchievementValidationGroup.BeatHigherRankedPlayer; break;
            case 31: toValue1 = LorriTra.DataModel.TopSeedAchievement.AchievementValidationGroup.PlayGrindingWithDifferentOpponents; break;
            case 32: toValue1 = LorriTra.DataModel.TopSeedAchievement.AchievementValidationGroup.PlayTacticsFavorableContext; break;
            case 33: toValue1 = LorriTra.DataModel.TopSeedAchievement.AchievementValidationGroup.PlayGrinding; break;
            case 34: toValue1 = LorriTra.DataModel.TopSeedAchievement.AchievementValidationGroup.QualifyMtfNumberOfTimes; break;
            case 35: toValue1 = LorriTra.DataModel.TopSeedAchievement.AchievementValidationGroup.WinTournamentNumberOfTimes; break;
            case 36: toValue1 = LorriTra.DataModel.TopSeedAchievement.AchievementValidationGroup.EventsGetReputationXFromEvent; break;
            case 37: toValue1 = LorriTra.DataModel.TopSeedAchievement.AchievementValidationGroup.EventsCollectXRewardFromEvent; break;
            case 38: toValue1 = LorriTra.DataModel.TopSeedAchievement.AchievementValidationGroup.EventsWinAllEventsFromList; break;
            case 39: toValue1 = LorriTra.DataModel.TopSeedAchievement.AchievementValidationGroup.WinXTournamentsFromEvents; break;
            default: reader.ThrowEnumException(typeof(LorriTra.DataModel.TopSeedAchievement.AchievementValidationGroup), tmp1); break;
          }
          obj.validationGroup = toValue1;
          continue;
        case 8:
          if(obj == null) {
            LorriTra.DataModel.TopSeedAchievement tmp = new LorriTra.DataModel.TopSeedAchievement();
            ProtoReader.NoteObject(tmp, reader);
            obj = tmp;
          }
          int value5 = reader.ReadInt32();
          obj.validationArgInt = value5;
          continue;
        case 9:
          if(obj == null) {
            LorriTra.DataModel.TopSeedAchievement tmp = new LorriTra.DataModel.TopSeedAchievement();
            ProtoReader.NoteObject(tmp, reader);
            obj = tmp;
          }
          // Repeated strings arrive as separate field-9 entries. The loop reads one value per
          // entry and keeps going while TryReadFieldHeader finds the same field number next; a
          // different header is left for the outer loop. Three adjacent entries are appended in
          // one pass. An entry that appears again after other fields re-enters this case and
          // starts again from obj.validationArgsString.
          List<string> list1 = obj.validationArgsString;
          if(list1 == null) list1 = new System.Collections.Generic.List<string>();
          // Holds the number of the header just read, 9 here, which TryReadFieldHeader must match
          // to continue the run.
          int fieldNumber = reader.FieldNumber;
          do {
            // Each string is appended as read, so entries in one adjacent run keep their wire
            // order.
            list1.Add(reader.ReadString());
          } while(reader.TryReadFieldHeader(fieldNumber));
          continue;
        case 10:
          if(obj == null) {
            LorriTra.DataModel.TopSeedAchievement tmp = new LorriTra.DataModel.TopSeedAchievement();
            ProtoReader.NoteObject(tmp, reader);
            obj = tmp;
          }
          int value6 = reader.ReadInt32();
          obj.displayLevelPlayerProfile = value6;
          continue;
        case 11:
          if(obj == null) {
            LorriTra.DataModel.TopSeedAchievement tmp = new LorriTra.DataModel.TopSeedAchievement();
            ProtoReader.NoteObject(tmp, reader);
            obj = tmp;
          }
          int tmp2;
          // DisplayType values 1 to 9 map in order, from ProgressBar at 1 to Reputation at 9; any
          // other value throws.
          switch(tmp2 = reader.ReadInt32()) {
            case 1: toValue2 = LorriTra.DataModel.TopSeedAchievement.DisplayType.ProgressBar; break;
            case 2: toValue2 = LorriTra.DataModel.TopSeedAchievement.DisplayType.Tournaments; break;
            case 3: toValue2 = LorriTra.DataModel.TopSeedAchievement.DisplayType.BigServe; break;
            case 4: toValue2 = LorriTra.DataModel.TopSeedAchievement.DisplayType.Rank; break;
            case 5: toValue2 = LorriTra.DataModel.TopSeedAchievement.DisplayType.Opponent; break;
            case 6: toValue2 = LorriTra.DataModel.TopSeedAchievement.DisplayType.Staff; break;
            case 7: toValue2 = LorriTra.DataModel.TopSeedAchievement.DisplayType.Trainings; break;
            case 8: toValue2 = LorriTra.DataModel.TopSeedAchievement.DisplayType.Surfaces; break;
            case 9: toValue2 = LorriTra.DataModel.TopSeedAchievement.DisplayType.Reputation; break;
            default: reader.ThrowEnumException(typeof(LorriTra.DataModel.TopSeedAchievement.DisplayType), tmp2); break;
          }
          obj.displayType = toValue2;
          continue;
        case 12:
          if(obj == null) {
            LorriTra.DataModel.TopSeedAchievement tmp = new LorriTra.DataModel.TopSeedAchievement();
            ProtoReader.NoteObject(tmp, reader);
            obj = tmp;
          }
          // Fields 12 to 16, 18 to 21 and 24 are strings handled like field 1: they are assigned
          // only when ReadString returns a non-null value.
          string value7 = reader.ReadString();
          if(value7 != null) obj.titleLocaId = value7;
          continue;
        case 13:
          if(obj == null) {
            LorriTra.DataModel.TopSeedAchievement tmp = new LorriTra.DataModel.TopSeedAchievement();
            ProtoReader.NoteObject(tmp, reader);
            obj = tmp;
          }
          string value8 = reader.ReadString();
          if(value8 != null) obj.descriptionLocaId = value8;
          continue;
        case 14:
          if(obj == null) {
            LorriTra.DataModel.TopSeedAchievement tmp = new LorriTra.DataModel.TopSeedAchievement();
            ProtoReader.NoteObject(tmp, reader);
            obj = tmp;
          }
          string value9 = reader.ReadString();
          if(value9 != null) obj.progressLocaFormatId = value9;
          continue;
        case 15:
          if(obj == null) {
            LorriTra.DataModel.TopSeedAchievement tmp = new LorriTra.DataModel.TopSeedAchievement();
            ProtoReader.NoteObject(tmp, reader);
            obj = tmp;
          }
          string value10 = reader.ReadString();
          if(value10 != null) obj.coverImage = value10;
          continue;
        case 16:
          if(obj == null) {
            LorriTra.DataModel.TopSeedAchievement tmp = new LorriTra.DataModel.TopSeedAchievement();
            ProtoReader.NoteObject(tmp, reader);
            obj = tmp;
          }
          string value11 = reader.ReadString();
          if(value11 != null) obj.rewardLocaFormatId = value11;
          continue;
        case 17:
          if(obj == null) {
            LorriTra.DataModel.TopSeedAchievement tmp = new LorriTra.DataModel.TopSeedAchievement();
            ProtoReader.NoteObject(tmp, reader);
            obj = tmp;
          }
          int tmp3;
          // Unlike the other enum tables, this one starts at 0: wire 0 gives HC and 10 gives
          // NEW_CURRENCY. So a 0 is accepted here even though fields 4, 7 and 11 reject it.
          switch(tmp3 = reader.ReadInt32()) {
            case 0: toValue3 = LorriTra.DataModel.EffectTypes.HC; break;
            case 1: toValue3 = LorriTra.DataModel.EffectTypes.SC; break;
            case 2: toValue3 = LorriTra.DataModel.EffectTypes.ENERGY_DRINK; break;
            case 3: toValue3 = LorriTra.DataModel.EffectTypes.UNLIMITED_ENERGY; break;
            case 4: toValue3 = LorriTra.DataModel.EffectTypes.SPECIAL_OFFER_EFFECT; break;
            case 5: toValue3 = LorriTra.DataModel.EffectTypes.SPECIAL_COACH; break;
            case 6: toValue3 = LorriTra.DataModel.EffectTypes.UNLIMITED_CHESTS; break;
            case 7: toValue3 = LorriTra.DataModel.EffectTypes.SPORT_AGENT; break;
            case 8: toValue3 = LorriTra.DataModel.EffectTypes.CHEST; break;
            case 9: toValue3 = LorriTra.DataModel.EffectTypes.RANDOM_CHEST; break;
            case 10: toValue3 = LorriTra.DataModel.EffectTypes.NEW_CURRENCY; break;
            default: reader.ThrowEnumException(typeof(LorriTra.DataModel.EffectTypes), tmp3); break;
          }
          obj.rewardType = toValue3;
          continue;
        case 18:
          if(obj == null) {
            LorriTra.DataModel.TopSeedAchievement tmp = new LorriTra.DataModel.TopSeedAchievement();
            ProtoReader.NoteObject(tmp, reader);
            obj = tmp;
          }
          string value12 = reader.ReadString();
          if(value12 != null) obj.rewardValue = value12;
          continue;
        case 19:
          if(obj == null) {
            LorriTra.DataModel.TopSeedAchievement tmp = new LorriTra.DataModel.TopSeedAchievement();
            ProtoReader.NoteObject(tmp, reader);
            obj = tmp;
          }
          string value13 = reader.ReadString();
          if(value13 != null) obj.rewardImage = value13;
          continue;
        case 20:
          if(obj == null) {
            LorriTra.DataModel.TopSeedAchievement tmp = new LorriTra.DataModel.TopSeedAchievement();
            ProtoReader.NoteObject(tmp, reader);
            obj = tmp;
          }
          string value14 = reader.ReadString();
          if(value14 != null) obj.achievedLocaId = value14;
          continue;
        case 21:
          if(obj == null) {
            LorriTra.DataModel.TopSeedAchievement tmp = new LorriTra.DataModel.TopSeedAchievement();
            ProtoReader.NoteObject(tmp, reader);
            obj = tmp;
          }
          string value15 = reader.ReadString();
          if(value15 != null) obj.failedLocaId = value15;
          continue;
        case 22:
          if(obj == null) {
            LorriTra.DataModel.TopSeedAchievement tmp = new LorriTra.DataModel.TopSeedAchievement();
            ProtoReader.NoteObject(tmp, reader);
            obj = tmp;
          }
          int value16 = reader.ReadInt32();
          obj.displayLevelAllScreen = value16;
          continue;
        case 23:
          if(obj == null) {
            LorriTra.DataModel.TopSeedAchievement tmp = new LorriTra.DataModel.TopSeedAchievement();
            ProtoReader.NoteObject(tmp, reader);
            obj = tmp;
          }
          int value17 = reader.ReadInt32();
          obj.persistentWithCareer = value17;
          continue;
        case 24:
          if(obj == null) {
            LorriTra.DataModel.TopSeedAchievement tmp = new LorriTra.DataModel.TopSeedAchievement();
            ProtoReader.NoteObject(tmp, reader);
            obj = tmp;
          }
          string value18 = reader.ReadString();
          if(value18 != null) obj.progressHeaderLocaFormatId = value18;
          continue;
        case 25:
          if(obj == null) {
            LorriTra.DataModel.TopSeedAchievement tmp = new LorriTra.DataModel.TopSeedAchievement();
            ProtoReader.NoteObject(tmp, reader);
            obj = tmp;
          }
          // Field 25 holds embedded AchievementRandomChest messages, read in the same adjacent-run
          // loop used for field 9.
          List<LorriTra.DataModel.TopSeedAchievement.AchievementRandomChest> list2 = obj.randomChestRewardIds;
          if(list2 == null) list2 = new System.Collections.Generic.List<LorriTra.DataModel.TopSeedAchievement.AchievementRandomChest>();
          int fieldNumber1 = reader.FieldNumber;
          do {
            List<LorriTra.DataModel.TopSeedAchievement.AchievementRandomChest> list = list2;
            // StartSubItem reads the length prefix and limits the reader to this element. The
            // nested Read therefore sees a zero header at the element's end instead of running
            // into the parent's next field. EndSubItem then checks that the element was fully
            // consumed and restores the parent's limit.
            SubItemToken token = ProtoReader.StartSubItem(reader);
            // Passing null makes the nested reader create a new AchievementRandomChest for every
            // element instead of reusing one.
            LorriTra.DataModel.TopSeedAchievement.AchievementRandomChest value19 = ProtoSerializer.Read((LorriTra.DataModel.TopSeedAchievement.AchievementRandomChest)null, reader);
            ProtoReader.EndSubItem(token, reader);
            // Elements are appended in wire order, one per length-delimited entry.
            list.Add(value19);
          } while(reader.TryReadFieldHeader(fieldNumber1));
          continue;
        case 26:
          if(obj == null) {
            LorriTra.DataModel.TopSeedAchievement tmp = new LorriTra.DataModel.TopSeedAchievement();
            ProtoReader.NoteObject(tmp, reader);
            obj = tmp;
          }
          int value20 = reader.ReadInt32();
          obj.allowDailyReappear = value20;
          continue;
        case 27:
          if(obj == null) {
            LorriTra.DataModel.TopSeedAchievement tmp = new LorriTra.DataModel.TopSeedAchievement();
            ProtoReader.NoteObject(tmp, reader);
            obj = tmp;
          }
          int value21 = reader.ReadInt32();
          obj.validationArgIntSecondary = value21;
          continue;
        case 28:
          if(obj == null) {
            LorriTra.DataModel.TopSeedAchievement tmp = new LorriTra.DataModel.TopSeedAchievement();
            ProtoReader.NoteObject(tmp, reader);
            obj = tmp;
          }
          int value22 = reader.ReadInt32();
          obj.validationArgIntRandomMin = value22;
          continue;
        case 29:
          if(obj == null) {
            LorriTra.DataModel.TopSeedAchievement tmp = new LorriTra.DataModel.TopSeedAchievement();
            ProtoReader.NoteObject(tmp, reader);
            obj = tmp;
          }
          int value23 = reader.ReadInt32();
          obj.validationArgIntRandomMax = value23;
          continue;
        case 30:
          if(obj == null) {
            LorriTra.DataModel.TopSeedAchievement tmp = new LorriTra.DataModel.TopSeedAchievement();
            ProtoReader.NoteObject(tmp, reader);
            obj = tmp;
          }
          int value24 = reader.ReadInt32();
          obj.dailyAchievementStartingWeek = value24;
          continue;
        case 31:
          if(obj == null) {
            LorriTra.DataModel.TopSeedAchievement tmp = new LorriTra.DataModel.TopSeedAchievement();
            ProtoReader.NoteObject(tmp, reader);
            obj = tmp;
          }
          int value25 = reader.ReadInt32();
          obj.dailyAchievementWeight = value25;
          continue;
        case 32:
          if(obj == null) {
            LorriTra.DataModel.TopSeedAchievement tmp = new LorriTra.DataModel.TopSeedAchievement();
            ProtoReader.NoteObject(tmp, reader);
            obj = tmp;
          }
          int value26 = reader.ReadInt32();
          obj.displayLevelPlayerProfileOverride = value26;
          continue;
      }
      // Reached only for field numbers that no case handles. The object is created first so that
      // AppendExtensionData can consume the unrecognised field and attach it to obj, where the
      // type supports extension data.
      if(obj == null) {
        LorriTra.DataModel.TopSeedAchievement tmp = new LorriTra.DataModel.TopSeedAchievement();
        ProtoReader.NoteObject(tmp, reader);
        obj = tmp;
      }
      reader.AppendExtensionData(obj);
    }
    // Covers an empty message: when no field is read, the caller still receives a new, registered
    // instance instead of null.
    if(obj == null) {
      LorriTra.DataModel.TopSeedAchievement tmp = new LorriTra.DataModel.TopSeedAchievement();
      ProtoReader.NoteObject(tmp, reader);
      obj = tmp;
    }
    return obj;
  }
  /// <summary>
  /// Writes an AchievementRandomChest as at most two fields followed by any stored extension data.
  /// The nested Read below is its counterpart.
  /// </summary>
  private static void Write(LorriTra.DataModel.TopSeedAchievement.AchievementRandomChest obj, ProtoWriter writer) {
    // Only the exact type is accepted. A subclass instance is rejected through
    // ThrowUnexpectedSubtype before any bytes are written.
    if(obj.GetType() != typeof(LorriTra.DataModel.TopSeedAchievement.AchievementRandomChest)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(LorriTra.DataModel.TopSeedAchievement.AchievementRandomChest), obj.GetType());
    string value0 = obj.chestId;
    // Null and empty ids are both omitted, so reading the output back leaves chestId as a newly
    // constructed instance sets it.
    if(value0 != null && value0 != "") {
      ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
      ProtoWriter.WriteString(value0, writer);
    }
    float value1 = obj.chestWeight;
    // A weight of exactly 0 is skipped, and negative zero also compares equal to 0. A weight such
    // as 0.5 is written under field 2 as a 4-byte little-endian float with wire type Fixed32,
    // which ReadSingle on the read side expects.
    if(value1 != 0) {
      ProtoWriter.WriteFieldHeader(2, WireType.Fixed32, writer);
      ProtoWriter.WriteSingle(value1, writer);
    }
    // Extension data held by obj, such as fields kept by the reader below, is written after the
    // known fields.
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// Mirrors the writer: field 1 fills chestId, field 2 fills chestWeight and any other field goes
  /// to extension data. An instance is created on first need, or at the end when the sub-message is
  /// empty.
  /// </summary>
  private static LorriTra.DataModel.TopSeedAchievement.AchievementRandomChest Read(LorriTra.DataModel.TopSeedAchievement.AchievementRandomChest obj, ProtoReader reader) {
    int num;
    while((num = reader.ReadFieldHeader()) > 0) {
      switch(num)
      {
        case 1:
          if(obj == null) {
            LorriTra.DataModel.TopSeedAchievement.AchievementRandomChest tmp = new LorriTra.DataModel.TopSeedAchievement.AchievementRandomChest();
            ProtoReader.NoteObject(tmp, reader);
            obj = tmp;
          }
          string value0 = reader.ReadString();
          if(value0 != null) obj.chestId = value0;
          continue;
        case 2:
          if(obj == null) {
            LorriTra.DataModel.TopSeedAchievement.AchievementRandomChest tmp = new LorriTra.DataModel.TopSeedAchievement.AchievementRandomChest();
            ProtoReader.NoteObject(tmp, reader);
            obj = tmp;
          }
          // Assigned without a zero check, so an explicit 0 on the wire overwrites the current
          // weight.
          float value1 = reader.ReadSingle();
          obj.chestWeight = value1;
          continue;
      }
      // Unknown fields inside a chest element stay with that element, because the sub-item limit
      // keeps the reader inside it.
      if(obj == null) {
        LorriTra.DataModel.TopSeedAchievement.AchievementRandomChest tmp = new LorriTra.DataModel.TopSeedAchievement.AchievementRandomChest();
        ProtoReader.NoteObject(tmp, reader);
        obj = tmp;
      }
      reader.AppendExtensionData(obj);
    }
    if(obj == null) {
      LorriTra.DataModel.TopSeedAchievement.AchievementRandomChest tmp = new LorriTra.DataModel.TopSeedAchievement.AchievementRandomChest();
      ProtoReader.NoteObject(tmp, reader);
      obj = tmp;
    }
    return obj;
  }
  /// <summary>
  /// Writes the enum as its own field 1 with varint encoding, using the same 1-to-3 numbering the
  /// TopSeedAchievement reader applies to field 4. For example, ShortLived goes out as header 1
  /// followed by the value 3.
  /// </summary>
  private static void Write(LorriTra.DataModel.TopSeedAchievement.AchievementType obj, ProtoWriter writer) {
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    // Any value that is not one of the three named members goes to ThrowEnumException, so no value
    // is written for it.
    switch(obj) {
      case LorriTra.DataModel.TopSeedAchievement.AchievementType.Incremental: ProtoWriter.WriteInt32(1, writer); break;
      case LorriTra.DataModel.TopSeedAchievement.AchievementType.DailyChallenge: ProtoWriter.WriteInt32(2, writer); break;
      case LorriTra.DataModel.TopSeedAchievement.AchievementType.ShortLived: ProtoWriter.WriteInt32(3, writer); break;
      default: ProtoWriter.ThrowEnumException(writer, obj); break;
    }
  }
  /// <summary>
  /// Reads a bare varint and maps it back with the writer's table. The incoming value parameter is
  /// not consulted, so the result depends only on the wire data.
  /// </summary>
  private static LorriTra.DataModel.TopSeedAchievement.AchievementType Read(LorriTra.DataModel.TopSeedAchievement.AchievementType value, ProtoReader reader) {
    int tmp0;
    switch(tmp0 = reader.ReadInt32()) {
      case 1: return LorriTra.DataModel.TopSeedAchievement.AchievementType.Incremental;
      case 2: return LorriTra.DataModel.TopSeedAchievement.AchievementType.DailyChallenge;
      case 3: return LorriTra.DataModel.TopSeedAchievement.AchievementType.ShortLived;
      default:
        reader.ThrowEnumException(typeof(LorriTra.DataModel.TopSeedAchievement.AchievementType), tmp0);
        // This return meets the language rule that every path yields a value, because the language
        // cannot tell that the call above throws.
        return default(LorriTra.DataModel.TopSeedAchievement.AchievementType);
    }
  }
}
