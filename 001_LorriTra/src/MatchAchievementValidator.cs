using LorriTra.DataModel;
using LorriTra.Tennis;
using UnityEngine;

namespace LorriTra
{
    /// <summary>
    /// Regroups in only one Script all the Achievement validations made during a match
    /// </summary>
    public class MatchAchievementValidator : MonoBehaviour
    {
        /// <summary>
        /// Holds a high default until Intialize reads the real rank, so the top-10 rank checks fail
        /// before then.
        /// </summary>
        private int m_OpponentRank = 1000;
        [SerializeField] private SimulationRunner m_SimulationRunner;
        private int m_SavedBreakpointSameSetCount;
        private int m_BreakpointSameSetCount;
        private bool m_IsEventNpc;

        /// <summary>
        /// Opponents ranked at or below this number count as top ranked for SaveBreakpointInSameSetTop10 and BreakOpponentInSameSetTop10.
        /// </summary>
        private const int m_AchievementBreakRankLimit = 10;

        /// <summary>
        /// Call before each match: clears both per-set counters and reads the opponent's rank and
        /// event-NPC flag from the profile at opponentIndex.
        /// </summary>
        public void Intialize()
        {
            m_SavedBreakpointSameSetCount = 0;
            m_BreakpointSameSetCount = 0;
            var opponentProfile = m_SimulationRunner.GetPlayerProfile(m_SimulationRunner.opponentIndex);
            m_OpponentRank = opponentProfile.gameplay.rank;
            m_IsEventNpc = opponentProfile.isASpecialNPC;
        }

        /// <summary>
        /// Runs every detector once per simulated step; each reads only the step log and this
        /// object's counters, so the order only matters for the counter resets at the end of a set.
        /// </summary>
        public void OnStepSimulated(MatchSimulator.StepLog stepLog)
        {
            DetectAchievementWinSetWithoutLosingGame(stepLog);
            DetectAchievementWinMatchesInStraightSet(stepLog);
            DetectAchievementSaveBreakpointInSameSet(stepLog);
            DetectAchievementBreakpointInSameSet(stepLog);
            DetectAchievementWinTieBreakInTournamentMatches(stepLog);
        }

        private void DetectAchievementWinTieBreakInTournamentMatches(MatchSimulator.StepLog stepLog)
        {
            // Only a set that has just been decided by a tie-break game counts; a tie-break won in
            // the middle of a set does not.
            if (stepLog.setLog.hasAWinner && stepLog.gameLog.gameType == GameLog.GameType.TieBreak)
            {
                // Grinding matches and event tournaments never count toward WinTieBreakInTournamentMatches.
                if (!PersistentData.Instance.GrindingMatchStarted && !Tournaments.IsEventTournament())
                {
                    if (stepLog.setLog.winningPlayerIndex == m_SimulationRunner.playerIndex)
                    {
                        AchievementsManager.Instance.RefreshProgress(TopSeedAchievement.AchievementValidationGroup.WinTieBreakInTournamentMatches, 1);
                    }
                }
            }
        }

        /// <summary>
        /// Counts points the player wins on the opponent's serve within the current set, and
        /// reports the running count to BreakOpponentInSameSet and BreakOpponentInSameSetTop10.
        /// </summary>
        private void DetectAchievementBreakpointInSameSet(MatchSimulator.StepLog stepLog)
        {
            if (stepLog.gameLog.gameType == GameLog.GameType.Normal)
            {
                // The step counts only when the point is flagged as an ace, break point or game
                // point, or when it ends the set; other points won on the opponent's serve are
                // ignored.
                if (stepLog.pointLog.serviceResult == ServiceResult.Ace ||
                    (stepLog.pointLog.pointType & PointLog.PointType.BreakPoint) != 0 ||
                    (stepLog.pointLog.pointType & PointLog.PointType.GamePoint) != 0 ||
                    stepLog.setLog.hasAWinner)
                {
                    if (stepLog.pointLog.servingPlayerIndex == m_SimulationRunner.opponentIndex &&
                        stepLog.pointLog.winningPlayerIndex == m_SimulationRunner.playerIndex)
                    {
                        m_BreakpointSameSetCount++;
                        // Sends the running total for the set, not an increment, so progress
                        // follows the highest count reached in any one set.
                        AchievementsManager.Instance.RefreshProgress(TopSeedAchievement.AchievementValidationGroup.BreakOpponentInSameSet, m_BreakpointSameSetCount);

                        // Unlike SaveBreakpointInSameSetTop10, BreakOpponentInSameSetTop10 also excludes special event NPCs.
                        if (m_OpponentRank <= m_AchievementBreakRankLimit && !m_IsEventNpc)
                        {
                            AchievementsManager.Instance.RefreshProgress(TopSeedAchievement.AchievementValidationGroup.BreakOpponentInSameSetTop10, m_BreakpointSameSetCount);
                        }
                    }
                }
            }


            // The reset runs after the counting above, so a point that wins the set is still
            // counted in that set before the counter goes back to zero.
            if (stepLog.setLog.hasAWinner)
            {
                m_BreakpointSameSetCount = 0;
            }
        }

        /// <summary>
        /// Counts flagged points the player wins on their own serve within the current set, for
        /// SaveBreakpointInSameSet and SaveBreakpointInSameSetTop10.
        /// </summary>
        private void DetectAchievementSaveBreakpointInSameSet(MatchSimulator.StepLog stepLog)
        {
            if (stepLog.gameLog.gameType == GameLog.GameType.Normal)
            {
                if (stepLog.pointLog.serviceResult == ServiceResult.Ace ||
                    (stepLog.pointLog.pointType & PointLog.PointType.BreakPoint) != 0 ||
                    (stepLog.pointLog.pointType & PointLog.PointType.GamePoint) != 0)
                {
                    if (stepLog.pointLog.servingPlayerIndex == m_SimulationRunner.playerIndex &&
                        stepLog.pointLog.winningPlayerIndex == m_SimulationRunner.playerIndex)
                    {
                        m_SavedBreakpointSameSetCount++;

                        AchievementsManager.Instance.RefreshProgress(TopSeedAchievement.AchievementValidationGroup.SaveBreakpointInSameSet,
                            m_SavedBreakpointSameSetCount);

                        // Unlike BreakOpponentInSameSetTop10, no event-NPC check is made here.
                        if (m_OpponentRank <= m_AchievementBreakRankLimit)
                        {
                            AchievementsManager.Instance.RefreshProgress(TopSeedAchievement.AchievementValidationGroup.SaveBreakpointInSameSetTop10,
                                m_SavedBreakpointSameSetCount);
                        }
                    }
                }
            }


            // The reset runs after the counting, so the set's last point still goes into that
            // set's total.
            if (stepLog.setLog.hasAWinner)
            {
                m_SavedBreakpointSameSetCount = 0;
            }
        }

        /// <summary>
        /// Awards WinSetWithoutLosingGame when the player wins a set in which some side scored zero games; a single
        /// score entry also counts as a whitewash.
        /// </summary>
        void DetectAchievementWinSetWithoutLosingGame(MatchSimulator.StepLog stepLog)
        {
            if (stepLog.setLog.hasAWinner)
            {
                for (int i = 0; i < stepLog.setLog.teamSetScores.scoreEntries.Count; i++)
                {
                    var score = stepLog.setLog.teamSetScores.scoreEntries[i].score;

                    // Only the winner is checked, not which entry is zero, so this relies on the
                    // loser being the side with zero games.
                    if (score == 0 || stepLog.setLog.teamSetScores.scoreEntries.Count == 1)
                    {
                        if (m_SimulationRunner.playerIndex == stepLog.setLog.winningPlayerIndex )
                        {
                            AchievementsManager.Instance.RefreshProgress(TopSeedAchievement.AchievementValidationGroup.WinSetWithoutLosingGame, 1);
                            // Break so that a set with several zero scores still awards WinSetWithoutLosingGame only
                            // once.
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// On the step that decides the match, awards WinMatchesInStraightSet if the player won every set logged; one
        /// set lost blocks it.
        /// </summary>
        void DetectAchievementWinMatchesInStraightSet(MatchSimulator.StepLog stepLog)
        {
            if (stepLog.matchLog.hasAWinner)
            {
                bool straightPlayerSetsWins = true;
                for (int i = 0; i < stepLog.matchLog.setLogs.Count; i++)
                {
                    var setLog = stepLog.matchLog.setLogs[i];
                    if (m_SimulationRunner.playerIndex != setLog.winningPlayerIndex)
                    {
                        straightPlayerSetsWins = false;
                        break;
                    }
                }

                if (straightPlayerSetsWins)
                {
                    AchievementsManager.Instance.RefreshProgress(TopSeedAchievement.AchievementValidationGroup.WinMatchesInStraightSet, 1);
                }
            }
        }
    }
}
