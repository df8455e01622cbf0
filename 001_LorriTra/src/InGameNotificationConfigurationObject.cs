/*
 * A ScriptableObject asset holding imported in-game notification settings per zone type. It offers
 * a dictionary keyed by notificationType, which InGameNotificationManager reads for each zone's
 * count limit, update event name and affiliated zones.
 */
using System.Collections.Generic;
using LorriTra.DataModel;
using UnityEngine;

namespace LorriTra
{
    public class InGameNotificationConfigurationObject : ScriptableObject
    {
        [CSVImporter("notificationConfiguration")]
        [SerializeField]
        private InGameNotificationConfiguration[] m_Definitions = new InGameNotificationConfiguration[0];

        /// <summary>
        /// A runtime lookup that is private and has no SerializeField, so it is not saved in the
        /// asset and is built on first use.
        /// </summary>
        private Dictionary<InGameNotificationZoneType, InGameNotificationConfiguration> m_DictDefinitions;

        public InGameNotificationConfiguration[] definitions
        {
            get { return m_Definitions; }
        }

        public Dictionary<InGameNotificationZoneType, InGameNotificationConfiguration> dictDefinitions
        {
            // The first read builds the dictionary and later reads return the cached one. Changes
            // made to m_Definitions afterwards are not reflected.
            get { return m_DictDefinitions ?? InitializeDictionary(); }
        }

        private Dictionary<InGameNotificationZoneType, InGameNotificationConfiguration> InitializeDictionary()
        {
            m_DictDefinitions = new Dictionary<InGameNotificationZoneType, InGameNotificationConfiguration>();
            for (var i = 0; i < m_Definitions.Length; i++)
            {
                // Only the first row for each notification type is kept; later duplicates are
                // skipped rather than making Add throw.
                if (!m_DictDefinitions.ContainsKey(m_Definitions[i].notificationType))
                {
                    m_DictDefinitions.Add(m_Definitions[i].notificationType, m_Definitions[i]);
                }
            }
            return m_DictDefinitions;
        }
    }
}
