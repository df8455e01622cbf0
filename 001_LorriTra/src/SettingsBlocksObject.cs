/*
 * Holds per-block display switches imported from the "SettingsExtraBlocks" CSV table and answers
 * whether a block id should be shown.
 */
using UnityEngine;
using System;

namespace LorriTra
{
    public class SettingsBlocksObject : ScriptableObject
    {
        [SerializeField]
        [CSVImporter("SettingsExtraBlocks")]
        SettingsExtraBlocks[] m_Definitions = new SettingsExtraBlocks[0];
        public SettingsExtraBlocks[] definitions
        {
            get { return m_Definitions; }
        }

        /// <summary>
        /// Linear scan in which the first row with an exactly equal id wins. An unknown id logs an
        /// error and hides the block by returning false.
        /// </summary>
        public bool GetIfShouldBeDisplayed(string id)
        {
            foreach (var config in definitions)
            {
                if (config.blocID == id)
                {
                    return config.shouldBeEnabled;
                }
            }
            Debug.LogError("Can't find " + id);
            return false;
        }
    }

    [System.Serializable]
    public class SettingsExtraBlocks
    {
        [SerializeField]
        string m_BlocID;
        public string blocID
        {
            get { return m_BlocID; }
        }

        [SerializeField]
        bool m_ShouldBeEnabled;
        public bool shouldBeEnabled
        {
            get { return m_ShouldBeEnabled; }
        }
    }
}
