using System.Collections.Generic;
using UnityEngine;

namespace LorriTra
{
    /// <summary>
    /// Results screen of the tournament simulation tool: the rounds where players went out, and
    /// the seeds' distribution, over every tournament the last run simulated.
    /// </summary>
    public class TournamentSimulationToolResultsAppFlowView : BaseAnimatorAppFlowView, ISimplePrefabAppFlowView
    {
        [SerializeField]
        private ResultsResultsToolSimulateTournamentView m_ResultsView = null;

        [SerializeField]
        private DistributionResultsToolSimulateTournamentView m_DistributionView = null;

        /// <summary>
        /// Tennis levels by player id, filled by both result views and kept across runs, so each
        /// player's level is computed once.
        /// </summary>
        private Dictionary<string, float> m_PlayersCachedTennisLevel = new Dictionary<string, float>();

        internal void Initialize()
        {
            List<DataModel.Tournament> tournaments = TournamentSimulationToolSimulator.Instance.StockedResults;
            // Both views read the first tournament's definition, so nothing is shown before a run.
            if (tournaments == null || tournaments.Count == 0)
            {
                Debug.LogError("No simulated tournament to show");
                return;
            }

            m_ResultsView.Initialize(tournaments, m_PlayersCachedTennisLevel);
            m_DistributionView.Initialize(tournaments, m_PlayersCachedTennisLevel);
        }
    }
}
