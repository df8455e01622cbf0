using UnityEngine;

namespace LorriTra
{
    using DataModel;

    /// <summary>
    /// SCRIPTABLE OBJECT CONTAINING INFO FOR ENERGY ECONOMICS
    /// </summary>
    public class EnergyEconomicsConfiguration : ScriptableObject
    {
        /// <summary>
        /// Rows come from the EnergyEconomics sheet; the array is empty until imported.
        /// </summary>
        [CSVImporter("EnergyEconomics")]
        [SerializeField]
        EnergyEconomics[] m_Definitions = new EnergyEconomics[] { };
        public EnergyEconomics[] definitions { get { return m_Definitions; } }

    }
}
