/*
 * Runs the first-time tutorial step in which the player finishes a training session. It mirrors
 * the hire-staff flow with a few differences. A route matches only while the TrainingCompleted
 * action is unperformed and the first player has an InProgress training of the configured category
 * whose class trainingTypeId equals m_TrainingTypeIdInProgress. Dispatch logs the step, credits
 * hard currency for the speed-up, shows the view, polls the training status and listens for
 * speed-up events. On completion it plays a sound, records the action, exits, and may dispatch a
 * route formatted with the training category.
 */
using UnityEngine;
using UnityEngine.UI;

using System.Collections.Generic;
using System.Collections;
using LorriTra.DataModel;
using LorriTra.DataModelView;
using LorriTra.Internal;
using System;
using PlayerProfile = LorriTra.DataModelView.PlayerProfile;
using TrainingClass = LorriTra.DataModelView.TrainingClass;

namespace LorriTra
{

public class FTUECompleteTrainingProgressAppFlow : SimplePrefabAppFlow<bool, FTUECompleteTrainingProgressAppFlowView> {
	
	[Header("Configuration")]
	[SerializeField] private string m_TrainingTypeIdInProgress = string.Empty;
	/// <summary>
	/// This category narrows the inventory query, and it is also the {0} argument of the completion
	/// route.
	/// </summary>
	[SerializeField] private TrainingCategory m_SpecificTrainingCategory = TrainingCategory.Physical;
	
	[Header("Routing")]
	[SerializeField] private string m_FTUERoute = "#speedUpTraining";
	[SerializeField] private string m_RestoredRoute = "#trainingDetails";
	// 0 - specific training category
	[SerializeField] [Tooltip("0: SpecificTrainingCategory")] private string m_DispatchRouteForTrainingCompletion = string.Empty;
	
	/// <summary>
	/// The view puts this URL on the training's route button during binding and restores
	/// restoredRoute on dismiss.
	/// </summary>
	internal string FTUERoute { get { return m_FTUERoute; } }
	internal string restoredRoute { get { return m_RestoredRoute; } }

	/// <summary>
	/// This flag limits FtueShowStep to one call per dispatch-to-dismiss cycle.
	/// </summary>
	private bool m_DispatchedAnalytics;
	/// <summary>
	/// This flag tracks whether the speed-up listener is attached, so that Dismiss removes it only
	/// if Dispatch added it.
	/// </summary>
	private bool m_EventListenerAttached;
	
	private IEnumerator m_WaitForTrainingCompletion = null;
	
	internal override void PrepareDispatch(_Router.Request request) {
		if (Match(request)) base.PrepareDispatch(request);
	}
	
	internal override void Dispatch(_Router.Request request) {
		// Every dispatch parses the request again, so the FTUE flag and training status are
		// current.
		var requestMatch = ParseRequest(request);
		switch(requestMatch.type) {
			case RequestMatch.Type.None: break;
			case RequestMatch.Type.Main: {
				// Unlike the hire flow, repeated matching dispatches are not cut short. Each one
				// rechecks currency, shows the view again and restarts the poll.
				if (!m_DispatchedAnalytics) {
					AppAnalytics.FtueShowStep(AppAnalytics.StepName.ftueTrainingTrainingInProgress);
					m_DispatchedAnalytics = true;
				}
				KeepAliveAnalytics.Instance.m_CurrentFtueStepName = AppAnalytics.StepName.ftueTrainingTrainingInProgress;
				
				// Ensure the training can be speed up free up, given the player cant miss a training here
				var speedUpCost = requestMatch.inProgressTrainingInstance.CalculateSpeedUpTrainingCost();
				// Credits the full cost in hard currency, rather than the shortfall, whenever the
				// hard currency falls short.
				if (requestMatch.playerProfile.inventory.hardCurrency < speedUpCost) {
					// For example, a cost of 25 against a balance of 10 credits 25 and leaves 35.
					requestMatch.playerProfile.inventory.CreditHC(speedUpCost);
				}
				
				if (EnsureInstanceIsLive()) {
					m_Instance.Show();
					m_Instance.SetData(requestMatch.inProgressTrainingInstance._source);
				}
				
				// Stopping any previous poll first guarantees that only one coroutine watches a
				// training at a time.
				if (m_WaitForTrainingCompletion != null) {
					StopCoroutine(m_WaitForTrainingCompletion);
					m_WaitForTrainingCompletion = null;
				}
				// The DataModel source is polled because WaitForTrainingCompletion reads its
				// status field.
				m_WaitForTrainingCompletion = WaitForTrainingCompletion(requestMatch.inProgressTrainingInstance._source, OnTrainingComplete);
				StartCoroutine(m_WaitForTrainingCompletion);
				
				if (!m_EventListenerAttached) {
					// The flag is set before AddListener, and Dismiss clears it before
					// RemoveListener.
					m_EventListenerAttached = true;
					GlobalEvents.AddListener<DataModel.TrainingInstance>(GlobalEventsIds.GEVENT_TRAINING_SPEED_UP, OnTrainingSpeedUp);
				}
				break;
			}
		}
	}
	
	internal override void Dismiss() {
		base.Dismiss();
		
		if (m_WaitForTrainingCompletion != null) {
			StopCoroutine(m_WaitForTrainingCompletion);
			m_WaitForTrainingCompletion = null;
		}
		
		// Clearing this flag lets the next Main dispatch send the analytics step again.
		m_DispatchedAnalytics = false;
		if (m_EventListenerAttached) {
			m_EventListenerAttached = false;
			GlobalEvents.RemoveListener<DataModel.TrainingInstance>(GlobalEventsIds.GEVENT_TRAINING_SPEED_UP, OnTrainingSpeedUp);
		}
	}
	
	private void OnTrainingSpeedUp(DataModel.TrainingInstance arg0) {
		// Plays the sound for any training speed-up event received while attached.
		Audio.Play("ID_SFX_COMPLETE_NOW_TRAINING_FTUE");
		if (!arg0) return;
	}

	internal override bool Match(_Router.Request request) {
		return ParseRequest(request).type != RequestMatch.Type.None;
	}

	/// <summary>
	/// The poll calls this after the training leaves InProgress. It plays a sound, then sets the
	/// same FTUE bit that ShouldPerformFTUE checks, so later requests stop matching.
	/// </summary>
	private void OnTrainingComplete(DataModel.TrainingInstance obj) {
		Audio.Play("ID_SFX_COMPLETED_TRAINING_FTUE");

		if (Game.currentGameState && Game.currentGameState.appStatistics && Game.currentGameState.appStatistics.ftue) {
			Game.currentGameState.appStatistics.ftue.performedActions |= DataModel.AppStatistics.FTUE.FTUEType.TrainingCompleted;
		}

		ExitFlow(true);

		if (!string.IsNullOrEmpty(m_DispatchRouteForTrainingCompletion)) {
			// {0} in the configured route is replaced with the category's enum name. For example,
			// "#x/{0}" with Physical becomes "#x/Physical".
			var requestFormatted = string.Format(m_DispatchRouteForTrainingCompletion, m_SpecificTrainingCategory);
			LorriTra.Router.DispatchTo(new LorriTra._Router.Request(requestFormatted), true);
		}
	}
	
	private bool ShouldPerformFTUE() {
		return !PlayerHelpers.WasFtuePerformed(DataModel.AppStatistics.FTUE.FTUEType.TrainingCompleted);
	}

	private RequestMatch ParseRequest(_Router.Request request) {
		PlayerProfile player;
		TrainingClass inProgressTrainingClass;
		DataModelView.TrainingInstance inProgressTrainingInstance;
		
		if (ShouldPerformFTUE() &&
			IsURLMatching(request.baseURL) &&
			ExtractData(
				out player,
			    out inProgressTrainingClass,
				out inProgressTrainingInstance
			)
		) {
			return new RequestMatch(RequestMatch.Type.Main, player, inProgressTrainingInstance, inProgressTrainingClass);
		}
		
		return new RequestMatch(RequestMatch.Type.None);
	}

	private bool ExtractData(
		out PlayerProfile mPlayerProfile,
		out TrainingClass mInProgressTrainingClass,
		out DataModelView.TrainingInstance mInProgressTrainingInstance) {

		mPlayerProfile = null;
		mInProgressTrainingClass = null;
		mInProgressTrainingInstance = null;
		
		// Only Game.gameState is checked here before firstPlayer and its inventory are read.
		if (Game.gameState == null)
			return false;
		
		mPlayerProfile = Game.gameState.players.firstPlayer;
		
		var trainingInstances = ListPool<DataModelView.TrainingInstance>.Get();
		mPlayerProfile.inventory.GetTrainingInstancesByStatusAndCategory(DataModel.TrainingInstance.Status.InProgress, m_SpecificTrainingCategory, trainingInstances);
		if (trainingInstances.Count > 0) {
			// Training instances with a null class are skipped, and the loop stops at the first
			// one whose type id matches.
			for (var i = 0; i < trainingInstances.Count; i++) {
				var tClass = trainingInstances[i].trainingClass;
				if (tClass == null) continue;
				if (tClass.trainingTypeId == m_TrainingTypeIdInProgress) {
					mInProgressTrainingInstance = trainingInstances[i];
					mInProgressTrainingClass = tClass;
					break;
				}
			}
		}
		// The pooled list is released after the match is copied out, so only the chosen instance
		// and class stay referenced.
		ListPool<DataModelView.TrainingInstance>.Release(trainingInstances);
		
		if (mInProgressTrainingInstance == null || mInProgressTrainingClass == null)
			return false;
		
		return true;
	}

	/// <summary>
	/// Passes the parsed data from ParseRequest to Dispatch. The None constructor leaves all
	/// references null.
	/// </summary>
	private struct RequestMatch {
		internal readonly Type type;

		internal PlayerProfile playerProfile;
		internal DataModelView.TrainingInstance inProgressTrainingInstance;
		internal TrainingClass inProgressTrainingClass;

		internal RequestMatch(Type type) : this() {
			this.type = type;
		}
		
		internal RequestMatch(Type type, PlayerProfile playerProfile, DataModelView.TrainingInstance inProgressTrainingInstance, TrainingClass inProgressTrainingClass) {
			this.type = type;
			this.playerProfile = playerProfile;
			this.inProgressTrainingClass = inProgressTrainingClass;
			this.inProgressTrainingInstance = inProgressTrainingInstance;
		}
		
		internal enum Type {
			None,
			Main,
		}
	}
	
	/// <summary>
	/// Checks once per frame, after rendering, until the status leaves InProgress, whatever the new
	/// status is. A null instance ends the coroutine without calling back.
	/// </summary>
	private IEnumerator WaitForTrainingCompletion(DataModel.TrainingInstance instance, System.Action<DataModel.TrainingInstance> callback) {
		if (!instance) yield break;
		
		while (instance.status == DataModel.TrainingInstance.Status.InProgress) {
			yield return new WaitForEndOfFrame();
		}
		
		if (callback != null) {
			callback(instance);
		}
	}
}

}
