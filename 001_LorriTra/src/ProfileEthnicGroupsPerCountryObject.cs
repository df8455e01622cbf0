/*
 * Picks an ethnic group for an NPC given a country code. On the first request for a code, the rows
 * for that country are filtered once and stored in two dictionaries keyed by the code: one holding
 * their weights, one holding the rows themselves in the same order. An index into the weights
 * therefore also selects the matching row.
 */
using LorriTra.DataModel;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace LorriTra {
    public class ProfileEthnicGroupsPerCountryObject : ScriptableObject {

        [SerializeField, CSVImporter("NPC.ethnicGroups")]
        private ProfileEthnicGroupsPerCountry[] m_Definitions = new ProfileEthnicGroupsPerCountry[0];
        public ProfileEthnicGroupsPerCountry[] definitions { get { return m_Definitions; } }

        private Dictionary<string, float[]> m_weightsPerCountryCode = new Dictionary<string, float[]>();
        private Dictionary<string, ProfileEthnicGroupsPerCountry[]> m_ethnicGroupPerCountryCode = new Dictionary<string, ProfileEthnicGroupsPerCountry[]>();

        /// <summary>
        /// Gets the weights array given a country code.
        /// </summary>
        /// <param name="countryCode">Country code.</param>
        private float[] GetWeightsByCountryCode(string countryCode) {
            if (m_weightsPerCountryCode.ContainsKey(countryCode)) {
                return m_weightsPerCountryCode[countryCode];
            }

            // Example: rows (FRA, group 1, 0.7), (USA, group 4, 1) and (FRA, group 2, 0.3) give
            // FRA the weights [0.7, 0.3] and the rows [group 1, group 2].
            ProfileEthnicGroupsPerCountry[] _tempArray = m_Definitions.Where(x => x.countryCode.Equals(countryCode)).ToArray();

            float[] _result = new float[_tempArray.Length];
            for (int i = 0; i < _tempArray.Length; i++) {
                _result[i] = _tempArray[i].weight;
            }

            m_weightsPerCountryCode.Add(countryCode, _result);
            m_ethnicGroupPerCountryCode.Add(countryCode, _tempArray);

            return _result;
        }

        public int GetRandomEthnicGroup(string countryCode) {
            float[] weights = GetWeightsByCountryCode(countryCode);
            int _index = Tennis.Helpers.RandomIn(weights);
            // Reading this dictionary relies on GetWeightsByCountryCode having filled it just
            // above for the same code.
            int _result = m_ethnicGroupPerCountryCode[countryCode][_index].ethnicGroup;

            return _result;
        }
    }
}
