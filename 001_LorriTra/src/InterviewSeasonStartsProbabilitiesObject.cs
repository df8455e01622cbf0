/*
 * A Unity ScriptableObject holding a serialized array of ShareImageInterviewProbabilitiesKeyValues
 * rows. The array is tagged with the CSV import key "InterviewSeasonStartsProbabilities" and
 * returned as-is by definitions.
 */
using UnityEngine;
using LorriTra.DataModel;

namespace LorriTra
{
    public class InterviewSeasonStartsProbabilitiesObject : ScriptableObject
    {
        [CSVImporterAttribute("InterviewSeasonStartsProbabilities")]
        [SerializeField]
        private ShareImageInterviewProbabilitiesKeyValues[] m_Definitions = new ShareImageInterviewProbabilitiesKeyValues[0];

        public ShareImageInterviewProbabilitiesKeyValues[] definitions
        {
            get { return m_Definitions; }
        }
    }
}
