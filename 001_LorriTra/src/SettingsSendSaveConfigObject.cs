/*
 * Holds the single SettingsSendSave row imported from the "SettingsSendSave" CSV table, which
 * exposes a count of seconds.
 */
using UnityEngine;
using System;

namespace LorriTra
{
    public class SettingsSendSaveConfigObject : ScriptableObject
    {
        [SerializeField]
        [CSVImporter("SettingsSendSave")]
        SettingsSendSave[] m_DefinitionsSettingsConfig = new SettingsSendSave[0];
        /// <summary>
        /// Reads row 0 without a length check, so an empty array throws IndexOutOfRangeException.
        /// </summary>
        public SettingsSendSave definitionSettingsConfig
        {
            get { return m_DefinitionsSettingsConfig[0]; }
        }
    }

    [System.Serializable]
    public class SettingsSendSave
    {
        [SerializeField]
        int m_NbSecondsBetweenSendSave;
        public int nbSecondsBetweenSendSave
        {
            get { return m_NbSecondsBetweenSendSave; }
        }
    }
}
