/*
 * Coordinates the screens that follow a resolved tournament. ParseRequest turns a request into a
 * RequestMatch, and Dispatch acts on it: it sets currentState and then starts or forwards to the
 * bracket, end-of-week, end-of-season, calendar-narration or NPC-retirement subflow. Changing
 * currentState dismisses the subflow of the state being left, so only one subflow stays active. A
 * "#next" request advances from the bracket to the end-of-week flow, and from there either ends
 * this flow for event tournaments or moves on to calendar narration.
 */
using UnityEngine;

using System;
using System.Text.RegularExpressions;

using _Router = LorriTra._Router;
using DataModel = LorriTra.DataModel;

namespace LorriTra
{
    public class ResolvedTournamentAppFlow : AppFlow<bool>
    {
        // Parameters
        private const string POSTKEY_TOURNAMENT = "tournament";

        // Hashes
        private const string HASH_NEXT = "#next";

        // AppFlows
        [Header("Subflows")]
        [SerializeField] private TournamentBracketAppFlow m_TournamentBracketAppFlow = null;
        /// <summary>
        /// Each subflow reference is optional; every use tests it with Unity's implicit bool first.
        /// </summary>
        [SerializeField] private EndOfWeekAppFlow m_EndOfWeekAppFlow = null;
        [SerializeField] private EndOfSeasonAppFlow m_EndOfSeasonAppFlow = null;
        [SerializeField] private CalendarAnimationAppFlow m_CalendarNarrationAppFlow = null;
        [SerializeField] private NPCRetirementAppFlow m_NPCRetirementAppFlow = null;

        // Fields
        private State m_CurrentState = State.None;

        // Propreties
        private State currentState
        {
            get { return m_CurrentState; }
            // Runs only when the value actually changes: OnStateEnd sees the old and new state
            // before the assignment, e.g. TournamentBracket to EndOfWeek dismisses the bracket
            // flow. Setting the same state again does nothing.
            set
            {
                if (m_CurrentState != value)
                {
                    State previous = m_CurrentState;
                    OnStateEnd(previous, value);
                    m_CurrentState = value;
                    OnStateStart(previous, value);
                }
            }
        }

        // Methods
        internal override void PrepareDispatch(_Router.Request request)
        {
            // Nothing to do here
        }

        internal override void Dispatch(_Router.Request request)
        {
            // A single parse decides both whether the request matches and what to do with it.
            RequestMatch matchType = ParseRequest(request);

            switch (matchType.type)
            {
                case RequestMatch.Type.None:
                default:
                    break;

                case RequestMatch.Type.ShowBracket:
                    // The state is set before dispatching, so the previous subflow is dismissed
                    // before the bracket starts.
                    currentState = State.TournamentBracket;
                    if (m_TournamentBracketAppFlow)
                    {
                        // The bracket gets a fresh request on its own route, carrying the
                        // tournament resolved by ParseRequest.
                        m_TournamentBracketAppFlow.Dispatch(
                            new _Router.Request(m_TournamentBracketAppFlow.mainRoute)
                            .SetPost<DataModel.Tournament>(
                                POSTKEY_TOURNAMENT, matchType.resolvedTournament
                            )
                        );
                    }
                    break;
                case RequestMatch.Type.ShowEndOfWeek:
                    currentState = State.EndOfWeek;
                    if (m_EndOfWeekAppFlow)
                    {
                        // The chain is built before Trigger fires. When the end-of-week flow
                        // raises onExit, this flow receives a "#next" request on its own route and
                        // handles it as ActionNext.
                        ITriggerable endOfWeekTrigger = Rx.Triggerable(() =>
                        {
                            Router.DispatchTo(new _Router.Request(m_EndOfWeekAppFlow.mainRoute), true);
                        });
                        endOfWeekTrigger
                        .WaitForUnityEvent((b) => m_EndOfWeekAppFlow.onExit)
                        .Select((b) =>
                        {
                            Router.DispatchTo(new _Router.Request(mainRoute + HASH_NEXT), false);
                            return b;
                        });
                        endOfWeekTrigger.Trigger();
                    }
                    break;
                case RequestMatch.Type.ShowEndOfSeason:
                    currentState = State.EndOfSeason;
                    if (m_EndOfSeasonAppFlow)
                    {
                        // Same pattern as the end-of-week case, but with the end-of-season flow.
                        ITriggerable endOfSeasonTrigger = Rx.Triggerable(() =>
                        {
                            Router.DispatchTo(new _Router.Request(m_EndOfSeasonAppFlow.mainRoute), true);
                        });
                        endOfSeasonTrigger
                        .WaitForUnityEvent((b) => m_EndOfSeasonAppFlow.onExit)
                        .Select((b) =>
                        {
                            Router.DispatchTo(new _Router.Request(mainRoute + HASH_NEXT), false);
                            return b;
                        });
                        endOfSeasonTrigger.Trigger();
                    }
                    break;

                case RequestMatch.Type.ShowNPCRetirement:
                    currentState = State.NPCRetirement;
                    if (m_NPCRetirementAppFlow)
                    {
                        // Forwards the original request unchanged.
                        m_NPCRetirementAppFlow.Dispatch(request);
                    }
                    break;

                case RequestMatch.Type.ForwardToEndOfSeason:
                    currentState = State.EndOfSeason;
                    if (m_EndOfSeasonAppFlow)
                    {
                        m_EndOfSeasonAppFlow.Dispatch(request);
                    }
                    break;

                case RequestMatch.Type.ForwardToEndOfWeek:
                    currentState = State.EndOfWeek;
                    if (m_EndOfWeekAppFlow)
                    {
                        m_EndOfWeekAppFlow.Dispatch(request);
                    }
                    break;

                // The result depends on the current state; "#next" in any state other than the two
                // below does nothing.
                case RequestMatch.Type.ActionNext:

                    switch (currentState)
                    {
                        case State.TournamentBracket:
                            if (m_EndOfWeekAppFlow)
                            {
                                // Only an end-of-week exit with ExitStatus.Next sends "#next"
                                // back; other exit statuses end the chain there.
                                ITriggerable nextTrigger = Rx.Triggerable(() =>
                                {
                                    Router.DispatchTo(new _Router.Request(m_EndOfWeekAppFlow.mainRoute), true);
                                });
                                nextTrigger
                                .WaitForUnityEvent((b) => m_EndOfWeekAppFlow.onExit)
                                .Where((status) => status == EndOfWeekAppFlow.ExitStatus.Next)
                                .Select((b) =>
                                {
                                    Router.DispatchTo(new _Router.Request(mainRoute + HASH_NEXT), false);
                                    return b;
                                });
                                nextTrigger.Trigger();
                            }
                            break;

                        case State.EndOfWeek:

                            // Event tournaments stop here: the state goes to None, which dismisses
                            // the end-of-week flow, and Dismiss then finds the state already None.
                            if (Tournaments.IsEventTournament())
                            {
                                currentState = State.None;
                                Dismiss();
                            }
                            else
                            {
                                // The calendar narration flow receives the original "#next"
                                // request. OnStateEnd has no CalendarNarration case, so leaving
                                // this state dismisses nothing.
                                currentState = State.CalendarNarration;

                                if (m_CalendarNarrationAppFlow)
                                {
                                    m_CalendarNarrationAppFlow.Dispatch(request);
                                }
                            }
                            break;
                    }
                    break;

                case RequestMatch.Type.Exit:
                    currentState = State.None;
                    // The state is cleared first, dismissing the active subflow before the flow
                    // exits.
                    ExitFlow(true);
                    break;
            }
        }

        internal override bool Match(_Router.Request request)
        {
            // The router treats this flow as matching whenever ParseRequest finds any action type.
            return ParseRequest(request).type != RequestMatch.Type.None;
        }

        internal override void Dismiss()
        {
            // Goes through the setter, so the active subflow is dismissed too.
            currentState = State.None;
        }

        private RequestMatch ParseRequest(_Router.Request request)
        {
            // On this flow's own URL, a "#next" hash always means ActionNext, whatever the post
            // data holds.
            if (IsURLMatching(request.baseURL))
            {
                switch (request.hash)
                {
                    case HASH_NEXT:
                        return new RequestMatch(RequestMatch.Type.ActionNext);
                }
                
                DataModel.Tournament tournament = null;
                // Uses the posted tournament if there is one, otherwise the game's active
                // tournament, and shows the bracket only when that tournament isOver. A posted
                // tournament that is not over skips the active-tournament fallback, because the ||
                // has already short-circuited.
                if ((request.HasPostValue<DataModel.Tournament>(POSTKEY_TOURNAMENT)
                    && (tournament = request.GetPost<DataModel.Tournament>(POSTKEY_TOURNAMENT, null))
                    || (Game.isAvailable && Game.hasActiveTournament && (tournament = Tournaments.GetActiveTournament()))) && tournament.isOver
                    )
                {
                    return new RequestMatch(RequestMatch.Type.ShowBracket, tournament);
                }
            }

            // Subflows are asked in a fixed order (end of week, end of season, NPC retirement),
            // and the first match wins.
            if (m_EndOfWeekAppFlow && m_EndOfWeekAppFlow.Match(request))
            {
                return new RequestMatch(RequestMatch.Type.ForwardToEndOfWeek);
            }

            if (m_EndOfSeasonAppFlow && m_EndOfSeasonAppFlow.Match(request))
            {
                return new RequestMatch(RequestMatch.Type.ForwardToEndOfSeason);
            }

            if (m_NPCRetirementAppFlow && m_NPCRetirementAppFlow.Match(request))
            {
                return new RequestMatch(RequestMatch.Type.ShowNPCRetirement);
            }

            // None also makes Match return false.
            return new RequestMatch(RequestMatch.Type.None);
        }

        static private bool WasEndOfSeason()
        {
            return Game.isAvailable && Game.currentGameState && Game.currentGameState.currentWeek == 1;
        }

        private void OnStateStart(State previousState, State value)
        {
        }

        /// <summary>
        /// Dismisses the subflow that belongs to the state being left; None and CalendarNarration
        /// have nothing to dismiss.
        /// </summary>
        private void OnStateEnd(State previousState, State value)
        {
            // Reset preceeding flow
            switch (previousState)
            {
                case State.None:
                default:
                    break;

                case State.TournamentBracket:
                    if (m_TournamentBracketAppFlow)
                    {
                        m_TournamentBracketAppFlow.Dismiss();
                    }
                    break;

                case State.EndOfWeek:
                    if (m_EndOfWeekAppFlow)
                    {
                        m_EndOfWeekAppFlow.Dismiss();
                    }
                    break;

                case State.EndOfSeason:
                    if (m_EndOfSeasonAppFlow)
                    {
                        m_EndOfSeasonAppFlow.Dismiss();
                    }
                    break;

                case State.NPCRetirement:
                    if (m_NPCRetirementAppFlow)
                    {
                        m_NPCRetirementAppFlow.Dismiss();
                    }
                    break;
            }
        }

        // Sub-Types
        private enum State
        {
            None,
            TournamentBracket,
            EndOfWeek,
            EndOfSeason,
            CalendarNarration,
            NPCRetirement
        }

        /// <summary>
        /// What a request resolved to, plus the tournament it carries; only ShowBracket sets one.
        /// </summary>
        private struct RequestMatch
        {
            internal enum Type
            {
                None,
                ShowBracket,
                ShowEndOfWeek,
                ShowEndOfSeason,
                ForwardToEndOfWeek,
                ForwardToEndOfSeason,
                ShowNPCRetirement,
                ActionNext,
                Exit
            }

            internal readonly Type type;

            internal readonly DataModel.Tournament resolvedTournament;

            /// <summary>
            /// The tournament defaults to null for every match type except the bracket.
            /// </summary>
            public RequestMatch(Type type, DataModel.Tournament tournament = null)
            {
                this.type = type;
                this.resolvedTournament = tournament;
            }
        }
    }
}
