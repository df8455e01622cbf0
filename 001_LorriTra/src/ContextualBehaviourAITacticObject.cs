/*
 * Asset that holds the contextual behaviour rows imported from the "ContextualBehaviourAITactics"
 * CSV and returns that array through a getter; it is empty until the import fills it.
 */
using UnityEngine;
using LorriTra.DataModel;
using LorriTra.DataModelView;

namespace LorriTra
{
    public class ContextualBehaviourAITacticObject:ScriptableObject
    {
        #region Members

        [CSVImporter("ContextualBehaviourAITactics")]
        [SerializeField]
        private ContextualBehaviour[] m_Definitions = new ContextualBehaviour[0];

        #endregion

        #region Properties

        public ContextualBehaviour[]              definitions { get { return m_Definitions; } }

        #endregion
    }
}
