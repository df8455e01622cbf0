/*
 * Serializable settings for simulating a point: a serve block of two decision rule sets, a rally
 * block and two rally burst values. The inspector shows each block under its header.
 */
using UnityEngine;
using LorriTra.DataModel;

namespace LorriTra.Tennis
{
    [System.Serializable]
    public class PointSimulationConfiguration
    {
        [Header("SERVE CONFIGURATION")]
        [SerializeField]
        private ServeSimulationConfiguration m_ServeConfiguration = new ServeSimulationConfiguration();

        public ServeSimulationConfiguration serveConfiguration { get { return m_ServeConfiguration; } }

        [Header("RALLY CONFIGURATION")]
        [SerializeField]
        private RallySimulationConfiguration m_RallyConfiguration = new RallySimulationConfiguration();

        public RallySimulationConfiguration rallyConfiguration { get { return m_RallyConfiguration; } }

        /// <summary>
        /// When the asset has no saved values, these defaults apply: 3 steps and a factor of 4.0.
        /// Both are readable only inside the assembly.
        /// </summary>
        [SerializeField]
        private int m_RallyBurstStepCount = 3;

        internal int rallyBurstStepCount { get { return m_RallyBurstStepCount; } }

        [SerializeField]
        private float m_RallyBurstFactor = 4.0f;

        internal float rallyBurstFactor { get { return m_RallyBurstFactor; } }
    }

    /// <summary>
    /// A struct, so serveConfiguration hands out a copy; changes made through it do not reach the
    /// stored settings.
    /// </summary>
    [System.Serializable]
    public struct ServeSimulationConfiguration
    {
        [Header("SERVE DECISION #1")]
        [SerializeField]
        private ServeFirstDecisionRules m_ServeFirstDecision;

        public ServeFirstDecisionRules serveFirstDecision { get { return m_ServeFirstDecision; } }

        [Header("SERVE DECISION #2 (IF NORMAL SERVE)")]
        [SerializeField]
        private ServeSecondDecisionRules m_ServeSecondDecision;

        public ServeSecondDecisionRules serveSecondDecision { get { return m_ServeSecondDecision; } }
    }
}
