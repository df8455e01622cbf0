/*
 * Aggregates the results of several simulated tournaments into per-round rows for a results view.
 * Initialize walks each tournament's turns and records every non-winning participant under the
 * turn index where they went out. It also records the winners of the last turn's matches under an
 * extra index one past the last turn. It then converts these raw lists into per-player counts with
 * cached tennis levels and fills pooled list rows from the highest index down, hiding unused rows.
 * The tennis-level dictionary belongs to the caller and is filled as a cache.
 */
using System.Collections.Generic;
using UnityEngine;
using LorriTra.UI;
using LorriTra.DataModel;

namespace LorriTra
{
    /// <summary>
    /// this class is a wraper to save a round with number of player ended
    /// </summary>
    public class RoundDataTournamentSimulatorRaw
    {
        /// <summary>
        /// Stays -1 until Initialize assigns the turn index.
        /// </summary>
        public int numberRound = -1;
        /// <summary>
        /// One entry per elimination, so a player appears once for each tournament where they ended
        /// in this turn.
        /// </summary>
        public List<PlayerProfileId> thisRoundPlayerEnded = new List<PlayerProfileId>();
    }
    
    /// <summary>
    /// this class is a wraper to save a round with number of player ended
    /// </summary>
    public class RoundDataTournamentSimulator
    {
        /// <summary>
        /// Copied from the raw entry it is built from.
        /// </summary>
        public int numberRound = -1;
        /// <summary>
        /// Keyed by player id, so repeated eliminations collapse into one entry with a count.
        /// </summary>
        public Dictionary<string, SavedInfosOpponent> thisRoundPlayerEndedNumberTime = new Dictionary<string, SavedInfosOpponent>();
    }

    public class SavedInfosOpponent
    {
        public PlayerProfile player;
        public float tennisLevel;
        /// <summary>
        /// Number of tournaments in which this player ended in this turn.
        /// </summary>
        public int numberTime;
    }
    public class ResultsResultsToolSimulateTournamentView : MonoBehaviour
    {
        [SerializeField]
        private UILimitedListNoData m_RoundsList;

        /// <summary>
        /// Uses tournaments[0] for the round count, so the list must not be empty, and each
        /// tournament needs at least one turn for the final-winner step.
        /// </summary>
        public void Initialize(List<Tournament> tournaments, Dictionary<string, float> playersCachedTennisLevel)
        {
            //cacheage des rounds
            Dictionary<int, RoundDataTournamentSimulatorRaw> roundsDatasRaw = new Dictionary<int, RoundDataTournamentSimulatorRaw>();

            if ((Game.currentGameState == null) || (Game.currentGameState.playerProfileDB == null))
            {
                Debug.LogError("no save");
                return;
            }

            PlayerProfileDB DB = Game.currentGameState.playerProfileDB;

            // Each group member plays everyone else in the group: 16 participants in 4 groups
            // gives 16/4-1 = 3 matches; no groups gives 0.
            int groupMatchesNumber = ((tournaments[0].definition.groupCount != 0)?(tournaments[0].definition.totalGroupParticipants/tournaments[0].definition.groupCount-1):0);
            // Knockout turns plus group matches, passed to every row as its maxRounds.
            int maxRounds = tournaments[0].definition.turnCount + groupMatchesNumber;

            //open each tournament
            foreach (Tournament tournament in tournaments)
            {
                //go to each round
                for (int roundNumber = 0; roundNumber < tournament.turns.Count; roundNumber++)
                {
                    // Turn indexes are shared across tournaments, so turn 2 of every tournament
                    // collects into one entry.
                    if (!roundsDatasRaw.ContainsKey(roundNumber))
                    {
                        roundsDatasRaw.Add(roundNumber, new RoundDataTournamentSimulatorRaw());
                    }
                    roundsDatasRaw[roundNumber].numberRound = roundNumber;

                    //go to each match in the round
                    for (int currentMatch = 0; currentMatch < tournament.turns[roundNumber].matches.Count; currentMatch++)
                    {
                        //go to each opponent, check if he lost and add him in a clean data strucutre
                        for (int currentPlayerInMatch = 0; currentPlayerInMatch < tournament.turns[roundNumber].matches[currentMatch].participants.Count; currentPlayerInMatch++)
                        {
                            // Every participant other than the match winner is recorded as ending
                            // in this turn.
                            if (tournament.turns[roundNumber].matches[currentMatch].GetWinner() != tournament.turns[roundNumber].matches[currentMatch].participants[currentPlayerInMatch].profileId)
                            {
                                roundsDatasRaw[roundNumber].thisRoundPlayerEnded.Add(tournament.turns[roundNumber].matches[currentMatch].participants[currentPlayerInMatch].profileId);
                            }

                        }                        
                    }
                }
                //add the last one in the list individualy because the first player wins but he doesn't reapeat the match (in case he won)
                int TournamentNumberofRound = tournament.turns.Count;
                // The extra index equal to the turn count holds the winners of the last turn's
                // matches, so each tournament's winner gets a row of its own.
                if (!roundsDatasRaw.ContainsKey(TournamentNumberofRound))
                {
                    roundsDatasRaw.Add(TournamentNumberofRound, new RoundDataTournamentSimulatorRaw());
                }
                roundsDatasRaw[TournamentNumberofRound].numberRound = TournamentNumberofRound;
                for (int currentMatch = 0; currentMatch < tournament.turns[TournamentNumberofRound-1].matches.Count; currentMatch++)
                {
                    //go to each opponent, check if he lost and add him in a clean data strucutre
                    for (int currentPlayerInMatch = 0; currentPlayerInMatch < tournament.turns[TournamentNumberofRound - 1].matches[currentMatch].participants.Count; currentPlayerInMatch++)
                    {
                        if(tournament.turns[TournamentNumberofRound - 1].matches[currentMatch].GetWinner() == tournament.turns[TournamentNumberofRound - 1].matches[currentMatch].participants[currentPlayerInMatch].profileId)
                        {
                            roundsDatasRaw[TournamentNumberofRound].thisRoundPlayerEnded.Add(tournament.turns[TournamentNumberofRound - 1].matches[currentMatch].participants[currentPlayerInMatch].profileId);
                        }
                       
                    }
                }
            }

            //ring end cach data
            List<RoundDataTournamentSimulator> roundsDatas = new List<RoundDataTournamentSimulator>();

            //go to each round, fill the cach
            foreach (var item in roundsDatasRaw)
            {
                // One display entry per turn key, in the order the dictionary enumerates them.
                roundsDatas.Add(new RoundDataTournamentSimulator());

                roundsDatas[roundsDatas.Count-1].numberRound = item.Value.numberRound;

                foreach (var itemPlayer in item.Value.thisRoundPlayerEnded)
                {
                    //get the player from the profile data
                    PlayerProfile playerFromDB = DB.GetPlayerProfile(itemPlayer);

                    //create data if it s not done
                    if (!roundsDatas[roundsDatas.Count - 1].thisRoundPlayerEndedNumberTime.ContainsKey(itemPlayer.id))
                        roundsDatas[roundsDatas.Count - 1].thisRoundPlayerEndedNumberTime.Add(itemPlayer.id, new SavedInfosOpponent());

                    // Each tennis level is computed once per id and then reused across turns and
                    // later calls that share the dictionary.
                    if (!playersCachedTennisLevel.ContainsKey(itemPlayer.id))
                        playersCachedTennisLevel.Add(itemPlayer.id, PlayerHelpers.GetPlayersTennisLevel(playerFromDB));
                    
                    //fill it with the last one
                    roundsDatas[roundsDatas.Count - 1].thisRoundPlayerEndedNumberTime[itemPlayer.id].player = playerFromDB;
                    roundsDatas[roundsDatas.Count - 1].thisRoundPlayerEndedNumberTime[itemPlayer.id].tennisLevel = playersCachedTennisLevel[itemPlayer.id];
                    // Counts repeats, so a player knocked out in this turn of three tournaments
                    // ends with 3.
                    roundsDatas[roundsDatas.Count - 1].thisRoundPlayerEndedNumberTime[itemPlayer.id].numberTime++;

                }


            }            
            
            //generation

            int currentRound = 0;   
            // Walks from the last entry to the first, so the winners' entry fills row 0.
            for (int i = roundsDatas.Count -1; i >= 0 ; i--)
            {
                    Transform roundToolGameobject = m_RoundsList.GetInstanceAtDataIndex(currentRound);

                    if (!roundToolGameobject.gameObject.activeSelf)
                        roundToolGameobject.gameObject.SetActive(true);

                    RoundToolTournamentSimulation roundTool = roundToolGameobject.GetComponent<RoundToolTournamentSimulation>();
                    roundTool.SetValues(roundsDatas[i], maxRounds, string.Empty);
                    currentRound++;

            }

           

            // Rows beyond the filled ones are hidden so pooled instances from a larger earlier run
            // do not stay visible.
            for (int i = currentRound; i < m_RoundsList.itemCapacity; i++)
            {
                if (m_RoundsList.GetInstanceAtDataIndex(i).gameObject.activeSelf)
                    m_RoundsList.GetInstanceAtDataIndex(i).gameObject.SetActive(false);
            }




        }
    }

}
