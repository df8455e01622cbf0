using LorriTra.DataModel;
using UnityEngine;

namespace LorriTra {
    /// <summary>
    /// Defines the ranking configuration.
    /// </summary>
    public class RankingConfigurationObject : ScriptableObject {
        /// <summary>
        /// Rankings configuration array.
        /// </summary>
        [SerializeField, CSVImporter("NPC.rankingConfiguration")]
        private RankingConfigurationEntry[] m_Definitions = new RankingConfigurationEntry[0];

        private bool m_Initialized = false;

        /// <summary>
        /// Actual configuration.
        /// </summary>
        private RankingConfiguration m_Configuration = new RankingConfiguration();

        /// Return this asset file contents.
        internal RankingConfigurationEntry[] definitions { get { return m_Definitions; } }

        /// <summary>
        /// Usual configuration object getter.
        /// </summary>
        /// <value>The configuration.</value>
        public RankingConfiguration configuration {
            get {
                // The entries are built on first access; calling Init directly a second time would
                // add every entry again.
                if (!m_Initialized) {
                    Init();
                }

                return m_Configuration;
            }
        }

        /// <summary>
        /// Init this instance.
        /// </summary>
        public void Init() {
            // Build the given collection
            foreach(RankingConfigurationEntry _element in m_Definitions) {
                m_Configuration.entries.Add(_element);
            }

            // Remember that we initialized the database
            m_Initialized = true;
        }
    }
}
