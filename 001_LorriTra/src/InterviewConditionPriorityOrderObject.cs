/*
 * A Unity ScriptableObject holding a serialized array of InterviewConditionPriorityOrder rows. The
 * array is tagged with the CSV import key "LayoutsPriorityOrder" and returned as-is by
 * definitions.
 */
using UnityEngine;
using LorriTra.DataModel;

namespace LorriTra
{
    public class InterviewConditionPriorityOrderObject : ScriptableObject
    {
        [CSVImporterAttribute("LayoutsPriorityOrder")]
        [SerializeField]
        private InterviewConditionPriorityOrder[] m_Definitions = new InterviewConditionPriorityOrder[0];

        public InterviewConditionPriorityOrder[] definitions
        {
            get { return m_Definitions; }
        }
    }
}
