/*
 * Declares the shared analytics state and lookup tables for the AppAnalytics partial class, and a
 * group of static methods that each report one in-game event. Every event method builds a list of
 * EventParam name/value pairs from its arguments, passes that list to AddPlayerCommonParams to add
 * player-wide data, and then hands it to DorrobexEvent with a bit mask of target platforms. All
 * the event methods here use the same mask: DeltaDNA, Facebook and Crashlytics. The static
 * dictionaries, flags, stopwatch and string tables are class-wide, so they are shared by every
 * caller across the partial class.
 */
using System;
using System.Collections.Generic;


namespace LorriTra
{
	public partial class AppAnalytics
	{
		/// <summary>
		/// One name/value pair for an event; the value is typed as object, so int, float and bool
		/// arguments are boxed when stored here.
		/// </summary>
		public class EventParam
		{
			public ParamName name;
			public System.Object paramValue;
			
			/// <summary>
			/// Stores both arguments as given with no checks, so a null string argument to any
			/// event method below ends up here as a null paramValue.
			/// </summary>
			public EventParam(ParamName m_Name, System.Object m_ParamValue)
			{
				name = m_Name;
				paramValue = m_ParamValue;
			}
		}

		// Account for multiple event dispatchers
		// Using flags makes it easy to send different events to different dispatchers
		public enum AnalyticsPlatform
		{
			/// <summary>
			/// Zero sets no bit, so a mask of None selects no dispatcher.
			/// </summary>
			None = 0,
			
			/// <summary>
			/// Each member is a distinct power of two (1, 2, 4, 8, 16), so members can be OR-ed
			/// into a mask and tested one bit at a time; all five together give 31.
			/// </summary>
			DeltaDNAAnalytics    = 1 << 0,
			FacebookAnalytics    = 1 << 1,
			AppsFlyerAnalytics	 = 1 << 2,
			CrashlyticsAnalytics = 1 << 3,
			AdjustAnalytics      = 1 << 4
		}

		/// <summary>
		/// These four lookup tables are static and start empty, and nothing in this file adds
		/// entries, so any lookup in them relies on being filled elsewhere in the class.
		/// </summary>
		public static Dictionary<ParamName, string> m_MatchParamNames = new Dictionary<ParamName, string>();
		public static Dictionary<EventName, string> m_MatchEventNames = new Dictionary<EventName, string>();
		
		/// <summary>
		/// A separate pair of event and parameter name tables for AppsFlyer, kept apart from the
		/// general pair above.
		/// </summary>
		public static Dictionary<ParamName, string> m_MatchParamNamesAppsFlyers = new Dictionary<ParamName, string>();
		public static Dictionary<EventName, string> m_MatchEventNamesAppsFlyers = new Dictionary<EventName, string>();
		
		/// <summary>
		/// Starts false; nothing in this file sets it.
		/// </summary>
		public static bool m_Initialized = false;

		/// <summary>
		/// Starts null, so any code that uses the stopwatch has to create it first or check for
		/// null.
		/// </summary>
		public static System.Diagnostics.Stopwatch m_StopWatch = null;

		/// <summary>
		/// Private static value shared across the whole partial class, starting at 0.
		/// </summary>
		private static float m_TennisLevelAnalytics = 0;



		#region Event Conversions
		
		/// <summary>
		/// readonly only stops the array reference from being replaced; the elements can still be
		/// overwritten at runtime.
		/// </summary>
		private static readonly String[] PlayerBackhandValues = { "1-Handed", "2-Handed" };
		private static readonly String[] PlayerGenderValues = { "MALE", "FEMALE" };
		private static readonly String[] PlayerMainhandValues = { "Right", "Left" };
		/// <summary>
		/// Public, unlike most of the tables here; index 0 holds "N/A", with "Friendly" at 1 and
		/// "Official" at 2.
		/// </summary>
		public static readonly String[] MatchTypeValues = { "N/A", "Friendly", "Official" };
		/// <summary>
		/// Entries are positional, so a new screen name has to be appended at the end; inserting
		/// one earlier shifts the position of every entry after it. Some of the later entries
		/// differ from earlier ones only in letter case (for example "temporaryContentPopup" and
		/// "TemporaryContentPopup"), so they are separate strings.
		/// </summary>
		private static readonly String[] ScreenNameValues = {
			// Begin: FTUE references naming, do not change order
			"Splash", "Loading - Init", "Create Player",
			"World Map", "World Map Tournament", "Settings", "Ranking", "Staff", "Training", "Tactics", "Tactics Popup", "Equipment", "Tournament Bracket",
			"Loading - Prematch", "PreMatch - Global", "PreMatch - Skills", "Skills Popup", "PreMatch - Tactics", "Match", "PostMatch",
			"EndOfTournament", "EndOfWeek", "EndOfSeason", "Level Up Popup", "Live Ops", "Bank", "Get More Energy Popup",
			"BankConfirmPopup", "MatchGetMoreEnergyPopup", "HittingPartners", "HittingPartners_Detail", "AppRating_VirtualRating", "AppRating_PostVirtualRating",
			// End: FTUE references naming, do not change order
			"DailyRewards", "Player Customization", "Tennis Club", "CalendarMainPage", "CalendarDetailsPage", "CalendarNarration", "SponsoredVideoPopup", "Starter Pack Popup",
			"Special Offer Popup", "Training Popup", "Tennis Club - Connection Lost", "AppRating",
			"NotEnoughSCPopup - Staff - TerminateContract",
			"NotEnoughSCPopup - Staff - ExtendContract",
			"NotEnoughSCPopup - Staff - Hire",
			"NotEnoughHCPopup - Staff",
			"NotEnoughSCPopup - Training",
			"NotEnoughHCPopup - Training",
			"NotEnoughSCPopup - Tactics",
			"NotEnoughSCPopup - TacticsPrematch",
			"NotEnoughSCPopup - EnergyPopup",
			"NotEnoughHCPopup - EnergyPopup - Massage",
			"NotEnoughHCPopup - EnergyPopup - Cryotherapy",
			"NotEnoughSCPopup",
			"NotEnoughHCPopup",
			"MatchFacts",
			"PlayerProfile",
			"BackupSavePopup",
			"ShareImage",
			"NewCareerFtue",
			"EditBaseInfoConfirmationPopup",
			"NPCRetirement",
			"BankErrorPopup",
			"BankRestorePopup",
			"NewTournamentCategoryUnlockedPopup",
			"FacebookLikePopup",
			"ChangeLanguage",
			"FacebookLikeSuccessPopup",
			"FollowUsOnInstagramPopup",
			"FUOINoConnectionPopup",
			"gameSaveUploadPopup_Loading",
			"gameSaveUploadPopup_Settings",
			"gameSaveUploadNotAvailablePopup",
			"TemporaryContentPopup",
			"CodeContentPopup",
			"CloudAutoSavePopup",
			"rankingModeSelectionScreen",
			"InterviewQuitConfirmationPopup",
			"FollowUsOnFacebookPopup", 
			"careerStartOverScreen",
			"temporaryContentPopup", // this screen name is deprecated, but may still remain in the old open popups list
			"contentCodePopup", // this screen name is deprecated, but may still remain in the old open popups list
			"contentCodePopupERROR", // this screen name is deprecated, but may still remain in the old open popups list
			"fbAutoSavePopup", // this screen name is deprecated, but may still remain in the old open popups list
			"fbAutoSaveConflictPopup", // this screen name is deprecated, but may still remain in the old open popups list
			"Settings_GameOptions",
			"Settings_GameSave",
			"Settings_CustomerSupport",
			"iapPromotionPurchaseConfirmPopup",
			"iapStorePurchaseRestorationPopup",
			"HallOfFame",
			"ChestInBankConfirmPopup",
			"InGameEventPopup",
			"LootPieceUnlocked",
			"TacticsSellingPopup",
			"discountHCPackPopup",
		};

		/// <summary>
		/// A public mutable list holding seven screens; any code can add or remove entries at
		/// runtime, and the change is seen by every reader because the list is static.
		/// </summary>
		public static List<ScreenName> m_IgnoredScreens = new List<ScreenName>() 
		{
			ScreenName.WorldMap,
			ScreenName.WorldMapTournament,
			ScreenName.Match,
			ScreenName.LoadingInit,
			ScreenName.LoadingPrematch,
			ScreenName.EndOfWeek,
			ScreenName.CalendarDetailsPage
		};
		
		/// <summary>
		/// Twenty-five step names, from "ftue_InitialLoading" to "ftue_No_Ftue"; as with the other
		/// value tables, changing the position of an entry changes which name is found at that
		/// position.
		/// </summary>
		private static readonly String[] StepNameValues = { "ftue_InitialLoading", "ftue_WM_WelcomePopup01", "ftue_WM_WelcomePopup02", "ftue_CreatePlayerScreen",
																"ftue_WM_GetAStaffPopup",
																"ftue_Staff_HireACoachPopup", "ftue_Staff_CoachDetailsPopup",
																"ftue_Staff_NegociationInProgress", "ftue_Staff_CoachHiredPopup",
																"ftue_Training_Start1stTrainingPopup", "ftue_Training_TrainingDetailsPopup",
																"ftue_Training_TrainingInProgress", "ftue_Training_TrainingCompletePopup",
																"ftue_WM_PushNotifAuthorizationPopup", "ftue_WM_1stTournamentChoicePopup", "ftue_WM_1stTournamentDetailsPopup",
																"ftue_TBracket_Play1stMatchPopup", "ftue_Prematch_LoadingStarted", "ftue_Match_1stMatchStarted",
																"ftue_Match_1stMatchTacticsTutorial", "ftue_PostMatch_1stMatchFinished", "ftue_WM_1stMatchCongratulationsPopup",
																"ftue_WM_TutorialCompleted", "ftue_Energy_Reload", "ftue_No_Ftue"};
		
		/// <summary>
		/// Public string tables with two and four entries, where each entry is read by its
		/// position.
		/// </summary>
		public static readonly String[] TacticsCraftingSourceValues = { "Tactics", "PostMatch" };
		public static readonly String[] SettingsScreenSourceValues = { "World Map", "Tab_GameOptions", "Tab_GameSave", "Tab_CustomerSupport" };

		#endregion








		#region Event class code
		/// <summary>
		/// Reports an item collected in an in-game event: five event fields come first, then the
		/// common player fields.
		/// </summary>
		public static void inGameEventItemsCollectInfo(string igEventId, string itemId, string itemName, int itemAmount, string igEventItemState)
		{
			List<EventParam> eventParams = new List<EventParam>() 
			{
				new EventParam(ParamName.igEventId,	igEventId),
				new EventParam(ParamName.itemId,	itemId),
				new EventParam(ParamName.itemName,	itemName),
				new EventParam(ParamName.itemAmount,	itemAmount),
				new EventParam(ParamName.igEventItemState,	igEventItemState)
			};
			
			// Common player data is appended after the event-specific params. It must run before
			// DorrobexEvent so the sent list already holds it.
			AddPlayerCommonParams (eventParams);
			
			// The mask is 1 | 2 | 8 = 11 (DeltaDNA, Facebook, Crashlytics). AppsFlyer (4) and
			// Adjust (16) are left out, as they are for every event in this file.
			DorrobexEvent(EventName.inGameEventItemsCollectInfo, eventParams, (uint)(AnalyticsPlatform.DeltaDNAAnalytics | AnalyticsPlatform.FacebookAnalytics | AnalyticsPlatform.CrashlyticsAnalytics));

		}

		/// <summary>
		/// Sends the same five item fields as inGameEventItemsCollectInfo, followed by five
		/// event-progress fields. igEventReputation is a float and is boxed inside EventParam like
		/// the int fields.
		/// </summary>
		public static void inGameEventItemsChangeState(string igEventId, string itemId, string itemName, int itemAmount, string igEventItemState,
			int nbTournamentsPlayed, float igEventReputation, string igEventbestResult, int igEventBestResultNbTimes, int igEventNbAchievementsComplete)
		{
			List<EventParam> eventParams = new List<EventParam>() 
			{
				new EventParam(ParamName.igEventId,	igEventId),
				new EventParam(ParamName.itemId,	itemId),
				new EventParam(ParamName.itemName,	itemName),
				new EventParam(ParamName.itemAmount,	itemAmount),
				new EventParam(ParamName.igEventItemState,	igEventItemState),
				new EventParam(ParamName.nbTournamentsPlayed,	nbTournamentsPlayed),
				new EventParam(ParamName.igEventReputation,	igEventReputation),
				new EventParam(ParamName.igEventbestResult,	igEventbestResult),
				new EventParam(ParamName.igEventBestResultNbTimes,	igEventBestResultNbTimes),
				new EventParam(ParamName.igEventNbAchievementsComplete,	igEventNbAchievementsComplete)
			};
			
			// Runs after the ten event fields are in place, so the common fields are appended
			// after them.
			AddPlayerCommonParams (eventParams);
			
			DorrobexEvent(EventName.inGameEventItemsChangeState, eventParams, (uint)(AnalyticsPlatform.DeltaDNAAnalytics | AnalyticsPlatform.FacebookAnalytics | AnalyticsPlatform.CrashlyticsAnalytics));

		}

		/// <summary>
		/// Reports the tactic-selling confirmation popup. tacticUnlocked is stored as a boxed bool,
		/// and the price comes as a currency string plus an int amount.
		/// </summary>
		public static void tacticSellingConfirmPopupDisplayed(string tacticSellingSource, string tacticId, string tacticName, bool tacticUnlocked, string tacticSellingPriceCur, int tacticSellingPrice, int nbTacticCopies)
		{
			List<EventParam> eventParams = new List<EventParam>() 
			{
				new EventParam(ParamName.tacticSellingSource,	tacticSellingSource),
				new EventParam(ParamName.tacticId,	tacticId),
				new EventParam(ParamName.tacticName,	tacticName),
				new EventParam(ParamName.tacticUnlocked,	tacticUnlocked),
				new EventParam(ParamName.tacticSellingPriceCur,	tacticSellingPriceCur),
				new EventParam(ParamName.tacticSellingPrice,	tacticSellingPrice),
				new EventParam(ParamName.nbTacticCopies,	nbTacticCopies)
			};
			
			AddPlayerCommonParams (eventParams);
			
			DorrobexEvent(EventName.tacticSellingConfirmPopupDisplayed, eventParams, (uint)(AnalyticsPlatform.DeltaDNAAnalytics | AnalyticsPlatform.FacebookAnalytics | AnalyticsPlatform.CrashlyticsAnalytics));

		}

		/// <summary>
		/// Extends the popup event's seven fields with nbTacticsSold and tacticsSellingButtonNb;
		/// the first seven parameters go in the same order as in
		/// tacticSellingConfirmPopupDisplayed.
		/// </summary>
		public static void tacticSold(string tacticSellingSource, string tacticId, string tacticName, bool tacticUnlocked, string tacticSellingPriceCur, int tacticSellingPrice, 
			int nbTacticCopies, int nbTacticsSold, int tacticsSellingButtonNb)
		{
			List<EventParam> eventParams = new List<EventParam>() 
			{
				new EventParam(ParamName.tacticSellingSource,	tacticSellingSource),
				new EventParam(ParamName.tacticId,	tacticId),
				new EventParam(ParamName.tacticName,	tacticName),
				new EventParam(ParamName.tacticUnlocked,	tacticUnlocked),
				new EventParam(ParamName.tacticSellingPriceCur,	tacticSellingPriceCur),
				new EventParam(ParamName.tacticSellingPrice,	tacticSellingPrice),
				new EventParam(ParamName.nbTacticCopies,	nbTacticCopies),
				new EventParam(ParamName.nbTacticsSold,	nbTacticsSold),
				new EventParam(ParamName.tacticsSellingButtonNb,	tacticsSellingButtonNb)
			};
			
			AddPlayerCommonParams (eventParams);
			
			DorrobexEvent(EventName.tacticSold, eventParams, (uint)(AnalyticsPlatform.DeltaDNAAnalytics | AnalyticsPlatform.FacebookAnalytics | AnalyticsPlatform.CrashlyticsAnalytics));

		}

		/// <summary>
		/// PlayerHelpers.GetSegmentationId() is called at send time, so segmentId holds whatever
		/// segment the player has when this method runs, not the one from when the offerwall
		/// opened.
		/// </summary>
		public static void offerwallLoadingDisplayed(string offerwallCampaignId)
		{
			List<EventParam> eventParams = new List<EventParam>() 
			{
				new EventParam(ParamName.offerwallCampaignId,	offerwallCampaignId),
				new EventParam(ParamName.segmentId,	PlayerHelpers.GetSegmentationId())
			};
			
			AddPlayerCommonParams (eventParams);
			
			DorrobexEvent(EventName.offerwallLoadingDisplayed, eventParams, (uint)(AnalyticsPlatform.DeltaDNAAnalytics | AnalyticsPlatform.FacebookAnalytics | AnalyticsPlatform.CrashlyticsAnalytics));

		}

		/// <summary>
		/// Fetches the segment again at send time, so it can differ from the value sent by
		/// offerwallLoadingDisplayed if the segment changed in between. offerwallLoadingTime is
		/// passed through as given.
		/// </summary>
		public static void offerwallDisplayed(string offerwallCampaignId, float offerwallLoadingTime)
		{
			List<EventParam> eventParams = new List<EventParam>() 
			{
				new EventParam(ParamName.offerwallCampaignId,	offerwallCampaignId),
				new EventParam(ParamName.segmentId,	PlayerHelpers.GetSegmentationId()),
				new EventParam(ParamName.offerwallLoadingTime,	offerwallLoadingTime)
			};
			
			AddPlayerCommonParams (eventParams);
			
			DorrobexEvent(EventName.offerwallDisplayed, eventParams, (uint)(AnalyticsPlatform.DeltaDNAAnalytics | AnalyticsPlatform.FacebookAnalytics | AnalyticsPlatform.CrashlyticsAnalytics));

		}

		/// <summary>
		/// Reports one offerwall reward. The currentType argument goes under ParamName.currentType,
		/// next to the amount, the maximum and the allCollected flag.
		/// </summary>
		public static void offerwallRewardCollected(string offerwallCampaignId, string offerwallOfferId, string currentType, int currencyAmount, int currencyMax, bool allCollected)
		{
			List<EventParam> eventParams = new List<EventParam>() 
			{
				new EventParam(ParamName.offerwallCampaignId,	offerwallCampaignId),
				new EventParam(ParamName.offerwallOfferId,	offerwallOfferId),
				new EventParam(ParamName.segmentId,	PlayerHelpers.GetSegmentationId()),
				new EventParam(ParamName.currentType,	currentType),
				new EventParam(ParamName.currencyAmount,	currencyAmount),
				new EventParam(ParamName.currencyMax,	currencyMax),
				new EventParam(ParamName.allCollected,	allCollected)
			};
			
			AddPlayerCommonParams (eventParams);
			
			DorrobexEvent(EventName.offerwallRewardCollected, eventParams, (uint)(AnalyticsPlatform.DeltaDNAAnalytics | AnalyticsPlatform.FacebookAnalytics | AnalyticsPlatform.CrashlyticsAnalytics));

		}

		/// <summary>
		/// The method name says instagram, but the event sent is
		/// EventName.instaFollowPopupDisplayed, so that is the name to search for in reports.
		/// </summary>
		public static void instagramPopupDisplayed(string instaFollowPopupSource)
		{
			List<EventParam> eventParams = new List<EventParam>() 
			{
				new EventParam(ParamName.instaFollowPopupSource,	instaFollowPopupSource)
			};
			
			AddPlayerCommonParams (eventParams);
			
			DorrobexEvent(EventName.instaFollowPopupDisplayed, eventParams, (uint)(AnalyticsPlatform.DeltaDNAAnalytics | AnalyticsPlatform.FacebookAnalytics | AnalyticsPlatform.CrashlyticsAnalytics));

		}

		/// <summary>
		/// Sends EventName.instaFollowButtonClicked with the same source field as the popup event
		/// plus the result string.
		/// </summary>
		public static void instagramFollowButtonClicked(string instaFollowPopupSource, string instaFollowPopupResult)
		{
			List<EventParam> eventParams = new List<EventParam>() 
			{
				new EventParam(ParamName.instaFollowPopupSource,	instaFollowPopupSource),
				new EventParam(ParamName.instaFollowPopupResult,	instaFollowPopupResult)
			};
			
			AddPlayerCommonParams (eventParams);
			
			DorrobexEvent(EventName.instaFollowButtonClicked, eventParams, (uint)(AnalyticsPlatform.DeltaDNAAnalytics | AnalyticsPlatform.FacebookAnalytics | AnalyticsPlatform.CrashlyticsAnalytics));

		}

		/// <summary>
		/// Starts with an empty list, so only the fields added by AddPlayerCommonParams are sent
		/// with this event.
		/// </summary>
		public static void tacticRecommendationPopupDisplayed()
		{
			List<EventParam> eventParams = new List<EventParam>() 
			{
			};
			
			AddPlayerCommonParams (eventParams);
			
			DorrobexEvent(EventName.tacticRecommendationPopupDisplayed, eventParams, (uint)(AnalyticsPlatform.DeltaDNAAnalytics | AnalyticsPlatform.FacebookAnalytics | AnalyticsPlatform.CrashlyticsAnalytics));

		}

		/// <summary>
		/// Passes one source string under dataPrivacyPolicyURLSource.
		/// </summary>
		public static void gDPRDataPrivacyPolicyURL(string dataPrivacyPolicyURLSource)
		{
			List<EventParam> eventParams = new List<EventParam>() 
			{
				new EventParam(ParamName.dataPrivacyPolicyURLSource,	dataPrivacyPolicyURLSource)
			};
			
			AddPlayerCommonParams (eventParams);
			
			DorrobexEvent(EventName.gDPRDataPrivacyPolicyURL, eventParams, (uint)(AnalyticsPlatform.DeltaDNAAnalytics | AnalyticsPlatform.FacebookAnalytics | AnalyticsPlatform.CrashlyticsAnalytics));

		}

		/// <summary>
		/// Passes one trigger-source string under mailingListURLTriggerSource.
		/// </summary>
		public static void mailingListURLDisplayed(string mailingListURLTriggerSource)
		{
			List<EventParam> eventParams = new List<EventParam>() 
			{
				new EventParam(ParamName.mailingListURLTriggerSource,	mailingListURLTriggerSource)
			};
			
			AddPlayerCommonParams (eventParams);
			
			DorrobexEvent(EventName.mailingListURLDisplayed, eventParams, (uint)(AnalyticsPlatform.DeltaDNAAnalytics | AnalyticsPlatform.FacebookAnalytics | AnalyticsPlatform.CrashlyticsAnalytics));

		}

		/// <summary>
		/// matchType is a plain string here; nothing checks it against MatchTypeValues.
		/// </summary>
		public static void finalSetTacticPicked(string matchType, string tacticId , string tacticName)
		{
			List<EventParam> eventParams = new List<EventParam>() 
			{
				new EventParam(ParamName.matchType,	matchType),
				new EventParam(ParamName.tacticId,	tacticId),
				new EventParam(ParamName.tacticName,	tacticName)
			};
			
			AddPlayerCommonParams (eventParams);
			
			DorrobexEvent(EventName.finalSetTacticPicked, eventParams, (uint)(AnalyticsPlatform.DeltaDNAAnalytics | AnalyticsPlatform.FacebookAnalytics | AnalyticsPlatform.CrashlyticsAnalytics));

		}

		/// <summary>
		/// The screen enum is turned into its text form by GetScreenNameValue before it is stored,
		/// so the event carries a string and not the enum value.
		/// </summary>
		public static void fbGDPRPopupDisplayed(ScreenName screen)
		{
			List<EventParam> eventParams = new List<EventParam>() 
			{
				new EventParam(ParamName.fbGDPRPopupTriggerSource,	GetScreenNameValue(screen))
			};
			
			AddPlayerCommonParams (eventParams);
			
			DorrobexEvent(EventName.fbGDPRPopupDisplayed, eventParams, (uint)(AnalyticsPlatform.DeltaDNAAnalytics | AnalyticsPlatform.FacebookAnalytics | AnalyticsPlatform.CrashlyticsAnalytics));

		}

		/// <summary>
		/// Uses the same fbGDPRPopupTriggerSource field as fbGDPRPopupDisplayed and differs only in
		/// the event name, so reports tell the two apart by event name alone.
		/// </summary>
		public static void fbGDPROptInChecked(ScreenName screen)
		{
			List<EventParam> eventParams = new List<EventParam>() 
			{
				new EventParam(ParamName.fbGDPRPopupTriggerSource,	GetScreenNameValue(screen))
			};
			
			AddPlayerCommonParams (eventParams);
			
			DorrobexEvent(EventName.fbGDPROptInChecked, eventParams, (uint)(AnalyticsPlatform.DeltaDNAAnalytics | AnalyticsPlatform.FacebookAnalytics | AnalyticsPlatform.CrashlyticsAnalytics));

		}

		/// <summary>
		/// Same structure as the Facebook GDPR pair, but the screen goes into
		/// helpshiftGDPRPopupTriggerSource.
		/// </summary>
		public static void helpshiftGDPRPopupDisplayed(ScreenName screen)
		{
			List<EventParam> eventParams = new List<EventParam>() 
			{
				new EventParam(ParamName.helpshiftGDPRPopupTriggerSource,	GetScreenNameValue(screen))
			};
			
			AddPlayerCommonParams (eventParams);
			
			DorrobexEvent(EventName.helpshiftGDPRPopupDisplayed, eventParams, (uint)(AnalyticsPlatform.DeltaDNAAnalytics | AnalyticsPlatform.FacebookAnalytics | AnalyticsPlatform.CrashlyticsAnalytics));

		}

		/// <summary>
		/// Shares its parameter with helpshiftGDPRPopupDisplayed; only the event name separates the
		/// opt-in from the display.
		/// </summary>
		public static void helpshiftGDPROptInChecked(ScreenName screen)
		{
			List<EventParam> eventParams = new List<EventParam>() 
			{
				new EventParam(ParamName.helpshiftGDPRPopupTriggerSource,	GetScreenNameValue(screen))
			};
			
			AddPlayerCommonParams (eventParams);
			
			DorrobexEvent(EventName.helpshiftGDPROptInChecked, eventParams, (uint)(AnalyticsPlatform.DeltaDNAAnalytics | AnalyticsPlatform.FacebookAnalytics | AnalyticsPlatform.CrashlyticsAnalytics));

		}

		/// <summary>
		/// Sends two counts next to the match type. The picked count is sent as given, with no
		/// check against the pickable count.
		/// </summary>
		public static void finalSetSequenceEnded(string matchType, int nbFinalSetTacticsPickable , int nbFinalSetTacticsPicked)
		{
			List<EventParam> eventParams = new List<EventParam>() 
			{
				new EventParam(ParamName.matchType,	matchType),
				new EventParam(ParamName.nbFinalSetTacticsPickable,	nbFinalSetTacticsPickable),
				new EventParam(ParamName.nbFinalSetTacticsPicked,	nbFinalSetTacticsPicked)
			};
			
			AddPlayerCommonParams (eventParams);
			
			DorrobexEvent(EventName.finalSetSequenceEnded, eventParams, (uint)(AnalyticsPlatform.DeltaDNAAnalytics | AnalyticsPlatform.FacebookAnalytics | AnalyticsPlatform.CrashlyticsAnalytics));

		}

		/// <summary>
		/// The event sent is EventName.showInterstitial, not a name matching this method, so that
		/// is the name that shows up in the data. userSegment comes from the caller rather than
		/// from PlayerHelpers.
		/// </summary>
		public static void interstitialDisplayed(string interstitialTriggerSource, string userSegment)
		{
			List<EventParam> eventParams = new List<EventParam>() 
			{
				new EventParam(ParamName.interstitialTriggerSource,	interstitialTriggerSource),
				new EventParam(ParamName.userSegment, userSegment)
			};
			
			AddPlayerCommonParams (eventParams);
			
			DorrobexEvent(EventName.showInterstitial, eventParams, (uint)(AnalyticsPlatform.DeltaDNAAnalytics | AnalyticsPlatform.FacebookAnalytics | AnalyticsPlatform.CrashlyticsAnalytics));
		}

		/// <summary>
		/// scoreIsLeading and matchResult are strings and are sent as given; nbSetsPlayed is boxed
		/// as an int.
		/// </summary>
		public static void anticheatPopupDisplayed(string scoreIsLeading, string matchResult , int nbSetsPlayed)
		{
			List<EventParam> eventParams = new List<EventParam>() 
			{
				new EventParam(ParamName.scoreIsLeading,	scoreIsLeading),
				new EventParam(ParamName.matchResult,	matchResult),
				new EventParam(ParamName.nbSetsPlayed,	nbSetsPlayed)
			};
			
			AddPlayerCommonParams (eventParams);

			DorrobexEvent(EventName.anticheatPopupDisplayed, eventParams, (uint)(AnalyticsPlatform.DeltaDNAAnalytics | AnalyticsPlatform.FacebookAnalytics | AnalyticsPlatform.CrashlyticsAnalytics));
		}
		
		/// <summary>
		/// The accepted flag is stored under adConsentStatus as a boxed bool.
		/// </summary>
		public static void adInCubeConsentPopupDisplayed(bool accepted)
		{
			List<EventParam> eventParams = new List<EventParam>() 
			{
				new EventParam(ParamName.adConsentStatus,	accepted)
			};
			
			AddPlayerCommonParams (eventParams);

			DorrobexEvent(EventName.adInCubeConsentPopupDisplayed, eventParams, (uint)(AnalyticsPlatform.DeltaDNAAnalytics | AnalyticsPlatform.FacebookAnalytics | AnalyticsPlatform.CrashlyticsAnalytics));
		}
		
		/// <summary>
		/// The caller's error code string is stored under adConsentError, unchanged and unchecked.
		/// </summary>
		public static void adInCubeConsentPopupError(string errorCode)
		{
			List<EventParam> eventParams = new List<EventParam>() 
			{
				new EventParam(ParamName.adConsentError, errorCode)
			};
			
			// Even on an error the common player fields are added, so error events carry the same
			// player context as the other events here.
			AddPlayerCommonParams (eventParams);

			DorrobexEvent(EventName.adInCubeConsentPopupError, eventParams, (uint)(AnalyticsPlatform.DeltaDNAAnalytics | AnalyticsPlatform.FacebookAnalytics | AnalyticsPlatform.CrashlyticsAnalytics));
		}
		
		#endregion
	}
}
