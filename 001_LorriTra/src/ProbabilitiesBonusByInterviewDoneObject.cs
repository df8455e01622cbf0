/*
 * A Unity ScriptableObject holding a serialized array of
 * ShareImageProbabilitiesBonusByInterviewDone rows. The array is tagged with the CSV import key
 * "ProbabilitiesBonusByInterviewDone" and returned as-is by definitions.
 */
using UnityEngine;
using LorriTra.DataModel;

namespace LorriTra
{
    public class ProbabilitiesBonusByInterviewDoneObject : ScriptableObject
    {
        [CSVImporterAttribute("ProbabilitiesBonusByInterviewDone")]
        [SerializeField]
        private ShareImageProbabilitiesBonusByInterviewDone[] m_Definitions = new ShareImageProbabilitiesBonusByInterviewDone[0];

        public ShareImageProbabilitiesBonusByInterviewDone[] definitions
        {
            get { return m_Definitions; }
        }
    }
}
