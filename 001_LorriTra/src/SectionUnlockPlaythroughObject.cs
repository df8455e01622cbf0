/*
 * Holds section unlock rows imported from CSV and tells whether a section is unlocked at the
 * current point of play. Both lookups return false or null while the configuration or game state
 * is unavailable.
 */
using UnityEngine;
using LorriTra.DataModel;

namespace LorriTra
{
    public class SectionUnlockPlaythroughObject : ScriptableObject
    {
        [SerializeField]
        [CSVImporter("SectionUnlockPlaythrough")]
        SectionUnlockPlaythroughDefinition[] m_Definitions = new SectionUnlockPlaythroughDefinition[0];

        public SectionUnlockPlaythroughDefinition[] definitions { get { return m_Definitions; } }

        public bool IsUnlocked(string unlockId)
        {
            bool res = false;
            // Only the first row with a matching id decides the result, and an unknown id gives
            // false.
            if (GameConfiguration.isAvailable && m_Definitions != null && Game.gameState != null)
            {
                for (int i = 0; i < m_Definitions.Length; i++)
                {
                    if (m_Definitions[i].sectionUnlockId == unlockId)
                    {
                        // A negative careerUnlock ignores the career. The season and week are
                        // packed as season*100+week, so year 2, week 5 becomes 205, and season 2,
                        // week 10 is 210, which is 205 or more, so the section is unlocked.
                        if(m_Definitions[i].careerUnlock<0)
                        {
                            if (Game.gameState.time.seasonNb * 100 + Game.gameState.time.weekNb >= m_Definitions[i].yearUnlock * 100 + m_Definitions[i].weekUnlock)
                                res = true;
                        }
                        else
                        {
                            // The career is added as the highest part, career*10000, so any later
                            // career unlocks the section whatever the season. The packing orders
                            // dates correctly only while weeks stay below 100 and seasons stay
                            // below 100.
                            if (Game.currentGameState.currentCareer * 10000 + Game.gameState.time.seasonNb * 100 + Game.gameState.time.weekNb >= m_Definitions[i].careerUnlock * 10000 + m_Definitions[i].yearUnlock * 100 + m_Definitions[i].weekUnlock)
                                res = true;
                        }
                        break;
                    }
                }
            }
            return res;
        }

        public SectionUnlockPlaythroughDefinition GetById(string unlockId)
        {
            SectionUnlockPlaythroughDefinition res = null;
            if (GameConfiguration.isAvailable && m_Definitions != null && Game.gameState != null)
            {
                for (int i = 0; i < m_Definitions.Length; i++)
                {
                    if (m_Definitions[i].sectionUnlockId == unlockId)
                    {
                        return m_Definitions[i];
                    }
                }
            }
            return res;
        }
    }
}
