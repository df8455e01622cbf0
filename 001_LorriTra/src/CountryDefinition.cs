using UnityEngine;

namespace LorriTra
{
	/// <summary>
	/// One country: its id (the country code), the localization id of its name and the sprite id
	/// of its flag.
	/// </summary>
	[System.Serializable]
	public class CountryDefinition
	{
		[SerializeField]
		private string m_Id = string.Empty;
		[SerializeField]
		private string m_NameID = string.Empty;
		[SerializeField]
		private string m_IconID = string.Empty;

		public string id
		{
			get { return m_Id; }
		}

		public string nameID
		{
			get { return m_NameID; }
		}

		public string iconID
		{
			get { return m_IconID; }
		}
	}
}
