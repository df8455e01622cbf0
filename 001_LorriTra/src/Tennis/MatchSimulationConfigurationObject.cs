/*
 * Unity asset bundling the point, game rules, energy and point-won decision settings used by the
 * match simulation. Initialize copies the energy threshold and energy economics tables from
 * GameConfiguration into the energy settings. Values set in the inspector for those parts are
 * replaced at that point. Initialize must run before energyConfiguration reflects the tables.
 */
using UnityEngine;
using System.Collections.Generic;
using LorriTra.DataModel;

namespace LorriTra.Tennis
{
	[CreateAssetMenu(fileName = "MatchConfiguration", menuName = "Dorrobex/Match Configuration", order=10000)]
	public class MatchSimulationConfigurationObject : ScriptableObject
	{
        [SerializeField]
        private PointSimulationConfiguration m_PointConfiguration = new PointSimulationConfiguration();

        /// <summary>
        /// Members with no access modifier are private, so this field is kept only through
        /// SerializeField.
        /// </summary>
        [SerializeField]
        GameRulesSimulator.GameSimulationConfiguration m_GameSimulationConfiguration = new GameRulesSimulator.GameSimulationConfiguration();

        [SerializeField]
        private EnergySimulator.EnergySimulationConfiguration m_EnergyConfiguration = new EnergySimulator.EnergySimulationConfiguration();

        [SerializeField]
        private GameEventSimulator.EventDecisions m_PointWonDecisions = new GameEventSimulator.EventDecisions();

        public PointSimulationConfiguration pointConfiguration { get { return m_PointConfiguration; } }

        public GameRulesSimulator.GameSimulationConfiguration gameSimulationConfiguration { get { return m_GameSimulationConfiguration; } }

        public EnergySimulator.EnergySimulationConfiguration energyConfiguration { get { return m_EnergyConfiguration; } }

        public GameEventSimulator.EventDecisions pointWonDecisions { get { return m_PointWonDecisions; } }

        /// <summary>
        /// Private and without SerializeField, so Unity does not save it; it only blocks repeated
        /// Initialize calls on the loaded instance.
        /// </summary>
        private bool hasInitialized = false;

        /// <summary>
        /// Copies the tables at most once per loaded instance; later calls do nothing.
        /// </summary>
        public void Initialize()
        {
            if (!hasInitialized)
            {
                SetUpEnergySimulationConfigurationValuesFromConfiguration();

                hasInitialized = true;
            }
        }

        /// <summary>
        /// Quick fix, basically we don't want to specify it twice (the .CSV and unity editor).
        /// </summary>
        public void SetUpEnergySimulationConfigurationValuesFromConfiguration()
        {
            // With no threshold table nothing is overwritten, not even the economics values.
            EnergyThreshold[] thresholds = GameConfiguration.energyThresholds;
            EnergyEconomics[] economics = GameConfiguration.energyEconomics;

            if (thresholds == null)
            {
                return;
            }

            // Let's use step curves since it's already a solution.

            List<StepCurve.Step> rallySteps = new List<StepCurve.Step>();
            List<StepCurve.Step> serveSteps = new List<StepCurve.Step>();
            List<StepCurve.Step> visualSteps = new List<StepCurve.Step>();

            // Each threshold row becomes one step on three curves that share the input
            // energyPercentage and take skillImpact, serveImpact and visualImpact as step values.
            // Steps keep the table's row order.
            for (int i = 0; i < thresholds.Length; ++i)
            {
                var val = thresholds[i];

                StepCurve.Step v_rAttrStep = new StepCurve.Step();
                v_rAttrStep.inputValue = val.energyPercentage;
                v_rAttrStep.stepValue = val.skillImpact;

                StepCurve.Step v_sAttrStep = new StepCurve.Step();
                v_sAttrStep.inputValue = val.energyPercentage;
                v_sAttrStep.stepValue = val.serveImpact;

                StepCurve.Step v_vAttrStep = new StepCurve.Step();
                v_vAttrStep.inputValue = val.energyPercentage;
                v_vAttrStep.stepValue = val.visualImpact;

                rallySteps.Add(v_rAttrStep);
                serveSteps.Add(v_sAttrStep);
                visualSteps.Add(v_vAttrStep);
            }

            // Only element 0 of each skill-set array gets a curve, so both arrays need at least
            // one element.
            m_EnergyConfiguration.m_RallyImpactSkillSet[0].impactCurve.steps = rallySteps.ToArray();
            m_EnergyConfiguration.m_ServeImpactSkillSet[0].impactCurve.steps = serveSteps.ToArray();

            // second impact is not used in the simulation anymore.

            m_EnergyConfiguration.visualImpactCurve.steps = visualSteps.ToArray();


            // economics

            for (int i = 0; i < economics.Length; ++i)
            {
                var economy = economics[i];

                // Rows are matched by exact id, and unknown ids are ignored. A repeated id
                // overwrites the earlier value, so the last row wins.
                switch (economy.id)
                {
                    case "ID_ENERGY_GAINED_PER_ENERGY_DRINK":
                        m_EnergyConfiguration.energyGainedPerEnergyDrink = economy.value;
                        break;

                    case "ID_MAX_ENERGY":
                        m_EnergyConfiguration.maxEnergy = economy.value;
                        break;

                    case "ID_BASE_ENERGY":
                        m_EnergyConfiguration.baseEnergy = economy.value;
                        break;

                    case "ID_ENERGY_THRESHOLD_FOR_ENERGY_POPUP":
                        m_EnergyConfiguration.m_EnergyThresholdForEnergyPopup = economy.value;
                        break;

                    case "ID_ENERGY_VARIATION_ENDURANCE_FACTOR":
                        m_EnergyConfiguration.m_EnergyVariationEnduranceFactor = economy.value;
                        break;

                    case "ID_LEVEL_UP_ENERGY_REFILL":
                        m_EnergyConfiguration.m_EnergyRefillLevelUp = economy.value;
                        break;
                }
            }
        }
	}
}
