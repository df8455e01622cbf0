using LorriTra.DataModel;
using UnityEngine;

namespace LorriTra
{
	/// <summary>
	/// CSV-filled table of the order of the bank categories.
	/// </summary>
	public class BankCategoryOrderObject : ScriptableObject
	{
		[CSVImporter("CategoryOrder")]
		[SerializeField]
		private BankCategoryOrderDefinition[] m_Definitions = new BankCategoryOrderDefinition[0];

		#region Properties
		public BankCategoryOrderDefinition[] definitions
		{
			get { return m_Definitions; }
		}
		#endregion
	}
}
