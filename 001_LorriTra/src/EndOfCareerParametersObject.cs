/*
 * Holds end-of-career parameter rows imported from CSV, each an id with a list of integers, and
 * looks them up by id. The lookups return -1 or null while the game configuration or game state is
 * not available, or when no row matches. GetScBonusForCareer builds on GetByIdAllValue to read a
 * per-career percentage.
 */
using System.Collections.Generic;
using UnityEngine;
using LorriTra.DataModel;

namespace LorriTra
{

    public class EndOfCareerParametersObject : ScriptableObject
    {
        [SerializeField]
        [CSVImporter("EndOfCareerParameters")]
        EndOfCareerParametersDefinition[] m_Definitions = new EndOfCareerParametersDefinition[0];

        public EndOfCareerParametersDefinition[] definitions { get { return m_Definitions; } }

        /// <summary>
        /// Returns the first integer of the first row whose id matches.
        /// </summary>
        public int GetByIdSimpleValue(string unlockId)
        {
            if (GameConfiguration.isAvailable && m_Definitions != null && Game.gameState != null)
            {
                for (int i = 0; i < m_Definitions.Length; i++)
                {
                    if (m_Definitions[i].endOfCareerParameterId == unlockId)
                    {
                        return m_Definitions[i].endOfCareerParameterValue[0];
                    }
                }
            }
            return -1;
        }

        public List<int> GetByIdAllValue(string unlockId)
        {
            if (GameConfiguration.isAvailable && m_Definitions != null && Game.gameState != null)
            {
                for (int i = 0; i < m_Definitions.Length; i++)
                {
                    if (m_Definitions[i].endOfCareerParameterId == unlockId)
                    {
                        return m_Definitions[i].endOfCareerParameterValue;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Careers are counted from 1, so career 1 reads index 0. With values [5, 10, 15], career 2
        /// gives 10, career 7 is past the end and gives the last value 15, and career 0 gives -1. A
        /// missing row also gives -1.
        /// </summary>
        public int GetScBonusForCareer(int career)
        {
            career = career - 1;
            List<int> values = GetByIdAllValue("ID_SC_CAREER_BONUS_PERCENT");
            int res = -1;
            if (values == null)
            {
                res = -1;
            }
            else if (career > values.Count - 1)
            {
                res = values[values.Count - 1];
            }
            else if (career < 0)
            {
                res = -1;
            }
            else
            {
                res = values[career];
            }
            return res;
        }

    }
}
