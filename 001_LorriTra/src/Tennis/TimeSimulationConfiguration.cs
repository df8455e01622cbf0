/*
 * Maps event log types to MinMax ranges. They are stored as a serialized pair array because Unity
 * does not serialize dictionaries, and the dictionary is rebuilt after each load.
 */
using System.Collections.Generic;
using UnityEngine;
using LorriTra.DataModel;

namespace LorriTra.Tennis
{
    [System.Serializable]
    public class TimeSimulationConfiguration : ISerializationCallbackReceiver
    {
        [System.Serializable]
        private struct KeyValueEventTypeMinMax
        {
            [SerializeField]
            public EventLog.EventType       key;

            [SerializeField]
            public MinMax                   value;
        }

        [SerializeField]
        private KeyValueEventTypeMinMax[]                   m_SerializedConfigurations = new KeyValueEventTypeMinMax[0];

        private Dictionary<EventLog.EventType, MinMax>      m_Configurations = new Dictionary<EventLog.EventType, MinMax>();
        public Dictionary<EventLog.EventType, MinMax> configurations            { get { return m_Configurations; } }


        /// <summary>
        /// Assignment by key lets a repeated event type overwrite the earlier one, so the last pair
        /// wins.
        /// </summary>
        public void OnAfterDeserialize()
        {
            for (int index = 0; index < m_SerializedConfigurations.Length; ++index)
            {
                m_Configurations[m_SerializedConfigurations[index].key] = m_SerializedConfigurations[index].value;
            }
        }

        /// <summary>
        /// Left empty, so changes made through the dictionary are not written back to the pair
        /// array.
        /// </summary>
        public void OnBeforeSerialize()
        {
            
        }
    }
}
