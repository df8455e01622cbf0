/*
 * Handles router requests for the push-notification permission popup. ParseRequest sorts each
 * request into None, Main, Accept or Deny from the URL match and the request hash. PrepareDispatch
 * and Dispatch each parse again and switch on the result. Main marks an analytics FTUE step,
 * resets the throttling status in the game state and shows the popup through the base flow. Accept
 * and Deny set the FTUE answered flag and forward to their configured routes. After the FTUE flag
 * is set, MustShowNotificationPopupAgain decides whether the popup comes back. It uses the
 * GameConfiguration.authorizeLocalPushNotificationSpam entry picked by the current spam index, and
 * checks a timer count, a minimum elapsed time, a started-timer flag and the accepted flag.
 */
using System;
using System.Text.RegularExpressions;
using UnityEngine;
using LorriTra.DataModel;


namespace LorriTra {
	public class NotificationAuthorizationPopupAppFlow : SimplePrefabAppFlow<bool, NotificationAuthorizationPopupAppFlowView> {
		/// <summary>
		/// Holds the result of classifying a request; None means this flow ignores it.
		/// </summary>
		protected struct RequestMatch {
			public enum Type {
				None,
				Main,
				Accept,
				Deny,
			}
			public readonly Type type;
			
			
			public RequestMatch(Type type){
				this.type = type;
			}
		}
		
		/// <summary>
		/// Ensures the FTUE analytics step is sent only once per instance of this flow, however
		/// many times Main is dispatched.
		/// </summary>
		private bool m_AnalyticsDispatched = false;
		
		[Header("Actions")]
		[SerializeField]		private string m_HashForAcceptAction = "#accept";
		[SerializeField]		private string m_DispatchRouteForAccept = "/home";
		
		[SerializeField]		private string m_HashForDenyAction = "#deny";
		[SerializeField]		private string m_DispatchRouteForDeny = "/home";
		#region AppFlow
		/// <summary>
		/// Both this method and Dispatch call ParseRequest on their own. The result therefore
		/// follows the game state at each call, and only Main gets the base transition preparation.
		/// </summary>
		internal override void PrepareDispatch(_Router.Request request) {
			RequestMatch match = ParseRequest(request);
			switch(match.type) {
			case RequestMatch.Type.None:
				break; // Nothing to do
			case RequestMatch.Type.Main:
				base.PrepareDispatch(request);
				break;
			case RequestMatch.Type.Accept:
				break; // Let's forward directly. No transition here thus no prepare.
			case RequestMatch.Type.Deny:
				break; // Let's forward directly. No transition here thus no prepare.
			}
		}

		internal override void Dispatch(_Router.Request request) {
			RequestMatch match = ParseRequest(request);
			switch(match.type) {
			case RequestMatch.Type.None:
				break; // Nothing to do
			case RequestMatch.Type.Main:
				PerformMain(request);
				break;
			case RequestMatch.Type.Accept:
				PerfomAccept(request);
				break;
			case RequestMatch.Type.Deny:
				PerfomDeny(request);
				break;
			}
		}
		
		/// <summary>
		/// Stamps the current local time in ticks and zeroes the timer count. It also advances the
		/// spam index, so the next configuration entry applies, and clears hasStartedNewTimer so a
		/// new timer has to start before the popup can return.
		/// </summary>
		private void ResetPopupNotificationStatus()
		{
			Game.currentGameState.notificationPopupStatus.lastTimeSinceNotificationPopup = System.DateTime.Now.Ticks;
			Game.currentGameState.notificationPopupStatus.numbersOfTimersStartedSinceLastNotif = 0;
			Game.currentGameState.notificationPopupStatus.notificationPopupSpamIndex++;
			Game.currentGameState.notificationPopupStatus.hasStartedNewTimer = false;
		}
		
		// check the value to see if popup must show
		// really Trigger by IsMainRequest()
		private bool MustShowNotificationPopupAgain()
		{
			if(Game.currentGameState != null)
			{
				if(Game.currentGameState.notificationPopupStatus == null) {
					Game.currentGameState.notificationPopupStatus = new GameState.NotificationPopupStatus();
				}
				GameState.NotificationPopupStatus status = Game.currentGameState.notificationPopupStatus;
				// The index is clamped to the last configuration entry. For example, with 3
				// entries and a spam index of 5, entry 2 is used. The array must hold at least one
				// entry.
				int indexNotificationConfig = status.notificationPopupSpamIndex;
				if(indexNotificationConfig >= GameConfiguration.authorizeLocalPushNotificationSpam.Length) {
					indexNotificationConfig = GameConfiguration.authorizeLocalPushNotificationSpam.Length- 1;
				}
				AuthorizeLocalPushNotificationSpam notificationConfig = GameConfiguration.authorizeLocalPushNotificationSpam[indexNotificationConfig];
			
				// For example, with numberTimers 3 and 2 timers started, the result is false.
				bool enoughTimerStarted = notificationConfig.numberTimers <= status.numbersOfTimersStartedSinceLastNotif;
				
				
				DateTime timeSinceNotificationPopup;
				// The stored ticks are turned back into a local DateTime. A value of 0 means year
				// 1, so the elapsed-time test below passes.
				timeSinceNotificationPopup = new DateTime(status.lastTimeSinceNotificationPopup);
				
				DateTime actualTime = System.DateTime.Now;
				
				TimeSpan timeDiff;
				timeDiff = System.DateTime.Now - timeSinceNotificationPopup ;
				
				// For example, with timeElapsed 3600 and 4000 seconds passed, 4000 - 3600 = 400 is
				// at least 0, so the test passes.
				bool enoughTimePassedBetweenPopups =  timeDiff.TotalSeconds - notificationConfig.timeElapsed >= 0;
				
				// The popup is shown again only when all four hold: enough timers, enough time, a
				// newly started timer, and notifications not yet accepted.
				if(	enoughTimerStarted &&
				   	enoughTimePassedBetweenPopups &&
				   	Game.currentGameState.notificationPopupStatus.hasStartedNewTimer &&
				   	!Game.currentGameState.notificationPopupStatus.hasAcceptedNotifications) {
						return true;
				}
				else
				{
					// Any failed check clears hasStartedNewTimer, so another timer has to start
					// before this test can succeed.
					Game.currentGameState.notificationPopupStatus.hasStartedNewTimer = false;// we resetthe value here since we already checked
					return false;	
				}
			} 
			else 
			{
				Game.currentGameState.notificationPopupStatus.hasStartedNewTimer = false; // we resetthe value here since we already checked
				return false;
			}
			
		}

		/// <summary>
		/// Every path returns false. Before returning, it sets the NotificationRequestAnswered FTUE
		/// flag when the state chain exists. An exception is logged and also gives false.
		/// </summary>
		internal override bool Match(_Router.Request request) {
			try {
				if(Game.isAvailable && Game.currentGameState != null && Game.currentGameState.appStatistics != null && Game.currentGameState.appStatistics.ftue != null) { 
					Game.currentGameState.appStatistics.ftue.performedActions |= AppStatistics.FTUE.FTUEType.NotificationRequestAnswered;
				}
				return false;	
			}
			catch(Exception e) {
				Debug.LogException(e);
				return false;
			}
		}
		
		/// <summary>
		/// Resetting the status here advances the spam index before the base flow shows the popup.
		/// </summary>
		protected virtual void PerformMain(_Router.Request request) {			
			if(!m_AnalyticsDispatched) {
				m_AnalyticsDispatched = true;
				AppAnalytics.FtueShowStep(AppAnalytics.StepName.ftueWMPushNotifAuthorizationPopup);
			}
			KeepAliveAnalytics.Instance.m_CurrentFtueStepName = AppAnalytics.StepName.ftueWMPushNotifAuthorizationPopup;
			ResetPopupNotificationStatus();// RESET global vars
			base.Dispatch(request);
		}
		
		/// <summary>
		/// Setting hasAcceptedNotifications makes MustShowNotificationPopupAgain return false from
		/// then on.
		/// </summary>
		protected virtual void PerfomAccept(_Router.Request request) {
			if(Game.currentGameState != null && Game.currentGameState.appStatistics != null && Game.currentGameState.appStatistics.ftue != null) { 
				Game.currentGameState.appStatistics.ftue.performedActions |= AppStatistics.FTUE.FTUEType.NotificationRequestAnswered;
			}
			Game.currentGameState.notificationPopupStatus.hasAcceptedNotifications = true;
			// According sent route, forward the request to the desired AppFlow.
			Router.ForwardTo(new _Router.Request(m_DispatchRouteForAccept));
		}
		
		/// <summary>
		/// Unlike Accept, this leaves hasAcceptedNotifications unchanged, so the throttled reshow
		/// path stays open.
		/// </summary>
		protected virtual void PerfomDeny(_Router.Request request) {
			if(Game.currentGameState != null && Game.currentGameState.appStatistics != null && Game.currentGameState.appStatistics.ftue != null) { 
				Game.currentGameState.appStatistics.ftue.performedActions |= AppStatistics.FTUE.FTUEType.NotificationRequestAnswered;
			}
			// According sent route, forward the request to the desired AppFlow.
			Router.ForwardTo(new _Router.Request(m_DispatchRouteForDeny));
			
		}

        #endregion
		
		/// <summary>
		/// The order of the tests matters: accept and deny hashes are checked before Main. Main
		/// then comes either from the throttle check or from the FTUE flag not being set yet. A
		/// missing FTUE state gives None before any hash is checked.
		/// </summary>
		private RequestMatch ParseRequest(_Router.Request request) {
			Match urlMatch;
			bool matching = IsURLMatching(request.baseURL, out urlMatch);
			if(Game.currentGameState == null || Game.currentGameState.appStatistics == null || Game.currentGameState.appStatistics.ftue == null) { 
				return new RequestMatch(RequestMatch.Type.None);
			}
			// Matching accept action
			if(IsAction(matching, request, urlMatch, m_HashForAcceptAction)) {
				return new RequestMatch(RequestMatch.Type.Accept);
			}
			else if(IsAction(matching, request, urlMatch, m_HashForDenyAction)) {
				return new RequestMatch(RequestMatch.Type.Deny);
			}
			else if(IsMainRequest(matching, request, urlMatch) && MustShowNotificationPopupAgain()) {
				return new RequestMatch(RequestMatch.Type.Main);	
			}
			else if(!PlayerHelpers.WasFtuePerformed(AppStatistics.FTUE.FTUEType.NotificationRequestAnswered) && IsMainRequest(matching, request, urlMatch)) {
				return new RequestMatch(RequestMatch.Type.Main);
			}
			else {
				return new RequestMatch(RequestMatch.Type.None);
			}
		}		
		
		/// <summary>
		/// A hook that subclasses can override. The base version ignores the regex match and checks
		/// only the URL match and the exact hash.
		/// </summary>
		protected virtual bool IsAction(bool isMatching, _Router.Request request, Match match, string hashForAction) {
			return isMatching && request.hash == hashForAction;
		}
		
		/// <summary>
		/// A hook that subclasses can override. The base version treats any URL match as the main
		/// request, whatever its hash.
		/// </summary>
		protected virtual bool IsMainRequest(bool isMatching, _Router.Request request, Match match) {
			return isMatching;
		}
	}
}
