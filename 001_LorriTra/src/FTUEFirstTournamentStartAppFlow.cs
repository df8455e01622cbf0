/*
 * Runs the FTUE step that points the player at the start button of the first tournament's details
 * popup. While the game state is usable and the TournamentStarted flag is unset, two kinds of
 * request are handled. A request to the configured completed route carrying a Tournament post
 * value ends the step. Any request whose URL starts with the start prefix shows the overlay.
 * Ending the step saves the flag, dismisses and exits the flow, then dispatches the request on
 * through the router.
 */
using LorriTra.DataModel;
using LorriTra.Internal;

using UnityEngine;

using Request = LorriTra._Router.Request;


namespace LorriTra
{
    public class FTUEFirstTournamentStartAppFlow : SimplePrefabAppFlow<
        bool,
        FTUEFirstTournamentStartAppFlowView
    >
    {
        private struct RequestMatch
        {
            internal enum Type
            {
                None,
                ShowFTUE,
                ActionCompletedInRequest
            }


            internal readonly
            Type type;
            

            public RequestMatch(
                Type type) : this()
            {
                this.type        = type;
            }
        }

        /// <summary>
        /// Compared with StartsWith: for example, tournament/show/42 matches, while tournament/list
        /// does not.
        /// </summary>
        [SerializeField] private string
            m_StartRouteStartWith
                = "tournament/show/";

        /// <summary>
        /// Completion needs an exact match on this route plus a Tournament stored under the post
        /// key below.
        /// </summary>
        [SerializeField] private string
            m_CompletedRoute
                = string.Empty;

        [SerializeField] private string
            m_CompleteTournamentPostKey
                = "tournament";

        private bool m_DispatchedAnalytics;


        internal override void PrepareDispatch(Request request)
        {
            // Match reuses ParseRequest, so base preparation only runs for requests this flow
            // would handle.
            if (Match(request))
            {
                base.PrepareDispatch(request);
            }
        }


        internal override void Dispatch(Request request)
        {
            RequestMatch parsed
                = ParseRequest(request);

            switch (parsed.type)
            {
                default:
                case RequestMatch.Type.None:
                    break;

                case RequestMatch.Type.ShowFTUE:
                    base.Dispatch(request);
                    // Sent once per display; Dismiss re-arms it.
                    if (!m_DispatchedAnalytics)
                    {
                        AppAnalytics.FtueShowStep(
                            AppAnalytics.StepName.ftueWM1stTournamentDetailsPopup
                        );

                        m_DispatchedAnalytics = true;
                    }

                    KeepAliveAnalytics.Instance.m_CurrentFtueStepName = AppAnalytics.StepName.ftueWM1stTournamentDetailsPopup;
                    break;

                // The flag is saved and the flow dismissed and exited before the request is
                // dispatched onward.
                case RequestMatch.Type.ActionCompletedInRequest:
                    SaveFTUAction();
                    Dismiss();
                    
                    ExitFlow(
                        exitStatus: true
                    );
                    Router.DispatchTo(request, false);
                    break;
            }
        }


        /// <summary>
        /// When the game-state chain is incomplete, this only logs a warning, and the step is not
        /// recorded.
        /// </summary>
        private static void SaveFTUAction()
        {
            if (!IsGameStateValid())
            {
                Debug.LogWarning(
                    "Game state is invalid"
                );
            }
            else
            {
                Game.currentGameState.appStatistics.ftue.performedActions
                    |= AppStatistics.FTUE.FTUEType.TournamentStarted;
            }
        }


        internal override bool Match(Request request)
        {
            RequestMatch parse
                = ParseRequest(request);

            return parse.type
                   != RequestMatch.Type.None;
        }


        internal override void Dismiss()
        {
            base.Dismiss();
            m_DispatchedAnalytics = false;
        }


        private RequestMatch ParseRequest(Request request)
        {
            if (!IsGameStateValid())
            {
                Debug.LogWarning(
                    "Invalid Game State"
                );

                return new RequestMatch(
                    RequestMatch.Type.None
                );
            }

            if (WasFTUEPerformed())
            {
                return new RequestMatch(
                    RequestMatch.Type.None
                );
            }


            // Completion is tested before the show prefix, so a completed route that also starts
            // with the prefix ends the step instead of showing it.
            if (WasFTUEPerformedInRequest(request))
            {
                return new RequestMatch(
                    RequestMatch.Type.ActionCompletedInRequest
                );
            }

            if(request.baseURL.StartsWith(m_StartRouteStartWith) && !WasFTUEPerformed())
            {
                return new RequestMatch(
                    RequestMatch.Type.ShowFTUE
                );
            }

            return new RequestMatch(
                RequestMatch.Type.None
            );
        }


        private bool WasFTUEPerformedInRequest(
            Request request)
        {
            return request.baseURL == m_CompletedRoute
                   &&
                   request.HasPostValue<Tournament>(
                       m_CompleteTournamentPostKey
                   );
        }


        private static bool WasFTUEPerformed()
        {
            return PlayerHelpers.WasFtuePerformed(
                AppStatistics.FTUE.FTUEType.TournamentStarted,
                true
            );
        }


        private static bool IsGameStateValid()
        {
            return Game.isAvailable &&
                   Game.currentGameState &&
                   Game.currentGameState.appStatistics &&
                   Game.currentGameState.appStatistics.ftue;
        }
    }
}
