/*
 * Holds group-name configuration rows filled by the CSV importer under the
 * "GroupNamesConfiguration" key, and returns the serialized array instance itself.
 */
using LorriTra.DataModel;
using UnityEngine;

namespace LorriTra
{
	public class GroupNamesConfigurationObject : ScriptableObject
	{
	#pragma warning disable 0649

		[CSVImporter("GroupNamesConfiguration")]
		[SerializeField] GroupNamesConfiguration[] m_Definitions = new GroupNamesConfiguration[0];

	#pragma warning restore 0649

        public GroupNamesConfiguration[] definitions
        {
            get
            {
                return m_Definitions;
            }
        }
	}
}
