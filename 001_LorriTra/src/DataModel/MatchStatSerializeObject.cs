/*
 * Editor-creatable asset that gathers references to the match stat probability and definition
 * tables and to the longest-rally and fastest-serve computation variable assets in one object.
 */
namespace LorriTra.DataModel
{
    using UnityEngine;

    [CreateAssetMenu(fileName = "MatchStatSerializeObject", menuName = "Dorrobex/Match Stats", order = 10000)]
    public class MatchStatSerializeObject : ScriptableObject
    {
        // Fields.
        [SerializeField]
        public MatchStatProbabilityObject m_MatchStatProbabilityObject;

        [SerializeField]
        public MatchStatDefinitionObject m_MatchStatDefinitionObject;

        [SerializeField]
        public LongestRallyComputationVariableObject m_LongestRallyComputationVariableObject;

        [SerializeField]
        public FastestServeComputationVariableObject m_FastestServeComputationVariableObject;
    }
}
