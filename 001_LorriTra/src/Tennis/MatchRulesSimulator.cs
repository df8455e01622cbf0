/*
 * Applies match-level rules after a point: it tags match points, keeps the match log's set list
 * and score in step with the state, and credits finished sets. A finished set normally goes to its
 * winner. When an NPC win tag and the cached tennis levels point to the other team, and the set
 * would end the match, the set result is handed to that team before the match winner is recorded.
 * IsMatchPoint relies on SetPoint flags set before this runs.
 */
using LorriTra.DataModel;
using System;
using System.Collections.Generic;

namespace LorriTra.Tennis
{
    public static class MatchRulesSimulator
    {
        /// <summary>
        /// A match point is a set point for a team that already holds at least minSetToWin - 1
        /// sets: with minSetToWin 2, a team one set up that has a set point also has a match point.
        /// </summary>
        public static bool IsMatchPointFor(MatchSimulator.State state, TennisRules rules, int teamIndex)
        {
            if (SetRulesSimulator.IsSetPointFor(state, rules, teamIndex))
            {
                if (state.teamMatchScores[teamIndex] >= rules.match.minSetToWin - 1)
                {
                    return true;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// Takes the log of the current set; lastMatchLog is created when missing and reaches the
        /// caller through ref. Only the first event carrying a point log is checked for a match
        /// point.
        /// </summary>
        public static void ApplyMatchRules(ref MatchSimulator.State state, TennisRules rules, GameLog lastGameLog, SetLog lastSetLog,
            ref MatchLog lastMatchLog, List<EventLog> eventLogs, EventSimulator eventSimulator,
            float cachedTennisLevelGameSimulatedPlayer0 = -1f,
            float cachedTennisLevelGameSimulatedPlayer1 = -1f,
            LorriTra.DataModel.NPCWinTag tag0 = LorriTra.DataModel.NPCWinTag.NoNPCWinTag,
            LorriTra.DataModel.NPCWinTag tag1 = LorriTra.DataModel.NPCWinTag.NoNPCWinTag)
        {
            if (!lastMatchLog)
            {
                lastMatchLog = new LorriTra.DataModel.MatchLog();
            }

            PointLog lastPointLog = null;
            for (int i = 0; i < eventLogs.Count; ++i)
            {
                if (eventLogs[i].pointLog)
                {
                    lastPointLog = eventLogs[i].pointLog;
                    break;
                }
            }

            if (lastPointLog && IsMatchPoint(state, lastPointLog, rules))
            {
                lastPointLog.pointType |= LorriTra.DataModel.PointLog.PointType.MatchPoint;

                // The game-score gap picks the sub-flags: 2 adds DoubleMatchPoint, and 3 or more
                // also adds TripleMatchPoint.
                var pointIndex = UnityEngine.Mathf.Abs(lastGameLog.teamGameScores[0] - lastGameLog.teamGameScores[1]);
                if (pointIndex >= 2)
                {
                    lastPointLog.pointType |= LorriTra.DataModel.PointLog.PointType.DoubleMatchPoint;
                }

                if (pointIndex >= 3)
                {
                    lastPointLog.pointType |= LorriTra.DataModel.PointLog.PointType.TripleMatchPoint;
                }
            }
            state.teamMatchScores.CopyTo(lastMatchLog.teamMatchScores);
            // The set log is appended once: later calls for the same set find it already last by
            // reference and skip it, so from here on the last entry is lastSetLog.
            if (lastMatchLog.setLogs.Count == 0 || lastMatchLog.setLogs[lastMatchLog.setLogs.Count - 1] != lastSetLog)
            {
                lastMatchLog.setLogs.Add(lastSetLog);
            }

            if (lastSetLog.hasAWinner)
            {
                var winningIndex = lastSetLog.winningPlayerIndex;
                var winningTeamIndex = lastSetLog.winningTeamIndex;

                state.teamMatchScores[winningTeamIndex]++;

                state.teamMatchScores.CopyTo(lastMatchLog.teamMatchScores);

                // noTeamIndex names a team that takes the set instead of the winner. Tag 0 is
                // checked before tag 1, and each needs its player's cached level to be strictly
                // higher, so with both caches left at -1, noTeamIndex stays the winner.
                var noTeamIndex = winningTeamIndex;
                if ((tag0 == LorriTra.DataModel.NPCWinTag.Win_Against_Weaker || tag0 == LorriTra.DataModel.NPCWinTag.StraightsetWin_Against_Weaker) &&
                    cachedTennisLevelGameSimulatedPlayer0 > cachedTennisLevelGameSimulatedPlayer1)
                {
                    noTeamIndex = 0;
                }
                else if ((tag1 == LorriTra.DataModel.NPCWinTag.Win_Against_Weaker || tag1 == LorriTra.DataModel.NPCWinTag.StraightsetWin_Against_Weaker) &&
                     cachedTennisLevelGameSimulatedPlayer1 > cachedTennisLevelGameSimulatedPlayer0)
                {
                    noTeamIndex = 1;
                }

                // The hand-over only happens when this set would end the match. The last tie-break
                // score and the set's game score are swapped, the winning indices flip between 0
                // and 1, and the set is credited to noTeamIndex instead.
                if (noTeamIndex != winningTeamIndex && HasTeamWonMatch(state, rules, winningTeamIndex))
                {

                    if (lastSetLog.gameLogs.Count > 0 &&
                        lastSetLog.gameLogs[lastSetLog.gameLogs.Count - 1].gameType == LorriTra.DataModel.GameLog.GameType.TieBreak)
                    {
                        var temp = lastSetLog.gameLogs[lastSetLog.gameLogs.Count - 1].teamGameScores[winningTeamIndex];
                        lastSetLog.gameLogs[lastSetLog.gameLogs.Count - 1].teamGameScores[winningTeamIndex] =
                            lastSetLog.gameLogs[lastSetLog.gameLogs.Count - 1].teamGameScores[noTeamIndex];
                        lastSetLog.gameLogs[lastSetLog.gameLogs.Count - 1].teamGameScores[noTeamIndex] = temp;
                    }

                    var tempTeam = lastMatchLog.setLogs[lastMatchLog.setLogs.Count - 1].teamSetScores[noTeamIndex];
                    lastMatchLog.setLogs[lastMatchLog.setLogs.Count - 1].teamSetScores[noTeamIndex] = lastMatchLog.setLogs[lastMatchLog.setLogs.Count - 1].teamSetScores[winningTeamIndex];
                    lastMatchLog.setLogs[lastMatchLog.setLogs.Count - 1].teamSetScores[winningTeamIndex] = tempTeam;

                    lastMatchLog.setLogs[lastMatchLog.setLogs.Count - 1].winningPlayerIndex = lastMatchLog.setLogs[lastMatchLog.setLogs.Count - 1].winningPlayerIndex == 0 ? 1 : 0;
                    lastMatchLog.setLogs[lastMatchLog.setLogs.Count - 1].winningTeamIndex = lastMatchLog.setLogs[lastMatchLog.setLogs.Count - 1].winningTeamIndex == 0 ? 1 : 0;

                    state.teamMatchScores[winningTeamIndex]--;
                    state.teamMatchScores[noTeamIndex]++;
                    state.teamMatchScores.CopyTo(lastMatchLog.teamMatchScores);
                    winningTeamIndex = noTeamIndex;
                    winningIndex = noTeamIndex;
                }
                // Checked again on the possibly reassigned team; if that team has not reached
                // minSetToWin, no match winner is recorded yet.
                if (HasTeamWonMatch(state, rules, winningTeamIndex))
                {
                    lastMatchLog.winningTeamIndex = winningTeamIndex;
                    lastMatchLog.winningPlayerIndex = winningIndex;
                }
            }
        }

        private static bool IsMatchPoint(MatchSimulator.State state, PointLog lastPointLog, TennisRules rules)
        {
            // Only points already tagged as SetPoint can be match points.
            if((lastPointLog.pointType & LorriTra.DataModel.PointLog.PointType.SetPoint) == 0)
            {
                return false;
            }
            foreach (var team in state.teamMatchScores.teams)
            {
                if (IsMatchPointFor(state, rules, team))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// A team wins the match once its set count reaches minSetToWin.
        /// </summary>
        private static bool HasTeamWonMatch(MatchSimulator.State state, TennisRules rule, int teamIndex)
        {
            return state.teamMatchScores[teamIndex] >= rule.match.minSetToWin;
        }
    }
}
