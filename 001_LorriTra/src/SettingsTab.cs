/*
 * Numbers the settings tabs explicitly, with None as zero for no tab.
 */
using UnityEngine;

namespace LorriTra
{
    public enum SettingsTab
    {
        None=0,
        GameOptions=1,
        GameSave=2,
        CustomerSupport=3,
    }
}
