/*
 * Holds the ConfigurationVersion rows as a serialized asset array, tagged for CSV import under the
 * "ConfigurationVersion" key.
 */
using LorriTra.DataModel;
using UnityEngine;

namespace LorriTra
{
    /// <summary>
    /// SCRIPTABLE OBJECT CONTAINING INFO FOR CONFIGURATION VERSIONS
    /// </summary>
    public class ConfigurationVersionTable : ScriptableObject
    {
        [CSVImporter("ConfigurationVersion")]
        [SerializeField]
        ConfigurationVersion[] m_ConfigurationVersion = new ConfigurationVersion[] { };
        /// <summary>
        /// Returns the stored array itself, so changes to its elements change the asset's data.
        /// </summary>
        public ConfigurationVersion[] configurationVersion { get { return m_ConfigurationVersion; } }
    }
}
