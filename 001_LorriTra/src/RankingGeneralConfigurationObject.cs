using LorriTra.DataModel;
using UnityEngine;

namespace LorriTra {
    /// <summary>
    /// Defines the ranking general configuration.
    /// </summary>
    public class RankingGeneralConfigurationObject : ScriptableObject {
        /// <summary>
        /// Rankings configuration array.
        /// </summary>
        [SerializeField, CSVImporter("NPC.rankingGeneralConfiguration")]
        private RankingGeneralConfiguration m_GeneralConfiguration = new RankingGeneralConfiguration();

        /// Return this asset file contents.
        internal RankingGeneralConfiguration generalConfiguration { get { return m_GeneralConfiguration; } }
    }
}
