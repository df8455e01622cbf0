/*
 * Maps string keys to StepCurve values. They are stored as a serialized key-value array for Unity
 * and rebuilt into a dictionary after deserialization.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace LorriTra.Tennis
{
    [Serializable]
    public class TournamentWinnerSimulationConfiguration : ISerializationCallbackReceiver
    {
        [Serializable]
        private struct CategoryStepCurveKeyValue
        {
            [SerializeField]
            public string     key;

            [SerializeField]
            public StepCurve  value;
        }

        [SerializeField]
        private CategoryStepCurveKeyValue[] m_SerializedConfigurations = new CategoryStepCurveKeyValue[0];

        /// <summary>
        /// Filled only in OnAfterDeserialize; lookups need the exact key strings from the array.
        /// </summary>
        private Dictionary<string, StepCurve> m_Configurations = new Dictionary<string, StepCurve>();
        public Dictionary<string, StepCurve> configurations { get { return m_Configurations; } }

        public void OnAfterDeserialize()
        {
            m_Configurations.Clear();
            for (int index = 0; index < m_SerializedConfigurations.Length; index++)
            {
                // Add throws on a duplicate key. The dictionary is cleared first, so deserializing
                // the same instance again rebuilds it.
                m_Configurations.Add(m_SerializedConfigurations[index].key, m_SerializedConfigurations[index].value);
            }
        }

        /// <summary>
        /// Empty, so edits to the dictionary are not copied back to the array and are lost on the
        /// next deserialization.
        /// </summary>
        public void OnBeforeSerialize()
        {
            
        }
    }
}
