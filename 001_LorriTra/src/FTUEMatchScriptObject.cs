/*
 * Holds CSV-imported FTUE match script steps and finds a step by its simulatedStep number.
 */
using UnityEngine;
using LorriTra.DataModel;

namespace LorriTra
{
    public class FTUEMatchScriptObject : ScriptableObject
    {
        [CSVImporter("FTUEMatchScript")]
        [SerializeField]
        private FTUEMatchScriptStep[] m_Definitions = new FTUEMatchScriptStep[0];

        public FTUEMatchScriptStep[] definitions
        {
            get
            {
                return m_Definitions;
            }
        }

        /// <summary>
        /// Linear search that returns the first row with a matching simulatedStep. Returns null
        /// when GameConfiguration is unavailable, the array is null, or no row matches.
        /// </summary>
        public FTUEMatchScriptStep GetStep(int step)
        {
            if (GameConfiguration.isAvailable && m_Definitions != null)
            {
                for (int i = 0; i < m_Definitions.Length; i++)
                {
                    if (m_Definitions[i].simulatedStep == step)
                    {
                        return m_Definitions[i];
                    }
                }
            }

            return null;
        }        
    }
}
