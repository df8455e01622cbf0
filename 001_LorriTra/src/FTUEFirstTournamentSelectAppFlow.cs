/*
 * Drives the first-time-experience step in which the player picks one of two highlighted
 * tournaments on the world map. ParseRequest ignores every request once the game state is unusable
 * or the TournamentSelectedOnWorldMap flag is set. Otherwise a request on this flow's URL shows
 * the overlay, and the same URL with the #complete hash finishes the step. A request whose URL
 * starts with the configured complete route and carries a TournamentDefinition post value also
 * finishes the step and is then dispatched onward. Finishing sets the flag through SaveFTUAction.
 */
using LorriTra.DataModel;
using LorriTra.UI;

using UnityEngine;
using System.Linq;

using Request = LorriTra._Router.Request;


namespace LorriTra
{
    public class FTUEFirstTournamentSelectAppFlow : SimplePrefabAppFlow<
        bool,
        FTUEFirstTournamentSelectAppFlowView
    >
    {
        private struct RequestMatch
        {
            internal enum Type
            {
                None,
                Redirect,
                ShowFTUE,
                ActionComplete,
                ActionCompleteOnRequest
            }


            internal readonly
            Type type;
            

            public RequestMatch
                (Type type) : this()
            {
                this.type        = type;
            }
        }
        
        
        private GeoMapList m_GeoMapList;
        
        
        /// <summary>
        /// Hash that marks the completion variant of this flow's URL.
        /// </summary>
        private const string
            HASH_COMPLETE = "#complete";
        
        
        /// <summary>
        /// Tournament definition ids highlighted on the left and right; handed to the view when the
        /// overlay is shown.
        /// </summary>
        [Header("Ids")]
        [SerializeField] private string
            m_LeftTournamentId = string.Empty;

        [SerializeField] private string
            m_RightTournamentId = string.Empty;

        /// <summary>
        /// Prefix of routes that complete the step when they also carry a TournamentDefinition
        /// under the post key below.
        /// </summary>
        [SerializeField] private string
            m_CompleteRouteStartWith = string.Empty;

        [SerializeField] private string
            m_CompleteRouteTournamentDefinitionPostKey
                = "tournamentDefinition";

        /// <summary>
        /// Guards the once-per-display analytics event; reset in Dismiss.
        /// </summary>
        private bool m_DispatchedAnalytics;

        /// <summary>
        /// Cached scene lookup. The Equals(null) test catches a destroyed Unity object that is not
        /// a C# null, in which case FindObjectOfType searches the scene again.
        /// </summary>
        private GeoMapList geoMapList
        {
            get
            {
                return m_GeoMapList != null && !m_GeoMapList.Equals(null)
                    ? m_GeoMapList
                    : (m_GeoMapList = FindObjectOfType<GeoMapList>());
            }
        }
        
        
        /// <summary>
        /// Left empty, so base preparation never runs for this flow.
        /// </summary>
        internal override void PrepareDispatch
            (Request request)
        {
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
                    base.Dispatch(
                        request
                    );
                    if (!m_DispatchedAnalytics)
                    {
                        AppAnalytics.FtueShowStep(
                            AppAnalytics.StepName.ftueWM1stTournamentChoicePopup
                        );

                        m_DispatchedAnalytics = true;
                    }
                    
                    KeepAliveAnalytics.Instance.m_CurrentFtueStepName = AppAnalytics.StepName.ftueWM1stTournamentChoicePopup;

                    // The tick query keeps ticks where the map list is missing or already has
                    // instances. Its projection gives the view the left and right ids, which the
                    // view stores for BindToCards, then disposes the ticker.
                    IObservable<int> ticker = Rx.ObserveEveryUpdate();
                    
                    ticker.Where(i => !geoMapList || geoMapList.instances.Count() > 0).Select(
                        i => { 
                        if (m_Instance)
                        {
                            m_Instance.SetTournamentFocus(
                                m_LeftTournamentId,
                                true
                            );

                            m_Instance.SetTournamentFocus(
                                m_RightTournamentId,
                                false
                            );
                        }

                        ticker.Dispose();

                        return i;
                    });
                    break;

                // Completion seen on another route: the flag is saved and the flow exited before
                // the router dispatches the same request again.
                case RequestMatch.Type.ActionCompleteOnRequest:
                    SaveFTUAction();
                    
                    ExitFlow(
                        true
                    );
                    Router.DispatchTo(request, true);
                    break;

                case RequestMatch.Type.Redirect:
                    Router.DispatchTo(
                        new Request(
                            mainRoute
                        ),
                        true
                    );
                    break;

                // On the #complete hash, the analytics step is sent again only if the request
                // carries a TournamentDefinition post value. The view is then dismissed before the
                // flow exits.
                case RequestMatch.Type.ActionComplete:
                    if (request
                            .HasPostValue<
                                TournamentDefinition>(
                                m_CompleteRouteTournamentDefinitionPostKey
                            )
                    )
                    {
                        AppAnalytics.FtueShowStep(
                            AppAnalytics.StepName.ftueWM1stTournamentChoicePopup
                        );
                    }

                    KeepAliveAnalytics.Instance.m_CurrentFtueStepName = AppAnalytics.StepName.ftueWM1stTournamentChoicePopup;
                        
                    SaveFTUAction();
                    Dismiss();
                    
                    ExitFlow(
                        true
                    );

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
                    |= AppStatistics.FTUE.FTUEType.TournamentSelectedOnWorldMap;
            }
        }


        /// <summary>
        /// Also dismisses the view instance, which removes its canvases and destroys its hands, and
        /// re-arms the analytics event.
        /// </summary>
        internal override void Dismiss()
        {
            base.Dismiss();

            if (m_Instance)
            {
                m_Instance.DismissView();
            }

            m_DispatchedAnalytics = false;
        }


        internal override bool Match(Request request)
        {
            RequestMatch parsed
                = ParseRequest(request);

            return parsed.type
                   != RequestMatch.Type.None;
        }


        private RequestMatch ParseRequest(Request request)
        {
            // Checked first so the later checks can read the FTUE statistics.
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

            // Example: a request on this flow's URL with hash #complete finishes the step; any
            // other hash, including none, shows the overlay.
            if (IsURLMatching(request.baseURL))
            {
                switch (request.hash)
                {
                    case HASH_COMPLETE:
                        return new RequestMatch(
                            RequestMatch.Type.ActionComplete
                        );

                    default:
                        return new RequestMatch(
                            RequestMatch.Type.ShowFTUE
                        );
                }
            }

            // Only reached when the URL is not this flow's own, so a completion on another route
            // is recognised without showing the overlay.
            if (WasFTUEPerformedInRequest(request))
            {
                return new RequestMatch(
                    RequestMatch.Type.ActionCompleteOnRequest
                );
            }

            return new RequestMatch(
                RequestMatch.Type.None
            );
        }


        private bool WasFTUEPerformedInRequest(
            Request request)
        {
            return request.baseURL
                          .StartsWith(
                              m_CompleteRouteStartWith
                          )
                   &&
                   request
                       .HasPostValue<TournamentDefinition>(
                           m_CompleteRouteTournamentDefinitionPostKey
                       );
        }


        private static bool WasFTUEPerformed()
        {
            return PlayerHelpers.WasFtuePerformed(
                AppStatistics.FTUE.FTUEType.TournamentSelectedOnWorldMap,
                true
            );
        }


        /// <summary>
        /// Each link of the chain is tested by its implicit bool conversion in order, stopping at
        /// the first false one.
        /// </summary>
        private static bool IsGameStateValid()
        {
            return Game.isAvailable
                   && Game.currentGameState
                   && Game.currentGameState.appStatistics
                   && Game.currentGameState.appStatistics.ftue;
        }
    }
}
