/*
 * Records player activity as analytics events, with one static method per event: cloud save and
 * restore, auto-save, profile, interviews, career end, language and speed settings, content codes,
 * store restoration, achievements and in-game events. Each method packs its arguments into a new
 * list of EventParam name/value pairs, appends the common player details with
 * AddPlayerCommonParams, and passes the list to DorrobexEvent along with an EventName and the
 * constant 11. The in-game event methods for started, rating popup and rated also append
 * AddInGameEventStatistics after the common details, and gameCenterLoggedIn leaves the common
 * details out. The static m_StopWatch is state shared across calls: CloudRestoreStarted resets and
 * starts it, and the save-finished and restore-finished events read its elapsed time as a
 * duration.
 */
using System.Collections.Generic;
using ProtoBuf;
using Facebook.Unity;

namespace LorriTra
{
    public partial class AppAnalytics
    {
        #region Cloud
		//CloudSaveFinished
        public static void CloudSaveFinished(string cloudSaveSource, string cloudSaveResult)
        {
			// Each event builds its own list first, appends the common player details, and then
			// sends the event. The common details must be added before the DorrobexEvent call,
			// because the list is passed as it stands at that point.
			List<EventParam> eventparams = new List<EventParam> {
				new EventParam(ParamName.cloudSaveSource, cloudSaveSource),
				new EventParam(ParamName.cloudSaveResult, cloudSaveResult),
				new EventParam(ParamName.cloudSaveDuration, m_StopWatch.Elapsed.TotalSeconds),
				new EventParam(ParamName.cloudSavePlatform, PersistentData.Instance.LastCloudPlatform.ToString())
			};
			// The common details are appended after the event's own pairs, so in the list that is
			// sent the event-specific parameters come first. The duration above is m_StopWatch's
			// elapsed time in seconds as a double, read while this list was built; in this file
			// only CloudRestoreStarted resets and starts that stopwatch, so the value runs from
			// whenever it was last restarted.
			AddPlayerCommonParams(eventparams);
			// Every event in this file passes the same third argument, 11, to DorrobexEvent.
			DorrobexEvent (EventName.cloudSaveFinished, eventparams, 11);
        }
		//CloudRestorePopupDisplayed
		public static void CloudRestorePopupDisplayed(string cloudRestoreSource)
		{
			// The platform is read from PersistentData.Instance and turned into text with ToString
			// when this method runs, so it reflects whatever LastCloudPlatform holds at that
			// moment.
			List<EventParam> eventparams = new List<EventParam> {
				new EventParam(ParamName.cloudRestoreSource, cloudRestoreSource),
				new EventParam(ParamName.cloudSavePlatform, PersistentData.Instance.LastCloudPlatform.ToString())
			};
			AddPlayerCommonParams(eventparams);
			// Showing the restore popup does not touch m_StopWatch, so it has no effect on the
			// durations reported later.
			DorrobexEvent (EventName.cloudRestorePopupDisplayed, eventparams, 11);
		}
		//CloudRestoreStarted
        public static void CloudRestoreStarted(string cloudRestoreSource)
        {
			// Start timer
			m_StopWatch.Reset ();
			// Reset before Start sets the elapsed time to zero. Start alone would resume from the
			// previous total, so a second restore would report a duration that also covers the
			// earlier one.
			m_StopWatch.Start ();
			// The timer starts before the event is built and sent, so time spent in
			// AddPlayerCommonParams and DorrobexEvent counts toward the restore duration.
			List<EventParam> eventparams = new List<EventParam> {
				new EventParam(ParamName.cloudRestoreSource, cloudRestoreSource),
				new EventParam(ParamName.cloudSavePlatform, PersistentData.Instance.LastCloudPlatform.ToString())
			};
			AddPlayerCommonParams(eventparams);
			DorrobexEvent (EventName.cloudRestoreStarted, eventparams, 11);
        }
		//CloudRestoreFinished
        public static void CloudRestoreFinished(string cloudRestoreSource, string cloudRestoreResult)
        {
			// Elapsed is read while the stopwatch is still running, because nothing in this file
			// stops it. The result is the seconds since CloudRestoreStarted as a double; for
			// example, a finish call 3.25 seconds after the start reports 3.25.
			List<EventParam> eventparams = new List<EventParam> {
				new EventParam(ParamName.cloudRestoreSource, cloudRestoreSource),
				new EventParam(ParamName.cloudRestoreResult, cloudRestoreResult),
				new EventParam(ParamName.cloudRestoreDuration, m_StopWatch.Elapsed.TotalSeconds),
				new EventParam(ParamName.cloudSavePlatform, PersistentData.Instance.LastCloudPlatform.ToString())
			};
			// The list now holds four restore-specific pairs followed by the common player
			// details.
			AddPlayerCommonParams(eventparams);
			DorrobexEvent (EventName.cloudRestoreFinished, eventparams, 11);
        }
		//FbAutoSaveConflictPopupDisplayed
        public static void FbAutoSaveConflictPopupDisplayed(string cloudSaveDate, string cloudSaveWeek, string cloudSaveSeason, string cloudSaveCareer)
        {
			// The advancement value packs career, season and week into one string in that order,
			// although the arguments arrive as date, week, season, career. For career "2", season
			// "3" and week "14" it becomes "C2S3W14". A null part concatenates as empty text, so a
			// null week gives "C2S3W".
			List<EventParam> eventparams = new List<EventParam> {
				new EventParam(ParamName.cloudSaveDate, cloudSaveDate),
				new EventParam(ParamName.cloudSaveAdvancement, "C"+cloudSaveCareer+"S"+cloudSaveSeason+"W"+cloudSaveWeek)
			};
			AddPlayerCommonParams(eventparams);
			// Unlike the other cloud events, this conflict event sends no cloud platform
			// parameter.
			DorrobexEvent (EventName.fbAutoSaveConflictPopupDisplayed, eventparams, 11);
        }
        #endregion

		//FbAutoSaveStateChanged
		public static void FbAutoSaveStateChanged(string fbAutoSaveStateOld, string fbAutoSaveStateNew, string fbAutoSaveTriggerSource) {
			// Old and new states go as separate parameters so that one event records the
			// transition. Nothing here checks that they differ, so equal values still produce an
			// event.
			List<EventParam> eventparams = new List<EventParam> {
				new EventParam(ParamName.fbAutoSaveStateOld, fbAutoSaveStateOld),
				new EventParam(ParamName.fbAutoSaveStateNew, fbAutoSaveStateNew),
				new EventParam(ParamName.fbAutoSaveTriggerSource, fbAutoSaveTriggerSource)
			};
			AddPlayerCommonParams(eventparams);
			DorrobexEvent (EventName.fbAutoSaveStateChanged, eventparams, 11);
		}
		//FbAutoSavePopupDisplayed
		public static void FbAutoSavePopupDisplayed(string fbAutoSaveState, string fbAutoSaveTriggerSource) {
			// Only the current state and its trigger source are sent; the state strings pass
			// through unchanged.
			List<EventParam> eventparams = new List<EventParam> {
				new EventParam(ParamName.fbAutoSaveState, fbAutoSaveState),
				new EventParam(ParamName.fbAutoSaveTriggerSource, fbAutoSaveTriggerSource)
			};
			AddPlayerCommonParams(eventparams);
			DorrobexEvent (EventName.fbAutoSavePopupDisplayed, eventparams, 11);
		}

		//PlayerProfileScreenDisplayed
		public static void PlayerProfileScreenDisplayed(string playerProfileTriggerSource, string playerProfileTab) {
			// The tab goes under ParamName.playerProfileTab, the same name
			// playerProfileTabDisplayed uses, so screen and tab events can be matched on it.
			List<EventParam> eventparams = new List<EventParam> {
				new EventParam(ParamName.playerProfileTriggerSource, playerProfileTriggerSource),
				new EventParam(ParamName.playerProfileTab, playerProfileTab)
			};
			AddPlayerCommonParams(eventparams);
			DorrobexEvent (EventName.playerProfileScreenDisplayed, eventparams, 11);
		}
		//playerProfileTabDisplayed
		public static void playerProfileTabDisplayed(string playerProfileTab) {
			// Only the tab is sent, with no trigger source, unlike PlayerProfileScreenDisplayed.
			List<EventParam> eventparams = new List<EventParam> {
				new EventParam(ParamName.playerProfileTab, playerProfileTab)
			};
			AddPlayerCommonParams(eventparams);
			DorrobexEvent (EventName.playerProfileTabDisplayed, eventparams, 11);
		}
		//UniqueBonusScreenPopupDisplayed
		public static void UniqueBonusScreenPopupDisplayed(float totalTennisLevelBonus) {
			// The bonus reaches EventParam as the float the caller supplied; no rounding or
			// scaling happens here.
			List<EventParam> eventparams = new List<EventParam> {
				new EventParam(ParamName.totalTennisLevelBonus, totalTennisLevelBonus)
			};
			AddPlayerCommonParams(eventparams);
			DorrobexEvent (EventName.uniqueBonusScreenPopupDisplayed, eventparams, 11);
		}
		//InterviewScreenDisplayed
		public static void InterviewScreenDisplayed(string interviewEvent) {
			List<EventParam> eventparams = new List<EventParam> {
				new EventParam(ParamName.interviewEvent, interviewEvent)
			};
			AddPlayerCommonParams(eventparams);
			DorrobexEvent (EventName.interviewScreenDisplayed, eventparams, 11);
		}
		//InterviewCoverScreenDisplayed
		public static void InterviewCoverScreenDisplayed(int coverId, string interviewEvent) {
			// coverId is an int, sent under the same ParamName.coverId that InterviewCoverShared
			// uses, so display and share events can be paired by cover and interview event.
			List<EventParam> eventparams = new List<EventParam> {
				new EventParam(ParamName.coverId, coverId),
				new EventParam(ParamName.interviewEvent, interviewEvent)
			};
			AddPlayerCommonParams(eventparams);
			DorrobexEvent (EventName.interviewCoverScreenDisplayed, eventparams, 11);
		}
		//InterviewCoverShared
		public static void InterviewCoverShared(int coverId, string interviewEvent, string socialNetwork, string shareResult) {
			// The social network and share result are free strings, and nothing here limits their
			// values.
			List<EventParam> eventparams = new List<EventParam> {
				new EventParam(ParamName.coverId, coverId),
				new EventParam(ParamName.interviewEvent, interviewEvent),
				new EventParam(ParamName.socialNetwork, socialNetwork),
				new EventParam(ParamName.shareResult, shareResult)
			};
			AddPlayerCommonParams(eventparams);
			DorrobexEvent (EventName.interviewCoverShared, eventparams, 11);
		}
		//EndOfCareerScreenDisplayed
		public static void EndOfCareerScreenDisplayed(string endOfCareerSource, string endOfCareerStatus) {
			// EndOfCareerScreenDisplayed and PlayerRetired send the same two parameters; only the
			// EventName tells them apart.
			List<EventParam> eventparams = new List<EventParam> {
				new EventParam(ParamName.endOfCareerSource, endOfCareerSource),
				new EventParam(ParamName.endOfCareerStatus, endOfCareerStatus)
			};
			AddPlayerCommonParams(eventparams);
			DorrobexEvent (EventName.endOfCareerScreenDisplayed, eventparams, 11);
		}
		//PlayerRetired
		public static void PlayerRetired(string endOfCareerSource, string endOfCareerStatus) {
			// The same source and status names as the end-of-career screen event are reused here.
			List<EventParam> eventparams = new List<EventParam> {
				new EventParam(ParamName.endOfCareerSource, endOfCareerSource),
				new EventParam(ParamName.endOfCareerStatus, endOfCareerStatus)
			};
			AddPlayerCommonParams(eventparams);
			DorrobexEvent (EventName.playerRetired, eventparams, 11);
		}

		// HallOfFameScreenDisplayed:
		public static void HallOfFameScreenDisplayed(string hallOfFameScreenDisplayedSource)
		{
			// The only parameter is the source that opened the screen.
			List<EventParam> eventparams = new List<EventParam> {
				new EventParam(ParamName.hallOfFameScreenDisplayedSource, hallOfFameScreenDisplayedSource)
			};
			AddPlayerCommonParams(eventparams);
			DorrobexEvent (EventName.hallOfFameScreenDisplayed, eventparams, 11);
		}
		// careerStartOverScreenDisplayed
		public static void CareerStartOverScreenDisplayed(string careerStartOverSource)
		{
			// The source is sent under ParamName.careerStartOverSource; CareerStartedOver sends no
			// source of its own.
			List<EventParam> eventparams = new List<EventParam> {
				new EventParam(ParamName.careerStartOverSource, careerStartOverSource)
			};
			AddPlayerCommonParams(eventparams);
			DorrobexEvent (EventName.careerStartOverScreenDisplayed, eventparams, 11);
		}
		// careerStartedOver
		public static void CareerStartedOver()
		{
			// The list starts empty, so this event carries only the common player details.
			List<EventParam> eventparams = new List<EventParam> {
			};
			AddPlayerCommonParams(eventparams);
			DorrobexEvent (EventName.careerStartedOver, eventparams, 11);
		}
		// RankingModeChosen:
		public static void RankingModeChosen(string rankingMode)
		{
			// The ranking mode string is sent exactly as given.
			List<EventParam> eventparams = new List<EventParam> {
				new EventParam(ParamName.rankingMode, rankingMode)
			};
			AddPlayerCommonParams(eventparams);
			DorrobexEvent (EventName.rankingModeChosen, eventparams, 11);
		}
		// GameLanguagePopupDisplayed:
		public static void GameLanguagePopupDisplayed(string changeLanguagePopupTriggerSource, string currentLanguage)
		{
			// currentLanguage uses the same ParamName as in GameLanguageUpdated, while the trigger
			// source appears only on the popup event.
			List<EventParam> eventparams = new List<EventParam> {
				new EventParam(ParamName.changeLanguagePopupTriggerSource, changeLanguagePopupTriggerSource),
				new EventParam(ParamName.currentLanguage, currentLanguage)
			};
			AddPlayerCommonParams(eventparams);
			DorrobexEvent (EventName.gameLanguagePopupDisplayed, eventparams, 11);
		}
		// GameLanguageUpdated:
		public static void GameLanguageUpdated(string previousLanguage, string currentLanguage)
		{
			// The previous and current languages are both sent, so the change is visible in one
			// event; equal values are not filtered out.
			List<EventParam> eventparams = new List<EventParam> {
				new EventParam(ParamName.previousLanguage, previousLanguage),
				new EventParam(ParamName.currentLanguage, currentLanguage)
			};
			AddPlayerCommonParams(eventparams);
			DorrobexEvent (EventName.gameLanguageUpdated, eventparams, 11);
		}
		// UnitSpeedUpdated
		public static void UnitSpeedUpdated(string newUnitSpeed)
		{
			// The argument is named newUnitSpeed but goes out under ParamName.unitSpeed.
			List<EventParam> eventparams = new List<EventParam> {
				new EventParam(ParamName.unitSpeed, newUnitSpeed)
			};
			AddPlayerCommonParams(eventparams);
			DorrobexEvent (EventName.unitSpeedUpdated, eventparams, 11);
		}
		// fbLikePopupDisplayed
		public static void fbLikePopupDisplayed(string fbLikePopupTriggerSource)
		{
			// The three Facebook like events share ParamName.fbLikePopupTriggerSource, so they can
			// be linked by the source that started the flow.
			List<EventParam> eventparams = new List<EventParam> {
				new EventParam(ParamName.fbLikePopupTriggerSource, fbLikePopupTriggerSource)
			};
			AddPlayerCommonParams(eventparams);
			DorrobexEvent (EventName.fbLikePopupDisplayed, eventparams, 11);
		}
		// fbLikeWelcomeToFBCommunityPopup
		public static void fbLikeWelcomeToFBCommunityPopup(string fbLikePopupTriggerSource)
		{
			// Same single parameter as fbLikePopupDisplayed; only the EventName differs.
			List<EventParam> eventparams = new List<EventParam> {
				new EventParam(ParamName.fbLikePopupTriggerSource, fbLikePopupTriggerSource)
			};
			AddPlayerCommonParams(eventparams);
			DorrobexEvent (EventName.fbLikeWelcomeToFBCommunityPopup, eventparams, 11);
		}
		// fbLikeButtonClicked
		public static void fbLikeButtonClicked(string fbLikePopupTriggerSource)
		{
			// Same single parameter as the two popup events above.
			List<EventParam> eventparams = new List<EventParam> {
				new EventParam(ParamName.fbLikePopupTriggerSource, fbLikePopupTriggerSource)
			};
			AddPlayerCommonParams(eventparams);
			DorrobexEvent (EventName.fbLikeButtonClicked, eventparams, 11);
		}
		// simulationSpeedChanged
		public static void simulationSpeedChanged(string simulationSpeedChangedSource, string currentSimulationSpeed, string previousSimulationSpeed)
		{
			// Both speeds are passed as text, so no numeric comparison or check that they differ
			// is done here.
			List<EventParam> eventparams = new List<EventParam> {
				new EventParam(ParamName.simulationSpeedChangedSource, simulationSpeedChangedSource),
				new EventParam(ParamName.currentSimulationSpeed, currentSimulationSpeed),
				new EventParam(ParamName.previousSimulationSpeed, previousSimulationSpeed)
			};
			AddPlayerCommonParams(eventparams);
			DorrobexEvent (EventName.simulationSpeedChanged, eventparams, 11);
		}
		// gameSaveUploadPopupDisplayed
		public static void gameSaveUploadPopupDisplayed(string gameSaveTriggerSource, string advertisingId, bool gameSaveUploadAvailable)
		{
			// gameSaveUploadAvailable is passed to EventParam as a bool, not as text.
			List<EventParam> eventparams = new List<EventParam> {
				new EventParam(ParamName.gameSaveTriggerSource, gameSaveTriggerSource),
				new EventParam(ParamName.advertisingId, advertisingId),
				new EventParam(ParamName.gameSaveUploadAvailable, gameSaveUploadAvailable)
			};
			AddPlayerCommonParams(eventparams);
			DorrobexEvent (EventName.gameSaveUploadPopupDisplayed, eventparams, 11);
		}
		// gameSaveUploadStarted
		public static void gameSaveUploadStarted(string gameSaveTriggerSource, string advertisingId)
		{
			// The same trigger source and advertising id as the popup event are sent, so the
			// upload steps can be linked.
			List<EventParam> eventparams = new List<EventParam> {
				new EventParam(ParamName.gameSaveTriggerSource, gameSaveTriggerSource),
				new EventParam(ParamName.advertisingId, advertisingId)
			};
			AddPlayerCommonParams(eventparams);
			DorrobexEvent (EventName.gameSaveUploadStarted, eventparams, 11);
		}
		// gameSaveUploadFinished
		public static void gameSaveUploadFinished(string gameSaveTriggerSource, string gameSaveSentResult, string advertisingId)
		{
			// The advertising id is sent with each of the three upload events; here it follows the
			// result.
			List<EventParam> eventparams = new List<EventParam> {
				new EventParam(ParamName.gameSaveTriggerSource, gameSaveTriggerSource),
				new EventParam(ParamName.gameSaveSentResult, gameSaveSentResult),
				new EventParam(ParamName.advertisingId, advertisingId)
			};
			AddPlayerCommonParams(eventparams);
			DorrobexEvent (EventName.gameSaveUploadFinished, eventparams, 11);
		}
		//temporaryContentPopupDisplayed
		public static void temporaryContentPopupDisplayed(string tempContentPopupDisplayedTriggerSource, string tempContentType, string tempContentCampaignId, int tempContentRemainingTime, int tempContentRemainingTimePercent, int tempContentTotalTime, string deepLinkingSource, string afCampaign, string afMediaSource, string afDeepLinkHost)
		{
			// All ten values are taken as the caller supplies them. The three integer times are
			// not derived or cross-checked here, so a remaining-time percent that matches the
			// remaining and total times depends on the caller.
			List<EventParam> eventparams = new List<EventParam> {
				new EventParam(ParamName.tempContentPopupDisplayedTriggerSource, tempContentPopupDisplayedTriggerSource),
				new EventParam(ParamName.tempContentType, tempContentType),
				new EventParam(ParamName.tempContentCampaignId, tempContentCampaignId),
				new EventParam(ParamName.tempContentRemainingTime, tempContentRemainingTime),
				new EventParam(ParamName.tempContentRemainingTimePercent, tempContentRemainingTimePercent),
				new EventParam(ParamName.tempContentTotalTime, tempContentTotalTime),
				new EventParam(ParamName.deepLinkingSource, deepLinkingSource),
				new EventParam(ParamName.afCampaign, afCampaign),
				new EventParam(ParamName.afMediaSource, afMediaSource),
				new EventParam(ParamName.afDeepLinkHost, afDeepLinkHost)
			};
			AddPlayerCommonParams(eventparams);
			DorrobexEvent (EventName.temporaryContentPopupDisplayed, eventparams, 11);
		}
		//contentCodeStarted
		public static void contentCodeStarted(string contentCodeSource)
		{
			// Only the source is known when entry starts; code and type are added by the later
			// popup and finished events.
			List<EventParam> eventparams = new List<EventParam> {
				new EventParam(ParamName.contentCodeSource, contentCodeSource)
			};
			AddPlayerCommonParams(eventparams);
			DorrobexEvent (EventName.contentCodeStarted, eventparams, 11);
		}
		//contentCodePopupDisplayed
		public static void contentCodePopupDisplayed(string contentCode, string contentCodeSource, string contentCodeType, string contentCodeResult)
		{
			// The result parameter appears only on this popup event; contentCodeFinished sends
			// code, source and type without it.
			List<EventParam> eventparams = new List<EventParam> {
				new EventParam(ParamName.contentCode, contentCode),
				new EventParam(ParamName.contentCodeSource, contentCodeSource),
				new EventParam(ParamName.contentCodeType, contentCodeType),
				new EventParam(ParamName.contentCodeResult, contentCodeResult)
			};
			AddPlayerCommonParams(eventparams);
			DorrobexEvent (EventName.contentCodePopupDisplayed, eventparams, 11);
		}
		//contentCodeFinished
		public static void contentCodeFinished(string contentCode, string contentCodeSource, string contentCodeType)
		{
			// Same three pairs as the popup event, minus the result.
			List<EventParam> eventparams = new List<EventParam> {
				new EventParam(ParamName.contentCode, contentCode),
				new EventParam(ParamName.contentCodeSource, contentCodeSource),
				new EventParam(ParamName.contentCodeType, contentCodeType)
			};
			AddPlayerCommonParams(eventparams);
			DorrobexEvent (EventName.contentCodeFinished, eventparams, 11);
		}
		//gameCenterOpened
		public static void gameCenterOpened(string gameCenterPlatform, string gameCenterTriggerSource, string gameCenterType)
		{
			// Platform, trigger source and type are sent as given; the same three names reappear
			// in gameCenterLoggedIn.
			List<EventParam> eventparams = new List<EventParam> {
				new EventParam(ParamName.gameCenterPlatform, gameCenterPlatform),
				new EventParam(ParamName.gameCenterTriggerSource, gameCenterTriggerSource),
				new EventParam(ParamName.gameCenterType, gameCenterType)
			};
			AddPlayerCommonParams(eventparams);
			DorrobexEvent (EventName.gameCenterOpened, eventparams, 11);
		}
		//gameCenterLoggedIn
		public static void gameCenterLoggedIn(string gameCenterPlatform, string gameCenterTriggerSource, string gameCenterType, bool gameCenterLoggedIn)
		{
			// Inside this method the name gameCenterLoggedIn refers to the bool parameter, which
			// hides the method's own name.
			List<EventParam> eventparams = new List<EventParam> {
				new EventParam(ParamName.gameCenterPlatform, gameCenterPlatform),
				new EventParam(ParamName.gameCenterTriggerSource, gameCenterTriggerSource),
				new EventParam(ParamName.gameCenterType, gameCenterType),
				new EventParam(ParamName.gameCenterLoggedIn, gameCenterLoggedIn)
			};
			// AddPlayerCommonParams is not called before this send, so the event carries only its
			// four own parameters.
			DorrobexEvent (EventName.gameCenterLoggedIn, eventparams, 11);
		}
		//settingsScreenDisplayed
		public static void settingsScreenDisplayed(string settingsScreenDisplayedSource, string settingsScreenTab, string settingsScreenIGNotif)
		{
			// The three settings values are sent as given, in the order source, tab,
			// settingsScreenIGNotif.
			List<EventParam> eventparams = new List<EventParam> {
				new EventParam(ParamName.settingsScreenDisplayedSource, settingsScreenDisplayedSource),
				new EventParam(ParamName.settingsScreenTab, settingsScreenTab),
				new EventParam(ParamName.settingsScreenIGNotif, settingsScreenIGNotif)
			};
			AddPlayerCommonParams(eventparams);
			DorrobexEvent (EventName.settingsScreenDisplayed, eventparams, 11);
		}
		//iapPromotionPurchaseConfirmPopupDisplayed
		public static void iapPromotionPurchaseConfirmPopupDisplayed(string iapPromotionPurchaseConfirmTriggerSource)
		{
			// The only parameter is the trigger source for the confirmation popup.
			List<EventParam> eventparams = new List<EventParam> {
				new EventParam(ParamName.iapPromotionPurchaseConfirmTriggerSource, iapPromotionPurchaseConfirmTriggerSource)
			};
			AddPlayerCommonParams(eventparams);
			DorrobexEvent (EventName.iapPromotionPurchaseConfirmPopupDisplayed, eventparams, 11);
		}
		//storePurchaseRestorationStarted
		public static void storePurchaseRestorationStarted(string storePurchaseRestorationTriggerSource, string storePurchaseRestorationPlatform)
		{
			// Source and platform are sent under the same names that
			// storePurchaseRestorationPopupDisplayed uses.
			List<EventParam> eventparams = new List<EventParam> {
				new EventParam(ParamName.storePurchaseRestorationTriggerSource, storePurchaseRestorationTriggerSource),
				new EventParam(ParamName.storePurchaseRestorationPlatform, storePurchaseRestorationPlatform)
			};
			AddPlayerCommonParams(eventparams);
			DorrobexEvent (EventName.storePurchaseRestorationStarted, eventparams, 11);
		}
		//storePurchaseRestorationPopupDisplayed
		public static void storePurchaseRestorationPopupDisplayed(string storePurchaseRestorationTriggerSource, string storePurchaseRestorationPlatform, string itemId)
		{
			// itemId is sent only on the popup event, not when restoration starts.
			List<EventParam> eventparams = new List<EventParam> {
				new EventParam(ParamName.storePurchaseRestorationTriggerSource, storePurchaseRestorationTriggerSource),
				new EventParam(ParamName.storePurchaseRestorationPlatform, storePurchaseRestorationPlatform),
				new EventParam(ParamName.itemId, itemId)
			};
			AddPlayerCommonParams(eventparams);
			DorrobexEvent (EventName.storePurchaseRestorationPopupDisplayed, eventparams, 11);
		}
		//achievementCompleted
		public static void achievementCompleted(string achievementId, int achievementLevel, string achievementCompleteSource)
		{
			// achievementLevel is an int; the completion source is sent here but not on the reward
			// event.
			List<EventParam> eventparams = new List<EventParam> {
				new EventParam(ParamName.achievementId, achievementId),
				new EventParam(ParamName.achievementLevel, achievementLevel),
				new EventParam(ParamName.achievementCompleteSource, achievementCompleteSource)
			};
			AddPlayerCommonParams(eventparams);
			DorrobexEvent (EventName.achievementCompleted, eventparams, 11);
		}
		//achievementRewardCollected
		public static void achievementRewardCollected(string achievementId, int achievementLevel)
		{
			// The id and level match achievementCompleted, so a reward can be paired with its
			// completion.
			List<EventParam> eventparams = new List<EventParam> {
				new EventParam(ParamName.achievementId, achievementId),
				new EventParam(ParamName.achievementLevel, achievementLevel)
			};
			AddPlayerCommonParams(eventparams);
			DorrobexEvent (EventName.achievementRewardCollected, eventparams, 11);
		}
		//inGameEventBundlePopupDisplayed
		public static void inGameEventBundlePopupDisplayed(string igEventId)
		{
			// The in-game bundle events share ParamName.igEventId, which links displayed, started
			// and finished.
			List<EventParam> eventparams = new List<EventParam> {
				new EventParam(ParamName.igEventId, igEventId)
			};
			AddPlayerCommonParams(eventparams);
			DorrobexEvent (EventName.inGameEventBundlePopupDisplayed, eventparams, 11);
		}
		//inGameEventBundlePopupStarted
		public static void inGameEventBundlePopupStarted(string igEventId)
		{
			// Same single parameter as the bundle popup event.
			List<EventParam> eventparams = new List<EventParam> {
				new EventParam(ParamName.igEventId, igEventId)
			};
			AddPlayerCommonParams(eventparams);
			DorrobexEvent (EventName.inGameEventBundlePopupStarted, eventparams, 11);
		}
		//inGameEventBundlePopupFinished
		public static void inGameEventBundlePopupFinished(string igEventId, bool downloadResult)
		{
			// downloadResult is passed to EventParam as a bool.
			List<EventParam> eventparams = new List<EventParam> {
				new EventParam(ParamName.igEventId, igEventId),
				new EventParam(ParamName.downloadResult, downloadResult)
			};
			AddPlayerCommonParams(eventparams);
			DorrobexEvent (EventName.inGameEventBundlePopupFinished, eventparams, 11);
		}
		//inGameEventStarted
		public static void inGameEventStarted(string igEventId)
		{
			// Besides the common details, this event also gets the in-game event statistics added
			// below.
			List<EventParam> eventparams = new List<EventParam> {
				new EventParam(ParamName.igEventId, igEventId)
			};
			AddPlayerCommonParams(eventparams);
			// The statistics are appended after the common details, so they sit at the end of the
			// list. Every call in this file passes false as the second argument.
			AddInGameEventStatistics(eventparams, false);
			DorrobexEvent (EventName.inGameEventStarted, eventparams, 11);
		}
		//inGameEventRatingPopupDisplayed
		public static void inGameEventRatingPopupDisplayed(string igEventId, int nbDisplayed)
		{
			// nbDisplayed is an int supplied by the caller; it is not counted here.
			List<EventParam> eventparams = new List<EventParam> {
				new EventParam(ParamName.igEventId, igEventId),
				new EventParam(ParamName.nbDisplayed, nbDisplayed)
			};
			AddPlayerCommonParams(eventparams);
			// Same order as inGameEventStarted: common details first, then statistics with false.
			AddInGameEventStatistics(eventparams, false);
			DorrobexEvent (EventName.inGameEventRatingPopupDisplayed, eventparams, 11);
		}
		//inGameEventRated
		public static void inGameEventRated(string igEventId, int igEventRating)
		{
			// The rating goes as an int with no range check here.
			List<EventParam> eventparams = new List<EventParam> {
				new EventParam(ParamName.igEventId, igEventId),
				new EventParam(ParamName.igEventRating, igEventRating)
			};
			AddPlayerCommonParams(eventparams);
			// Statistics are appended last, as in the other two in-game event methods that use
			// them.
			AddInGameEventStatistics(eventparams, false);
			DorrobexEvent (EventName.inGameEventRated, eventparams, 11);
		}
		//inGameEventCollectInfo
		public static void inGameEventCollectInfo(string igEventId, int igEventReputation, string igEventbestResult, int igEventBestResultNbTimes, int igEventNbAchievementsComplete, int igEventNbTournamentsPlayed, int igEventNbMatchesPlayed)
		{
			// This event does not call AddInGameEventStatistics; its figures come only from the
			// seven arguments the caller supplies.
			List<EventParam> eventparams = new List<EventParam> {
				new EventParam(ParamName.igEventId, igEventId),
				new EventParam(ParamName.igEventReputation, igEventReputation),
				new EventParam(ParamName.igEventbestResult, igEventbestResult),
				new EventParam(ParamName.igEventBestResultNbTimes, igEventBestResultNbTimes),
				new EventParam(ParamName.igEventNbAchievementsComplete, igEventNbAchievementsComplete),
				new EventParam(ParamName.igEventNbTournamentsPlayed, igEventNbTournamentsPlayed),
				new EventParam(ParamName.igEventNbMatchesPlayed, igEventNbMatchesPlayed)
			};
			AddPlayerCommonParams(eventparams);
			// The seven event-specific pairs precede the common player details in the list that is
			// sent.
			DorrobexEvent (EventName.inGameEventCollectInfo, eventparams, 11);
		}
    }
}
