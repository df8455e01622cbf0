/*
 * Routes requests for the tournament bracket screen. ParseRequest turns a router request into a
 * RequestMatch, and Match, PrepareDispatch and Dispatch each parse the request again. Dispatch
 * sets currentState, whose setter dismisses the energy popup subflow on leaving that state. It
 * then shows the bracket, starts a match, opens the energy popup, runs the first-match FTUE flow
 * or redirects to the resolved-tournament route. StartMatch runs the energy rule first, which can
 * send the player to the popup instead. The bracket view is found once through
 * Resources.FindObjectsOfTypeAll and cached in a static field.
 */
using System;
using UnityEngine;

using LorriTra.DataModel;

namespace LorriTra
{
	public class TournamentBracketAppFlow : AppFlow<bool>
	{
        #region Variables
        /// <summary>
        /// Static, so every instance of this flow shares one cached view; Unity's null check also
        /// reports a destroyed view as null, which triggers a new lookup.
        /// </summary>
        private static TournamentBracketAppFlowView m_TournamentBracketAppFlowView = null;

        [Header("Parameters")]
        [SerializeField]
        private int m_EnergyDisplayShowThreshold = 100;

        /// <summary>
        /// Written only through the currentState setter, so the start and end hooks run.
        /// </summary>
        private State m_CurrentState = State.None;

        [Header("Routing")]
        [SerializeField]
        private string m_ActionRoute_StartMatch = "/tournament/match/play";
        /// <summary>
        /// Used instead of the normal route when the FTUE flow is running; both default to the same
        /// path.
        /// </summary>
        [SerializeField]
        private string m_ActionRoute_FTUEStartMatch = "/tournament/match/play";
        [SerializeField]
        private string m_PostKey_Tournament = "tournament";
        [SerializeField]
        private string m_PostKey_Match = "match";
        [SerializeField]
        private string m_PostKey_FTUE = "FTUE";

        /// <summary>
        /// When true, a tournament that is over is sent to the resolved route instead of the
        /// bracket.
        /// </summary>
        [SerializeField]
        private bool m_RerouteOnResolved = true;
        [SerializeField]
        private string m_ResolvedTournamentDispatchRoute = "/tournament/resolved";
        [SerializeField]
        private string m_TournamentPostKeyResolvedTournament = "tournament";

        /// <summary>
        /// URL hash that turns a bracket request into a start-match action.
        /// </summary>
        private const string HASH_STARTMATCH = "#startmatch";

        [Header("Subflow")]
        [SerializeField]
        private PopupEnergyAppFlow m_PopupEnergyAppFlow;
        [SerializeField]
        private FTUEFirstMatchStartAppFlow m_FTUEFirstMatchStartAppFlow;

        /// <summary>
        /// Lazy lookup; FindObjectsOfTypeAll also returns inactive objects, the first result wins
        /// when several exist, and with none it logs an error and returns null, so callers test the
        /// result first.
        /// </summary>
        private TournamentBracketAppFlowView instance
        {
            get
            {
                if (m_TournamentBracketAppFlowView == null)
                {
                    UnityEngine.Object[] finds = Resources.FindObjectsOfTypeAll(typeof(TournamentBracketAppFlowView));
                    if (finds != null && finds.Length >= 1)
                    {
                        m_TournamentBracketAppFlowView = (TournamentBracketAppFlowView)finds[0];
                    }
                    else
                    {
                        Debug.LogError("cant find TournamentBracketAppFlowView " + (finds != null ? finds.Length.ToString() : "null"));
                    }
                }
                return m_TournamentBracketAppFlowView;
            }
        }

        /// <summary>
        /// Setting the current value does nothing; otherwise OnStateEnd runs before the field
        /// changes and OnStateStart after, both receiving the old and new state.
        /// </summary>
        private State currentState
        {
            get
            {
                return m_CurrentState;
            }
            set
            {
                if (m_CurrentState != value)
                {
                    var previousState = m_CurrentState;
                    OnStateEnd(previousState, value);
                    m_CurrentState = value;
                    OnStateStart(previousState, value);
                }
            }
        }

        #endregion

        #region Data Struct
        /// <summary>
        /// Result of ParseRequest; match is set only for ActionStartMatch and tournament is null
        /// for popup and None requests.
        /// </summary>
        private struct RequestMatch
        {
            internal enum Type
            {
                None,

                ShowBracket,
                ActionStartMatch,
                ShowNotEnoughEnergyPopup,
                ShowFTUEFirstMatchStartAppFlow,
                DispatchToResolvedTournament
            }

            internal readonly Type type;

            internal Tournament tournament;
            internal TournamentMatch match;

            public RequestMatch(Type type, Tournament tournament, TournamentMatch match = null)
            {
                this.type = type;
                this.tournament = tournament;
                this.match = match;
            }
        }

        private enum State
        {
            None,

            Bracket,
            NotEnoughEnergyPopup,
            FTUEFirstMathStartAppFlow
        }

        #endregion

        #region Public

        /// <summary>
        /// Only bracket and popup requests resolve the view ahead of time, through the caching
        /// getter.
        /// </summary>
        internal override void PrepareDispatch(_Router.Request request)
        {
            RequestMatch parsedRequest = ParseRequest(request);

            switch (parsedRequest.type)
            {
                case RequestMatch.Type.None:
                {
                    break;
                }
                case RequestMatch.Type.ShowBracket:
                case RequestMatch.Type.ShowNotEnoughEnergyPopup:
                {
                    TournamentBracketAppFlowView _instance = instance; // forces the view lookup ahead of dispatch
                    break;
                }
                default:
                {
                    break;
                }
            }
        }

        internal override void Dispatch(_Router.Request request)
        {
            RequestMatch parsedRequest = ParseRequest(request);

        	switch (parsedRequest.type)
            {
                // Every type except ShowBracket has its own case, so default handles exactly the
                // bracket.
                default:
                    PersistentData.Instance.EndLoadingScreenAnalytics(AppAnalytics.ScreenName.TournamentBracket, 0);
                    PersistentData.Instance.StartLoadingScreenAnalytics(AppAnalytics.ScreenName.TournamentBracket);
                    
                    // Set before Show, so leaving the popup state dismisses the popup first.
                    currentState = State.Bracket;
                    Show(parsedRequest.tournament);

                    // Analytics events
                    AppAnalytics.SendShowScreenEvent(AppAnalytics.ScreenName.TournamentBracket);

                    break;

                case RequestMatch.Type.None:
                    currentState = State.None;
                    break;
                    
                case RequestMatch.Type.ActionStartMatch:
                    // Clearing the state dismisses an open popup before StartMatch, which may
                    // dispatch the popup again.
                    currentState = State.None;
                    StartMatch(parsedRequest.match, parsedRequest.tournament);
                    break;

                case RequestMatch.Type.ShowNotEnoughEnergyPopup:
                    currentState = State.NotEnoughEnergyPopup;
                    if (m_PopupEnergyAppFlow)
                        m_PopupEnergyAppFlow.Dispatch(new _Router.Request(m_PopupEnergyAppFlow.mainRoute));
                    break;

                case RequestMatch.Type.ShowFTUEFirstMatchStartAppFlow:
                    currentState = State.FTUEFirstMathStartAppFlow;
                    Show(parsedRequest.tournament);
                    if (m_FTUEFirstMatchStartAppFlow)
                    {
                        // Forwards the original request unchanged to the subflow.
                        m_FTUEFirstMatchStartAppFlow.Dispatch(request);
                    }
                    break;

                // The current state is left as it was here.
                case RequestMatch.Type.DispatchToResolvedTournament:
                    Router.DispatchTo(
                        new _Router.Request(m_ResolvedTournamentDispatchRoute)
                            .SetPost(m_TournamentPostKeyResolvedTournament, parsedRequest.tournament)
                        , true);
                    break;
            }
        }

        /// <summary>
        /// Any request that parses to a non-None type is claimed, including energy popup routes.
        /// </summary>
        internal override bool Match(_Router.Request request)
        {
            return ParseRequest(request).type != RequestMatch.Type.None;
        }

        #endregion

        #region Private
        internal override void Dismiss()
        {
            if (instance)
            {
                instance.Dismiss();
            }
        }

        private void OnStateStart(State previousState, State value)
        {
        }

        /// <summary>
        /// Only the popup state needs cleanup when it ends.
        /// </summary>
        private void OnStateEnd(State previousState, State value)
        {
            switch (previousState)
            {
                case State.NotEnoughEnergyPopup:
                {
                    if (m_PopupEnergyAppFlow)
                        m_PopupEnergyAppFlow.Dismiss();
                    break;
                }
            }
        }

        /// <summary>
        /// Completes and dismisses the FTUE flow whether or not it was running; being running only
        /// chooses the FTUE route and sets the FTUE post value.
        /// </summary>
        private void StartMatch(TournamentMatch match, Tournament tournament)
        {
            if (ApplyNotEnoughEnergyPopupRule())
            {
                return;
            }

            var route = m_ActionRoute_StartMatch;
            var isFTUE = false;
            if (m_FTUEFirstMatchStartAppFlow)
            {
                if (m_FTUEFirstMatchStartAppFlow.isRunning)
                {
                    route = m_ActionRoute_FTUEStartMatch;
                    isFTUE = true;
                }

                m_FTUEFirstMatchStartAppFlow.Complete();
                m_FTUEFirstMatchStartAppFlow.Dismiss();
            }

            GlobalEvents.PushEvent(GlobalEventsIds.GEVENT_WORLDMAP_MATCH_LAUNCH, false);

            // Update properties before going to a new screen
            PersistentData.Instance.AllowTopNotificationDisplay = false;
            PersistentData.Instance.SetLoadingScreenAnalytics();

            Router.DispatchTo(new _Router.Request(route)
                .SetPost(m_PostKey_Match, match)
                .SetPost(m_PostKey_Tournament, tournament)
                .SetPost(m_PostKey_FTUE, isFTUE)
                , true);

            // Exits this flow after the match route has been dispatched.
            ExitFlow(true);
        }

        /// <summary>
        /// Returns true only when the popup was dispatched. Missing configuration, a missing popup
        /// flow or a missing player each log a warning and return false, so the match starts
        /// without the energy check.
        /// </summary>
        private bool ApplyNotEnoughEnergyPopupRule()
        {
            if (!GameConfiguration.isAvailable || GameConfiguration.energyConfiguration == null)
            {
                Debug.LogWarning("Missing Energy configuration");
                return false;
            }

            if (!m_PopupEnergyAppFlow)
            {
                Debug.LogWarning("Missing NotEnoughEnergy popup flow");
                return false;
            }

            if (!Game.isAvailable || !Game.currentGameState || !Game.currentGameState.playerProfileDB || !Game.currentGameState.playerProfileDB.player)
            {
                Debug.LogWarning("Invalid game state: missing current player");
                return false;
            }

            if (GameConfiguration.energyConfiguration.MustShowEnergyPopupBeforeMatchStart(Game.currentGameState.playerProfileDB.player))
            {
                Router.DispatchTo(new _Router.Request(m_PopupEnergyAppFlow.mainRoute), true);
                return true;
            }

            return false;
        }
        #endregion

        #region Parsers
        /// <summary>
        /// Checked in order: start-match hash, then the bracket URL, then the popup flow's match,
        /// then None. A bracket URL with #startmatch but no next match to play falls through to
        /// ShowBracket.
        /// </summary>
        private RequestMatch ParseRequest(_Router.Request request)
        {
            //start a match on active tournament
            Tournament tournament = null;
            TournamentMatch match = null;
            if (IsURLMatching(request.baseURL) && request.hash == HASH_STARTMATCH && Game.isAvailable && Game.currentGameState && Game.hasActiveTournament)
            {
                if ((tournament = Tournaments.GetActiveTournament(null)) && Game.currentGameState.playerProfileDB && Game.currentGameState.playerProfileDB.player)
                {
                    if ((match = tournament.GetNextMatchToPlayFor(Game.currentGameState.playerProfileDB.player.id)))
                    {
                        return new RequestMatch(RequestMatch.Type.ActionStartMatch, tournament, match);
                    }
                }
            }

            //show active tournament
            if (IsURLMatching(request.baseURL))
            {
                // A Tournament in the post data takes precedence; the active tournament is read
                // only when no posted one is non-null.
                if ((request.HasPostValue<Tournament>(m_PostKey_Tournament) && (tournament = request.GetPost<Tournament>(m_PostKey_Tournament))) ||
                     (Game.isAvailable && Game.hasActiveTournament && (tournament = Tournaments.GetActiveTournament())))
                {
                    // With m_RerouteOnResolved false, a finished tournament is still shown on the
                    // bracket.
                    if (tournament.isOver && m_RerouteOnResolved)
                    {
                        return new RequestMatch(RequestMatch.Type.DispatchToResolvedTournament, tournament);
                    }

                    return new RequestMatch(RequestMatch.Type.ShowBracket, tournament, null);
                }
            }

            //popup energy match
            if (m_PopupEnergyAppFlow && m_PopupEnergyAppFlow.Match(request))
            {
                return new RequestMatch(RequestMatch.Type.ShowNotEnoughEnergyPopup, null, null);
            }

            return new RequestMatch(RequestMatch.Type.None, null, null);
        }
        #endregion

        #region Actions

        /// <summary>
        /// Without a current player nothing is shown; a missing view is skipped silently because
        /// the getter has already logged.
        /// </summary>
        private void Show(Tournament tournament)
        {
            if (!Game.isAvailable || !Game.currentGameState || !Game.currentGameState.playerProfileDB || !Game.currentGameState.playerProfileDB.player)
            {
                Debug.LogWarning("Missing GameState with current player", this);
                return;
            }

            var player = Game.currentGameState.playerProfileDB.player;

            if (instance)
            {
                // A player without gameplay data gets false, which hides the energy display.
                instance.Initialize(tournament, player, (player && player.gameplay) ? player.gameplay.energy < m_EnergyDisplayShowThreshold : false);
                instance.Show();
            }
        }
        #endregion
    }
}
