/*
 * Holds the staff class table filled from the "staffClass" CSV import and exposes it read-only
 * through definitions.
 */
using UnityEngine;
using LorriTra.DataModel;
using LorriTra._Staff;

namespace LorriTra._Staff
{
	public class StaffClassObject : ScriptableObject
	{
		public StaffClass[]		definitions
		{
			get { return m_Definitions;	}
		}

		[CSVImporter("staffClass")]
		[SerializeField]
		private StaffClass[]	m_Definitions = new StaffClass[0];
	}
}
