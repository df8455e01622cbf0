/*
 * A ScriptableObject asset of imported match fact factors. It looks up a factor's float value by
 * id through a dictionary built lazily from the array.
 */
using System.Collections.Generic;
using UnityEngine;
using LorriTra.DataModel;

namespace LorriTra
{
    public class MatchFactsFactorsObject : ScriptableObject
    {
        [CSVImporter("MatchFactsFactors")][SerializeField]
        MatchFactsFactors[] m_Definitions = new MatchFactsFactors[0];

        public MatchFactsFactors[] definitions
        {
            get
            {
                return m_Definitions;
            }
        }

        /// <summary>
        /// A runtime cache filled on the first lookup. While the array is empty the cache stays
        /// empty, and the fill loop reruns on every call.
        /// </summary>
        Dictionary<string, MatchFactsFactors> m_DictionnaryIDMatchFactFactor = new Dictionary<string, MatchFactsFactors>();

        public float GetFactorValueByFactorID(string factorID)
        {
            var result = 0.0f;
            if(m_DictionnaryIDMatchFactFactor.Count == 0)
            {
                for(int i = 0; i < m_Definitions.Length; i++)
                {
                    // For duplicate ids, the first row wins.
                    if(!m_DictionnaryIDMatchFactFactor.ContainsKey(m_Definitions[i].factorID))
                    {
                        m_DictionnaryIDMatchFactFactor.Add(m_Definitions[i].factorID, m_Definitions[i]);
                    }
                }
            }

            // Unknown ids and null rows log an error and yield 0.
            if(m_DictionnaryIDMatchFactFactor.ContainsKey(factorID) && m_DictionnaryIDMatchFactFactor[factorID] != null)
            { 
                  result = m_DictionnaryIDMatchFactFactor[factorID].factorValue;
            }
            else
            {
                Debug.LogError("Cant find " + factorID);
            }

            return result;
        }
    }
}
