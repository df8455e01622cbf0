/*
 * Routes requests for the tutorial step that asks the player to start a first tournament match.
 * ParseRequest classifies each request against the game state and two configured routes. Match and
 * PrepareDispatch accept only classified requests, and Dispatch then shows the view, completes the
 * step or stops. Completion ORs TournamentMatchStarted into the saved FTUE flags. isRunning tracks
 * whether the view is showing and is read by the view's hand-cleanup coroutine.
 */
using System.Linq;

namespace LorriTra
{
    using static LorriTra.DataModel.AppStatistics.FTUE;

    public class FTUEFirstMatchStartAppFlow : SimplePrefabAppFlow<bool, FTUEFirstMatchStartAppFlowView>
    {
        #region private

        private const string HASH_COMPLETE = "#complete";

        /// <summary>
        /// Keeps the step-shown analytics event to one send per component lifetime.
        /// </summary>
        private bool m_AnalyticsDispatched;
        #endregion

        #region SerializeField

        [UnityEngine.SerializeField]
		private float m_DelayBeforeBind = 0.5f;

        [UnityEngine.SerializeField]
        private string m_RouteFilterStartWith = string.Empty;

        [UnityEngine.SerializeField]
        private string m_CompleteRoute = string.Empty; // route when app flow is complete.

        #endregion
        #region Properties

        internal bool isRunning { get; private set; }

        #endregion
        #region Serializable Methods

        /// <summary>
        /// Carries the classification that ParseRequest produces for a request.
        /// </summary>
        private struct RequestMatch
        {
            internal enum Type
            {
                None,
                ShowFTUE,
                ActionComplete,
                ActionCompleteOnRequest
            }

            internal readonly Type type;

            public RequestMatch(Type type)
            {
                this.type = type;
            }
        }

        #endregion

        #region IAppFlow implementation

        internal override void PrepareDispatch(LorriTra._Router.Request request)
        {
            if (Match(request))
                base.PrepareDispatch(request);
        }

        internal override void Dispatch(LorriTra._Router.Request request)
        {
            switch (ParseRequest(request).type)
            {
                case RequestMatch.Type.ShowFTUE:
                    base.Dispatch(request);
                    isRunning = true;

                    if (!m_AnalyticsDispatched)
                    {
                        m_AnalyticsDispatched = true;
                        AppAnalytics.FtueShowStep(AppAnalytics.StepName.ftueTBracketPlay1stMatchPopup);
                    }

                    // Unlike the analytics event, the keep-alive step name is set on every
                    // ShowFTUE dispatch.
                    KeepAliveAnalytics.Instance.m_CurrentFtueStepName = AppAnalytics.StepName.ftueTBracketPlay1stMatchPopup;

                    Rx.WaitForSeconds(m_DelayBeforeBind)
                        .Select(
                            b =>
                            {
                                // The view instance is checked before binding since it may have
                                // been dismissed during the delay.
                                if (m_Instance)
                                    m_Instance.BindToTournamentBracket();
                                return b;
                            });
                    break;
                case RequestMatch.Type.ActionCompleteOnRequest:
                    // Completes the step first, then hands the same request back to the router.
                    Complete();
                    Router.DispatchTo(request);
                    break;
                case RequestMatch.Type.ActionComplete:
                    // Saves the flag, dismisses the view (which clears isRunning) and exits the
                    // flow.
                    SaveFTUAction();
                    Dismiss();
                    ExitFlow(true);
                    break;
                default:
                    isRunning = false;
                    break;
            }
        }

        private static void SaveFTUAction()
        {
            if (!IsGameStateValid())
            {
                UnityEngine.Debug.LogWarning("Game state is invalid");
                return;
            }

            // The OR keeps any other performed FTUE flags that are already set.
            Game.currentGameState.appStatistics.ftue.performedActions |= FTUEType.TournamentMatchStarted;
        }

        internal override void Dismiss()
        {
            base.Dismiss();
            isRunning = false;
        }

        #endregion

        #region Action

        internal void Complete()
        {
            SaveFTUAction();
            ExitFlow(true);
        }

        #endregion

        #region Matching

        internal override bool Match(LorriTra._Router.Request request)
        {
            return ParseRequest(request).type != RequestMatch.Type.None;
        }

        /// <summary>
        /// Checks run in order: an invalid state or an already performed step gives None, a baseURL
        /// equal to m_CompleteRoute gives ActionCompleteOnRequest, and a baseURL starting with
        /// m_RouteFilterStartWith gives ShowFTUE. Because the complete-route check comes first,
        /// that route never shows the popup.
        /// </summary>
        private RequestMatch ParseRequest(LorriTra._Router.Request request)
        {
            if (!IsGameStateValid())
            {
                UnityEngine.Debug.LogWarning("Invalid Game State");
                return new RequestMatch(RequestMatch.Type.None);
            }
			
            if (WasFTUEPerformed())
                return new RequestMatch(RequestMatch.Type.None);
			
            if (WasFTUEPerformedInRequest(request))
                return new RequestMatch(RequestMatch.Type.ActionCompleteOnRequest);
			
			// String.StartsWith with an empty string returns true, so with the default empty
			// filter every baseURL qualifies.
			if (request.baseURL.StartsWith(m_RouteFilterStartWith) && !WasFTUEPerformed())
				return new RequestMatch(RequestMatch.Type.ShowFTUE);
			
            return new RequestMatch(RequestMatch.Type.None);
        }
		
        private bool WasFTUEPerformedInRequest(LorriTra._Router.Request request)
        {
			return (request.baseURL == m_CompleteRoute);
        }

		private static bool WasFTUEPerformed()
		{
			return PlayerHelpers.WasFtuePerformed(FTUEType.TournamentMatchStarted, true);
		}

        private static bool IsGameStateValid()
        {
            // Each link in the chain must be present before the FTUE statistics can be read or
            // written.
            return Game.isAvailable && Game.currentGameState && Game.currentGameState.appStatistics && Game.currentGameState.appStatistics.ftue;
        }

        #endregion
    }
}
