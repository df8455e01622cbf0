/*
 * Picks a random country code for an NPC from the imported country rows, using each row's weight.
 * The weights are copied into a flat array on the first call and reused on every later call.
 */
using LorriTra.DataModel;
using UnityEngine;

namespace LorriTra {
    public class ProfileCountriesObject : ScriptableObject {
        private bool m_InitWeightsArray;
        private float[] m_weightsArray;

        [SerializeField, CSVImporter("NPC.countries")]
        private ProfileCountry[] m_Definitions = new ProfileCountry[0];

        public ProfileCountry[] definitions { get { return m_Definitions; } }        

        private readonly string m_defaultValue = "FRA";

        private void InitWeightsArray() {
            m_InitWeightsArray = true;
            int _count = m_Definitions.Length;
            m_weightsArray = new float[_count];
            for (int i = 0; i < m_Definitions.Length; i++) {
                m_weightsArray[i] = m_Definitions[i].weight;
            }
        }

        public string GetRandomCountry() {
            if (!m_InitWeightsArray) InitWeightsArray();
            // The default code stays unless RandomIn returns an index from 0 up to the last row,
            // so an out-of-range index never reaches the array.
            string _result = m_defaultValue;

            int _index = Tennis.Helpers.RandomIn(m_weightsArray);
            if (_index<m_Definitions.Length && _index>=0) _result = m_Definitions[_index].countryCode;
            return _result;
        }

    }
}
