/*
 * ScriptableObject asset that holds tactic card class definitions and tactic context definitions.
 * The CSVImporter attribute fills both from the named sources, and they are read through
 * getter-only properties. Both arrays start empty rather than null.
 */
using UnityEngine;
using LorriTra.DataModel;
namespace LorriTra
{
    public class MatchTacticCardClassObject : ScriptableObject
    {
        [UnityEngine.SerializeField][CSVImporter("tacticCardClass")]
        private MatchTacticCardClass[] m_Definitions = new MatchTacticCardClass[0];

        [UnityEngine.SerializeField][CSVImporter("tacticContext.tacticCardClass")]
        private TacticContext[] m_TacticContextDefinitions = new TacticContext[0];

        public MatchTacticCardClass[] definitions { get { return m_Definitions; } }

        public TacticContext[] tacticContextDefinitions { get { return m_TacticContextDefinitions; } }
    }
}
