/*
 * Runs the first-time tutorial step in which the player finishes hiring a staff member. A route
 * matches only while the StaffHiringNegociationCompleted action is unperformed and the first
 * player owns a staff member of the configured category whose status is HiringInProcess. A
 * matching Dispatch logs the analytics step and tops up hard currency so the speed-up is
 * affordable. It then shows the view bound to that staff member, starts a coroutine that polls the
 * staff status, and attaches a speed-up sound listener. When the status changes,
 * OnStaffHiringComplete records the action, exits the flow and may dispatch a follow-up route,
 * while Dismiss stops the coroutine and clears the flags and listener so the next dispatch starts
 * fresh.
 */
using UnityEngine;
using UnityEngine.UI;

using System.Collections.Generic;
using System.Collections;
using LorriTra.DataModel;
using LorriTra.DataModelView;
using LorriTra.Internal;
using System.Diagnostics;
using PlayerProfile = LorriTra.DataModelView.PlayerProfile;
using StaffClass = LorriTra.DataModelView.StaffClass;
namespace LorriTra
{

public class FTUECompleteHireStaffAppFlow : SimplePrefabAppFlow<bool, FTUECompleteHireStaffAppFlowView> {
	
	[Header("Configuration")]
	[SerializeField] private StaffCategory m_StaffCategoryInHiring = StaffCategory.TENNIS_COACH;
	
	
	[Header("Routing")]
	[SerializeField] private string m_FTUERoute = "#speedUpStaff";
	[SerializeField] private string m_RestoredRoute = "#staffDetails";
	/// <summary>
	/// When this is empty, OnStaffHiringComplete exits the flow without dispatching anything
	/// further.
	/// </summary>
	[SerializeField] private string m_DispatchRouteForStaffHiringCompletion = string.Empty;
	
	internal string FTUERoute { get { return m_FTUERoute; } }
	internal string restoredRoute { get { return m_RestoredRoute; } }

	/// <summary>
	/// This flag makes FtueShowStep fire once per dispatch-to-dismiss cycle, and Dismiss resets it.
	/// </summary>
	private bool m_DispatchedAnalytics;
	/// <summary>
	/// This flag stops a repeated Main dispatch from adding the speed-up listener a second time. It
	/// is cleared only after Dismiss removes the listener.
	/// </summary>
	private bool m_EventListenerAttached;
	
	/// <summary>
	/// Holds the running poll so that a new dispatch or Dismiss can stop it before another one
	/// starts.
	/// </summary>
	private IEnumerator m_WaitForStaffHiringCompletion = null;
	
	internal override void PrepareDispatch(_Router.Request request) {
		// Match parses the request in full, so base preparation happens only for requests that
		// would reach the Main case.
		if (Match(request)) base.PrepareDispatch(request);
	}
	
	internal override void Dispatch(_Router.Request request) {
		// The request is parsed again here rather than reused from PrepareDispatch, so the FTUE
		// flag, URL and staff status are all checked again at dispatch time.
		var requestMatch = ParseRequest(request);
		switch(requestMatch.type) {
			case RequestMatch.Type.None: break;
			case RequestMatch.Type.Main: {
				// A repeat dispatch while this step is already the current analytics step and still
				// waiting on the hire returns before touching currency, view or coroutine.
				if (KeepAliveAnalytics.Instance.m_CurrentFtueStepName == AppAnalytics.StepName.ftueStaffNegociationInProgress && m_WaitForStaffHiringCompletion != null) return;
				// The step event is sent only once per cycle, but the current step name below is
				// set on every Main dispatch.
				if (!m_DispatchedAnalytics) {
					AppAnalytics.FtueShowStep(AppAnalytics.StepName.ftueStaffNegociationInProgress);
					m_DispatchedAnalytics = true;
				}
				KeepAliveAnalytics.Instance.m_CurrentFtueStepName = AppAnalytics.StepName.ftueStaffNegociationInProgress;

				
				// Ensure the staff can be speed up free up, given the player cant miss a training here
				var speedUpCost = requestMatch.hiringStaffInstance.CalculateSpeedUpHiringCost();
				// The full cost is credited whenever the balance falls short, not just the
				// difference. For example, a cost of 10 against a balance of 4 credits 10 and
				// leaves 14.
				if (requestMatch.playerProfile.inventory.hardCurrency < speedUpCost) {
					requestMatch.playerProfile.inventory.CreditHC(speedUpCost);
				}

				// The view is shown and given data only if a live instance exists. SetData defers
				// the actual GUI binding.
				if (EnsureInstanceIsLive()) {
					m_Instance.Show();
					m_Instance.SetData(requestMatch.hiringStaffInstance._source);
				}
				
				// Stopping the old poll first guarantees that at most one coroutine watches a
				// staff instance at a time.
				if (m_WaitForStaffHiringCompletion != null) {
					StopCoroutine(m_WaitForStaffHiringCompletion);
					m_WaitForStaffHiringCompletion = null;
				}
				// The underlying DataModel instance (_source) is passed because the coroutine
				// reads its status directly.
				m_WaitForStaffHiringCompletion = WaitForStaffHiringCompletion(requestMatch.hiringStaffInstance._source, OnStaffHiringComplete);
				StartCoroutine(m_WaitForStaffHiringCompletion);
				
				if (!m_EventListenerAttached) {
					GlobalEvents.AddListener<DataModel.StaffInstance>(GlobalEventsIds.GEVENT_STAFF_SPEED_UP, OnStaffSpeedUp);
					m_EventListenerAttached = true;
				}
				break;
			}
		}
	}
	
	internal override void Dismiss() {
		// The base dismissal runs first, then the hire-specific state is torn down.
		base.Dismiss();
		
		if (m_WaitForStaffHiringCompletion != null) {
			StopCoroutine(m_WaitForStaffHiringCompletion);
			m_WaitForStaffHiringCompletion = null;
		}
		
		// Clearing this flag makes the next Main dispatch send the analytics step again.
		m_DispatchedAnalytics = false;

		if (m_EventListenerAttached) {
			GlobalEvents.RemoveListener<DataModel.StaffInstance>(GlobalEventsIds.GEVENT_STAFF_SPEED_UP, OnStaffSpeedUp);
			m_EventListenerAttached = false;
		}
	}
	
	/// <summary>
	/// Plays the completion sound for every speed-up event received while the listener is attached,
	/// whichever staff instance the event carries.
	/// </summary>
	private void OnStaffSpeedUp(DataModel.StaffInstance arg0) {
		Audio.Play("ID_SFX_COMPLETE_NOW_STAFF_FTUE");
		if (!arg0) return;
	}

	internal override bool Match(_Router.Request request) {
		// A request matches exactly when ParseRequest yields Main, so both checks share the same
		// three conditions.
		return ParseRequest(request).type != RequestMatch.Type.None;
	}

	/// <summary>
	/// The poll calls this once the watched staff leaves HiringInProcess. It sets the same FTUE bit
	/// that ShouldPerformFTUE queries, then leaves the flow.
	/// </summary>
	private void OnStaffHiringComplete(DataModel.StaffInstance obj) {
		if (Game.currentGameState && Game.currentGameState.appStatistics && Game.currentGameState.appStatistics.ftue) {
			Game.currentGameState.appStatistics.ftue.performedActions |= DataModel.AppStatistics.FTUE.FTUEType.StaffHiringNegociationCompleted;
		}

		// The flow exits before the follow-up route is dispatched, so that route starts after this
		// step is closed.
		ExitFlow(true);

		if (!string.IsNullOrEmpty(m_DispatchRouteForStaffHiringCompletion)) {
			LorriTra.Router.DispatchTo(new LorriTra._Router.Request(m_DispatchRouteForStaffHiringCompletion), true);
		}
	}
	
	private bool ShouldPerformFTUE() {
		return !PlayerHelpers.WasFtuePerformed(DataModel.AppStatistics.FTUE.FTUEType.StaffHiringNegociationCompleted);
	}

	private RequestMatch ParseRequest(_Router.Request request) {
		PlayerProfile player;
		StaffClass hiringStaffClass;
		DataModelView.StaffInstance hiringStaffInstance;
		
		// The && chain short-circuits in order: the FTUE check first, then the URL, then the data
		// lookup. ExtractData runs only when the first two pass.
		if (ShouldPerformFTUE() &&
			IsURLMatching(request.baseURL) &&
			ExtractData(
			            out player,
			            out hiringStaffClass,
			            out hiringStaffInstance
			            )
			) {
			return new RequestMatch(RequestMatch.Type.Main, player, hiringStaffInstance, hiringStaffClass);
		}
		
		return new RequestMatch(RequestMatch.Type.None);
	}

	private bool ExtractData(
		                     out PlayerProfile mPlayerProfile,
	                         out StaffClass mHiringStaffClass,
	                         out DataModelView.StaffInstance mHiringStaffInstance) {
		mPlayerProfile = null;
		mHiringStaffClass = null;
		mHiringStaffInstance = null;
		
		// If there is no game state, profile database or player, the method returns false and
		// every out value stays null.
		if (!Game.currentGameState || !Game.currentGameState.playerProfileDB || !Game.currentGameState.playerProfileDB.player)
			return false;
			
		mPlayerProfile = Game.gameState.players.firstPlayer;
		
		// The list comes from a pool and is released right after the first entry is copied out, so
		// no reference to the list survives the method.
		var masterStaffs = ListPool<DataModelView.StaffInstance>.Get();
		mPlayerProfile.inventory.GetStaffInstances(DataModel.StaffInstance.Status.HiringInProcess, m_StaffCategoryInHiring, masterStaffs);
		if (masterStaffs.Count > 0) mHiringStaffInstance = masterStaffs[0];
		ListPool<DataModelView.StaffInstance>.Release(masterStaffs);
		
		if (mHiringStaffInstance == null)
			return false;
		
		// A hiring staff member without a staff class also counts as no match.
		mHiringStaffClass = mHiringStaffInstance.staffClass;
		if (mHiringStaffClass == null)
			return false;
		return true;
	}

	/// <summary>
	/// Carries the parsed data from ParseRequest to Dispatch. The one-argument constructor leaves
	/// every reference field null, which is what the None case returns.
	/// </summary>
	private struct RequestMatch {
		internal readonly Type type;

		internal PlayerProfile playerProfile;
		internal DataModelView.StaffInstance hiringStaffInstance;
		internal StaffClass hiringStaffClass;

		internal RequestMatch(Type type) : this() {
			this.type = type;
		}
		
		internal RequestMatch(Type type, PlayerProfile playerProfile, DataModelView.StaffInstance hiringStaffInstance, StaffClass hiringStaffClass) {
			this.type = type;
			this.playerProfile = playerProfile;
			this.hiringStaffClass = hiringStaffClass;
			this.hiringStaffInstance = hiringStaffInstance;
		}

		internal enum Type {
			None,
			Main,
		}
	}
	
	/// <summary>
	/// Polls once per frame until the status leaves HiringInProcess, whatever the new status is; a null
	/// instance never calls back.
	/// </summary>
	private IEnumerator WaitForStaffHiringCompletion(DataModel.StaffInstance staffInstance, System.Action<DataModel.StaffInstance> callback) {
		if (!staffInstance) yield break;
		
		while (staffInstance.status == DataModel.StaffInstance.Status.HiringInProcess) {
			// The status is checked once per frame, after rendering, until it changes.
			yield return new WaitForEndOfFrame();
		}
		
		if (callback != null) {
			callback(staffInstance);
		}
	}
}

}
