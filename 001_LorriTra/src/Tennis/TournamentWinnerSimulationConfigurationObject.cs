/*
 * Unity asset wrapping one tournament winner simulation configuration, created from the asset
 * menu. No constructor sets the field, so its value comes from the serialized asset.
 */
using UnityEngine;

namespace LorriTra.Tennis
{
	[CreateAssetMenu(fileName = "TournamentWinnerSimulationConfiguration", menuName = "Dorrobex/Tournament Winner Simulation Configuration", order=10000)]
	public class TournamentWinnerSimulationConfigurationObject : ScriptableObject
	{
        [SerializeField]
        private TournamentWinnerSimulationConfiguration m_TournamentWinnerSimulationConfiguration;

        public TournamentWinnerSimulationConfiguration tournamentWinnerSimulationConfiguration { get { return m_TournamentWinnerSimulationConfiguration; } }
	}
}
