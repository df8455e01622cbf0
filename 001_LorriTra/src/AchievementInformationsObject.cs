/*
 * A ScriptableObject asset holding a serialized array of achievement information rows, tagged with
 * CSVImporter for the "achievementsInformations" table, that resolves an information id to its
 * value string by a linear scan.
 */
using UnityEngine;
using LorriTra.DataModel;

namespace LorriTra
{
    public class AchievementInformationsObject : ScriptableObject
    {
        [CSVImporter("achievementsInformations")][SerializeField]
        TopSeedAchievementInformation[] m_Definitions = new TopSeedAchievementInformation[0];

        public TopSeedAchievementInformation[] definitions
        {
            get
            {
                return m_Definitions;
            }
        }

        /// <summary>
        /// Returns the value of the first row whose id equals informationId (ordinal string
        /// equality). Returns null when GameConfiguration is unavailable, when the array is null,
        /// or when no row matches.
        /// </summary>
        public string GetAchievementInformation(string informationId)
        {
            if(GameConfiguration.isAvailable && m_Definitions != null )
            {
                for (var i = 0; i < m_Definitions.Length; ++i)
                {
                    if(m_Definitions[i].achievementInformationId == informationId)
                    {
                        return m_Definitions[i].achievementInformationValue;
                    }
                }
            }

            return null;
        }
    }
}
