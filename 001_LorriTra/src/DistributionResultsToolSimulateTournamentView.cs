/*
 * Gathers tennis levels and ranks for everyone entered in the first round of a set of simulated
 * tournaments and passes them to four statistics displays, split into seeded players and all
 * players. For each participant, the profile is looked up in the current save, its tennis level is
 * cached by player id, and its seed for that tournament decides which lists it joins. Players
 * seeded 1 are also tallied in a RoundDataTournamentSimulator, which feeds the top-seed display.
 * The save must be loaded before Initialize runs, or nothing is filled.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using LorriTra.DataModel;

namespace LorriTra
{
    public class DistributionResultsToolSimulateTournamentView : MonoBehaviour
    {
        [SerializeField]
        private StateDisplayToolTournamentSimulation m_AllSeedsTennisLevel;
        [SerializeField]
        private StateDisplayToolTournamentSimulation m_AllSeedsRank;
        [SerializeField]
        private StateDisplayToolTournamentSimulation m_OverallTennisLevel;
        [SerializeField]
        private StateDisplayToolTournamentSimulation m_OverallRank;
        [SerializeField]
        private Text m_AllSeedsHeader;
        [SerializeField]
        private RoundToolTournamentSimulation m_TopSeedDisplay;


        /// <summary>
        /// playersCachedTennisLevel is modified: levels not yet present are added, so the caller's
        /// dictionary keeps them for later calls. A player entered in several tournaments adds one
        /// entry to the lists for each tournament.
        /// </summary>
        public void Initialize(List<Tournament> tournaments, Dictionary<string, float> playersCachedTennisLevel)
        {
            // With no game state or profile database, no participant can be resolved, so every
            // display keeps its previous values.
            if (Game.currentGameState == null || Game.currentGameState.playerProfileDB == null)
            {
                Debug.LogError("No save");
                return;
            }

            List<int> ranksAllSeds = new List<int>();
            List<int> ranks = new List<int>();
            List<float> tennisLevels = new List<float>();
            List<float> tennisLevelsAllSeds = new List<float>();

            RoundDataTournamentSimulator dico = new RoundDataTournamentSimulator();

            foreach (Tournament tournament in tournaments)
            {
                // Only the first turn is read, so the lists hold tournament entrants and not
                // later-round results; each tournament needs at least one turn here.
                var firstRound = tournament.turns[0];
                foreach (var match in firstRound.matches)
                {
                    foreach (var participant in match.participants)
                    {
                        PlayerProfile player = Game.currentGameState.playerProfileDB.GetPlayerProfile(participant.profileId);
                        // A player's tennis level is computed once per id and reused for every
                        // later tournament in this call and in later calls.
                        if (!playersCachedTennisLevel.ContainsKey(player.id.id))
                        {
                            playersCachedTennisLevel.Add(player.id.id, PlayerHelpers.GetPlayersTennisLevel(player));
                        }

                        int seed = PlayerHelpers.GetSeedForPlayer(tournament, player, true);
                        // Counts top seedings per player: a player seeded 1 in 3 of the
                        // tournaments ends with numberTime 3. The player and level are written
                        // again on each hit with the same values.
                        if (seed == 1)
                        {
                            if (!dico.thisRoundPlayerEndedNumberTime.ContainsKey(player.id.id))
                            {
                                dico.thisRoundPlayerEndedNumberTime.Add(player.id.id, new SavedInfosOpponent());
                            }
                            dico.thisRoundPlayerEndedNumberTime[player.id.id].player = player;
                            dico.thisRoundPlayerEndedNumberTime[player.id.id].tennisLevel = playersCachedTennisLevel[player.id.id];
                            dico.thisRoundPlayerEndedNumberTime[player.id.id].numberTime++;
                        }
                        // Positive seeds feed the all-seeds lists; every participant, seeded or
                        // not, also feeds the overall lists below.
                        if (seed > 0)
                        {
                            tennisLevelsAllSeds.Add(playersCachedTennisLevel[player.id.id]);
                            ranksAllSeds.Add(player.gameplay.rank);
                        }

                        tennisLevels.Add(playersCachedTennisLevel[player.id.id]);
                        ranks.Add(player.gameplay.rank);
                    }
                }
            }

            // The count is seeded entries, not distinct players: 2 tournaments with 8 seeds each
            // give "All Seeds (16)".
            m_AllSeedsHeader.text = "All Seeds (" + tennisLevelsAllSeds.Count + ")";
            m_AllSeedsTennisLevel.SetValues(tennisLevelsAllSeds);
            m_AllSeedsRank.SetValues(ranksAllSeds);
            m_OverallTennisLevel.SetValues(tennisLevels);
            m_OverallRank.SetValues(ranks);

            m_TopSeedDisplay.SetValues(dico, -1, "TOP SEEDS");
        }
    }
}
