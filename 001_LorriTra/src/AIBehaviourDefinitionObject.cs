/*
 * Asset that holds the AI behaviour rows imported from the "AIConfig" CSV and returns that array
 * through a getter; it is empty until the import fills it.
 */
using UnityEngine;
using LorriTra.DataModel;
using LorriTra.DataModelView;

namespace LorriTra
{
    public class AIBehaviourDefinitionObject:ScriptableObject
    {
        #region Members

        [CSVImporter("AIConfig")]
        [SerializeField]
        private AIBehaviour[] m_Definitions = new AIBehaviour[0];

        #endregion

        #region Properties

        public AIBehaviour[]              definitions { get { return m_Definitions; } }

        #endregion
    }
}
