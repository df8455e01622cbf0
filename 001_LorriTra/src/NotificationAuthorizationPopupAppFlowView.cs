/*
 * Sends analytics events for the notification permission popup: when it is displayed, accepted, or
 * postponed with "later". The three methods share one pattern. They stop if there is no managed
 * player profile, and they derive a popup id from the base URL of the last router history entry.
 * They then pass that id to AppAnalytics with the spam index and a set of player stats. The
 * methods differ only in which AppAnalytics call they make.
 */
using System;
using UnityEngine;
using LorriTra.DataModel;
using LorriTra.DataModelView;
using UnityEngine.Purchasing;
using UnityEngine.UI;


namespace LorriTra {
	public class NotificationAuthorizationPopupAppFlowView : BaseAnimatorAppFlowView{
		public void SendNotifPermissionPopupDisplayedEvent ()
		{
			DataModelView.PlayerProfile profile = PlayerHelpers.GetManagedPlayerProfile();
			
			if(profile == null) {
				return;
			}
			
			// Reads the newest history entry, so the history must not be empty.
			string pageName = Router.history[ Router.history.Count -1 ].baseURL;
			
			string popupId = string.Empty;
			
			// An exact "/home" gives "World Map". Otherwise the URL is searched for "staff" and
			// then "training", so a URL containing both maps to "Staff". Any other page leaves the
			// id empty.
			if(pageName == "/home")
			{
				popupId = "World Map";
			}
			else if (pageName.Contains("staff"))
			{
				popupId = "Staff";
			}
			else if (pageName.Contains("training"))
			{
				popupId = "Training";
			}
			
			// A spam index of 0 or 1 replaces any page-based id with "FTUE".
			if(Game.currentGameState.notificationPopupStatus.notificationPopupSpamIndex < 2)
			{
				popupId = "FTUE";
			}
			
			// Energy is floored before sending, for example 12.7 becomes 12.
			AppAnalytics.NotifPermissionPopupDisplayed(popupId, 
			                                           Game.currentGameState.notificationPopupStatus.notificationPopupSpamIndex, 
			                                           profile.inventory.experienceLevel, 
			                                           profile.gameplay.rank, 
			                                           AppAnalytics.GetTennisLevelAnalytics(), 
			                                           Mathf.FloorToInt(profile.inventory.energy), 
			                                           profile.inventory.softCurrency, 
			                                           profile.inventory.hardCurrency,
			                                           PlayerHelpers.GetTotalTimePlayedInHours(),
			                                           PlayerHelpers.GetCalendarTimePlayedInDays()); 
		}
		
		/// <summary>
		/// Same popup id rules as the displayed event; only the accept analytics call differs.
		/// </summary>
		public void SendNotifPermissionPopupAcceptEvent ()
		{
			DataModelView.PlayerProfile profile = PlayerHelpers.GetManagedPlayerProfile();
			
			if(profile == null) {
				return;
			}
			
			string pageName = Router.history[ Router.history.Count -1 ].baseURL;
			
			string popupId = string.Empty;
			
			if(pageName == "/home")
			{
				popupId = "World Map";
			}
			else if (pageName.Contains("staff"))
			{
				popupId = "Staff";
			}
			else if (pageName.Contains("training"))
			{
				popupId = "Training";
			}
			
			if(Game.currentGameState.notificationPopupStatus.notificationPopupSpamIndex < 2)
			{
				popupId = "FTUE";
			}
			
			AppAnalytics.NotifPermissionPopupAccept(popupId, 
			                                        Game.currentGameState.notificationPopupStatus.notificationPopupSpamIndex, 
			                                        profile.inventory.experienceLevel, 
			                                        profile.gameplay.rank, 
			                                        AppAnalytics.GetTennisLevelAnalytics(), 
			                                        Mathf.FloorToInt(profile.inventory.energy), 
			                                        profile.inventory.softCurrency, 
			                                        profile.inventory.hardCurrency,
			                                        PlayerHelpers.GetTotalTimePlayedInHours(),
			                                        PlayerHelpers.GetCalendarTimePlayedInDays()); 
		}
		
		/// <summary>
		/// Same popup id rules as the displayed event; only the "later" analytics call differs.
		/// </summary>
		public void SendNotifPermissionPopupLaterEvent ()
		{
			DataModelView.PlayerProfile profile = PlayerHelpers.GetManagedPlayerProfile();
			
			if(profile == null) {
				return;
			}
			
			string pageName = Router.history[ Router.history.Count -1 ].baseURL;
			
			string popupId = string.Empty;
			
			if(pageName == "/home")
			{
				popupId = "World Map";
			}
			else if (pageName.Contains("staff"))
			{
				popupId = "Staff";
			}
			else if (pageName.Contains("training"))
			{
				popupId = "Training";
			}
			
			if(Game.currentGameState.notificationPopupStatus.notificationPopupSpamIndex < 2)
			{
				popupId = "FTUE";
			}
			
			AppAnalytics.NotifPermissionPopupLater(popupId, 
			                                       Game.currentGameState.notificationPopupStatus.notificationPopupSpamIndex, 
			                                       profile.inventory.experienceLevel, 
			                                       profile.gameplay.rank, 
			                                       AppAnalytics.GetTennisLevelAnalytics(), 
			                                       Mathf.FloorToInt(profile.inventory.energy), 
			                                       profile.inventory.softCurrency, 
			                                       profile.inventory.hardCurrency,
			                                       PlayerHelpers.GetTotalTimePlayedInHours(),
			                                       PlayerHelpers.GetCalendarTimePlayedInDays()); 
			
			
		}
	}
}
