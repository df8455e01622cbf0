/*
 * Applies player energy to the match simulation in two passes, each chosen by a flag. One pass
 * lowers each player's stored energy by an economy-derived delta. The other turns energy into
 * rally and serve skill modifiers on each player's context. EnergySimulationConfiguration holds
 * the tuning data: per-step impact curves that map energy to a modifier scale, energy values, and
 * a per-event-type min/max table rebuilt from a serialized array when Unity loads it.
 * AddEnergyModifier reuses the Energy modifiers already on a context and creates them only when
 * they are missing.
 */
#pragma warning disable // VS CS
#pragma warning restore // Unity

using System.Collections.Generic;
using System.Linq;
using LorriTra.DataModel;
using UnityEngine;


namespace LorriTra.Tennis
{
    public static class EnergySimulator
    {
        /// <summary>
        /// Stamped on every modifier created here and also used to fetch existing energy modifiers,
        /// so both uses depend on the same text.
        /// </summary>
        const string kEnergySourceName = "Energy";

        /// <summary>
        /// The player pass runs before the modifier pass, so when both flags are set the modifiers
        /// are scaled from the energy left after this step's loss.
        /// </summary>
        public static void ApplyEnergyRules(ref MatchSimulator.State state,
            List<EventLog> eventLogs, EnergySimulationConfiguration energySimulationConfig, EconomicsConfigurationObject economicsConfigurationObject,
            SimulationMode energySimulationMode)
        {
            if ((energySimulationMode & SimulationMode.UpdatePlayer) != SimulationMode.None)
            {
                for (int i = 0; i < state.players.Count; i++)
                {
                    PlayerProfile player = state.players[i];
                    float basicEnergyVariation = DataModelView.PlayerProfile.Inventory.GetEnergyLossDelta(player, economicsConfigurationObject);
                    // Clamped at zero with no upper cap here; for example 5 energy with a delta of
                    // -8 becomes 0, not -3.
                    player.gameplay.energy = Mathf.Max(0f, player.gameplay.energy + basicEnergyVariation);
                }
            }
            if ((energySimulationMode & SimulationMode.Simulate) != SimulationMode.None)
            {
                for (int i = 0; i < state.players.Count; i++)
                {
                    // players and playerContexts share one index, so the two lists must stay
                    // aligned.
                    AddEnergyModifier(state.players[i], state.playerContexts[i], energySimulationConfig);
                }
            }
        }

        /// <summary>
        /// Flags combine; Simulate | UpdatePlayer (value 6) runs both passes, None runs neither.
        /// </summary>
        [System.Flags]
        public enum SimulationMode
        {
            None = 0,
            Simulate = (1 << 1),
            UpdatePlayer = (1 << 2)
        }

        /// <summary>
        /// A negative energy argument, including the default -1, falls back to the player's stored
        /// energy; 0 or above is used as given.
        /// </summary>
        public static void AddEnergyModifier(PlayerProfile player, PlayerContext context,
            EnergySimulationConfiguration energySimulationConfiguration, float energy = -1f)
        {
            List<SkillsModifier> energyModifier = new List<SkillsModifier>();
            context.GetSkillModifiers(kEnergySourceName, energyModifier);
            energy = energy < 0f ? player.gameplay.energy : energy;

            // A step tag is the enum member's text, and a modifier is reused only if one of its
            // tags equals that text exactly.
            SkillsModifier rallyModifier = energyModifier.FirstOrDefault(m => m.tags.Contains(SimulationProperties.Step.Rally.ToString()));
            // A missing modifier is created, tagged and registered before it is scaled, so later
            // calls find it and rescale it instead of adding another.
            if (rallyModifier == null)
            {
                rallyModifier = new SkillsModifier();
                rallyModifier.source = kEnergySourceName;
                rallyModifier.tags.Add(SimulationProperties.Step.Rally.ToString());
                context.AddSkillModifier(rallyModifier);
            }
            energySimulationConfiguration.UpdateRallyModifier(ref rallyModifier, energy);

            // The serve modifier follows the same find-or-create path on its own, so a context
            // ends up with one of each.
            SkillsModifier serveModifier = energyModifier.FirstOrDefault(m => m.tags.Contains(SimulationProperties.Step.Serve.ToString()));
            if (serveModifier == null)
            {
                serveModifier = new SkillsModifier();
                serveModifier.source = kEnergySourceName;
                serveModifier.tags.Add(SimulationProperties.Step.Serve.ToString());
                context.AddSkillModifier(serveModifier);
            }
            energySimulationConfiguration.UpdateServeModifier(ref serveModifier, energy);
        }

        [System.Serializable]
        public class EnergySimulationConfiguration : ISerializationCallbackReceiver
        {
            #region Public Fields
            [SerializeField]
            public float m_EnergyVariationEnduranceFactor;

            [SerializeField]
            float m_EnergyGainedPerEnergyDrink = 20;

            [SerializeField]
            float m_MaxEnergy = 100;

            [SerializeField]
            float m_BaseEnergy = 100;

            /// <summary>
            /// Each element drives the modifier entry keyed by its index, so reordering elements
            /// changes which entry each curve sets.
            /// </summary>
            [SerializeField]
            public _ImpactSkillSet[] m_RallyImpactSkillSet = new _ImpactSkillSet[0];

            [SerializeField]
            public _ImpactSkillSet[] m_ServeImpactSkillSet = new _ImpactSkillSet[0];

            [SerializeField]
            public float m_EnergyThresholdForEnergyPopup = 0.25f;

            [SerializeField]
            StepCurve m_VisualImpactCurve = new StepCurve();

            [SerializeField]
            public float m_EnergyRefillLevelUp  = 100;

            [SerializeField]
            [UnityEngine.Serialization.FormerlySerializedAs("m_SerializedConfigurations")]
            EnergySimulator.EnergySimulationConfiguration.KeyValueEventTypeMinMax[] m_SerializedEventEnergyConsumptionConfigurations = new EnergySimulator.EnergySimulationConfiguration.KeyValueEventTypeMinMax[0];
            #endregion

            #region Private Fields
            /// <summary>
            /// Filled from the serialized array in OnAfterDeserialize and never written back, so
            /// edits made through configurations are not saved.
            /// </summary>
            Dictionary<EventLog.EventType, MinMax> m_Configurations = new Dictionary<EventLog.EventType, MinMax>();
            #endregion

            #region Public Properties
            public float energyGainedPerEnergyDrink
            {
                get { return m_EnergyGainedPerEnergyDrink; }
                set { m_EnergyGainedPerEnergyDrink = value; }
            }
            public float maxEnergy
            {
                get { return m_MaxEnergy; }
                set { m_MaxEnergy = value; }
            }
            public float baseEnergy
            {
                get { return m_BaseEnergy; }
                set { m_BaseEnergy = value; }
            }
            public StepCurve visualImpactCurve { get { return m_VisualImpactCurve; } }
            #endregion

            #region Public Methods
            /// <summary>
            /// True only when stored energy is strictly below the low-energy threshold; an invalid
            /// profile or missing curve logs a warning and returns false.
            /// </summary>
            public bool MustShowEnergyPopupBeforeMatchStart(PlayerProfile playerProfile)
            {
                if (!playerProfile || !playerProfile.gameplay)
                {
                    Debug.LogWarning("Invalid player profile");
                    return false;
                }
                if (visualImpactCurve == null)
                {
                    Debug.LogWarning("Missing Visual Impact Curve");
                    return false;
                }
                // Reloaded on every call, replacing the serialized value with the low-energy entry
                // of GameConfiguration.energyThresholds.
                m_EnergyThresholdForEnergyPopup = GameConfiguration.energyThresholds[(int)Energy_Threshold_Alert.LowEnergy].energyPercentage;
                return (playerProfile.gameplay.energy < m_EnergyThresholdForEnergyPopup);
            }

            public void UpdateRallyModifier(ref SkillsModifier modifier, float energy)
            {
                UpdateStepModifier(ref m_RallyImpactSkillSet, ref modifier, energy);
            }

            public void UpdateServeModifier(ref SkillsModifier modifier, float energy)
            {
                UpdateStepModifier(ref m_ServeImpactSkillSet, ref modifier, energy);
            }
            #endregion

            #region Internal Types
            [System.Serializable]
            public class _ImpactSkillSet
            {
                #region Private Fields
                [SerializeField]
                SkillType[] m_ImpactedSkills = new SkillType[0];
                [SerializeField]
                StepCurve m_ImpactCurve = new StepCurve();
                #endregion

                #region Internal Properties
                internal SkillType[] impactedSkills
                {
                    get { return m_ImpactedSkills; }
                }
                internal StepCurve impactCurve
                {
                    get { return m_ImpactCurve; }
                    set { m_ImpactCurve = value; }
                }
                #endregion

            }

            [System.Serializable]
            private struct KeyValueEventTypeMinMax
            {
                [SerializeField]
                public EventLog.EventType key;
                [SerializeField]
                public MinMax value;
            }

            public Dictionary<EventLog.EventType, MinMax> configurations
            {
                get { return m_Configurations; }
            }

            #endregion

            #region ENERGY
            /// <summary>
            /// Returns 1 / (1 + factor * endurance / 100); factor 0.5 and endurance 40 give 0.2 and
            /// a result of about 0.833. A product of exactly -1 would divide by zero, so that case
            /// returns 1.
            /// </summary>
            public float CalculateEnergyVariationBasedOnEndurance(float endurance)
            {
                float variationByEndurance = m_EnergyVariationEnduranceFactor * endurance * 0.01f;
                variationByEndurance = variationByEndurance == -1f ? 1f : 1f / (1f + variationByEndurance);
                return variationByEndurance;
            }


            public float CalculateEnergyVariationCoef(PlayerProfile playerProfile)
            {
                float result = 1f;
                return result;
            }

            #endregion
            #region ISerializationCallbackReceiver implementation
            public void OnAfterDeserialize()
            {
                // A key repeated in the array keeps its last value.
                for (int i = 0; i < m_SerializedEventEnergyConsumptionConfigurations.Length; i++)
                {
                    m_Configurations[m_SerializedEventEnergyConsumptionConfigurations[i].key] = m_SerializedEventEnergyConsumptionConfigurations[i].value;
                }
            }
            public void OnBeforeSerialize()
            {
            }
            #endregion

            #region Private Methods
            /// <summary>
            /// Entries are keyed by the set's index as text: set 0 writes entry "0", set 1 writes
            /// "1"; an empty set array leaves the modifier unchanged.
            /// </summary>
            void UpdateStepModifier(ref _ImpactSkillSet[] impactSet, ref SkillsModifier modifier, float energy)
            {
                for (int i = 0; i < impactSet.Length; i++)
                {
                    modifier[i.ToString()].SetSkills(impactSet[i].impactedSkills).SetScale(impactSet[i].impactCurve.Evaluate(energy));
                }
            }
            #endregion
        }
    }
}
