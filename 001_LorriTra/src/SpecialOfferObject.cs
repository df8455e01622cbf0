using LorriTra.DataModel;
using UnityEngine;

namespace LorriTra
{
	/// <summary>
	/// CSV-filled table of special offers; offers pushed at run time are appended to it.
	/// </summary>
	public class SpecialOfferObject : ScriptableObject
	{
		[CSVImporter("SpecialOffer")]
		[SerializeField]
		private SpecialOffer[] m_Definitions = new SpecialOffer[0];

		#region Properties
		public SpecialOffer[] definitions
		{
			get { return m_Definitions; }
			set { m_Definitions = value; }
		}
		#endregion
	}
}
