/*
 * A Unity ScriptableObject holding a serialized array of InterviewReward rows. It is tagged with
 * the CSV import key "InterviewReward", starts empty and is returned by definitions.
 */
using UnityEngine;
using LorriTra.DataModel;

namespace LorriTra
{
    public class InterviewRewardObject : ScriptableObject
    {
        [CSVImporterAttribute("InterviewReward")]
        [SerializeField]
        private InterviewReward[] m_Definitions = new InterviewReward[0];

        public InterviewReward[] definitions
        {
            get { return m_Definitions; }
        }
    }
}
