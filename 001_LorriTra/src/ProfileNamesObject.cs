/*
 * Gives random first and last names for an NPC from the imported name rows, matched by country
 * code and ethnic group. Rows for a country are filtered once and cached by code; then the first
 * row whose group matches supplies the name lists. When no row matches, the fixed default first or
 * last name is returned. First and last names are drawn independently, each from that same row.
 */
using LorriTra.DataModel;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace LorriTra {
    public class ProfileNamesObject : ScriptableObject {

        /// <summary>
        /// Definitions
        /// </summary>
        [SerializeField, CSVImporter("NPC.names")]
        private ProfileNames[] m_Definitions = new ProfileNames[0];

        private Dictionary<string, ProfileNames[]> m_profilNamesByCountryCode = new Dictionary<string, ProfileNames[]>();

        private string m_defaultFirstName = "Jon";
        private string m_defaultLastName = "Doe";

        public ProfileNames[] definitions { get { return m_Definitions; } }

        private ProfileNames[] GetProfileNamesByCountryCode(string countryCode) {
            if (m_profilNamesByCountryCode.ContainsKey(countryCode)) {
                return m_profilNamesByCountryCode[countryCode];
            }

            // An unknown country caches an empty array, so it is not filtered again and the group
            // lookup then returns null.
            ProfileNames[] _result = m_Definitions.Where(x => x.countryCode.Equals(countryCode)).ToArray();
            m_profilNamesByCountryCode.Add(countryCode, _result);

            return _result;
        }

        private ProfileNames GetProfileNamesByEthnicGroup(ProfileNames[] profileNames, int ethnicGroup) {
            if (profileNames == null) return null;

            for (int i = 0; i < profileNames.Length; i++) {
                // Only the first row with the group is used; later rows for the same country and
                // group are never read.
                if (profileNames[i].ethnicGroup == ethnicGroup) {
                    return profileNames[i];
                }
            }

            return null;
        }

        public string GetRandomFirstName(string countryCode, int ethnicGroup)
        {
            ProfileNames[] _names = GetProfileNamesByCountryCode(countryCode);
            ProfileNames _name = GetProfileNamesByEthnicGroup(_names, ethnicGroup);

            if (_name == null)
            {
                return m_defaultFirstName;
            }

            // Random.Range with ints excludes its upper bound, so the index runs from 0 to Count -
            // 1.
            int _index = Random.Range(0, _name.firstNames.Count);
            return _name.firstNames[_index];
        }

        public string GetRandomLastName(string countryCode, int ethnicGroup)
        {
            ProfileNames[] _names = GetProfileNamesByCountryCode(countryCode);
            ProfileNames _name = GetProfileNamesByEthnicGroup(_names, ethnicGroup);

            if (_name == null)
            {
                return m_defaultLastName;
            }

            int _index = Random.Range(0, _name.lastNames.Count);
            return _name.lastNames[_index];
        }
    }
}
