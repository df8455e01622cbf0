/*
 * Asset holding the match stat definition array, marked for CSV import; the property returns that
 * same array, not a copy.
 */
namespace LorriTra.DataModel
{
    using UnityEngine;

    public class MatchStatDefinitionObject : ScriptableObject
    {
        [CSVImporterAttribute("MatchStatDefinitions")]
        [SerializeField]
        private MatchStatDefinition[] m_Definitions = new MatchStatDefinition[0];

        public MatchStatDefinition[] definitions => this.m_Definitions;
    }
}
