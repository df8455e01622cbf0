/*
 * Asset holding the FirstOpponent rows, which the CSV importer fills from the FirstOpponentFTUE
 * table; they are read through definitions.
 */
using UnityEngine;
using LorriTra.DataModel;

namespace LorriTra
{
    public class FirstOpponentObject : ScriptableObject
    {
        //Csv File name
        [CSVImporter("FirstOpponentFTUE")]
        [SerializeField]
        private FirstOpponent[] m_Definitions = new FirstOpponent[0];

        public FirstOpponent[] definitions { get {
                return m_Definitions;
            } }
	}
}
