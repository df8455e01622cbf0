/*
 * Holds the mental skill level definitions in an asset, filled by the CSV importer under the
 * "mentalSkills" key.
 */
using UnityEngine;
using LorriTra.DataModel;

namespace LorriTra._Trainings
{
    public class MatchMentalSkillObject : ScriptableObject
    {
        [CSVImporterAttribute("mentalSkills")]
        [SerializeField] MatchMentalSkillLevel[] m_Definitions = new MatchMentalSkillLevel[] { };

        public MatchMentalSkillLevel[] definitions
        {
            get { return m_Definitions; }
        }
    }
}
