using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

/// <summary>
/// The writers and readers that the dispatcher calls and no other half of the class holds. Each
/// follows the type's ProtoMember attributes: nested messages length-prefixed, repeated members
/// one field per item, scalars skipped at their declared default.
/// </summary>
public sealed partial class ProtoSerializer : TypeModel
{
    /// <summary>
    /// Writes a GameState: each member under its ProtoMember number, a member at its default value
    /// left out.
    /// </summary>
    private static void Write(LorriTra.DataModel.GameState obj, ProtoWriter writer)
    {
        // Only the exact type is accepted. An instance of a derived class throws instead of being
        // written as a GameState, because none of the subclass's own members would be saved.
        if (obj.GetType() != typeof(LorriTra.DataModel.GameState))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(LorriTra.DataModel.GameState), obj.GetType());
        }
        // A null nested member writes nothing, so the reader gets no field 1. The member then
        // keeps whatever its starting value is on the reading side, which need not be null.
        if (obj.operationStatus != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            // StartSubItem takes the instance so the writer can follow nesting. EndSubItem fills
            // in the length prefix, so each StartSubItem needs its own EndSubItem with the same
            // token, placed around the nested Write in this order.
            SubItemToken token = ProtoWriter.StartSubItem(obj.operationStatus, writer);
            Write(obj.operationStatus, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        if (obj.activeTournament != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(obj.activeTournament, writer);
            Write(obj.activeTournament, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        if (obj.playerProfileDB != null)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(obj.playerProfileDB, writer);
            Write(obj.playerProfileDB, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        if (obj.ranking != null)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(obj.ranking, writer);
            Write(obj.ranking, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        if (obj.currentWeek != 0)
        {
            // With plain Variant, values from 0 to 127 take one byte, but any negative week is
            // sign-extended and takes ten. Zero is never written, so a reader only knows it by the
            // field's absence.
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
            ProtoWriter.WriteInt32(obj.currentWeek, writer);
        }
        if (obj.currentSeason != 0)
        {
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
            ProtoWriter.WriteInt32(obj.currentSeason, writer);
        }
        // Each tournament gets its own field 7 header and length-prefixed body. A null list and an
        // empty list both produce no bytes, so a reader cannot tell them apart.
        if (obj.doneTournaments != null)
        {
            foreach (LorriTra.DataModel.Tournament item in obj.doneTournaments)
            {
                ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        if (obj.flow != null)
        {
            ProtoWriter.WriteFieldHeader(8, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(obj.flow, writer);
            Write(obj.flow, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        if (obj.tournamentLogsDB != null)
        {
            ProtoWriter.WriteFieldHeader(9, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(obj.tournamentLogsDB, writer);
            Write(obj.tournamentLogsDB, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        if (obj.appStatistics != null)
        {
            ProtoWriter.WriteFieldHeader(10, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(obj.appStatistics, writer);
            Write(obj.appStatistics, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        if (obj.notificationPopupStatus != null)
        {
            ProtoWriter.WriteFieldHeader(11, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(obj.notificationPopupStatus, writer);
            Write(obj.notificationPopupStatus, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        // Ids are written unpacked, with one header per id. A negative id costs ten bytes, because
        // plain Variant sign-extends an Int32 to 64 bits.
        if (obj.notificationIds != null)
        {
            foreach (int item in obj.notificationIds)
            {
                ProtoWriter.WriteFieldHeader(12, WireType.Variant, writer);
                ProtoWriter.WriteInt32(item, writer);
            }
        }
        if (obj.pendingLog != null)
        {
            ProtoWriter.WriteFieldHeader(13, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(obj.pendingLog, writer);
            Write(obj.pendingLog, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        if (obj.grindingOpponentsSeed != 0)
        {
            ProtoWriter.WriteFieldHeader(14, WireType.Variant, writer);
            ProtoWriter.WriteInt32(obj.grindingOpponentsSeed, writer);
        }
        if (obj.grindingBestDealsUsed != 0)
        {
            ProtoWriter.WriteFieldHeader(15, WireType.Variant, writer);
            ProtoWriter.WriteInt32(obj.grindingBestDealsUsed, writer);
        }
        if (obj.appRatingPopupStatus != null)
        {
            ProtoWriter.WriteFieldHeader(16, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(obj.appRatingPopupStatus, writer);
            Write(obj.appRatingPopupStatus, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        // The comparison is by value. -0f equals 0f, so it is dropped and reads back as the
        // member's starting value. NaN is unequal to 0f, so it is written as its four bytes.
        if (obj.amountPaidInApp != 0f)
        {
            // Fixed32 pairs with WriteSingle: a float always takes four bytes after the header,
            // whatever its value.
            ProtoWriter.WriteFieldHeader(17, WireType.Fixed32, writer);
            ProtoWriter.WriteSingle(obj.amountPaidInApp, writer);
        }
        // Both null and "" are left out, so the two cannot be told apart after a round trip.
        if (obj.currencyCode != null && obj.currencyCode != "")
        {
            ProtoWriter.WriteFieldHeader(18, WireType.String, writer);
            ProtoWriter.WriteString(obj.currencyCode, writer);
        }
        if (obj.dailyRewardsInfo != null)
        {
            ProtoWriter.WriteFieldHeader(19, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(obj.dailyRewardsInfo, writer);
            Write(obj.dailyRewardsInfo, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        if (obj.lastRankIndex != 0)
        {
            ProtoWriter.WriteFieldHeader(20, WireType.Variant, writer);
            ProtoWriter.WriteInt32(obj.lastRankIndex, writer);
        }
        if (obj.tweetInstancesSaved != null)
        {
            foreach (LorriTra.DataModel.GameState.TweetInstanceSave item in obj.tweetInstancesSaved)
            {
                ProtoWriter.WriteFieldHeader(21, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        if (obj.nbInstanceLifetimeTweets != 0)
        {
            ProtoWriter.WriteFieldHeader(22, WireType.Variant, writer);
            ProtoWriter.WriteInt32(obj.nbInstanceLifetimeTweets, writer);
        }
        if (obj.lastYearTweetDisplayed != 0)
        {
            ProtoWriter.WriteFieldHeader(23, WireType.Variant, writer);
            ProtoWriter.WriteInt32(obj.lastYearTweetDisplayed, writer);
        }
        if (obj.lastWeekTweetDisplayed != 0)
        {
            ProtoWriter.WriteFieldHeader(24, WireType.Variant, writer);
            ProtoWriter.WriteInt32(obj.lastWeekTweetDisplayed, writer);
        }
        if (obj.lastRoundTweetDisplayed != 0)
        {
            ProtoWriter.WriteFieldHeader(25, WireType.Variant, writer);
            ProtoWriter.WriteInt32(obj.lastRoundTweetDisplayed, writer);
        }
        if (obj.settings != null)
        {
            ProtoWriter.WriteFieldHeader(26, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(obj.settings, writer);
            Write(obj.settings, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        if (obj.calendarTournaments != null)
        {
            foreach (LorriTra.DataModel.TournamentCalendarSave item in obj.calendarTournaments)
            {
                ProtoWriter.WriteFieldHeader(27, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        if (obj.backButtonAndroidNbActionLifeTime != 0)
        {
            ProtoWriter.WriteFieldHeader(28, WireType.Variant, writer);
            ProtoWriter.WriteInt32(obj.backButtonAndroidNbActionLifeTime, writer);
        }
        if (obj.socialInfo != null)
        {
            ProtoWriter.WriteFieldHeader(29, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(obj.socialInfo, writer);
            Write(obj.socialInfo, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        if (obj.socialFacebookAnalytics != null)
        {
            ProtoWriter.WriteFieldHeader(30, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(obj.socialFacebookAnalytics, writer);
            Write(obj.socialFacebookAnalytics, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        if (obj.lastYearWorldMapAdCompleted != 0)
        {
            ProtoWriter.WriteFieldHeader(31, WireType.Variant, writer);
            ProtoWriter.WriteInt32(obj.lastYearWorldMapAdCompleted, writer);
        }
        if (obj.lastWeekWorldMapAdCompleted != 0)
        {
            ProtoWriter.WriteFieldHeader(32, WireType.Variant, writer);
            ProtoWriter.WriteInt32(obj.lastWeekWorldMapAdCompleted, writer);
        }
        if (obj.lastYearWorldMapSpecialOfferSeen != 0)
        {
            ProtoWriter.WriteFieldHeader(33, WireType.Variant, writer);
            ProtoWriter.WriteInt32(obj.lastYearWorldMapSpecialOfferSeen, writer);
        }
        if (obj.lastWeekWorldMapSpecialOfferSeen != 0)
        {
            ProtoWriter.WriteFieldHeader(34, WireType.Variant, writer);
            ProtoWriter.WriteInt32(obj.lastWeekWorldMapSpecialOfferSeen, writer);
        }
        // Fixed64 pairs with WriteDouble: eight bytes after the header. Only exactly 0d is left
        // out.
        if (obj.lastTimeNotificationWorldMapSpecialOfferClicked != 0d)
        {
            ProtoWriter.WriteFieldHeader(35, WireType.Fixed64, writer);
            ProtoWriter.WriteDouble(obj.lastTimeNotificationWorldMapSpecialOfferClicked, writer);
        }
        if (obj.reminderSystem != null)
        {
            ProtoWriter.WriteFieldHeader(36, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(obj.reminderSystem, writer);
            Write(obj.reminderSystem, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        if (obj.segmentationData != null)
        {
            ProtoWriter.WriteFieldHeader(37, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(obj.segmentationData, writer);
            Write(obj.segmentationData, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        if (obj.matchFactsCareer != null)
        {
            foreach (LorriTra.DataModel.MatchFactsStats item in obj.matchFactsCareer)
            {
                ProtoWriter.WriteFieldHeader(38, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        if (obj.matchFactsTraining != null)
        {
            foreach (LorriTra.DataModel.MatchFactsStats item in obj.matchFactsTraining)
            {
                ProtoWriter.WriteFieldHeader(39, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        if (obj.lastYearEndOfCareerWarningDisplayed != 0)
        {
            ProtoWriter.WriteFieldHeader(40, WireType.Variant, writer);
            ProtoWriter.WriteInt32(obj.lastYearEndOfCareerWarningDisplayed, writer);
        }
        if (obj.nbTotalPurchases != 0)
        {
            ProtoWriter.WriteFieldHeader(41, WireType.Variant, writer);
            ProtoWriter.WriteInt32(obj.nbTotalPurchases, writer);
        }
        if (obj.nbTimesPlayerNameEdited != 0)
        {
            ProtoWriter.WriteFieldHeader(42, WireType.Variant, writer);
            ProtoWriter.WriteInt32(obj.nbTimesPlayerNameEdited, writer);
        }
        if (obj.currentCareer != 0)
        {
            ProtoWriter.WriteFieldHeader(43, WireType.Variant, writer);
            ProtoWriter.WriteInt32(obj.currentCareer, writer);
        }
        // A bool is written only when true, as a single Variant byte of 1. False is the default
        // and produces nothing.
        if (obj.startOfNewCareer != false)
        {
            ProtoWriter.WriteFieldHeader(44, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(obj.startOfNewCareer, writer);
        }
        if (obj.careerHistory != null)
        {
            foreach (LorriTra.DataModel.GameState.CareerHistory item in obj.careerHistory)
            {
                ProtoWriter.WriteFieldHeader(45, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        if (obj.bestTennisLevel != 0f)
        {
            ProtoWriter.WriteFieldHeader(46, WireType.Fixed32, writer);
            ProtoWriter.WriteSingle(obj.bestTennisLevel, writer);
        }
        if (obj.nbInterviewDone != 0)
        {
            ProtoWriter.WriteFieldHeader(47, WireType.Variant, writer);
            ProtoWriter.WriteInt32(obj.nbInterviewDone, writer);
        }
        if (obj.interviewForAGivenRank != 0)
        {
            ProtoWriter.WriteFieldHeader(48, WireType.Variant, writer);
            ProtoWriter.WriteInt32(obj.interviewForAGivenRank, writer);
        }
        if (obj.gaveInterviewThisWeek != false)
        {
            ProtoWriter.WriteFieldHeader(49, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(obj.gaveInterviewThisWeek, writer);
        }
        if (obj.interviewAfterUnlockingTournamentCategory != 0)
        {
            ProtoWriter.WriteFieldHeader(50, WireType.Variant, writer);
            ProtoWriter.WriteInt32(obj.interviewAfterUnlockingTournamentCategory, writer);
        }
        if (obj.hallOfFameSeen != false)
        {
            ProtoWriter.WriteFieldHeader(51, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(obj.hallOfFameSeen, writer);
        }
        if (obj.endOfCareerNotificationCount != 0)
        {
            ProtoWriter.WriteFieldHeader(52, WireType.Variant, writer);
            ProtoWriter.WriteInt32(obj.endOfCareerNotificationCount, writer);
        }
        // NoNTUE is the default and is never written; every other step goes out as its integer
        // value. A reader that finds no field 53 must already hold NoNTUE for the value to
        // survive.
        if (obj.currentNTUEStep != LorriTra.DataModel.GameState.NTUECheckPoint.NoNTUE)
        {
            ProtoWriter.WriteFieldHeader(53, WireType.Variant, writer);
            ProtoWriter.WriteInt32((int)obj.currentNTUEStep, writer);
        }
        if (obj.hideDebugForever != false)
        {
            ProtoWriter.WriteFieldHeader(54, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(obj.hideDebugForever, writer);
        }
        if (obj.newUnlockedTournamentCategory != null && obj.newUnlockedTournamentCategory != "")
        {
            ProtoWriter.WriteFieldHeader(55, WireType.String, writer);
            ProtoWriter.WriteString(obj.newUnlockedTournamentCategory, writer);
        }
        if (obj.npcRankUpdated != false)
        {
            ProtoWriter.WriteFieldHeader(56, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(obj.npcRankUpdated, writer);
        }
        if (obj.lastTotalTimePlayedInHours != 0)
        {
            ProtoWriter.WriteFieldHeader(57, WireType.Variant, writer);
            ProtoWriter.WriteInt32(obj.lastTotalTimePlayedInHours, writer);
        }
        if (obj.lastCalendarTimePlayedInDays != 0)
        {
            ProtoWriter.WriteFieldHeader(58, WireType.Variant, writer);
            ProtoWriter.WriteInt32(obj.lastCalendarTimePlayedInDays, writer);
        }
        // The default here is -1, not 0, so -1 is the value left out while 0 is written. A reader
        // must start this member at -1, or a saved -1 comes back as that starting value. Other
        // negative values take ten bytes as plain Variant.
        if (obj.lastIndexNPCUpdated != -1)
        {
            ProtoWriter.WriteFieldHeader(59, WireType.Variant, writer);
            ProtoWriter.WriteInt32(obj.lastIndexNPCUpdated, writer);
        }
        // Field numbers jump from 59 to 61 here; no member is written under 60.
        if (obj.CareerStartOver != false)
        {
            ProtoWriter.WriteFieldHeader(61, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(obj.CareerStartOver, writer);
        }
        if (obj.adsUnitData != null)
        {
            ProtoWriter.WriteFieldHeader(62, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(obj.adsUnitData, writer);
            Write(obj.adsUnitData, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        if (obj.stateButtonInterview != false)
        {
            ProtoWriter.WriteFieldHeader(63, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(obj.stateButtonInterview, writer);
        }
        if (obj.stateButtonInterviewInitForThisWeek != false)
        {
            ProtoWriter.WriteFieldHeader(64, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(obj.stateButtonInterviewInitForThisWeek, writer);
        }
        if (obj.forceConsumeIapNextLaunch != false)
        {
            ProtoWriter.WriteFieldHeader(65, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(obj.forceConsumeIapNextLaunch, writer);
        }
        // Field numbers jump from 65 to 70 here; no member is written under 66 to 69.
        if (obj.hasSeenPlayerProfileForAchievement != false)
        {
            ProtoWriter.WriteFieldHeader(70, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(obj.hasSeenPlayerProfileForAchievement, writer);
        }
        if (obj.hasSeenAchievementInPlayerProfile != false)
        {
            ProtoWriter.WriteFieldHeader(71, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(obj.hasSeenAchievementInPlayerProfile, writer);
        }
        if (obj.notificationEntities != null)
        {
            foreach (LorriTra.DataModel.GameState.InGameNotificationEntity item in obj.notificationEntities)
            {
                ProtoWriter.WriteFieldHeader(72, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        if (obj.gameCenterLoggedIn != false)
        {
            ProtoWriter.WriteFieldHeader(73, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(obj.gameCenterLoggedIn, writer);
        }
        if (obj.dailyAchievementNotCredited != 0)
        {
            ProtoWriter.WriteFieldHeader(74, WireType.Variant, writer);
            ProtoWriter.WriteInt32(obj.dailyAchievementNotCredited, writer);
        }
        // A long written as Variant takes from one to ten bytes. A value up to 127 takes one byte,
        // while a negative value takes ten.
        if (obj.dailyAchievementLastDate != 0L)
        {
            ProtoWriter.WriteFieldHeader(75, WireType.Variant, writer);
            ProtoWriter.WriteInt64(obj.dailyAchievementLastDate, writer);
        }
        if (obj.achievementsRetroCompatibilteDone != false)
        {
            ProtoWriter.WriteFieldHeader(76, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(obj.achievementsRetroCompatibilteDone, writer);
        }
        if (obj.achievementsCareerSeasonWeekEndOfWeek != 0)
        {
            ProtoWriter.WriteFieldHeader(77, WireType.Variant, writer);
            ProtoWriter.WriteInt32(obj.achievementsCareerSeasonWeekEndOfWeek, writer);
        }
        if (obj.achievementData != null)
        {
            foreach (LorriTra.DataModel.GameState.AchievementData item in obj.achievementData)
            {
                ProtoWriter.WriteFieldHeader(78, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        if (obj.listChestsBought != null)
        {
            foreach (LorriTra.DataModel.GameState.ChestBoughInBank item in obj.listChestsBought)
            {
                ProtoWriter.WriteFieldHeader(79, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        if (obj.listCampaignCurrentlySeen != null)
        {
            foreach (LorriTra.DataModel.GameState.ChestCampaignsSeenInBank item in obj.listCampaignCurrentlySeen)
            {
                ProtoWriter.WriteFieldHeader(80, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        if (obj.tournamentGroupNamesSeed != 0)
        {
            ProtoWriter.WriteFieldHeader(81, WireType.Variant, writer);
            ProtoWriter.WriteInt32(obj.tournamentGroupNamesSeed, writer);
        }
        if (obj.oneTimeMTFUpdateCheck != false)
        {
            ProtoWriter.WriteFieldHeader(82, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(obj.oneTimeMTFUpdateCheck, writer);
        }
        if (obj.allTournamentsInProgress != null)
        {
            foreach (LorriTra.DataModel.GameState.TournamentsInProgress item in obj.allTournamentsInProgress)
            {
                ProtoWriter.WriteFieldHeader(83, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        if (obj.currentTournamentInProgressTypeKey != null && obj.currentTournamentInProgressTypeKey != "")
        {
            ProtoWriter.WriteFieldHeader(84, WireType.String, writer);
            ProtoWriter.WriteString(obj.currentTournamentInProgressTypeKey, writer);
        }
        if (obj.itemsUnlockedWithEvent != null)
        {
            ProtoWriter.WriteFieldHeader(85, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(obj.itemsUnlockedWithEvent, writer);
            Write(obj.itemsUnlockedWithEvent, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        if (obj.eventTournamentResults != null)
        {
            ProtoWriter.WriteFieldHeader(86, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(obj.eventTournamentResults, writer);
            Write(obj.eventTournamentResults, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        if (obj.isAchievementCreditedForActiveEventTournament != false)
        {
            ProtoWriter.WriteFieldHeader(87, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(obj.isAchievementCreditedForActiveEventTournament, writer);
        }
        // The default is -1f, so -1f is left out and 0f is written as four bytes. A reader must
        // start the member at -1f for an absent field to mean -1.
        if (obj.currentTennisLevelForEvent != -1f)
        {
            ProtoWriter.WriteFieldHeader(88, WireType.Fixed32, writer);
            ProtoWriter.WriteSingle(obj.currentTennisLevelForEvent, writer);
        }
        // Strings are written one field per item. A null list and an empty list both write
        // nothing.
        if (obj.ratedFinishedEvents != null)
        {
            foreach (string item in obj.ratedFinishedEvents)
            {
                ProtoWriter.WriteFieldHeader(89, WireType.String, writer);
                ProtoWriter.WriteString(item, writer);
            }
        }
        if (obj.firstSeenEvents != null)
        {
            foreach (string item in obj.firstSeenEvents)
            {
                ProtoWriter.WriteFieldHeader(90, WireType.String, writer);
                ProtoWriter.WriteString(item, writer);
            }
        }
        if (obj.lastUsedNPCsIDs != null)
        {
            foreach (string item in obj.lastUsedNPCsIDs)
            {
                ProtoWriter.WriteFieldHeader(91, WireType.String, writer);
                ProtoWriter.WriteString(item, writer);
            }
        }
        if (obj.currentEventIDForTennisLevelForEvent != null && obj.currentEventIDForTennisLevelForEvent != "")
        {
            ProtoWriter.WriteFieldHeader(92, WireType.String, writer);
            ProtoWriter.WriteString(obj.currentEventIDForTennisLevelForEvent, writer);
        }
        if (obj.hasRankingBeenResetByLiveOps != false)
        {
            ProtoWriter.WriteFieldHeader(93, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(obj.hasRankingBeenResetByLiveOps, writer);
        }
        if (obj.lastRankingCorrectionIndex != 0)
        {
            ProtoWriter.WriteFieldHeader(94, WireType.Variant, writer);
            ProtoWriter.WriteInt32(obj.lastRankingCorrectionIndex, writer);
        }
        if (obj.offerWallSaved != null)
        {
            ProtoWriter.WriteFieldHeader(95, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(obj.offerWallSaved, writer);
            Write(obj.offerWallSaved, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        // The default is -1d, so -1d is left out while 0d is written as eight bytes.
        if (obj.nextOADateCooldownEndedCampaignChestInBank != -1d)
        {
            ProtoWriter.WriteFieldHeader(96, WireType.Fixed64, writer);
            ProtoWriter.WriteDouble(obj.nextOADateCooldownEndedCampaignChestInBank, writer);
        }
        if (obj.discountHCsaved != null)
        {
            ProtoWriter.WriteFieldHeader(97, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(obj.discountHCsaved, writer);
            Write(obj.discountHCsaved, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        if (obj.recommendationEligibilitySaved != null)
        {
            ProtoWriter.WriteFieldHeader(98, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(obj.recommendationEligibilitySaved, writer);
            Write(obj.recommendationEligibilitySaved, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        if (obj.hasSeenDataPrivacy != false)
        {
            ProtoWriter.WriteFieldHeader(99, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(obj.hasSeenDataPrivacy, writer);
        }
        if (obj.hasSeenDataPrivacySettings != false)
        {
            ProtoWriter.WriteFieldHeader(100, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(obj.hasSeenDataPrivacySettings, writer);
        }
        if (obj.inGameEventNotificationOnWorldMapDuringWarningSeen != false)
        {
            ProtoWriter.WriteFieldHeader(101, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(obj.inGameEventNotificationOnWorldMapDuringWarningSeen, writer);
        }
        if (obj.inGameEventNotificationOnWorldMapDuringEndingSeen != false)
        {
            ProtoWriter.WriteFieldHeader(102, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(obj.inGameEventNotificationOnWorldMapDuringEndingSeen, writer);
        }
        if (obj.lastEventCampaignIdEnabled != null && obj.lastEventCampaignIdEnabled != "")
        {
            ProtoWriter.WriteFieldHeader(103, WireType.String, writer);
            ProtoWriter.WriteString(obj.lastEventCampaignIdEnabled, writer);
        }
        if (obj.nbTimesNpcsLootpiecesHistoryWasCleared != 0)
        {
            ProtoWriter.WriteFieldHeader(104, WireType.Variant, writer);
            ProtoWriter.WriteInt32(obj.nbTimesNpcsLootpiecesHistoryWasCleared, writer);
        }
        if (obj.lastEventsCampaignIdsEnabled != null)
        {
            foreach (LorriTra.DataModel.EventCampaignIdPair item in obj.lastEventsCampaignIdsEnabled)
            {
                ProtoWriter.WriteFieldHeader(105, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        if (obj.achievementsRetrocompatibilityReputationDone != false)
        {
            ProtoWriter.WriteFieldHeader(106, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(obj.achievementsRetrocompatibilityReputationDone, writer);
        }
        // Unknown fields captured on read are written back last, after every known member. This
        // lets data under field numbers this class does not handle survive a load and save.
        // Protobuf readers accept fields in any order, so putting them at the end is valid.
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Writes a InGameEventLayoutConfiguration: each member under its ProtoMember number, a member
    /// at its default value left out.
    /// </summary>
    private static void Write(LorriTra.DataModel.InGameEventLayoutConfiguration obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(LorriTra.DataModel.InGameEventLayoutConfiguration))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(LorriTra.DataModel.InGameEventLayoutConfiguration), obj.GetType());
        }
        // Every member of this type is a string. Each is written only when it is neither null nor
        // "", so an empty value and an unset one read back the same.
        if (obj.eventLayoutConfigID != null && obj.eventLayoutConfigID != "")
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            ProtoWriter.WriteString(obj.eventLayoutConfigID, writer);
        }
        if (obj.eventCurrencyIcon != null && obj.eventCurrencyIcon != "")
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            ProtoWriter.WriteString(obj.eventCurrencyIcon, writer);
        }
        if (obj.eventReputationIconEmpty != null && obj.eventReputationIconEmpty != "")
        {
            ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
            ProtoWriter.WriteString(obj.eventReputationIconEmpty, writer);
        }
        if (obj.eventReputationIconInProgress != null && obj.eventReputationIconInProgress != "")
        {
            ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
            ProtoWriter.WriteString(obj.eventReputationIconInProgress, writer);
        }
        if (obj.eventReputationIconFull != null && obj.eventReputationIconFull != "")
        {
            ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
            ProtoWriter.WriteString(obj.eventReputationIconFull, writer);
        }
        if (obj.eventTournamentLogo != null && obj.eventTournamentLogo != "")
        {
            ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
            ProtoWriter.WriteString(obj.eventTournamentLogo, writer);
        }
        if (obj.eventTournamentTrophy != null && obj.eventTournamentTrophy != "")
        {
            ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
            ProtoWriter.WriteString(obj.eventTournamentTrophy, writer);
        }
        if (obj.genericBackground != null && obj.genericBackground != "")
        {
            ProtoWriter.WriteFieldHeader(8, WireType.String, writer);
            ProtoWriter.WriteString(obj.genericBackground, writer);
        }
        if (obj.horizontalLargeAsset1 != null && obj.horizontalLargeAsset1 != "")
        {
            ProtoWriter.WriteFieldHeader(9, WireType.String, writer);
            ProtoWriter.WriteString(obj.horizontalLargeAsset1, writer);
        }
        if (obj.horizontalSmallAsset1 != null && obj.horizontalSmallAsset1 != "")
        {
            ProtoWriter.WriteFieldHeader(10, WireType.String, writer);
            ProtoWriter.WriteString(obj.horizontalSmallAsset1, writer);
        }
        if (obj.horizontalSmallAsset2 != null && obj.horizontalSmallAsset2 != "")
        {
            ProtoWriter.WriteFieldHeader(11, WireType.String, writer);
            ProtoWriter.WriteString(obj.horizontalSmallAsset2, writer);
        }
        if (obj.horizontalMediumAsset1 != null && obj.horizontalMediumAsset1 != "")
        {
            ProtoWriter.WriteFieldHeader(12, WireType.String, writer);
            ProtoWriter.WriteString(obj.horizontalMediumAsset1, writer);
        }
        if (obj.horizontalMediumAsset2 != null && obj.horizontalMediumAsset2 != "")
        {
            ProtoWriter.WriteFieldHeader(13, WireType.String, writer);
            ProtoWriter.WriteString(obj.horizontalMediumAsset2, writer);
        }
        if (obj.horizontalLargeAsset2Top != null && obj.horizontalLargeAsset2Top != "")
        {
            ProtoWriter.WriteFieldHeader(14, WireType.String, writer);
            ProtoWriter.WriteString(obj.horizontalLargeAsset2Top, writer);
        }
        if (obj.horizontalLargeAsset1Bot != null && obj.horizontalLargeAsset1Bot != "")
        {
            ProtoWriter.WriteFieldHeader(15, WireType.String, writer);
            ProtoWriter.WriteString(obj.horizontalLargeAsset1Bot, writer);
        }
        if (obj.miscAsset != null && obj.miscAsset != "")
        {
            ProtoWriter.WriteFieldHeader(16, WireType.String, writer);
            ProtoWriter.WriteString(obj.miscAsset, writer);
        }
        if (obj.FXParticule != null && obj.FXParticule != "")
        {
            ProtoWriter.WriteFieldHeader(17, WireType.String, writer);
            ProtoWriter.WriteString(obj.FXParticule, writer);
        }
        if (obj.specialTextColor != null && obj.specialTextColor != "")
        {
            ProtoWriter.WriteFieldHeader(18, WireType.String, writer);
            ProtoWriter.WriteString(obj.specialTextColor, writer);
        }
        if (obj.specialTextOutlineColor != null && obj.specialTextOutlineColor != "")
        {
            ProtoWriter.WriteFieldHeader(19, WireType.String, writer);
            ProtoWriter.WriteString(obj.specialTextOutlineColor, writer);
        }
        if (obj.gameLoadingIllustration != null && obj.gameLoadingIllustration != "")
        {
            ProtoWriter.WriteFieldHeader(20, WireType.String, writer);
            ProtoWriter.WriteString(obj.gameLoadingIllustration, writer);
        }
        if (obj.gameLoadingGameLogo != null && obj.gameLoadingGameLogo != "")
        {
            ProtoWriter.WriteFieldHeader(21, WireType.String, writer);
            ProtoWriter.WriteString(obj.gameLoadingGameLogo, writer);
        }
        if (obj.gameLoadingParticuleStatic != null && obj.gameLoadingParticuleStatic != "")
        {
            ProtoWriter.WriteFieldHeader(22, WireType.String, writer);
            ProtoWriter.WriteString(obj.gameLoadingParticuleStatic, writer);
        }
        if (obj.gameLoadingQuoteBox != null && obj.gameLoadingQuoteBox != "")
        {
            ProtoWriter.WriteFieldHeader(23, WireType.String, writer);
            ProtoWriter.WriteString(obj.gameLoadingQuoteBox, writer);
        }
        if (obj.gameLoadingLoadingBarBackgroundColor != null && obj.gameLoadingLoadingBarBackgroundColor != "")
        {
            ProtoWriter.WriteFieldHeader(24, WireType.String, writer);
            ProtoWriter.WriteString(obj.gameLoadingLoadingBarBackgroundColor, writer);
        }
        if (obj.gameLoadingQuoteAsset != null && obj.gameLoadingQuoteAsset != "")
        {
            ProtoWriter.WriteFieldHeader(25, WireType.String, writer);
            ProtoWriter.WriteString(obj.gameLoadingQuoteAsset, writer);
        }
        if (obj.gameLoadingQuoteTextColor != null && obj.gameLoadingQuoteTextColor != "")
        {
            ProtoWriter.WriteFieldHeader(26, WireType.String, writer);
            ProtoWriter.WriteString(obj.gameLoadingQuoteTextColor, writer);
        }
        if (obj.gameLoadingQuoteNameColor != null && obj.gameLoadingQuoteNameColor != "")
        {
            ProtoWriter.WriteFieldHeader(27, WireType.String, writer);
            ProtoWriter.WriteString(obj.gameLoadingQuoteNameColor, writer);
        }
        if (obj.gameLoadingLoadingTextColor != null && obj.gameLoadingLoadingTextColor != "")
        {
            ProtoWriter.WriteFieldHeader(28, WireType.String, writer);
            ProtoWriter.WriteString(obj.gameLoadingLoadingTextColor, writer);
        }
        if (obj.gameLoadingLoadingTextOutlineColor != null && obj.gameLoadingLoadingTextOutlineColor != "")
        {
            ProtoWriter.WriteFieldHeader(29, WireType.String, writer);
            ProtoWriter.WriteString(obj.gameLoadingLoadingTextOutlineColor, writer);
        }
        if (obj.gameLoadingLoadingBarColor != null && obj.gameLoadingLoadingBarColor != "")
        {
            ProtoWriter.WriteFieldHeader(30, WireType.String, writer);
            ProtoWriter.WriteString(obj.gameLoadingLoadingBarColor, writer);
        }
        if (obj.worldMapButtonVisualBackground != null && obj.worldMapButtonVisualBackground != "")
        {
            ProtoWriter.WriteFieldHeader(31, WireType.String, writer);
            ProtoWriter.WriteString(obj.worldMapButtonVisualBackground, writer);
        }
        if (obj.worldMapButtonVisual != null && obj.worldMapButtonVisual != "")
        {
            ProtoWriter.WriteFieldHeader(32, WireType.String, writer);
            ProtoWriter.WriteString(obj.worldMapButtonVisual, writer);
        }
        if (obj.worldMapAssetTop != null && obj.worldMapAssetTop != "")
        {
            ProtoWriter.WriteFieldHeader(33, WireType.String, writer);
            ProtoWriter.WriteString(obj.worldMapAssetTop, writer);
        }
        if (obj.mainHeaderBackground != null && obj.mainHeaderBackground != "")
        {
            ProtoWriter.WriteFieldHeader(34, WireType.String, writer);
            ProtoWriter.WriteString(obj.mainHeaderBackground, writer);
        }
        if (obj.mainHeaderTextColor1 != null && obj.mainHeaderTextColor1 != "")
        {
            ProtoWriter.WriteFieldHeader(35, WireType.String, writer);
            ProtoWriter.WriteString(obj.mainHeaderTextColor1, writer);
        }
        if (obj.mainHeaderTextColorOutline1 != null && obj.mainHeaderTextColorOutline1 != "")
        {
            ProtoWriter.WriteFieldHeader(36, WireType.String, writer);
            ProtoWriter.WriteString(obj.mainHeaderTextColorOutline1, writer);
        }
        if (obj.mainHeaderTextColor2 != null && obj.mainHeaderTextColor2 != "")
        {
            ProtoWriter.WriteFieldHeader(37, WireType.String, writer);
            ProtoWriter.WriteString(obj.mainHeaderTextColor2, writer);
        }
        if (obj.mainHeaderTextColorOutline2 != null && obj.mainHeaderTextColorOutline2 != "")
        {
            ProtoWriter.WriteFieldHeader(38, WireType.String, writer);
            ProtoWriter.WriteString(obj.mainHeaderTextColorOutline2, writer);
        }
        if (obj.subHeaderBackground != null && obj.subHeaderBackground != "")
        {
            ProtoWriter.WriteFieldHeader(39, WireType.String, writer);
            ProtoWriter.WriteString(obj.subHeaderBackground, writer);
        }
        if (obj.subHeaderTextColor != null && obj.subHeaderTextColor != "")
        {
            ProtoWriter.WriteFieldHeader(40, WireType.String, writer);
            ProtoWriter.WriteString(obj.subHeaderTextColor, writer);
        }
        if (obj.remainingTimeFrameBarBackgroundColor != null && obj.remainingTimeFrameBarBackgroundColor != "")
        {
            ProtoWriter.WriteFieldHeader(41, WireType.String, writer);
            ProtoWriter.WriteString(obj.remainingTimeFrameBarBackgroundColor, writer);
        }
        if (obj.remainingTimeFrameBarBarColor != null && obj.remainingTimeFrameBarBarColor != "")
        {
            ProtoWriter.WriteFieldHeader(42, WireType.String, writer);
            ProtoWriter.WriteString(obj.remainingTimeFrameBarBarColor, writer);
        }
        if (obj.remainingTimeFrameBarBarTextColor != null && obj.remainingTimeFrameBarBarTextColor != "")
        {
            ProtoWriter.WriteFieldHeader(43, WireType.String, writer);
            ProtoWriter.WriteString(obj.remainingTimeFrameBarBarTextColor, writer);
        }
        if (obj.remainingTimeFrameBarBarTextOutlineColor != null && obj.remainingTimeFrameBarBarTextOutlineColor != "")
        {
            ProtoWriter.WriteFieldHeader(44, WireType.String, writer);
            ProtoWriter.WriteString(obj.remainingTimeFrameBarBarTextOutlineColor, writer);
        }
        if (obj.descriptionBlockBackground != null && obj.descriptionBlockBackground != "")
        {
            ProtoWriter.WriteFieldHeader(45, WireType.String, writer);
            ProtoWriter.WriteString(obj.descriptionBlockBackground, writer);
        }
        if (obj.descriptionBlockTextColor != null && obj.descriptionBlockTextColor != "")
        {
            ProtoWriter.WriteFieldHeader(46, WireType.String, writer);
            ProtoWriter.WriteString(obj.descriptionBlockTextColor, writer);
        }
        if (obj.descriptionBlockSignatureColor != null && obj.descriptionBlockSignatureColor != "")
        {
            ProtoWriter.WriteFieldHeader(47, WireType.String, writer);
            ProtoWriter.WriteString(obj.descriptionBlockSignatureColor, writer);
        }
        if (obj.rewardsTitleBlock1Background != null && obj.rewardsTitleBlock1Background != "")
        {
            ProtoWriter.WriteFieldHeader(48, WireType.String, writer);
            ProtoWriter.WriteString(obj.rewardsTitleBlock1Background, writer);
        }
        if (obj.rewardsTitleBlock2Background != null && obj.rewardsTitleBlock2Background != "")
        {
            ProtoWriter.WriteFieldHeader(49, WireType.String, writer);
            ProtoWriter.WriteString(obj.rewardsTitleBlock2Background, writer);
        }
        if (obj.rewardsTitleTextColor != null && obj.rewardsTitleTextColor != "")
        {
            ProtoWriter.WriteFieldHeader(50, WireType.String, writer);
            ProtoWriter.WriteString(obj.rewardsTitleTextColor, writer);
        }
        if (obj.rewardNbItemsBackgroundColor != null && obj.rewardNbItemsBackgroundColor != "")
        {
            ProtoWriter.WriteFieldHeader(51, WireType.String, writer);
            ProtoWriter.WriteString(obj.rewardNbItemsBackgroundColor, writer);
        }
        if (obj.rewardNbItemsTextColor != null && obj.rewardNbItemsTextColor != "")
        {
            ProtoWriter.WriteFieldHeader(52, WireType.String, writer);
            ProtoWriter.WriteString(obj.rewardNbItemsTextColor, writer);
        }
        if (obj.rewardNbItemsTextOutlineColor != null && obj.rewardNbItemsTextOutlineColor != "")
        {
            ProtoWriter.WriteFieldHeader(53, WireType.String, writer);
            ProtoWriter.WriteString(obj.rewardNbItemsTextOutlineColor, writer);
        }
        if (obj.rewardLockedBackground != null && obj.rewardLockedBackground != "")
        {
            ProtoWriter.WriteFieldHeader(54, WireType.String, writer);
            ProtoWriter.WriteString(obj.rewardLockedBackground, writer);
        }
        if (obj.rewardLockedTopTextColor != null && obj.rewardLockedTopTextColor != "")
        {
            ProtoWriter.WriteFieldHeader(55, WireType.String, writer);
            ProtoWriter.WriteString(obj.rewardLockedTopTextColor, writer);
        }
        if (obj.rewardLockedTopTextOutlineColor != null && obj.rewardLockedTopTextOutlineColor != "")
        {
            ProtoWriter.WriteFieldHeader(56, WireType.String, writer);
            ProtoWriter.WriteString(obj.rewardLockedTopTextOutlineColor, writer);
        }
        if (obj.rewardsNotOwnedBackground != null && obj.rewardsNotOwnedBackground != "")
        {
            ProtoWriter.WriteFieldHeader(57, WireType.String, writer);
            ProtoWriter.WriteString(obj.rewardsNotOwnedBackground, writer);
        }
        if (obj.rewardsNotOwnedTopTextColor != null && obj.rewardsNotOwnedTopTextColor != "")
        {
            ProtoWriter.WriteFieldHeader(58, WireType.String, writer);
            ProtoWriter.WriteString(obj.rewardsNotOwnedTopTextColor, writer);
        }
        if (obj.rewardsNotOwnedTopTextOutlineColor != null && obj.rewardsNotOwnedTopTextOutlineColor != "")
        {
            ProtoWriter.WriteFieldHeader(59, WireType.String, writer);
            ProtoWriter.WriteString(obj.rewardsNotOwnedTopTextOutlineColor, writer);
        }
        if (obj.rewardsNotOwnedBottomTextColor != null && obj.rewardsNotOwnedBottomTextColor != "")
        {
            ProtoWriter.WriteFieldHeader(60, WireType.String, writer);
            ProtoWriter.WriteString(obj.rewardsNotOwnedBottomTextColor, writer);
        }
        if (obj.rewardsNotOwnedBottomTextOutlineColor != null && obj.rewardsNotOwnedBottomTextOutlineColor != "")
        {
            ProtoWriter.WriteFieldHeader(61, WireType.String, writer);
            ProtoWriter.WriteString(obj.rewardsNotOwnedBottomTextOutlineColor, writer);
        }
        if (obj.rewardsOwnedBackground != null && obj.rewardsOwnedBackground != "")
        {
            ProtoWriter.WriteFieldHeader(62, WireType.String, writer);
            ProtoWriter.WriteString(obj.rewardsOwnedBackground, writer);
        }
        if (obj.rewardsOwnedTopTextColor != null && obj.rewardsOwnedTopTextColor != "")
        {
            ProtoWriter.WriteFieldHeader(63, WireType.String, writer);
            ProtoWriter.WriteString(obj.rewardsOwnedTopTextColor, writer);
        }
        if (obj.rewardsOwnedTopTextOutlineColor != null && obj.rewardsOwnedTopTextOutlineColor != "")
        {
            ProtoWriter.WriteFieldHeader(64, WireType.String, writer);
            ProtoWriter.WriteString(obj.rewardsOwnedTopTextOutlineColor, writer);
        }
        if (obj.rewardsOwnedCheckColor != null && obj.rewardsOwnedCheckColor != "")
        {
            ProtoWriter.WriteFieldHeader(65, WireType.String, writer);
            ProtoWriter.WriteString(obj.rewardsOwnedCheckColor, writer);
        }
        if (obj.rewardsOwnedBottomTextColor != null && obj.rewardsOwnedBottomTextColor != "")
        {
            ProtoWriter.WriteFieldHeader(66, WireType.String, writer);
            ProtoWriter.WriteString(obj.rewardsOwnedBottomTextColor, writer);
        }
        if (obj.rewardsOwnedBottomTextOutlineColor != null && obj.rewardsOwnedBottomTextOutlineColor != "")
        {
            ProtoWriter.WriteFieldHeader(67, WireType.String, writer);
            ProtoWriter.WriteString(obj.rewardsOwnedBottomTextOutlineColor, writer);
        }
        if (obj.statsTitleBackground != null && obj.statsTitleBackground != "")
        {
            ProtoWriter.WriteFieldHeader(68, WireType.String, writer);
            ProtoWriter.WriteString(obj.statsTitleBackground, writer);
        }
        if (obj.statsTitleTextColor != null && obj.statsTitleTextColor != "")
        {
            ProtoWriter.WriteFieldHeader(69, WireType.String, writer);
            ProtoWriter.WriteString(obj.statsTitleTextColor, writer);
        }
        if (obj.statsTitleTextOutlineColor != null && obj.statsTitleTextOutlineColor != "")
        {
            ProtoWriter.WriteFieldHeader(70, WireType.String, writer);
            ProtoWriter.WriteString(obj.statsTitleTextOutlineColor, writer);
        }
        if (obj.startTournamentTitleBackground != null && obj.startTournamentTitleBackground != "")
        {
            ProtoWriter.WriteFieldHeader(71, WireType.String, writer);
            ProtoWriter.WriteString(obj.startTournamentTitleBackground, writer);
        }
        if (obj.startTournamentYouHaveTextColor != null && obj.startTournamentYouHaveTextColor != "")
        {
            ProtoWriter.WriteFieldHeader(72, WireType.String, writer);
            ProtoWriter.WriteString(obj.startTournamentYouHaveTextColor, writer);
        }
        if (obj.playMatchNbItemsTextColor != null && obj.playMatchNbItemsTextColor != "")
        {
            ProtoWriter.WriteFieldHeader(73, WireType.String, writer);
            ProtoWriter.WriteString(obj.playMatchNbItemsTextColor, writer);
        }
        if (obj.nextMatchTitleBackground != null && obj.nextMatchTitleBackground != "")
        {
            ProtoWriter.WriteFieldHeader(74, WireType.String, writer);
            ProtoWriter.WriteString(obj.nextMatchTitleBackground, writer);
        }
        if (obj.nextMatchTitleTextColor != null && obj.nextMatchTitleTextColor != "")
        {
            ProtoWriter.WriteFieldHeader(75, WireType.String, writer);
            ProtoWriter.WriteString(obj.nextMatchTitleTextColor, writer);
        }
        if (obj.ratingTitleBackground != null && obj.ratingTitleBackground != "")
        {
            ProtoWriter.WriteFieldHeader(76, WireType.String, writer);
            ProtoWriter.WriteString(obj.ratingTitleBackground, writer);
        }
        if (obj.ratingTitleTextColor != null && obj.ratingTitleTextColor != "")
        {
            ProtoWriter.WriteFieldHeader(77, WireType.String, writer);
            ProtoWriter.WriteString(obj.ratingTitleTextColor, writer);
        }
        if (obj.tournamentBracketHeaderAsset != null && obj.tournamentBracketHeaderAsset != "")
        {
            ProtoWriter.WriteFieldHeader(78, WireType.String, writer);
            ProtoWriter.WriteString(obj.tournamentBracketHeaderAsset, writer);
        }
        if (obj.preMatchFX != null && obj.preMatchFX != "")
        {
            ProtoWriter.WriteFieldHeader(79, WireType.String, writer);
            ProtoWriter.WriteString(obj.preMatchFX, writer);
        }
        if (obj.matchSpeedTextColor != null && obj.matchSpeedTextColor != "")
        {
            ProtoWriter.WriteFieldHeader(80, WireType.String, writer);
            ProtoWriter.WriteString(obj.matchSpeedTextColor, writer);
        }
        if (obj.matchTennisCourt != null && obj.matchTennisCourt != "")
        {
            ProtoWriter.WriteFieldHeader(81, WireType.String, writer);
            ProtoWriter.WriteString(obj.matchTennisCourt, writer);
        }
        if (obj.postMatchAssetAbovePlayerVictory != null && obj.postMatchAssetAbovePlayerVictory != "")
        {
            ProtoWriter.WriteFieldHeader(82, WireType.String, writer);
            ProtoWriter.WriteString(obj.postMatchAssetAbovePlayerVictory, writer);
        }
        if (obj.postMatchAssetAbovePlayerDefeat != null && obj.postMatchAssetAbovePlayerDefeat != "")
        {
            ProtoWriter.WriteFieldHeader(83, WireType.String, writer);
            ProtoWriter.WriteString(obj.postMatchAssetAbovePlayerDefeat, writer);
        }
        if (obj.eOTTapToOpenTextColor != null && obj.eOTTapToOpenTextColor != "")
        {
            ProtoWriter.WriteFieldHeader(84, WireType.String, writer);
            ProtoWriter.WriteString(obj.eOTTapToOpenTextColor, writer);
        }
        if (obj.eOTTapToOpenTextOutlineColor != null && obj.eOTTapToOpenTextOutlineColor != "")
        {
            ProtoWriter.WriteFieldHeader(85, WireType.String, writer);
            ProtoWriter.WriteString(obj.eOTTapToOpenTextOutlineColor, writer);
        }
        if (obj.eOTYouGotTextColor != null && obj.eOTYouGotTextColor != "")
        {
            ProtoWriter.WriteFieldHeader(86, WireType.String, writer);
            ProtoWriter.WriteString(obj.eOTYouGotTextColor, writer);
        }
        if (obj.eOTYouGotBackgroundColor != null && obj.eOTYouGotBackgroundColor != "")
        {
            ProtoWriter.WriteFieldHeader(87, WireType.String, writer);
            ProtoWriter.WriteString(obj.eOTYouGotBackgroundColor, writer);
        }
        if (obj.eOTAboutTextColor != null && obj.eOTAboutTextColor != "")
        {
            ProtoWriter.WriteFieldHeader(88, WireType.String, writer);
            ProtoWriter.WriteString(obj.eOTAboutTextColor, writer);
        }
        if (obj.eOTResultBackground != null && obj.eOTResultBackground != "")
        {
            ProtoWriter.WriteFieldHeader(89, WireType.String, writer);
            ProtoWriter.WriteString(obj.eOTResultBackground, writer);
        }
        if (obj.eOTResultSubPart1Background != null && obj.eOTResultSubPart1Background != "")
        {
            ProtoWriter.WriteFieldHeader(90, WireType.String, writer);
            ProtoWriter.WriteString(obj.eOTResultSubPart1Background, writer);
        }
        if (obj.eOTResultSubPart1TextColor != null && obj.eOTResultSubPart1TextColor != "")
        {
            ProtoWriter.WriteFieldHeader(91, WireType.String, writer);
            ProtoWriter.WriteString(obj.eOTResultSubPart1TextColor, writer);
        }
        if (obj.eOTResultSubPart2Background != null && obj.eOTResultSubPart2Background != "")
        {
            ProtoWriter.WriteFieldHeader(92, WireType.String, writer);
            ProtoWriter.WriteString(obj.eOTResultSubPart2Background, writer);
        }
        if (obj.eOTResultSubPart2TextColor != null && obj.eOTResultSubPart2TextColor != "")
        {
            ProtoWriter.WriteFieldHeader(93, WireType.String, writer);
            ProtoWriter.WriteString(obj.eOTResultSubPart2TextColor, writer);
        }
        if (obj.newItemOwnedBackground != null && obj.newItemOwnedBackground != "")
        {
            ProtoWriter.WriteFieldHeader(94, WireType.String, writer);
            ProtoWriter.WriteString(obj.newItemOwnedBackground, writer);
        }
        if (obj.chestOpeningBackground != null && obj.chestOpeningBackground != "")
        {
            ProtoWriter.WriteFieldHeader(95, WireType.String, writer);
            ProtoWriter.WriteString(obj.chestOpeningBackground, writer);
        }
        if (obj.statsTitleTextColorValue != null && obj.statsTitleTextColorValue != "")
        {
            ProtoWriter.WriteFieldHeader(96, WireType.String, writer);
            ProtoWriter.WriteString(obj.statsTitleTextColorValue, writer);
        }
        if (obj.statsTitleTextOutlineColorValue != null && obj.statsTitleTextOutlineColorValue != "")
        {
            ProtoWriter.WriteFieldHeader(97, WireType.String, writer);
            ProtoWriter.WriteString(obj.statsTitleTextOutlineColorValue, writer);
        }
        if (obj.ratingTitleTextOutlineColor != null && obj.ratingTitleTextOutlineColor != "")
        {
            ProtoWriter.WriteFieldHeader(98, WireType.String, writer);
            ProtoWriter.WriteString(obj.ratingTitleTextOutlineColor, writer);
        }
        if (obj.nextMatchCountryNamesColor != null && obj.nextMatchCountryNamesColor != "")
        {
            ProtoWriter.WriteFieldHeader(99, WireType.String, writer);
            ProtoWriter.WriteString(obj.nextMatchCountryNamesColor, writer);
        }
        if (obj.nextMatchPlayersNamesColor != null && obj.nextMatchPlayersNamesColor != "")
        {
            ProtoWriter.WriteFieldHeader(100, WireType.String, writer);
            ProtoWriter.WriteString(obj.nextMatchPlayersNamesColor, writer);
        }
        if (obj.rewardLockedBottomTextColor != null && obj.rewardLockedBottomTextColor != "")
        {
            ProtoWriter.WriteFieldHeader(101, WireType.String, writer);
            ProtoWriter.WriteString(obj.rewardLockedBottomTextColor, writer);
        }
        if (obj.rewardLockedBottomTextOutlineColor != null && obj.rewardLockedBottomTextOutlineColor != "")
        {
            ProtoWriter.WriteFieldHeader(102, WireType.String, writer);
            ProtoWriter.WriteString(obj.rewardLockedBottomTextOutlineColor, writer);
        }
        if (obj.mainHeaderEditionTextColor != null && obj.mainHeaderEditionTextColor != "")
        {
            ProtoWriter.WriteFieldHeader(103, WireType.String, writer);
            ProtoWriter.WriteString(obj.mainHeaderEditionTextColor, writer);
        }
        if (obj.mainHeaderEditionOutlineColor != null && obj.mainHeaderEditionOutlineColor != "")
        {
            ProtoWriter.WriteFieldHeader(104, WireType.String, writer);
            ProtoWriter.WriteString(obj.mainHeaderEditionOutlineColor, writer);
        }
        if (obj.rewardLockedAboveBottomTextColor != null && obj.rewardLockedAboveBottomTextColor != "")
        {
            ProtoWriter.WriteFieldHeader(105, WireType.String, writer);
            ProtoWriter.WriteString(obj.rewardLockedAboveBottomTextColor, writer);
        }
        if (obj.rewardLockedAboveBottomTextOutlineColor != null && obj.rewardLockedAboveBottomTextOutlineColor != "")
        {
            ProtoWriter.WriteFieldHeader(106, WireType.String, writer);
            ProtoWriter.WriteString(obj.rewardLockedAboveBottomTextOutlineColor, writer);
        }
        if (obj.nextMatchRoundTextColor != null && obj.nextMatchRoundTextColor != "")
        {
            ProtoWriter.WriteFieldHeader(107, WireType.String, writer);
            ProtoWriter.WriteString(obj.nextMatchRoundTextColor, writer);
        }
        if (obj.tournamentBracketFilterColor != null && obj.tournamentBracketFilterColor != "")
        {
            ProtoWriter.WriteFieldHeader(108, WireType.String, writer);
            ProtoWriter.WriteString(obj.tournamentBracketFilterColor, writer);
        }
        if (obj.rewardsBackgroundColor != null && obj.rewardsBackgroundColor != "")
        {
            ProtoWriter.WriteFieldHeader(109, WireType.String, writer);
            ProtoWriter.WriteString(obj.rewardsBackgroundColor, writer);
        }
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Writes a PlayerStatistic: each member under its ProtoMember number, a member at its default
    /// value left out.
    /// </summary>
    private static void Write(LorriTra.DataModel.PlayerStatistic obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(LorriTra.DataModel.PlayerStatistic))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(LorriTra.DataModel.PlayerStatistic), obj.GetType());
        }
        if (obj.playerIndex != 0)
        {
            // Field 1 is written as SignedVariant, which is zigzag encoding, while the other ints
            // in this file use plain Variant. Zigzag maps 0, -1, 1 and -2 to 0, 1, 2 and 3, so an
            // index of -1 costs one byte instead of the ten a sign-extended varint needs. The
            // reader has to hint the same wire type.
            ProtoWriter.WriteFieldHeader(1, WireType.SignedVariant, writer);
            ProtoWriter.WriteInt32(obj.playerIndex, writer);
        }
        // Ace is the default and is not written; every other type goes out as its integer value. A
        // reader that sees no field 2 keeps the type it started with.
        if (obj.type != LorriTra.DataModel.PlayerStatistic.StatisticType.Ace)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32((int)obj.type, writer);
        }
        if (obj.value != 0)
        {
            // Zigzag again, so small negative values stay short: -3 is stored as 5 and takes one
            // byte. The reader's hint for field 3 has to stay SignedVariant to match.
            ProtoWriter.WriteFieldHeader(3, WireType.SignedVariant, writer);
            ProtoWriter.WriteInt32(obj.value, writer);
        }
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Merges one PlayerStatistic message into value, or into a new one if it is null; unknown
    /// fields are kept.
    /// </summary>
    private static LorriTra.DataModel.PlayerStatistic Read(LorriTra.DataModel.PlayerStatistic value, ProtoReader source)
    {
        int fieldNumber;
        // ReadFieldHeader returns zero at the end of the current sub-message or stream, which ends
        // the loop. Real field numbers are always positive.
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            // The instance is created inside the loop, on the first field seen. When the caller
            // passes an existing object, this merges into it: fields absent from the message keep
            // their current values and only the fields present are overwritten.
            if (value == null)
            {
                // NoteObject registers the new instance with the reader before any field is filled
                // in, which the reader's object tracking relies on.
                ProtoReader.NoteObject(value = new LorriTra.DataModel.PlayerStatistic(), source);
            }
            switch (fieldNumber)
            {
                case 1:
                {
                    // Without this hint the zigzag number is read as a plain varint. The value 1
                    // written for -1 would then come back as 1. The hint must match the
                    // SignedVariant header the writer puts on field 1.
                    source.Hint(WireType.SignedVariant);
                    value.playerIndex = source.ReadInt32();
                    break;
                }
                case 2:
                {
                    int number = source.ReadInt32();
                    // A number with no named StatisticType member aborts the whole read with an
                    // exception instead of being stored. A save holding such a number cannot be
                    // loaded at all.
                    if (!Enum.IsDefined(typeof(LorriTra.DataModel.PlayerStatistic.StatisticType), number))
                    {
                        source.ThrowEnumException(typeof(LorriTra.DataModel.PlayerStatistic.StatisticType), number);
                    }
                    value.type = (LorriTra.DataModel.PlayerStatistic.StatisticType)number;
                    break;
                }
                case 3:
                {
                    // Field 3 follows the same zigzag rule, since the writer also emits it as
                    // SignedVariant. Dropping this hint would turn every negative value into a
                    // positive one: -3 goes on the wire as 5 and would read back as 5.
                    source.Hint(WireType.SignedVariant);
                    value.value = source.ReadInt32();
                    break;
                }
                default:
                {
                    source.AppendExtensionData(value);
                    break;
                }
            }
        }
        // A zero-length message still yields a fresh instance at its constructor defaults, so this
        // method never returns null.
        if (value == null)
        {
            ProtoReader.NoteObject(value = new LorriTra.DataModel.PlayerStatistic(), source);
        }
        return value;
    }

    /// <summary>
    /// Merges one PlayerProfileParameters message into value, or into a new one if it is null;
    /// unknown fields are kept.
    /// </summary>
    private static LorriTra.DataModel.PlayerProfileParameters Read(LorriTra.DataModel.PlayerProfileParameters value, ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            if (value == null)
            {
                ProtoReader.NoteObject(value = new LorriTra.DataModel.PlayerProfileParameters(), source);
            }
            switch (fieldNumber)
            {
                case 1:
                {
                    int number = source.ReadInt32();
                    // As with StatisticType, an undefined DefaultTab number throws here. Nothing
                    // falls back to a default tab.
                    if (!Enum.IsDefined(typeof(LorriTra.DataModel.DefaultTab), number))
                    {
                        source.ThrowEnumException(typeof(LorriTra.DataModel.DefaultTab), number);
                    }
                    value.firstTab = (LorriTra.DataModel.DefaultTab)number;
                    break;
                }
                case 2:
                {
                    // The list comes from the instance and is not created here, so orderStats must
                    // already be non-null on a new PlayerProfileParameters, or Add throws. Items
                    // are appended, so merging into an object that already holds entries keeps the
                    // old ones and may duplicate them.
                    List<LorriTra.DataModel.OrderStats> list = value.orderStats;
                    // Field 2 is accepted in both repeated layouts. In packed form all numbers sit
                    // in one length-prefixed block: the values 1, 2 and 3 become one header, a
                    // length of 3 and the three bytes 1, 2 and 3. In unpacked form each number has
                    // its own header. Either way the numbers are appended.
                    if (source.WireType == WireType.String)
                    {
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        while (ProtoReader.HasSubValue(WireType.Variant, source))
                        {
                            // Numbers are cast straight to OrderStats without the IsDefined check
                            // used for field 1. A number with no named member is stored in the
                            // list as it is.
                            list.Add((LorriTra.DataModel.OrderStats)source.ReadInt32());
                        }
                        ProtoReader.EndSubItem(token, source);
                        break;
                    }
                    // TryReadFieldHeader consumes the next header only when it has this same field
                    // number. One pass therefore reads a whole run of adjacent entries, and any
                    // other header is left for the outer loop. A later, separate run of field 2
                    // comes back here and is appended as well.
                    int field = source.FieldNumber;
                    do
                    {
                        list.Add((LorriTra.DataModel.OrderStats)source.ReadInt32());
                    }
                    while (source.TryReadFieldHeader(field));
                    break;
                }
                case 3:
                {
                    // The same rules as field 2 apply. priceEditName must be non-null beforehand,
                    // packed and unpacked layouts are both accepted, and values are appended
                    // rather than replacing earlier ones.
                    List<int> list = value.priceEditName;
                    if (source.WireType == WireType.String)
                    {
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        while (ProtoReader.HasSubValue(WireType.Variant, source))
                        {
                            list.Add(source.ReadInt32());
                        }
                        ProtoReader.EndSubItem(token, source);
                        break;
                    }
                    int field = source.FieldNumber;
                    do
                    {
                        list.Add(source.ReadInt32());
                    }
                    while (source.TryReadFieldHeader(field));
                    break;
                }
                default:
                {
                    source.AppendExtensionData(value);
                    break;
                }
            }
        }
        if (value == null)
        {
            ProtoReader.NoteObject(value = new LorriTra.DataModel.PlayerProfileParameters(), source);
        }
        return value;
    }

    /// <summary>
    /// Writes a GrindingOpponentsRandomDefinition: each member under its ProtoMember number, a
    /// member at its default value left out.
    /// </summary>
    private static void Write(LorriTra.DataModel.GrindingOpponentsRandomDefinition obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(LorriTra.DataModel.GrindingOpponentsRandomDefinition))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(LorriTra.DataModel.GrindingOpponentsRandomDefinition), obj.GetType());
        }
        // Neither this writer nor the reader checks that grindingRandomMin is not above
        // grindingRandomMax; both are stored as given.
        if (obj.grindingRandomMin != 0f)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Fixed32, writer);
            ProtoWriter.WriteSingle(obj.grindingRandomMin, writer);
        }
        if (obj.grindingRandomMax != 0f)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Fixed32, writer);
            ProtoWriter.WriteSingle(obj.grindingRandomMax, writer);
        }
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Merges one GrindingOpponentsRandomDefinition message into value, or into a new one if it is
    /// null; unknown fields are kept.
    /// </summary>
    private static LorriTra.DataModel.GrindingOpponentsRandomDefinition Read(LorriTra.DataModel.GrindingOpponentsRandomDefinition value, ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            if (value == null)
            {
                ProtoReader.NoteObject(value = new LorriTra.DataModel.GrindingOpponentsRandomDefinition(), source);
            }
            switch (fieldNumber)
            {
                case 1:
                {
                    // An absent field leaves the current value. When merging into an existing
                    // object, a message that carries only field 2 keeps the old minimum.
                    value.grindingRandomMin = source.ReadSingle();
                    break;
                }
                case 2:
                {
                    value.grindingRandomMax = source.ReadSingle();
                    break;
                }
                default:
                {
                    source.AppendExtensionData(value);
                    break;
                }
            }
        }
        if (value == null)
        {
            ProtoReader.NoteObject(value = new LorriTra.DataModel.GrindingOpponentsRandomDefinition(), source);
        }
        return value;
    }

    /// <summary>
    /// Writes a GrindingTactics: each member under its ProtoMember number, a member at its default
    /// value left out.
    /// </summary>
    private static void Write(LorriTra.DataModel.GrindingTactics obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(LorriTra.DataModel.GrindingTactics))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(LorriTra.DataModel.GrindingTactics), obj.GetType());
        }
        if (obj.grindingTacticsUseOneMatchDeal != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(obj.grindingTacticsUseOneMatchDeal, writer);
        }
        if (obj.grindingTacticsUseNormaMatch != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(obj.grindingTacticsUseNormaMatch, writer);
        }
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Merges one GrindingTactics message into value, or into a new one if it is null; unknown
    /// fields are kept.
    /// </summary>
    private static LorriTra.DataModel.GrindingTactics Read(LorriTra.DataModel.GrindingTactics value, ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            if (value == null)
            {
                ProtoReader.NoteObject(value = new LorriTra.DataModel.GrindingTactics(), source);
            }
            switch (fieldNumber)
            {
                case 1:
                {
                    value.grindingTacticsUseOneMatchDeal = source.ReadInt32();
                    break;
                }
                case 2:
                {
                    value.grindingTacticsUseNormaMatch = source.ReadInt32();
                    break;
                }
                default:
                {
                    source.AppendExtensionData(value);
                    break;
                }
            }
        }
        if (value == null)
        {
            ProtoReader.NoteObject(value = new LorriTra.DataModel.GrindingTactics(), source);
        }
        return value;
    }

    /// <summary>
    /// Writes a GroupNamesConfiguration: each member under its ProtoMember number, a member at its
    /// default value left out.
    /// </summary>
    private static void Write(LorriTra.DataModel.GroupNamesConfiguration obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(LorriTra.DataModel.GroupNamesConfiguration))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(LorriTra.DataModel.GroupNamesConfiguration), obj.GetType());
        }
        // A maxIndex of 0 is not written. The reader then finds no field 1 and keeps its starting
        // value.
        if (obj.maxIndex != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(obj.maxIndex, writer);
        }
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Merges one GroupNamesConfiguration message into value, or into a new one if it is null;
    /// unknown fields are kept.
    /// </summary>
    private static LorriTra.DataModel.GroupNamesConfiguration Read(LorriTra.DataModel.GroupNamesConfiguration value, ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            if (value == null)
            {
                ProtoReader.NoteObject(value = new LorriTra.DataModel.GroupNamesConfiguration(), source);
            }
            switch (fieldNumber)
            {
                case 1:
                {
                    value.maxIndex = source.ReadInt32();
                    break;
                }
                default:
                {
                    source.AppendExtensionData(value);
                    break;
                }
            }
        }
        if (value == null)
        {
            ProtoReader.NoteObject(value = new LorriTra.DataModel.GroupNamesConfiguration(), source);
        }
        return value;
    }

    /// <summary>
    /// Writes a GroupPlayerResult: each member under its ProtoMember number, a member at its
    /// default value left out.
    /// </summary>
    private static void Write(LorriTra.DataModel.GroupPlayerResult obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(LorriTra.DataModel.GroupPlayerResult))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(LorriTra.DataModel.GroupPlayerResult), obj.GetType());
        }
        // A null playerId is left out entirely, and the counts below are still written.
        if (obj.playerId != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(obj.playerId, writer);
            Write(obj.playerId, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        // Counts use plain Variant, so a negative count takes ten bytes and 0 is carried only by
        // absence.
        if (obj.matchesWon != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(obj.matchesWon, writer);
        }
        if (obj.matchesLost != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32(obj.matchesLost, writer);
        }
        if (obj.setsWon != 0)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteInt32(obj.setsWon, writer);
        }
        if (obj.setsLost != 0)
        {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
            ProtoWriter.WriteInt32(obj.setsLost, writer);
        }
        if (obj.gamesWon != 0)
        {
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
            ProtoWriter.WriteInt32(obj.gamesWon, writer);
        }
        if (obj.gamesLost != 0)
        {
            ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
            ProtoWriter.WriteInt32(obj.gamesLost, writer);
        }
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Merges one GroupPlayerResult message into value, or into a new one if it is null; unknown
    /// fields are kept.
    /// </summary>
    private static LorriTra.DataModel.GroupPlayerResult Read(LorriTra.DataModel.GroupPlayerResult value, ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            if (value == null)
            {
                ProtoReader.NoteObject(value = new LorriTra.DataModel.GroupPlayerResult(), source);
            }
            switch (fieldNumber)
            {
                case 1:
                {
                    // StartSubItem reads the length prefix and limits the nested read to it.
                    // EndSubItem must follow with the same token to step past the sub-message.
                    SubItemToken token = ProtoReader.StartSubItem(source);
                    // The current playerId is passed in so the nested reader can merge into it.
                    // Only a non-null result replaces the member, so a present field never clears
                    // it.
                    LorriTra.DataModel.PlayerProfileId item = Read(value.playerId, source);
                    ProtoReader.EndSubItem(token, source);
                    if (item != null)
                    {
                        value.playerId = item;
                    }
                    break;
                }
                case 2:
                {
                    value.matchesWon = source.ReadInt32();
                    break;
                }
                case 3:
                {
                    value.matchesLost = source.ReadInt32();
                    break;
                }
                case 4:
                {
                    value.setsWon = source.ReadInt32();
                    break;
                }
                case 5:
                {
                    value.setsLost = source.ReadInt32();
                    break;
                }
                case 6:
                {
                    value.gamesWon = source.ReadInt32();
                    break;
                }
                case 7:
                {
                    value.gamesLost = source.ReadInt32();
                    break;
                }
                default:
                {
                    source.AppendExtensionData(value);
                    break;
                }
            }
        }
        // A zero-length result message still produces an instance, so list entries filled from
        // this method are never null.
        if (value == null)
        {
            ProtoReader.NoteObject(value = new LorriTra.DataModel.GroupPlayerResult(), source);
        }
        return value;
    }

    /// <summary>
    /// Writes a GroupPlayerResults: each member under its ProtoMember number, a member at its
    /// default value left out.
    /// </summary>
    private static void Write(LorriTra.DataModel.GroupPlayerResults obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(LorriTra.DataModel.GroupPlayerResults))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(LorriTra.DataModel.GroupPlayerResults), obj.GetType());
        }
        // A null or "" groupNameId is left out; the reader then keeps whatever value it already
        // had.
        if (obj.groupNameId != null && obj.groupNameId != "")
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            ProtoWriter.WriteString(obj.groupNameId, writer);
        }
        if (obj.results != null)
        {
            // Each result goes under its own field 2 header. Every item must be non-null, because
            // Write(GroupPlayerResult) calls GetType on it first.
            foreach (LorriTra.DataModel.GroupPlayerResult item in obj.results)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Merges one GroupPlayerResults message into value, or into a new one if it is null; unknown
    /// fields are kept.
    /// </summary>
    private static LorriTra.DataModel.GroupPlayerResults Read(LorriTra.DataModel.GroupPlayerResults value, ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            if (value == null)
            {
                ProtoReader.NoteObject(value = new LorriTra.DataModel.GroupPlayerResults(), source);
            }
            switch (fieldNumber)
            {
                case 1:
                {
                    // Only a non-null string replaces groupNameId. When field 1 is absent, the
                    // previous value stays.
                    string text = source.ReadString();
                    if (text != null)
                    {
                        value.groupNameId = text;
                    }
                    break;
                }
                case 2:
                {
                    // The list comes from the instance, so results must be non-null on a new
                    // GroupPlayerResults. Entries are appended, so merging into an object that
                    // already has results adds to them.
                    List<LorriTra.DataModel.GroupPlayerResult> list = value.results;
                    int field = source.FieldNumber;
                    do
                    {
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        // Each element is read with null, so it always gets its own new instance
                        // and two entries are never merged. Read(GroupPlayerResult) never returns
                        // null, so no null entry is added.
                        list.Add(Read((LorriTra.DataModel.GroupPlayerResult)null, source));
                        ProtoReader.EndSubItem(token, source);
                    }
                    while (source.TryReadFieldHeader(field));
                    break;
                }
                default:
                {
                    source.AppendExtensionData(value);
                    break;
                }
            }
        }
        if (value == null)
        {
            ProtoReader.NoteObject(value = new LorriTra.DataModel.GroupPlayerResults(), source);
        }
        return value;
    }

    /// <summary>
    /// Writes a InGameEvent: each member under its ProtoMember number, a member at its default
    /// value left out.
    /// </summary>
    private static void Write(LorriTra.DataModel.InGameEvent obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(LorriTra.DataModel.InGameEvent))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(LorriTra.DataModel.InGameEvent), obj.GetType());
        }
        if (obj.definition != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(obj.definition, writer);
            Write(obj.definition, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        // Disappeared is the default status and is never written. A reader must start eventStatus
        // at Disappeared for an absent field 2 to round-trip.
        if (obj.eventStatus != LorriTra.DataModel.InGameEventStatus.Disappeared)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32((int)obj.eventStatus, writer);
        }
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Merges one InGameEvent message into value, or into a new one if it is null; unknown fields
    /// are kept.
    /// </summary>
    private static LorriTra.DataModel.InGameEvent Read(LorriTra.DataModel.InGameEvent value, ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            if (value == null)
            {
                ProtoReader.NoteObject(value = new LorriTra.DataModel.InGameEvent(), source);
            }
            switch (fieldNumber)
            {
                case 1:
                {
                    SubItemToken token = ProtoReader.StartSubItem(source);
                    // The current definition is passed in so it can be merged into. A null result
                    // leaves the member unchanged.
                    LorriTra.DataModel.InGameEventConfiguration item = Read(value.definition, source);
                    ProtoReader.EndSubItem(token, source);
                    if (item != null)
                    {
                        value.definition = item;
                    }
                    break;
                }
                case 2:
                {
                    int number = source.ReadInt32();
                    // An undefined InGameEventStatus number throws, and that also aborts the read
                    // of every enclosing message.
                    if (!Enum.IsDefined(typeof(LorriTra.DataModel.InGameEventStatus), number))
                    {
                        source.ThrowEnumException(typeof(LorriTra.DataModel.InGameEventStatus), number);
                    }
                    value.eventStatus = (LorriTra.DataModel.InGameEventStatus)number;
                    break;
                }
                default:
                {
                    source.AppendExtensionData(value);
                    break;
                }
            }
        }
        if (value == null)
        {
            ProtoReader.NoteObject(value = new LorriTra.DataModel.InGameEvent(), source);
        }
        return value;
    }

    /// <summary>
    /// Writes a StatisticType on its own as field 1; the wire number is the member's value.
    /// </summary>
    private static void Write(LorriTra.DataModel.PlayerStatistic.StatisticType value, ProtoWriter writer)
    {
        // Unlike the member writers, this has no default check: field 1 is always written, Ace
        // included. A negative enum value would take ten bytes as plain Variant.
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32((int)value, writer);
    }
}
