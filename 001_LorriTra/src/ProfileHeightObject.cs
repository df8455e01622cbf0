/*
 * Draws an NPC height from the imported height rows, each carrying its own randomWeight. The
 * weights are copied once into an array on first use and reused afterwards.
 */
using LorriTra.DataModel;
using UnityEngine;

namespace LorriTra {
    public class ProfileHeightObject : ScriptableObject {

        /// <summary>
        /// Definitions
        /// </summary>
        [SerializeField, CSVImporter("NPC.heights")]
        private ProfileHeight[] m_Definitions = new ProfileHeight[0];

        public ProfileHeight[] definitions { get { return m_Definitions; } }

        private bool m_InitRandomWeightsArray;
        private float[] m_randomWeightsArray;

        private readonly int m_defaultValue = 185;

        private void InitRandomWeightsArray() {
            m_InitRandomWeightsArray = true;
            int _count = m_Definitions.Length;
            m_randomWeightsArray = new float[_count];
            for (int i = 0; i < m_Definitions.Length; i++) {
                m_randomWeightsArray[i] = m_Definitions[i].randomWeight;
            }
        }

        public int GetRandomHeight() {
            if (!m_InitRandomWeightsArray) InitRandomWeightsArray();
            int _result = m_defaultValue;
            int _index = Tennis.Helpers.RandomIn(m_randomWeightsArray);
            // The default of 185 is returned unless RandomIn gives an index inside the rows, so
            // the array is never read out of range.
            if (_index<m_Definitions.Length && _index>=0) _result = m_Definitions[_index].height;
            return _result;
        }

    }
}
