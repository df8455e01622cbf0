/*
 * Names the result views of the tournament simulation tool.
 */
namespace LorriTra
{
    public enum TournamentSimulationToolResultsState { ALL_SIMULATION, CURRENT_SIMULATION, DISTRIBUTION, RESULTS }
}
