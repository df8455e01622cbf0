using UnityEngine;

namespace LorriTra
{
	/// <summary>
	/// One tournament city: its id, the localization id of its name and the id of its country.
	/// </summary>
	[System.Serializable]
	public class CityDefinition
	{
		[SerializeField]
		private string m_Id = string.Empty;
		[SerializeField]
		private string m_NameID = string.Empty;
		[SerializeField]
		private string m_CountryID = string.Empty;

		public string id
		{
			get { return m_Id; }
		}

		public string nameID
		{
			get { return m_NameID; }
		}

		public string countryID
		{
			get { return m_CountryID; }
		}
	}
}
