/*
 * A Unity ScriptableObject holding a serialized array of ShareImageDisplayProbabilities rows. The
 * array is tagged with the CSV import key "InterviewProbabilitiesAfterTournament" and returned
 * as-is by definitions.
 */
using UnityEngine;
using LorriTra.DataModel;

namespace LorriTra
{
    public class InterviewDisplayProbabilitiesAfterTournament : ScriptableObject
    {
        [CSVImporterAttribute("InterviewProbabilitiesAfterTournament")]
        [SerializeField]
        private ShareImageDisplayProbabilities[] m_Definitions = new ShareImageDisplayProbabilities[0];

        public ShareImageDisplayProbabilities[] definitions
        {
            get { return m_Definitions; }
        }
    }
}
