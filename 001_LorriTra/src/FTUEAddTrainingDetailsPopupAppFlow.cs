/*
 * Router flow that intercepts the training details popup during the tutorial's training-start
 * step. ParseRequest takes the player profile and training class from the tag-found
 * TrainingDetailPopupAppFlow. It returns Main only while TrainingStarted is not done, no training
 * has started since the listener was added, and that flow exists. Dispatch then tops up currency
 * and energy, shows the popup, logs analytics and subscribes to the training-started event, and
 * Dismiss unsubscribes. When a training starts, OnTrainingStarted blocks this flow at once; two
 * frames later it records the step as done and re-dispatches the newest history entry.
 */
using UnityEngine;
using System.Text.RegularExpressions;

namespace LorriTra
{
	public class FTUEAddTrainingDetailsPopupAppFlow : SimplePrefabAppFlow<bool, FTUEAddTrainingDetailsPopupAppFlowView>
	{
		[SerializeField]
		private string	m_NormalStartURL	= string.Empty;
		[SerializeField]
		private string	m_FTUEStartURL;

		/// <summary>
		/// Set in OnTrainingStarted so ParseRequest returns None even before the FTUE flag is
		/// written. It is cleared only when Dispatch subscribes again.
		/// </summary>
		private bool	m_TrainingStartedWorkAround	= false;

		/// <summary>
		/// Tracks the GEVENT_TRAINING_STARTED subscription, so repeat dispatches add only one
		/// listener and Dismiss removes it only when it was added.
		/// </summary>
		private bool	m_EventListened	= false;
		private bool	m_DispatchedAnalytics = false;

		private TrainingDetailPopupAppFlow	m_TrainingDetailPopupAppFlow;

		private struct RequestMatch
		{
			internal enum Type
			{
				None,
				Main
			}

			internal readonly Type						type;
			internal readonly DataModel.PlayerProfile	playerProfile;
			internal readonly DataModel.TrainingClass	trainingClass;

			internal RequestMatch(Type type)
				: this()
			{
				this.type = type;
			}

			internal RequestMatch(Type type, DataModel.PlayerProfile playerProfile, DataModel.TrainingClass trainingClass)
				: this()
			{
				this.type			= type;
				this.playerProfile	= playerProfile;
				this.trainingClass	= trainingClass;
			}
		}

		internal string normalStartURL
		{
			get
			{
				return m_NormalStartURL;
			}
		}

		public string FTUEStartURL
		{
			get
			{
				return m_FTUEStartURL;
			}
		}

		private TrainingDetailPopupAppFlow trainingDetailPopupAppFlow
		{
			get
			{
				// Looked up by tag on each access until found, then cached. While it is missing,
				// ParseRequest returns None.
				if(m_TrainingDetailPopupAppFlow == null)
				{
					GameObject tdpaf = GameObject.FindWithTag("TrainingDetailPopupAppFlow");
					if(tdpaf != null)
					{
						m_TrainingDetailPopupAppFlow = tdpaf.GetComponent<TrainingDetailPopupAppFlow>();
					}
				}

				return m_TrainingDetailPopupAppFlow;
			}
		}

		internal override void PrepareDispatch(_Router.Request request)
		{
			RequestMatch match = ParseRequest(request);

			switch(match.type)
			{
			case RequestMatch.Type.None:
				// Do nothing
				break;

			case RequestMatch.Type.Main:
				base.PrepareDispatch(request);
				break;
			}
		}
	
		internal override void Dispatch(_Router.Request request)
		{
			RequestMatch match = ParseRequest(request);

			switch(match.type)
			{
			case RequestMatch.Type.None:
				// Do nothing
				break;
			
			case RequestMatch.Type.Main:
				// When we don't have energy we still need to increase it just to show the popup correctly
				if(match.playerProfile && match.trainingClass)
				{
					// Adds the full cost, not the shortfall: soft currency 30 against a cost of 50
					// becomes 80. Energy follows the same rule.
					if(match.playerProfile.currency && (match.playerProfile.currency.softCurrency < match.trainingClass.softCurrencyCost))
					{
						match.playerProfile.currency.softCurrency += match.trainingClass.softCurrencyCost;
					}

					if(match.playerProfile.gameplay && (match.playerProfile.gameplay.energy < match.trainingClass.energyCost))
					{
						match.playerProfile.gameplay.energy += match.trainingClass.energyCost;
					}
				}

				base.Dispatch(request);

				if(!m_DispatchedAnalytics)
				{
					AppAnalytics.FtueShowStep(AppAnalytics.StepName.ftueTrainingTrainingDetailsPopup);
					m_DispatchedAnalytics = true;
				}
			KeepAliveAnalytics.Instance.m_CurrentFtueStepName = AppAnalytics.StepName.ftueTrainingTrainingDetailsPopup;

				if(!m_EventListened)
				{
					m_TrainingStartedWorkAround = false;
					GlobalEvents.AddListener<DataModel.TrainingClass>(GlobalEventsIds.GEVENT_TRAINING_STARTED, OnTrainingStarted);
					m_EventListened = true;
				}
				break;
			}
		}

		internal override bool Match(_Router.Request request)
		{
			return ParseRequest(request).type != RequestMatch.Type.None;
		}

		internal override void Dismiss()
		{
			base.Dismiss();

			if(m_EventListened)
			{
				GlobalEvents.RemoveListener<DataModel.TrainingClass>(GlobalEventsIds.GEVENT_TRAINING_STARTED, OnTrainingStarted);
				m_EventListened = false;
			}

			m_DispatchedAnalytics = false;
		}

		private static bool WasFTUEPerformed()
		{
			return PlayerHelpers.WasFtuePerformed(DataModel.AppStatistics.FTUE.FTUEType.TrainingStarted, true);
		}

		private RequestMatch ParseRequest(_Router.Request request)
		{
			if(WasFTUEPerformed() || m_TrainingStartedWorkAround)
			{
				return new RequestMatch(RequestMatch.Type.None);
			}

			Match match;
			if(IsURLMatching(request.baseURL, out match) && trainingDetailPopupAppFlow)
			{
				// Passes the _source of each view model, or null when the popup flow has none;
				// with either one null, Dispatch skips the top-up.
				return new RequestMatch(
					RequestMatch.Type.Main,
					trainingDetailPopupAppFlow.currentPlayerProfile == null ? null : trainingDetailPopupAppFlow.currentPlayerProfile._source,
					trainingDetailPopupAppFlow.currentTrainingClass == null ? null : trainingDetailPopupAppFlow.currentTrainingClass._source
				);
			}

			return new RequestMatch(RequestMatch.Type.None);
		}

		private void OnTrainingStarted(DataModel.TrainingClass arg0)
		{
			// Does nothing unless the current game state has FTUE statistics to write into.
			if(Game.currentGameState && Game.currentGameState.appStatistics && Game.currentGameState.appStatistics.ftue)
			{
				m_TrainingStartedWorkAround = true;

				ITriggerable triggerable = Rx.Triggerable(delegate {});

				// Waits two frames before marking TrainingStarted done and re-dispatching the last
				// history entry, so that route is evaluated again with the tutorial finished.
				triggerable.WaitForEndOfFrame(2).Select(delegate(bool doTrigger)
				{
					// The bitwise OR keeps any FTUE flags that were already performed.
					Game.currentGameState.appStatistics.ftue.performedActions |= DataModel.AppStatistics.FTUE.FTUEType.TrainingStarted;

					// The newest entry is at Count - 1; the check skips an empty history.
					if(Router.history.Count > 0)
					{
						Router.DispatchTo(Router.history[Router.history.Count - 1], true);
					}

					return doTrigger;
				});

				triggerable.Trigger();
			}
		}
	}
}
