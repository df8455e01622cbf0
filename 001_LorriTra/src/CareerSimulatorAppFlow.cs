/*
 * Starts a simulation of the current week's headline tournament for the career simulator.
 * SimulateTournament picks the tournament, fills a ChoicesMade with fixed options and the player's
 * rank, resets the CareerSimulatorTool logs, then runs the simulator as a coroutine whose
 * completion callback is the tool's TournamentSimulationFinished.
 */
using UnityEngine;

namespace LorriTra
{
    /// <summary>
    /// Appflow used to call the tour simulation used in the Career Simulator tool
    /// </summary>
	public class CareerSimulatorAppFlow : MonoBehaviour
	{
		public void SimulateTournament()
		{
            // get most important tournament of current week
            DataModel.TournamentDefinition mostImportantTournament = null;
            DataModel.TournamentDefinition[] tournaments = Tournaments.GetTournaments(Game.currentGameState.currentSeason, Game.currentGameState.currentWeek);
            foreach (DataModel.TournamentDefinition tournament in tournaments)
            {
                // The tournament with the highest starCount wins; the strict comparison keeps the
                // earliest of tied tournaments, e.g. star counts 3, 5, 5 select the first 5.
                if (mostImportantTournament == null || tournament.starCount > mostImportantTournament.starCount)
                {
                    mostImportantTournament = tournament;
                }
            }

			ChoicesMade choicesMade = new ChoicesMade();

			choicesMade.NumberSimulation = 1;
			choicesMade.UseAutoBalancing = false;
			choicesMade.UseNormalSeed = true;
			choicesMade.CustomRank = Game.currentGameState.playerProfileDB.player.gameplay.rank;
			choicesMade.UsePlayer = true;
			choicesMade.UseNormalTL = false;
			choicesMade.CustomTL = 1000;
			choicesMade.UseUniqueBonus = true;
			choicesMade.SeasonNumber = Game.currentGameState.currentSeason;
			choicesMade.Tournament = mostImportantTournament.tournamentDefinitionId;

            Debug.Log("CareerSimulator > simulate season " + choicesMade.SeasonNumber + " : tournament " + choicesMade.Tournament);

            // Init runs before the coroutine starts so the variation logs begin empty and record
            // the current season and week.
            CareerSimulatorTool.Instance.Init();

            StartCoroutine(TournamentSimulationToolSimulator.Instance.SimulateTournament(choicesMade,
                                                                                         false,
                                                                                         CareerSimulatorTool.Instance.TournamentSimulationFinished
                                                                                        )
                                                                                  );

        }
	}
}
