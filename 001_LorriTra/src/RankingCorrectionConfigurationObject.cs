using LorriTra.DataModel;
using UnityEngine;

namespace LorriTra {
    /// <summary>
    /// Defines the ranking general configuration.
    /// </summary>
    public class RankingCorrectionConfigurationObject : ScriptableObject {
        /// <summary>
        /// Rankings configuration array.
        /// </summary>
        [SerializeField, CSVImporter("NPC.rankingCorrectionConfiguration")]
        private RankingCorrectionConfiguration[] m_Definitions = new RankingCorrectionConfiguration[0];

        /// Return this asset file contents.
        internal RankingCorrectionConfiguration[] definitions { get { return m_Definitions; } }
    }
}
