/*
 * Asset holding the imported code content display definitions, exposed read-only; the array starts
 * empty rather than null.
 */
using UnityEngine;

namespace LorriTra
{
    public class CodeContentDisplayObject : ScriptableObject
    {
        [CSVImporter("codeContentDisplay")]
        [SerializeField]
        LorriTra.DataModel.CodeContentDisplay[] m_Definitions = new LorriTra.DataModel.CodeContentDisplay[0];

        public LorriTra.DataModel.CodeContentDisplay[] definitions { get { return m_Definitions; } }
    }
}
