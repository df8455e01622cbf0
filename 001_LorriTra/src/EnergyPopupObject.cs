using UnityEngine;

namespace LorriTra
{
    using DataModel;

    /// <summary>
    /// SCRIPTABLE OBJECT CONTAINING INFO FOR ENERGY POPUP
    /// </summary>
    public class EnergyPopupObject : ScriptableObject
    {
        /// <summary>
        /// Filled by the importer from the EnergyPopupLayout sheet; starts empty until imported.
        /// </summary>
        [CSVImporter("EnergyPopupLayout")]
        [SerializeField]
        EnergyPopupLayout[] m_Definitions = new EnergyPopupLayout[]{};
        /// <summary>
        /// Returns the stored array itself, so callers share it rather than get a copy.
        /// </summary>
        public EnergyPopupLayout[] definitions { get { return m_Definitions; } }

    }
}
