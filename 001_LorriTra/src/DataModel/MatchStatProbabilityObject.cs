/*
 * Asset holding the match stat probability array, marked for CSV import; the property returns that
 * same array, not a copy.
 */
namespace LorriTra.DataModel
{
    using UnityEngine;

    public class MatchStatProbabilityObject : ScriptableObject
    {
        [CSVImporterAttribute("matchStatProbabilities")]
        [SerializeField]
        private MatchStatProbability[] m_Definitions = new MatchStatProbability[0];

        public MatchStatProbability[] definitions => this.m_Definitions;
    }
}
