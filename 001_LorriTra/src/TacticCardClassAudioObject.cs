/*
 * Asset holding tactic card class audio rows, tagged with CSVImporter("tacticCardClassAudio") and
 * exposed read-only; it starts as an empty array.
 */
using UnityEngine;

public class TacticCardClassAudioObject : ScriptableObject
{
#pragma warning disable 0649
    [LorriTra.CSVImporter("tacticCardClassAudio")]

    [SerializeField]
    LorriTra.DataModel.TacticCardClassAudio[] m_Definitions = new LorriTra.DataModel.TacticCardClassAudio[0];

    public LorriTra.DataModel.TacticCardClassAudio[] definitions { get { return m_Definitions; } }
}
