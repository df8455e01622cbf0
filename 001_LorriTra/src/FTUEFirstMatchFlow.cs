/*
 * Runs the first-match tactics tutorial only while the MatchTacticUsed FTUE flag is unset.
 * Dispatch turns the request hash into a state, reads an optional card and simulated step index
 * from the request's post values, and drives the view. "#showftue" shows a scripted step and mutes
 * music. "#complete" dismisses the step, unmutes music and, when a card came with the request,
 * records the flag and exits the flow.
 */
using LorriTra.DataModel;
using FTUEType = LorriTra.DataModel.AppStatistics.FTUE.FTUEType;
using UnityEngine;

namespace LorriTra {
	/// <summary>
	/// FTUE 1st Match: Step Help Tactics
	/// </summary>
	public class FTUEFirstMatchFlow : SimplePrefabAppFlow<bool, FTUEFirstMatchFlowView> {

		internal const string HASH_SHOWFTUE = "#showftue";
		internal const string HASH_COMPLETE = "#complete";
		
		internal const string HASH_DEBUG_STEP = "#debugstep";
		internal const string HASH_DEBUG_STEP_DISMISS = "#debugstepdismiss";

		enum State {
			None,
			
			// Present the btn (TacticBtnFirstDefense / TacticBtnFirstAttack) and the tennis level jauge animations
			ShowFTUE,
			
			// Playback the scripted animation and shows the btn that the player have clicked (Attack/Defense)
			ActionComplete
		}

		[SerializeField]
		string m_CardGUIKey = "card";
		[SerializeField]
		string m_FTUESimulatedStepKey = "ftueStep";

		bool m_AnalyticsDispatched;

		State GetState(_Router.Request request) {
			State state = State.None;
			
			switch(request.hash) {
			case HASH_COMPLETE:
				state = State.ActionComplete;
				break;
			case HASH_SHOWFTUE:
				state = State.ShowFTUE;
				break;
			default:
				state = State.None;
				break;
			}
            
			return state;
		}

		/// <summary>
		/// Once SaveFTUAction sets MatchTacticUsed, this returns false, so later requests no longer
		/// reach this flow.
		/// </summary>
		internal override bool Match (LorriTra._Router.Request request) {
			bool performed = PlayerHelpers.WasFtuePerformed(FTUEType.MatchTacticUsed, true);
			return !performed;
		}
		
		internal override void Dispatch(_Router.Request request) {
			base.Dispatch(request);
			// Without a view instance nothing below runs, including the analytics step.
			if (!m_Instance) {
				Debug.LogError("FTUEFirstMatchFlow> no instance");
				return;
			}
			// The show-step event is sent at most once per flow object, while the keep-alive step
			// name is refreshed on every dispatch.
			if (!m_AnalyticsDispatched) {
				m_AnalyticsDispatched = true;
				AppAnalytics.FtueShowStep(AppAnalytics.StepName.ftueMatch1stMatchTacticsTutorial);
			}
			KeepAliveAnalytics.Instance.m_CurrentFtueStepName = AppAnalytics.StepName.ftueMatch1stMatchTacticsTutorial;
			
			State state = GetState(request);

			MatchTacticCardGUIView card = null;
			if (request.HasPostValue<MatchTacticCardGUIView>(m_CardGUIKey)) {
				card = request.GetPost<MatchTacticCardGUIView>(m_CardGUIKey);
			}
			
			// -1 means no simulated step was posted; it is passed unchanged to the view's step
			// lookup.
			int ftueStep = -1;
			if (request.HasPostValue<int>(m_FTUESimulatedStepKey)) {
				ftueStep = request.GetPost<int>(m_FTUESimulatedStepKey, 0);
			}

			switch(state) {
			case State.ShowFTUE:
				m_Instance.DisplayFTUEScriptedStep(card, ftueStep);
				Audio.MuteMusic(true);
				break;
			case State.ActionComplete:
				m_Instance.DismissFTUEStep(card);
				Audio.MuteMusic(false);
				// The tactic step ends with its card played: the tactics help is recorded as performed.
				if (card) {
					SaveFTUAction();
				}
				break;
			default :
				// Unhandled states lead to global errors
				Debug.LogError("FTUEFirstMatchFlow> Unhandled state " + state);
				break;
			}
		}

		/// <summary>
		/// The flow exits with true even when the game state cannot be written, in which case the
		/// flag stays unset and Match still matches.
		/// </summary>
		private void SaveFTUAction() {
			if (! IsGameStateValid()) {
				Debug.LogWarning("Game state is invalid");
			} else {
				Game.currentGameState.appStatistics.ftue.performedActions |= FTUEType.MatchTacticUsed;
			}
			ExitFlow(true);
		}

		/// <summary>
		/// Each link is tested before the next is dereferenced, so a missing object ends the chain
		/// as false.
		/// </summary>
		static bool IsGameStateValid() {
			return Game.isAvailable
                && Game.currentGameState
                && Game.currentGameState.appStatistics
                && Game.currentGameState.appStatistics.ftue;
		}
	}
}
