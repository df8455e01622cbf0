using LorriTra.DataModel;
using UnityEngine;

namespace LorriTra
{
	/// <summary>
	/// Table asset filled by the CSV importer: how many feed posts each author type may show at once.
	/// </summary>
	public class MaxDisplayedPerTypeObject : ScriptableObject
	{
		[CSVImporter("MaxDisplayedPerType")]
		[SerializeField]
		private MaxDisplayedPerType[] m_Definitions = new MaxDisplayedPerType[0];

		public MaxDisplayedPerType[] definitions
		{
			get { return m_Definitions; }
		}
	}
}
