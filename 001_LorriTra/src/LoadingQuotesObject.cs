using LorriTra.DataModel;
using UnityEngine;

namespace LorriTra
{
	/// <summary>
	/// CSV-filled table of the quotes shown on loading screens.
	/// </summary>
	public class LoadingQuotesObject : ScriptableObject
	{
		[CSVImporter("LoadingQuotes")]
		[SerializeField]
		private LoadingQuote[] m_Definitions = new LoadingQuote[0];

		#region Properties
		public LoadingQuote[] definitions
		{
			get { return m_Definitions; }
		}
		#endregion
	}
}
