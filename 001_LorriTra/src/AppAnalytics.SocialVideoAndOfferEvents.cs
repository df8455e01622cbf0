/*
 * Builds and sends analytics events for social login and invites, the tennis club, rewarded and
 * sponsored videos, tactics crafting, starter pack and special offer popups, customer support, the
 * mailbox and cloud saves. Nearly every method follows one pattern: it packs its arguments into a
 * list of EventParam name/value pairs, usually appends the shared player fields through
 * AddPlayerCommonParams, then hands the list to DorrobexEvent with an EventName and an
 * AnalyticsTarget. Several events come in pairs split by target: one copy goes to every target
 * except AppsFlyer, and a leaner copy goes only to AppsFlyer, with segmentation fields read from
 * PlayerHelpers. RewardedVideoFinished fans out into extra AppsFlyer events, and CloudSaveStarted
 * restarts the class-wide m_StopWatch.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace LorriTra
{
	public partial class AppAnalytics
    {

		//================================================================================
		public static void FbLoginFinished( string loginSource, string loginResult, int nbActionLifeTime, int rewardSC, int rewardHC, int nbFbFriendsInGame, string invitingFriendId )
		{
			// The order of entries here is the order the specific fields take in the list, ahead
			// of the common player fields appended below; the invitingFriendId argument is sent
			// under the invitingFbFriendId name.
			List<EventParam> eventParamList = new List<EventParam>() {
				new EventParam( ParamName.loginSource, loginSource ),
				new EventParam( ParamName.loginResult, loginResult ),
				new EventParam( ParamName.nbActionLifeTime, nbActionLifeTime ),
				new EventParam( ParamName.rewardSC, rewardSC ),
				new EventParam( ParamName.rewardHC, rewardHC ),
				new EventParam( ParamName.nbFbFriendsInGame, nbFbFriendsInGame ),
				new EventParam( ParamName.invitingFbFriendId, invitingFriendId ),
			};

			// Appends the shared player fields after the event-specific ones, so the same list
			// goes out with both sets.
			AddPlayerCommonParams( eventParamList );

			// AllButAppsFlyer keeps this event off AppsFlyer; AppsFlyerLogin carries the AppsFlyer
			// copy of a login, so a caller wanting both targets calls both methods.
			DorrobexEvent(EventName.fbLoginFinished, eventParamList, AnalyticsTarget.AllButAppsFlyer);
		}

		/// <summary>
		/// The AppsFlyer counterpart of FbLoginFinished: it takes the same login fields plus an
		/// af_description and socialType, and sends them only to AppsFlyer under the af_login name.
		/// </summary>
		public static void AppsFlyerLogin(string afDescription, string socialType,  string loginSource, string loginResult, int nbActionLifeTime, int rewardSC, int rewardHC, int nbFbFriendsInGame, string invitingFriendId)
		{
			// Unlike FbLoginFinished, this list also carries segmentation tags, segment id and
			// config version, read from PlayerHelpers at call time rather than passed in, so they
			// reflect the player's state when the event is built.
			List<EventParam> eventParamList = new List<EventParam>() {
				new EventParam( ParamName.af_description, afDescription ),
				new EventParam( ParamName.socialType, socialType ),
				new EventParam( ParamName.loginSource, loginSource ),
				new EventParam( ParamName.loginResult, loginResult ),
				new EventParam( ParamName.nbActionLifeTime, nbActionLifeTime ),
				new EventParam( ParamName.rewardSC, rewardSC ),
				new EventParam( ParamName.rewardHC, rewardHC ),
				new EventParam( ParamName.nbFbFriendsInGame, nbFbFriendsInGame ),
				new EventParam( ParamName.invitingFbFriendId, invitingFriendId ),
				new EventParam( ParamName.segmentTags, PlayerHelpers.GetSegmentationTags() ),
				new EventParam( ParamName.segmentId, PlayerHelpers.GetSegmentationId() ),
				new EventParam( ParamName.userConfigVersion, PlayerHelpers.GetConfigurationVersion() ),
			};

			AddPlayerCommonParams( eventParamList );

			// Sent to AppsFlyer only, so it never duplicates the fbLoginFinished event on the
			// other targets.
			DorrobexEvent(EventName.af_login, eventParamList, AnalyticsTarget.AppsFlyer);
		}

		/// <summary>
		/// The tennisClubNbFriends argument is sent under the nbTennisClubFriends name, and the two
		/// play-time values go out as given, with no conversion.
		/// </summary>
		public static void FbLogout( string logoutSource, int nbActionLifeTime, int tennisClubNbFriends, int totalTimePlayedSinceLogin, int calendarTimePlayedSinceLogin )
		{
			List<EventParam> eventParamList = new List<EventParam>() {
				new EventParam( ParamName.logoutSource, logoutSource ),
				new EventParam( ParamName.nbActionLifeTime, nbActionLifeTime ),
				new EventParam( ParamName.nbTennisClubFriends, tennisClubNbFriends ),
				new EventParam( ParamName.totalTimePlayedSinceLogin, totalTimePlayedSinceLogin ),
				new EventParam( ParamName.calendarTimePlayedSinceLogin, calendarTimePlayedSinceLogin ),
			};

			AddPlayerCommonParams( eventParamList );

			// Unlike most events in this file, logout goes to every target, AppsFlyer included,
			// and has no separate AppsFlyer variant.
			DorrobexEvent(EventName.fbLogout, eventParamList, AnalyticsTarget.All);
		}

		public static void FbPermissionDeclinedOnFBPopupDisplayed( int nbInstanceLifeTime )
		{
			// The only event-specific field is the lifetime instance count; everything else comes
			// from the common player fields.
			List<EventParam> eventParamList = new List<EventParam>() {
				new EventParam( ParamName.nbInstanceLifeTime, nbInstanceLifeTime ),
			};

			AddPlayerCommonParams( eventParamList );

			DorrobexEvent(EventName.fbPermissionDeclinedOnFBPopupDisplayed, eventParamList, AnalyticsTarget.AllButAppsFlyer);
		}

		/// <summary>
		/// Reports a batch of invitations; the per-day and per-session counts are taken from the
		/// caller as they are, not computed here.
		/// </summary>
		public static void FbInviteFriends(    int nbFbInvitationSent, int nbFbFriendsInGame, int nbActionLifeTime, int nbActionPerDay, int nbActionPerSession )
		{
			List<EventParam> eventParamList = new List<EventParam>() {
				new EventParam( ParamName.nbFbInvitationSent, nbFbInvitationSent ),
				new EventParam( ParamName.nbFbFriendsInGame, nbFbFriendsInGame ),
				new EventParam( ParamName.nbActionLifeTime, nbActionLifeTime ),
				new EventParam( ParamName.nbActionPerDay, nbActionPerDay ),
				new EventParam( ParamName.nbActionPerSession, nbActionPerSession ),
			};

			AddPlayerCommonParams( eventParamList );

			DorrobexEvent(EventName.fbInviteFriends, eventParamList, AnalyticsTarget.AllButAppsFlyer);
		}

		/// <summary>
		/// AppsFlyer twin of FbInviteFriends: the same counts plus af_description, socialType and
		/// the PlayerHelpers config and segmentation values, sent as af_invite.
		/// </summary>
		public static void AppsFlyerInviteFriends(string afDescription, string socialType, int nbFbInvitationSent, int nbFbFriendsInGame, int nbActionLifeTime, int nbActionPerDay, int nbActionPerSession )
		{
			List<EventParam> eventParamList = new List<EventParam>() {
				new EventParam( ParamName.af_description, afDescription ),
				new EventParam( ParamName.socialType, socialType ),
				new EventParam( ParamName.nbFbInvitationSent, nbFbInvitationSent ),
				new EventParam( ParamName.nbFbFriendsInGame, nbFbFriendsInGame ),
				new EventParam( ParamName.nbActionLifeTime, nbActionLifeTime ),
				new EventParam( ParamName.nbActionPerDay, nbActionPerDay ),
				new EventParam( ParamName.nbActionPerSession, nbActionPerSession ),
				new EventParam( ParamName.userConfigVersion, PlayerHelpers.GetConfigurationVersion() ),
				new EventParam( ParamName.segmentTags, PlayerHelpers.GetSegmentationTags() ),
				new EventParam( ParamName.segmentId, PlayerHelpers.GetSegmentationId() ),
			};

			AddPlayerCommonParams( eventParamList );

			// Sent to AppsFlyer only, pairing with FbInviteFriends, which covers the other
			// targets.
			DorrobexEvent(EventName.af_invite, eventParamList, AnalyticsTarget.AppsFlyer);
		}

		public static void TennisClubScreenDisplayed( string tennisClubTriggerSource, bool unlocked, int nbFriends )
		{
			// The nbFriends argument is sent under the nbFbFriends name, and the unlocked flag is
			// sent as a bool value.
			List<EventParam> eventParamList = new List<EventParam>() {
				new EventParam( ParamName.tennisClubTriggerSource, tennisClubTriggerSource ),
				new EventParam (ParamName.unlocked, unlocked),
				new EventParam( ParamName.nbFbFriends, nbFriends ),
			};

			AddPlayerCommonParams( eventParamList );

			DorrobexEvent(EventName.tennisClubScreenDisplayed, eventParamList, AnalyticsTarget.AllButAppsFlyer);
		}

		/// <summary>
		/// Records club creation together with the friend counts at that moment and the id of the
		/// inviting friend, which is forwarded under invitingFbFriendId.
		/// </summary>
		public static void TennisClubCreated( int nbFbFriends, int nbTennisClubFriends, string invitingFriendId )
		{
			List<EventParam> eventParamList = new List<EventParam>() {
				new EventParam( ParamName.nbFbFriends, nbFbFriends ),
				new EventParam( ParamName.nbTennisClubFriends, nbTennisClubFriends ),
				new EventParam( ParamName.invitingFbFriendId, invitingFriendId ),
			};

			AddPlayerCommonParams( eventParamList );

			DorrobexEvent(EventName.tennisClubCreated, eventParamList, AnalyticsTarget.AllButAppsFlyer);
		}

		public static void TennisClubFriendCollected( string friendId, int friendRank, float friendTL, string friendCountry, int nbActionLifeTime, int nbActionForThisFriend, string collectSource, int rewardSC, int rewardHC )
		{
			// The friend's country is sent under friendCharCountry, and friendTL stays a float in
			// the payload; collectSource and the soft and hard currency rewards mark this as the
			// collect variant of the friend actions.
			List<EventParam> eventParamList = new List<EventParam>() {
				new EventParam( ParamName.friendId, friendId ),
				new EventParam( ParamName.friendRank, friendRank ),
				new EventParam( ParamName.friendTL, friendTL ),
				new EventParam( ParamName.friendCharCountry, friendCountry),
				new EventParam( ParamName.nbActionLifeTime, nbActionLifeTime ),
				new EventParam( ParamName.nbActionForThisFriend, nbActionForThisFriend ),
				new EventParam( ParamName.collectSource, collectSource ),
				new EventParam( ParamName.rewardSC, rewardSC ),
				new EventParam( ParamName.rewardHC, rewardHC ),
			};

			AddPlayerCommonParams( eventParamList );

			// Collecting a friend goes to all targets, AppsFlyer included, while the remind and
			// encourage events below skip AppsFlyer.
			DorrobexEvent(EventName.tennisClubFriendCollected, eventParamList, AnalyticsTarget.All);
		}

		public static void TennisClubFriendReminded( string friendId, int friendRank, float friendTL, string friendCountry, int nbActionLifeTime, int nbActionForThisFriend )
		{
			// Same friend fields as a collect, minus the collect source and rewards.
			List<EventParam> eventParamList = new List<EventParam>() {
				new EventParam( ParamName.friendId, friendId ),
				new EventParam( ParamName.friendRank, friendRank ),
				new EventParam( ParamName.friendTL, friendTL ),
				new EventParam( ParamName.friendCharCountry, friendCountry ),
				new EventParam( ParamName.nbActionLifeTime, nbActionLifeTime ),
				new EventParam( ParamName.nbActionForThisFriend, nbActionForThisFriend ),
			};

			AddPlayerCommonParams( eventParamList );

			DorrobexEvent(EventName.tennisClubFriendReminded, eventParamList, AnalyticsTarget.AllButAppsFlyer);
		}

		public static void TennisClubFriendEncouraged( string friendId, int friendRank, float friendTL, string friendCountry, int friendXPLevel, int nbActionLifeTime, int nbActionForThisFriend )
		{
			// Adds the friend's XP level, which the collect and remind events do not send.
			List<EventParam> eventParamList = new List<EventParam>() {
				new EventParam( ParamName.friendId, friendId ),
				new EventParam( ParamName.friendRank, friendRank ),
				new EventParam( ParamName.friendTL, friendTL ),
				new EventParam( ParamName.friendCharCountry, friendCountry ),
				new EventParam( ParamName.friendXPLevel, friendXPLevel ),
				new EventParam( ParamName.nbActionLifeTime, nbActionLifeTime ),
				new EventParam( ParamName.nbActionForThisFriend, nbActionForThisFriend ),
			};

			AddPlayerCommonParams( eventParamList );

			DorrobexEvent(EventName.tennisClubFriendEncouraged, eventParamList, AnalyticsTarget.AllButAppsFlyer);
		}

		public static void RewardedVideoStarted(
			string rewardedVideoTriggerSource,
			string rewardedVideoAdSource,
			int rewardedVideoDuration,
			int rewardSC,
			int rewardHC,
			int rewardEnergy,
			string rewardStaffId,
			int rewardStaffTime,
			string rewardTrainingId,
			int rewardTrainingTime )
		{
			// Describes the video and the reward offered for it before it plays: soft and hard
			// currency, energy, staff and training ids with their times.
			List<EventParam> eventParamList = new List<EventParam>() {
				new EventParam( ParamName.rewardedVideoTriggerSource, rewardedVideoTriggerSource ),
				new EventParam( ParamName.rewardedVideoAdSource, rewardedVideoAdSource ),
				new EventParam( ParamName.rewardedVideoDuration, rewardedVideoDuration ),
				new EventParam( ParamName.rewardSC, rewardSC ),
				new EventParam( ParamName.rewardHC, rewardHC ),
				new EventParam( ParamName.rewardEnergy, rewardEnergy ),
				new EventParam( ParamName.rewardStaffId, rewardStaffId ),
				new EventParam( ParamName.rewardStaffTime, rewardStaffTime ),
				new EventParam( ParamName.rewardTrainingId, rewardTrainingId ),
				new EventParam( ParamName.rewardTrainingTime, rewardTrainingTime ),
			};

			AddPlayerCommonParams( eventParamList );

			DorrobexEvent(EventName.rewardedVideoStarted, eventParamList, AnalyticsTarget.AllButAppsFlyer);
		}

		/// <summary>
		/// indexSerie defaults to -1 when the caller omits it, and that -1 is sent as the
		/// rewardedVideoIndexSerie value as is.
		/// </summary>
		public static void RewardedVideoFinished(
			string rewardedVideoResult,
			string rewardedVideoTriggerSource,
			string rewardedVideoAdSource,
			int rewardedVideoDuration,
			int rewardSC,
			int rewardHC,
			int rewardEnergy,
			string rewardStaffId,
			int rewardStaffTime,
			string rewardTrainingId,
			int rewardTrainingTime,
			int indexSerie = -1)
		{
			// The same reward fields as RewardedVideoStarted, plus the result string and the
			// series index.
			List<EventParam> eventParamList = new List<EventParam>() {
				new EventParam( ParamName.rewardedVideoResult, rewardedVideoResult ),
				new EventParam( ParamName.rewardedVideoTriggerSource, rewardedVideoTriggerSource ),
				new EventParam( ParamName.rewardedVideoAdSource, rewardedVideoAdSource ),
				new EventParam( ParamName.rewardedVideoDuration, rewardedVideoDuration ),
				new EventParam( ParamName.rewardSC, rewardSC ),
				new EventParam( ParamName.rewardHC, rewardHC ),
				new EventParam( ParamName.rewardEnergy, rewardEnergy ),
				new EventParam( ParamName.rewardStaffId, rewardStaffId ),
				new EventParam( ParamName.rewardStaffTime, rewardStaffTime ),
				new EventParam( ParamName.rewardTrainingId, rewardTrainingId ),
				new EventParam( ParamName.rewardTrainingTime, rewardTrainingTime ),
				new EventParam( ParamName.rewardedVideoIndexSerie, indexSerie ),
			};

			AddPlayerCommonParams( eventParamList );

			// The main event is sent before the try block, so an exception thrown here still
			// propagates to the caller and the AppsFlyer events below are then skipped.
			DorrobexEvent(EventName.rewardedVideoFinished, eventParamList, AnalyticsTarget.AllButAppsFlyer);
			// Wraps only the AppsFlyer follow-ups, so a failure there is logged instead of thrown
			// and cannot undo the event already sent.
			try{
				// Always sent, whatever the result, with just the four video fields.
				afRewardedVideoFinished(
					rewardedVideoResult,
					rewardedVideoTriggerSource,
					rewardedVideoAdSource,
					rewardedVideoDuration
				);
				// Plain string equality is ordinal and case-sensitive: "Viewed" yields three
				// events in all (main, af_rewardedVideoFinished, Ad_Watched), while "viewed" or
				// any other result yields only the first two.
				if (rewardedVideoResult == "Viewed")
				{
					afAdWatchedMonetized(
						rewardedVideoResult,
						rewardedVideoTriggerSource,
						rewardedVideoAdSource,
						rewardedVideoDuration
					);
				}
			} catch(Exception ex) {
				// Logging the whole exception keeps its message and stack trace; the method then
				// returns normally.
				Debug.LogError("An Exception was thrown while sending af_RewardedVideoFinished :" + ex);
			}
		}

		/// <summary>
		/// Sends only the video result, trigger source, ad source and duration plus segmentation,
		/// with no reward fields.
		/// </summary>
		public static void afRewardedVideoFinished(
			string rewardedVideoResult,
			string rewardedVideoTriggerSource,
			string rewardedVideoAdSource,
			int rewardedVideoDuration
			)
		{
			List<EventParam> eventParamList = new List<EventParam>() {
				new EventParam( ParamName.rewardedVideoResult, rewardedVideoResult ),
				new EventParam( ParamName.rewardedVideoTriggerSource, rewardedVideoTriggerSource ),
				new EventParam( ParamName.rewardedVideoAdSource, rewardedVideoAdSource ),
				new EventParam( ParamName.rewardedVideoDuration, rewardedVideoDuration ),
			};

			// This method does not call AddPlayerCommonParams, so the segmentation tags and id
			// added here and on the next line are the only player data in the event.
			eventParamList.Add(new EventParam( ParamName.segmentTags, PlayerHelpers.GetSegmentationTags() ) );
			eventParamList.Add(new EventParam( ParamName.segmentId, PlayerHelpers.GetSegmentationId() ) );

			// AppsFlyer only; called from RewardedVideoFinished, where the try/catch keeps a
			// failure here from reaching that caller.
			DorrobexEvent(EventName.af_rewardedVideoFinished, eventParamList, AnalyticsTarget.AppsFlyer);
		}

		/// <summary>
		/// Builds the same payload as afRewardedVideoFinished but sends it as Ad_Watched;
		/// RewardedVideoFinished calls it only for a "Viewed" result.
		/// </summary>
		public static void afAdWatchedMonetized(
			string rewardedVideoResult,
			string rewardedVideoTriggerSource,
			string rewardedVideoAdSource,
			int rewardedVideoDuration
			)
		{
			// The list is identical to the one in afRewardedVideoFinished, so the two AppsFlyer
			// events differ only in their event name.
			List<EventParam> eventParamList = new List<EventParam>() {
				new EventParam( ParamName.rewardedVideoResult, rewardedVideoResult ),
				new EventParam( ParamName.rewardedVideoTriggerSource, rewardedVideoTriggerSource ),
				new EventParam( ParamName.rewardedVideoAdSource, rewardedVideoAdSource ),
				new EventParam( ParamName.rewardedVideoDuration, rewardedVideoDuration ),
			};

			eventParamList.Add(new EventParam( ParamName.segmentTags, PlayerHelpers.GetSegmentationTags() ) );
			eventParamList.Add(new EventParam( ParamName.segmentId, PlayerHelpers.GetSegmentationId() ) );

			// Like afRewardedVideoFinished, no common player fields are appended before sending.
			DorrobexEvent(EventName.Ad_Watched, eventParamList, AnalyticsTarget.AppsFlyer);
		}

		public static void SponsoredVideoPopupDisplayed(
			string rewardedVideoTriggerSource,
			string rewardedVideoAdSource,
			int rewardedVideoDuration,
			int rewardSC,
			int rewardHC,
			int rewardEnergy,
			string rewardStaffId,
			int rewardStaffTime,
			string rewardTrainingId,
			int rewardTrainingTime )
		{
			// Reports the popup offering a sponsored video with the same reward fields as
			// RewardedVideoStarted, under its own event name.
			List<EventParam> eventParamList = new List<EventParam>() {
				new EventParam( ParamName.rewardedVideoTriggerSource, rewardedVideoTriggerSource ),
				new EventParam( ParamName.rewardedVideoAdSource, rewardedVideoAdSource ),
				new EventParam( ParamName.rewardedVideoDuration, rewardedVideoDuration ),
				new EventParam( ParamName.rewardSC, rewardSC ),
				new EventParam( ParamName.rewardHC, rewardHC ),
				new EventParam( ParamName.rewardEnergy, rewardEnergy ),
				new EventParam( ParamName.rewardStaffId, rewardStaffId ),
				new EventParam( ParamName.rewardStaffTime, rewardStaffTime ),
				new EventParam( ParamName.rewardTrainingId, rewardTrainingId ),
				new EventParam( ParamName.rewardTrainingTime, rewardTrainingTime ),
			};

			AddPlayerCommonParams( eventParamList );

			DorrobexEvent(EventName.sponsoredVideoPopupDisplayed, eventParamList, AnalyticsTarget.AllButAppsFlyer);
		}

		//================================================================================
		// Uses a custom String
		public static void TacticsCraftingPopupDisplayed( TacticsCraftingSource tacticsCraftingSource, int nbCraftableTactics, string tacticLowId, string tacticLowName, string tacticHighId, string tacticHighName )
		{
			// GetTacticsCraftingSourceValue turns the enum into the string that is sent, rather
			// than passing the enum itself, and the low and high tactics are each sent as an id
			// plus a name.
			List<EventParam> eventParamList = new List<EventParam>() {
				new EventParam( ParamName.tacticsCraftingSource, GetTacticsCraftingSourceValue(tacticsCraftingSource) ),
				new EventParam( ParamName.nbCraftableTactics, nbCraftableTactics ),
				new EventParam( ParamName.tacticLowId, tacticLowId ),
				new EventParam( ParamName.tacticLowName, tacticLowName ),
				new EventParam( ParamName.tacticHighId, tacticHighId ),
				new EventParam( ParamName.tacticHighName, tacticHighName ),
			};

			AddPlayerCommonParams( eventParamList );

			DorrobexEvent(EventName.tacticsCraftingPopupDisplayed, eventParamList, AnalyticsTarget.AllButAppsFlyer);
		}


		//================================================================================
		// Uses a custom String
		public static void TacticsCraftingStarted( TacticsCraftingSource tacticsCraftingSource, int nbCraftableTactics, string tacticLowId, string tacticLowName, string tacticHighId, string tacticHighName, int nbCraftedTactics )
		{
			// Adds nbCraftedTactics to the popup fields; the started and finished events carry
			// identical field sets and differ only in event name.
			List<EventParam> eventParamList = new List<EventParam>() {
				new EventParam( ParamName.tacticsCraftingSource, GetTacticsCraftingSourceValue(tacticsCraftingSource) ),
				new EventParam( ParamName.nbCraftableTactics, nbCraftableTactics ),
				new EventParam( ParamName.tacticLowId, tacticLowId ),
				new EventParam( ParamName.tacticLowName, tacticLowName ),
				new EventParam( ParamName.tacticHighId, tacticHighId ),
				new EventParam( ParamName.tacticHighName, tacticHighName ),
				new EventParam( ParamName.nbCraftedTactics, nbCraftedTactics ),
			};

			AddPlayerCommonParams( eventParamList );

			DorrobexEvent(EventName.tacticsCraftingStarted, eventParamList, AnalyticsTarget.AllButAppsFlyer);
		}

		//================================================================================
		// Uses a custom String
		public static void TacticsCraftingFinished( TacticsCraftingSource tacticsCraftingSource, int nbCraftableTactics, string tacticLowId, string tacticLowName, string tacticHighId, string tacticHighName, int nbCraftedTactics )
		{
			// Same fields as TacticsCraftingStarted, so the two can be compared directly per
			// crafting session.
			List<EventParam> eventParamList = new List<EventParam>() {
				new EventParam( ParamName.tacticsCraftingSource, GetTacticsCraftingSourceValue(tacticsCraftingSource) ),
				new EventParam( ParamName.nbCraftableTactics, nbCraftableTactics ),
				new EventParam( ParamName.tacticLowId, tacticLowId ),
				new EventParam( ParamName.tacticLowName, tacticLowName ),
				new EventParam( ParamName.tacticHighId, tacticHighId ),
				new EventParam( ParamName.tacticHighName, tacticHighName ),
				new EventParam( ParamName.nbCraftedTactics, nbCraftedTactics ),
			};

			AddPlayerCommonParams( eventParamList );

			DorrobexEvent(EventName.tacticsCraftingFinished, eventParamList, AnalyticsTarget.AllButAppsFlyer);
		}

		//================================================================================
		// Uses a custom String
		public static void StarterPackPopupDisplayed(ScreenName displayTriggerSource, string itemId, string itemName, int itemAmount, float itemStoreCost )
		{
			// The trigger screen goes through GetScreenNameValue to be sent as a string, and the
			// store cost stays a float.
			List<EventParam> eventParamList = new List<EventParam>() {
				new EventParam( ParamName.displayTriggerSource, GetScreenNameValue(displayTriggerSource) ),
				new EventParam( ParamName.itemId, itemId ),
				new EventParam( ParamName.itemName, itemName ),
				new EventParam( ParamName.itemAmount, itemAmount ),
				new EventParam( ParamName.itemStoreCost, itemStoreCost ),
			};

			AddPlayerCommonParams( eventParamList );

			DorrobexEvent(EventName.starterPackPopupDisplayed, eventParamList, AnalyticsTarget.AllButAppsFlyer);
		}

		//================================================================================
		// Uses a custom String
		public static void StarterPackPopupClosed(ScreenName displayTriggerSource, string itemId, string itemName, int itemAmount, float itemStoreCost )
		{
			// Identical payload to StarterPackPopupDisplayed, so a display and a close of the same
			// pack can be matched on these fields.
			List<EventParam> eventParamList = new List<EventParam>() {
				new EventParam( ParamName.displayTriggerSource, GetScreenNameValue(displayTriggerSource) ),
				new EventParam( ParamName.itemId, itemId ),
				new EventParam( ParamName.itemName, itemName ),
				new EventParam( ParamName.itemAmount, itemAmount ),
				new EventParam( ParamName.itemStoreCost, itemStoreCost ),
			};

			AddPlayerCommonParams( eventParamList );

			DorrobexEvent(EventName.starterPackPopupClosed, eventParamList, AnalyticsTarget.AllButAppsFlyer);
		}

		//================================================================================
		// Uses a custom String
		public static void SpecialOfferPopupDisplayed(ScreenName displayTriggerSource, string itemId, string itemName, int itemAmount, float itemStoreCost, string offerCampaignId )
		{
			// Same item fields as the starter pack events plus offerCampaignId, which tells
			// campaigns apart.
			List<EventParam> eventParamList = new List<EventParam>() {
				new EventParam( ParamName.displayTriggerSource, GetScreenNameValue(displayTriggerSource) ),
				new EventParam( ParamName.itemId, itemId ),
				new EventParam( ParamName.itemName, itemName ),
				new EventParam( ParamName.itemAmount, itemAmount ),
				new EventParam( ParamName.itemStoreCost, itemStoreCost ),
				new EventParam( ParamName.offerCampaignId, offerCampaignId ),
			};

			AddPlayerCommonParams( eventParamList );

			DorrobexEvent(EventName.specialOfferPopupDisplayed, eventParamList, AnalyticsTarget.AllButAppsFlyer);
		}

		//================================================================================
		// Uses a custom String
		public static void SpecialOfferPopupClosed(ScreenName displayTriggerSource, string itemId, string itemName, int itemAmount, float itemStoreCost, string offerCampaignId )
		{
			// Mirrors SpecialOfferPopupDisplayed field for field, so a display and its close share
			// a campaign id.
			List<EventParam> eventParamList = new List<EventParam>() {
				new EventParam( ParamName.displayTriggerSource, GetScreenNameValue(displayTriggerSource) ),
				new EventParam( ParamName.itemId, itemId ),
				new EventParam( ParamName.itemName, itemName ),
				new EventParam( ParamName.itemAmount, itemAmount ),
				new EventParam( ParamName.itemStoreCost, itemStoreCost ),
				new EventParam( ParamName.offerCampaignId, offerCampaignId ),
			};

			AddPlayerCommonParams( eventParamList );

			DorrobexEvent(EventName.specialOfferPopupClosed, eventParamList, AnalyticsTarget.AllButAppsFlyer);
		}

		public static void CustomerSupportScreenDisplayed( string customerSupportScreenDisplaySource, string customerSupportSolution )
		{
			// Both values are free strings passed straight through, with no enum mapping.
			List<EventParam> eventParamList = new List<EventParam>() {
				new EventParam( ParamName.customerSupportScreenDisplaySource, customerSupportScreenDisplaySource ),
				new EventParam (ParamName.customerSupportSolution, customerSupportSolution),
			};

			AddPlayerCommonParams( eventParamList );

			DorrobexEvent(EventName.customerSupportScreenDisplayed, eventParamList, AnalyticsTarget.AllButAppsFlyer);
		}

		//================================================================================
		public static void MailboxScreenDisplayed(string mailboxScreenDisplayedSource, string customerSupportSolution, int nbUnreadMessages )
		{
			// Reuses the customerSupportSolution field name next to the mailbox source and the
			// unread count.
			List<EventParam> eventParamList = new List<EventParam>() {
				new EventParam( ParamName.mailboxScreenDisplayedSource, mailboxScreenDisplayedSource ),
				new EventParam (ParamName.customerSupportSolution, customerSupportSolution),
				new EventParam( ParamName.nbUnreadMessages, nbUnreadMessages ),
			};

			AddPlayerCommonParams( eventParamList );

			DorrobexEvent(EventName.mailboxScreenDisplayed, eventParamList, AnalyticsTarget.AllButAppsFlyer);
		}

		//================================================================================
		// Cloud Logs

		public static void CloudFirstStartScreenDisplayed()
        {
			// The platform is read from PersistentData.Instance when the event is built and sent
			// in its ToString form.
			List<EventParam> eventParamList = new List<EventParam>() {
				new EventParam (ParamName.cloudSavePlatform, PersistentData.Instance.LastCloudPlatform.ToString()),
			};

			// This event is sent without calling AddPlayerCommonParams, so it carries only the
			// cloud platform field.
			DorrobexEvent(EventName.cloudFirstStartScreenDisplayed, eventParamList, AnalyticsTarget.AllButAppsFlyer);
		}

		public static void CloudSavePopupDisplayed(
			string cloudSaveSource)
		{
			// The platform comes from PersistentData at call time, so a platform change between
			// the popup and a later save shows up as different values.
			List<EventParam> eventParamList = new List<EventParam>() {
				new EventParam (ParamName.cloudSaveSource, cloudSaveSource),
				new EventParam (ParamName.cloudSavePlatform, PersistentData.Instance.LastCloudPlatform.ToString()),
			};


			AddPlayerCommonParams( eventParamList );

			DorrobexEvent(EventName.cloudSavePopupDisplayed, eventParamList, AnalyticsTarget.AllButAppsFlyer);
		}

		/// <summary>
		/// Besides logging, this method restarts timing on m_StopWatch, a static field shared by
		/// the whole class, so calling it again restarts the measurement from zero.
		/// </summary>
		public static void CloudSaveStarted(
			string cloudSaveSource)
		{
			// Reset before Start clears any elapsed time left from an earlier save, so the clock
			// measures from this call only.
			m_StopWatch.Reset();
			m_StopWatch.Start();


			// The same source and platform pair as CloudSavePopupDisplayed.
			List<EventParam> eventParamList = new List<EventParam>() {
							new EventParam (ParamName.cloudSaveSource, cloudSaveSource),
							new EventParam (ParamName.cloudSavePlatform, PersistentData.Instance.LastCloudPlatform.ToString()),
						};


			AddPlayerCommonParams( eventParamList );

			// The stopwatch is already running when this event is sent, so the time this call
			// takes is counted in the measured span.
			DorrobexEvent(EventName.cloudSaveStarted, eventParamList, AnalyticsTarget.AllButAppsFlyer);
		}
	}
}
