/*
 * Draws an NPC weight within the band of the first row whose height is at least the given height,
 * so the rows act as ascending upper height limits. Heights above every row get the default of 80.
 */
using LorriTra.DataModel;
using UnityEngine;

namespace LorriTra {
    public class ProfileWeightObject : ScriptableObject {

        /// <summary>
        /// Definitions
        /// </summary>
        [SerializeField, CSVImporter("NPC.weights")]
        private ProfileWeight[] m_Definitions = new ProfileWeight[0];

        public ProfileWeight[] definitions { get { return m_Definitions; } }

        private int m_DefaultValue = 80;

        public int GetRandomWeight(int height) {
            int _result = m_DefaultValue;
            for (int i=0;i<m_Definitions.Length;i++) {
                if (height <= m_Definitions[i].height) {
                    // this means we need to provide a weight between the specific weight range
                    _result = UnityEngine.Random.Range(m_Definitions[i].minWeight, m_Definitions[i].maxWeight+1);
                    return _result;
                }
            }
            return _result;
        }
    }
}
