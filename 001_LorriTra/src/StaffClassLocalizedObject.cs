/*
 * Holds localized staff class rows imported from CSV.
 */
using UnityEngine;
using LorriTra.DataModel;

namespace LorriTra
{
    public class StaffClassLocalizedObject : ScriptableObject
    {
        [SerializeField]
        [CSVImporter("staffClassLocalized")]
        StaffClassLocalized[] m_Definitions = new StaffClassLocalized[0];

        public StaffClassLocalized[] definitions { get { return m_Definitions; } }

        /// <summary>
        /// Returns the first row that matches both the staff class id and the country code, or null
        /// when no row matches.
        /// </summary>
        public StaffClassLocalized GetStaffClassLocalizedObjectByLocalizationAndStaff(string playerCountry, string staffId)
        {
            foreach (StaffClassLocalized localized in m_Definitions)
            {
                if( localized.linkedStaffClassId == staffId  && localized.countryCode == playerCountry )
                {
                    return localized;
                }
            }

            return null;
        }
    }
}
