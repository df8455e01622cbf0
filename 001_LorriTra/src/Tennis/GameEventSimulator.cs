/*
 * Builds the display events for one simulated step of a match from data-driven definition tables.
 * CalculateEvents reads the step's point, game, set and match logs. It picks an opening serve or
 * point-won event, adds won events for each finished match, set and game with their double and
 * triple variants, then one label for the kind of point played. Each name is looked up in
 * EventDefinitions, whose entries roll a delay, optional comment and icon and derive a display
 * weight from the game score. EventDecisions separately picks a name by weighted random, and
 * working lists come from shared pools that must be released.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LorriTra.DataModel;
using UnityEngine;

using Pooling = LorriTra.Internal.ListPool<LorriTra.Tennis.GameEventSimulator.Event>;
using Number = System.Single;
using NumberPooling = LorriTra.Internal.ListPool<System.Single>;
using NumberList = System.Collections.Generic.List<System.Single>;

namespace LorriTra.Tennis
{
    public class GameEventSimulator
    {
        #region Private Fields
        /// <summary>
        /// Three parallel per-player lists: AddPlayer appends to all of them together, so one index
        /// names the same player in each, and that index is compared with the point log's winning
        /// player index.
        /// </summary>
        List<PlayerProfile> m_Players = new List<PlayerProfile>();
        List<int> m_PlayerTeams = new List<int>();
        List<HashSet<string>> m_PlayerTags = new List<HashSet<string>>();
        EventDefinitions m_EventDefinitions = new EventDefinitions();
        #endregion

        #region Public Methods
        public GameEventSimulator AddPlayer(PlayerProfile player, int playerTeam)
        {
            m_Players.Add(player);
            m_PlayerTeams.Add(playerTeam);
            m_PlayerTags.Add(new HashSet<string>());
            return this;
        }

        /// <summary>
        /// EventDefinitions is a struct, so this stores a copy whose arrays are still shared with
        /// the caller's value.
        /// </summary>
        internal GameEventSimulator SetEventDefinitions(EventDefinitions definitions)
        {
            m_EventDefinitions = definitions;
            return this;
        }

        /// <summary>
        /// Ordered match, set, break, game, with triple before double before single;
        /// CalculateEvents stops at the first entry sharing any bit with the point type, so an
        /// earlier entry wins over any later one it overlaps.
        /// </summary>
        static KeyValuePair<PointLog.PointType, string>[] s_ScoreEvents = new KeyValuePair<PointLog.PointType, string>[]
        {
            new KeyValuePair<PointLog.PointType, string>(PointLog.PointType.TripleMatchPoint, "TripleMatchPoint"),
            new KeyValuePair<PointLog.PointType, string>(PointLog.PointType.DoubleMatchPoint, "DoubleMatchPoint"),
            new KeyValuePair<PointLog.PointType, string>(PointLog.PointType.MatchPoint, "MatchPoint"),

            new KeyValuePair<PointLog.PointType, string>(PointLog.PointType.TripleSetPoint, "TripleSetPoint"),
            new KeyValuePair<PointLog.PointType, string>(PointLog.PointType.DoubleSetPoint, "DoubleSetPoint"),
            new KeyValuePair<PointLog.PointType, string>(PointLog.PointType.SetPoint, "SetPoint"),

            new KeyValuePair<PointLog.PointType, string>(PointLog.PointType.TripleBreakPoint, "TripleBreakPoint"),
            new KeyValuePair<PointLog.PointType, string>(PointLog.PointType.DoubleBreakPoint, "DoubleBreakPoint"),
            new KeyValuePair<PointLog.PointType, string>(PointLog.PointType.BreakPoint, "BreakPoint"),

            new KeyValuePair<PointLog.PointType, string>(PointLog.PointType.TripleGamePoint, "TripleGamePoint"),
            new KeyValuePair<PointLog.PointType, string>(PointLog.PointType.DoubleGamePoint, "DoubleGamePoint"),
            new KeyValuePair<PointLog.PointType, string>(PointLog.PointType.GamePoint, "GamePoint")
        };

        /// <summary>
        /// Result order is the serve or point-won event, then the match, set and game won events,
        /// then the point-type label. A name with no matching definition still adds Event.Empty
        /// instead of being skipped.
        /// </summary>
        public Event[] CalculateEvents(MatchSimulator.StepLog stepLog, int myPlayerIndex, NumberTable report)
        {
            List<Event> events = Pooling.Get();
            Event calculatedEvent;
            switch (stepLog.pointLog.serviceResult)
            {
                case ServiceResult.Ace:
                    calculatedEvent = m_EventDefinitions.GenerateServeEvent("Ace", stepLog);
                    events.Add(calculatedEvent);
                    break;
                case ServiceResult.DoubleFault:
                    calculatedEvent = m_EventDefinitions.GenerateServeEvent("DoubleFault", stepLog);
                    events.Add(calculatedEvent);
                    break;
                // A first or second service adds an event only when the point log names how the
                // point was won, and that id must match an entry in the points-won table.
                default:
                    if (!string.IsNullOrEmpty(stepLog.pointLog.pointWonTypeId))
                    {
                        calculatedEvent = m_EventDefinitions.GeneratePointWonEvent(stepLog.pointLog.pointWonTypeId, stepLog);
                        events.Add(calculatedEvent);
                    }
                    break;
            }
            // The plain MatchPointWon and SetPointWon events are added first and kept; the double
            // and triple ones follow.
            if(stepLog.matchLog.hasAWinner)
            {
                calculatedEvent = m_EventDefinitions.GenerateScoreEvent("MatchPointWon", stepLog);
                events.Add(calculatedEvent);
                if ((stepLog.pointLog.pointType & PointLog.PointType.DoubleMatchPoint) != 0)
                {
                    calculatedEvent = m_EventDefinitions.GenerateScoreEvent("DoubleMatchPointWon", stepLog);
                    events.Add(calculatedEvent);
                }
                if ((stepLog.pointLog.pointType & PointLog.PointType.TripleMatchPoint) != 0)
                {
                    calculatedEvent = m_EventDefinitions.GenerateScoreEvent("TripleMatchPointWon", stepLog);
                    events.Add(calculatedEvent);
                }
            }
            if(stepLog.setLog.hasAWinner)
            {
                calculatedEvent = m_EventDefinitions.GenerateScoreEvent("SetPointWon", stepLog);
                events.Add(calculatedEvent);
                if ((stepLog.pointLog.pointType & PointLog.PointType.DoubleSetPoint) != 0)
                {
                    calculatedEvent = m_EventDefinitions.GenerateScoreEvent("DoubleSetPointWon", stepLog);
                    events.Add(calculatedEvent);
                }
                if ((stepLog.pointLog.pointType & PointLog.PointType.TripleSetPoint) != 0)
                {
                    calculatedEvent = m_EventDefinitions.GenerateScoreEvent("TripleSetPointWon", stepLog);
                    events.Add(calculatedEvent);
                }
            }
            if(stepLog.gameLog.hasAWinner)
            {
                calculatedEvent = m_EventDefinitions.GenerateScoreEvent("GamePointWon", stepLog);
                events.Add(calculatedEvent);
                if ((stepLog.pointLog.pointType & PointLog.PointType.DoubleGamePoint) != 0)
                {
                    calculatedEvent = m_EventDefinitions.GenerateScoreEvent("DoubleGamePointWon", stepLog);
                    events.Add(calculatedEvent);
                }
                if ((stepLog.pointLog.pointType & PointLog.PointType.TripleGamePoint) != 0)
                {
                    calculatedEvent = m_EventDefinitions.GenerateScoreEvent("TripleGamePointWon", stepLog);
                    events.Add(calculatedEvent);
                }
                // Break point variants are checked only inside the game-won branch, so a break
                // point on a point that did not end the game adds nothing here.
                if ((stepLog.pointLog.pointType & PointLog.PointType.BreakPoint) != 0)
                {
                    calculatedEvent = m_EventDefinitions.GenerateScoreEvent("BreakPointWon", stepLog);
                    events.Add(calculatedEvent);
                    if ((stepLog.pointLog.pointType & PointLog.PointType.DoubleBreakPoint) != 0)
                    {
                        calculatedEvent = m_EventDefinitions.GenerateScoreEvent("DoubleBreakPointWon", stepLog);
                        events.Add(calculatedEvent);
                    }
                    if ((stepLog.pointLog.pointType & PointLog.PointType.TripleBreakPoint) != 0)
                    {
                        calculatedEvent = m_EventDefinitions.GenerateScoreEvent("TripleBreakPointWon", stepLog);
                        events.Add(calculatedEvent);
                    }
                }
            }
            // Labels the point just played rather than what it won; the loop breaks after the
            // first hit, so at most one label is added, and none when no listed bit is set.
            for (int i = 0; i < s_ScoreEvents.Length; i++)
            {
                if ((s_ScoreEvents[i].Key & stepLog.pointLog.pointType) != (PointLog.PointType)0)
                {
                    calculatedEvent = m_EventDefinitions.GenerateScoreEvent(s_ScoreEvents[i].Value, stepLog);
                    events.Add(calculatedEvent);
                    break;
                }
            }

            // The array must be copied before the list goes back to the pool, since the pool can
            // hand the same list to the next caller.
            var result = events.ToArray();
            Pooling.Release(events);

            // The winner's set loses its "Winner" tag and every other player's set its "Loser"
            // tag; removing an absent tag does nothing.
            for (int i = 0; i < m_PlayerTags.Count; i++)
            {
                m_PlayerTags[i].Remove(i == stepLog.pointLog.winningPlayerIndex ? "Winner" : "Loser");
            }
            return result;
        }
        #endregion

        #region Internal Types
        /// <summary>
        /// One weighted candidate in an EventDecisions table; its weight definition is given the
        /// "Winner" and "Loser" tags.
        /// </summary>
        [System.Serializable]
        private struct EventDecision
        {
            [SerializeField]
            string m_Name;
            [SerializeField]
            [SkillWeightTags("Winner", "Loser")]
            SkillCalculationHelper.SkillWeightDefinition m_Weight;

            public string name { get { return m_Name; } }
            public SkillCalculationHelper.SkillWeightDefinition weight { get { return m_Weight; } }
        }

        [System.Serializable]
        public class EventDecisions
        {
            #region Private Fields
            [SerializeField]
            EventDecision[] m_EventDecisions = new EventDecision[0];
            #endregion

            /// <summary>
            /// Adds one weight per decision in array order, so weight i belongs to decision i;
            /// Helpers.RandomIn picks an index, and -1 gives an empty string instead of a name.
            /// </summary>
            public string CalculateEventID(List<PlayerProfile> players, List<PlayerContext> playerContexts, List<HashSet<string>> playerTags, MatchSimulator.StepLog steplog, NumberTable report, params string[] contextTags)
            {
                NumberList eventWeights = NumberPooling.Get();
                for (int i = 0; i < m_EventDecisions.Length; i++)
                {
                    var eventDecision = m_EventDecisions[i];
                    // With a report, each decision's weight details are recorded under its name,
                    // and the prefix is popped so the next decision starts clean.
                    if (report)
                    {
                        report.PushPrefix(eventDecision.name);
                    }
                    Number weight = SkillCalculationHelper.CalculateSkillWeight(eventDecision.weight, players, playerContexts, playerTags, report, contextTags);
                    eventWeights.Add(weight);
                    if (report)
                    {
                        report.PopPrefix();
                    }
                }
                int selectedWeightIndex = Helpers.RandomIn(eventWeights);
                if (selectedWeightIndex == -1)
                {
                    return string.Empty;
                }
                NumberPooling.Release(eventWeights);
                return m_EventDecisions[selectedWeightIndex].name;
            }
            /// <summary>
            /// Lets callers test a table with if (decisions), false only for null.
            /// </summary>
            public static implicit operator bool(EventDecisions exists)
            {
                return exists != null;
            }
        }

        [System.Serializable]
        struct EventDisplayDefinition
        {
            #region Private Fields
            [SerializeField]
            string m_Name;
            [SerializeField]
            float m_DisplayWeight;
            [SerializeField]
            float m_RealtimeDelayMin;
            [SerializeField]
            float m_RealtimeDelayMax;
            [SerializeField]
            bool m_ScoreDisplayed;
            [SerializeField]
            bool m_AdditionalCommentDisplayed;
            [SerializeField]
            float m_PercentCommentDisplay;
            [SerializeField]
            float m_PercentIconDisplay;
            [SerializeField]
            string[] m_CommentIDs;
            [SerializeField]
            Sprite m_Icon;
            [SerializeField]
            int m_Priority;
            #endregion

            #region Public Properties
            public string name { get { return m_Name; } }
            public int priority { get { return m_Priority; } }
            #endregion

            /// <summary>
            /// Display weight is the base weight plus two curve terms: one at the sum of both
            /// teams' game scores and one at their absolute difference. Scores 3 and 1 evaluate the
            /// curves at 4 and 2; without a game log both read 0.
            /// </summary>
            public Event GenerateEvent(StepCurve rallyDisplayAlteration, StepCurve pointDifferenceDisplayAlteration, MatchSimulator.StepLog steplog)
            {
                float displayWeight = m_DisplayWeight;
                int rallyCountSoFar = 0;
                int pointDifferenceSoFar = 0;
                if (steplog.gameLog != null)
                {
                    rallyCountSoFar = steplog.gameLog.teamGameScores[0] + steplog.gameLog.teamGameScores[1];
                    pointDifferenceSoFar = Math.Abs(steplog.gameLog.teamGameScores[0] - steplog.gameLog.teamGameScores[1]);
                }
                displayWeight += rallyDisplayAlteration.Evaluate(rallyCountSoFar);
                displayWeight += pointDifferenceDisplayAlteration.Evaluate(pointDifferenceSoFar);

                float realtimeDelay = UnityEngine.Random.Range(m_RealtimeDelayMin, m_RealtimeDelayMax);
                // A comment needs the flag on, a roll in 0..100 below m_PercentCommentDisplay and
                // at least one id; the int Range excludes its upper bound, so any id can be
                // picked. With the flag off the roll is skipped, which changes the random sequence
                // used by the icon roll.
                string additionalComment = m_AdditionalCommentDisplayed && UnityEngine.Random.Range(0f, 100f) < m_PercentCommentDisplay && m_CommentIDs.Length > 0 ? m_CommentIDs[UnityEngine.Random.Range(0, m_CommentIDs.Length)] : null;
                // Same 0..100 scale, so 0 never shows the icon and 25 shows it on about a quarter
                // of calls.
                Sprite icon = UnityEngine.Random.Range(0f, 100f) < m_PercentIconDisplay ? m_Icon : null;
                // The computed display weight fills the event's displayPercentage slot.
                Event eventResult = new Event(m_Name, realtimeDelay, m_ScoreDisplayed, 
                                            additionalComment, icon, 
                                            m_Priority, displayWeight);
                return eventResult;
            }
        }
        #endregion

        #region Event Definitions
        /// <summary>
        /// Each event family is searched on its own, so one name may appear in several tables with
        /// different settings.
        /// </summary>
        [System.Serializable]
        public struct EventDefinitions
        {
            [SerializeField]
            StepCurve m_RallyPointsBasicDisplayAlteration;
            [SerializeField]
            StepCurve m_PointDifferenceBasicDisplayAlteration;
            [SerializeField]
            EventDisplayDefinition[] m_Serve;
            [SerializeField]
            EventDisplayDefinition[] m_PointsWon;
            [SerializeField]
            EventDisplayDefinition[] m_Misc;
            [SerializeField]
            EventDisplayDefinition[] m_Score;

            #region Public Properties
            public StepCurve rallyPointsBasicDisplayAlteration
            {
                get { return m_RallyPointsBasicDisplayAlteration; }
            }
            public StepCurve pointDifferenceBasicDisplayAlteration
            {
                get { return m_PointDifferenceBasicDisplayAlteration; }
            }
            #endregion

            public Event GenerateServeEvent(string name, MatchSimulator.StepLog steplog)
            {
                return GenerateEvent(name, ref m_Serve, steplog);
            }

            public Event GenerateScoreEvent(string name, MatchSimulator.StepLog steplog)
            {
                return GenerateEvent(name, ref m_Score, steplog);
            }

            public Event GeneratePointWonEvent(string name, MatchSimulator.StepLog steplog)
            {
                return GenerateEvent(name, ref m_PointsWon, steplog);
            }

            #region Private Methods
            /// <summary>
            /// Linear search with case-sensitive ordinal comparison; the first matching definition
            /// wins and both display curves are shared by all entries. A name found nowhere returns
            /// Event.Empty.
            /// </summary>
            Event GenerateEvent(string name, ref EventDisplayDefinition[] definitions, MatchSimulator.StepLog steplog)
            {
                for (int i = 0; i < definitions.Length; i++)
                {
                    if (definitions[i].name == name)
                    {
                        return definitions[i].GenerateEvent(m_RallyPointsBasicDisplayAlteration, m_PointDifferenceBasicDisplayAlteration, steplog);
                    }
                }
                return Event.Empty;
            }
            #endregion
        }
        #endregion

        #region Event
        /// <summary>
        /// Read-only apart from wonByPlayer; being a struct, setting wonByPlayer on a copy taken
        /// from an array or list leaves the stored element unchanged.
        /// </summary>
        public struct Event
        {
            #region Private Fields
            string m_Name;
            float m_RealtimeDelay;
            bool m_ScoreDisplayed;
            string m_CommentID;
            Sprite m_Icon;
            int m_Priority;
            float m_DisplayPercentage;
            bool m_IssuedByPlayer;
            #endregion

            #region Public Fields
            /// <summary>
            /// All fields at their defaults: null name and comment, no icon, priority 0 and
            /// wonByPlayer false.
            /// </summary>
            public static readonly Event Empty = new Event
            {
            };
            #endregion

            #region Public Constructors
            public Event(string name, float realtimeDelay, bool scoreDisplayed, string commentId, Sprite icon, int priority, float displayPercentage)
            {
                m_Name = name;
                m_RealtimeDelay = realtimeDelay;
                m_ScoreDisplayed = scoreDisplayed;
                m_CommentID = commentId;
                m_Icon = icon;
                m_Priority = priority;
                m_DisplayPercentage = displayPercentage;
                // Every constructed event starts as issued by the player; callers clear it through
                // wonByPlayer.
                m_IssuedByPlayer = true;
            }
            #endregion

            #region Public Properties
            public string name { get { return m_Name; } }
            public float realtimeDelay { get { return m_RealtimeDelay; } }
            public bool scoreDisplayed { get { return m_ScoreDisplayed; } }
            public string commentId { get { return m_CommentID; } }
            public Sprite icon { get { return m_Icon; } }
            public int priority { get { return m_Priority; } }
            public float displayPercentage { get { return m_DisplayPercentage; } }
            public bool wonByPlayer
            {
                get { return m_IssuedByPlayer; }
                set { m_IssuedByPlayer = value; }
            }
            #endregion
        }
        #endregion
    }
}
