/*
 * Holds serializable energy recovery settings and exposes them read-only: the delay between
 * recovery tics, a basic recovery amount, a skills impact factor and a skill weight definition
 * tagged "Current". EnergyRecoveryConfigurationObject wraps one of these in a ScriptableObject
 * asset. That lets the values be created from the Unity asset menu and edited in the inspector.
 */
using UnityEngine;

namespace LorriTra.Tennis
{
    [System.Serializable]
    public class EnergyRecoveryConfiguration
    {
        [Header("ENERGY RECOVERY")]
        [SerializeField]
        private float m_DelayBetweenRecoveryTics = 10f;
        [SerializeField]
        private float m_BasicRecovery = 0.1f;
        [SerializeField]
        private float m_SkillsImpactFactor = 3f;
        /// <summary>
        /// Created with new, so a freshly constructed configuration never holds a null weight
        /// definition before Unity overwrites it with serialized data.
        /// </summary>
        [SerializeField]
        [SkillWeightTags("Current")]
        private SkillCalculationHelper.SkillWeightDefinition m_SkillFactors = new SkillCalculationHelper.SkillWeightDefinition();

        public float delayBetweenRecoveryTics { get { return m_DelayBetweenRecoveryTics; } }
        public float basicRecovery { get { return m_BasicRecovery; } }
        public float skillsImpactFactor { get { return m_SkillsImpactFactor; } }
        public SkillCalculationHelper.SkillWeightDefinition skillFactors { get { return m_SkillFactors; } }
    }

    [CreateAssetMenu(fileName = "EnergyRecoveryConfiguration", menuName = "Dorrobex/Energy Recovery Configuration", order = 10000)]
    public class EnergyRecoveryConfigurationObject : ScriptableObject
    {
        [SerializeField]
        private EnergyRecoveryConfiguration m_EnergyRecoveryConfiguration = new EnergyRecoveryConfiguration();

        public EnergyRecoveryConfiguration energyRecoveryConfiguration { get { return m_EnergyRecoveryConfiguration; } }
    }
}
