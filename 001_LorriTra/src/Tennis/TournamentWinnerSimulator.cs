/*
 * Picks a tournament winner at random from the ranking list, weighting candidates by the
 * category's winner curve. The winner is removed from the list, and from the reference rankings
 * when given, so repeated calls yield distinct winners. Returns null when the definition, the
 * players or the category is missing.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace LorriTra.Tennis
{
    using DataModel;
    using _Tournaments;

    public static class TournamentWinnerSimulator
    {
        public static PlayerProfileId SimulateWinner(TournamentDefinition tournamentDefinition, List<RankingEntry> players, TournamentsImpl tournaments = null, List<RankingEntry> referenceRankings = null)
        {
            if (tournamentDefinition == null || players == null || players.Count == 0)
            {
                return null;
            }

            TournamentCategory category = tournaments == null
                            ? Tournaments.GetTournamentCategoryConfiguration(tournamentDefinition)
                            : tournaments.GetTournamentCategoryConfiguration(tournamentDefinition);

            if (category == null)
            {
                return null;
            }

            var stepCurve = new StepCurve(category.winnerSimulationConfiguration);

            if (stepCurve == null)
            {
                return null;
            }

            int size = (int) stepCurve.GetInputRange() + 1;
            float[] range = new float[size];
            int index = 0;

            // Curve input values become zero-based list positions by subtracting one, floored at
            // 0. Only players inside that window and inside the list get a weight slot.
            int startOfRange = (int) stepCurve.GetBottomInputValue() - 1;
            float endOfRange = stepCurve.GetTopInputValue() - 1;

            if (startOfRange < 0)
            {
                startOfRange = 0;
            }

            if (endOfRange < 0)
            {
                endOfRange = 0;
            }

            float biggestRange = 0.0f;
            for (int i = startOfRange; i <= endOfRange && i < players.Count; ++i)
            {
                int stepIndex = stepCurve.EvaluateStepIndex(players[i].rank);
                int nextStepIndex = stepIndex + 1;

                float topValue = stepCurve.GetStepValue(stepIndex);
                float nextTopValue = stepCurve.GetStepValue(nextStepIndex);

                // A player whose rank number is at or above minimumRankRequired gets weight 0.
                // Others draw a random weight between the next step's value and their own step's
                // value.
                if (players[i].rank >= tournamentDefinition.minimumRankRequired)
                {
                    range[index] = 0.0f;
                }
                else
                {
                    range[index] = UnityEngine.Random.Range(nextTopValue, topValue);
                }

                if (biggestRange < range[index])
                {
                    biggestRange = range[index];
                }

                index++;
            }

            // Randomize
            int winnerIndex = Helpers.RandomIn(range) + startOfRange;
            // Slot positions are relative to the window, so startOfRange is added back to reach
            // the list index. Slots past the end of the list stay 0.
            PlayerProfileId winnerId = players[winnerIndex].profileId;

            if (referenceRankings != null)
            {
                // The reference entry is matched by rank, so the first entry with the winner's
                // rank is the one removed.
                referenceRankings.RemoveAt(referenceRankings.FindIndex(x => x.rank == players[winnerIndex].rank));
            }

            players.RemoveAt(winnerIndex);

            return winnerId;
        }
    }
}
