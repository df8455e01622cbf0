using UnityEngine;
using LorriTra.UI;

namespace LorriTra
{
	/// <summary>
	/// Lets the player pick a country from the list of every country, and shows the one picked.
	/// </summary>
	public class CountryPicker : MonoBehaviour
	{
		/// <summary>
		/// Shows the country picked.
		/// </summary>
		[SerializeField] private CountryItemView m_PickedCountryView = null;

		/// <summary>
		/// Holds one CountryItemView per country.
		/// </summary>
		[SerializeField] private UILimitedListNoData m_CountryList = null;

		private CountryDefinition m_Value;

		/// <summary>
		/// Raised when the player picks a country, not when the value is set by code.
		/// </summary>
		public CountryDefinitionEvent onCountryPicked = new CountryDefinitionEvent();

		/// <summary>
		/// The country picked; null shows none.
		/// </summary>
		public CountryDefinition value
		{
			get { return m_Value; }
			set
			{
				m_Value = value;
				if (m_Value != null)
				{
					m_PickedCountryView.countryDefinition = m_Value;
				}
				else
				{
					m_PickedCountryView.ResetCountry();
				}
			}
		}

		/// <summary>
		/// Fills the list each time the picker shows.
		/// </summary>
		private void OnEnable()
		{
			CountryDefinition[] countries = GameConfiguration.countryDefinitions;
			if (countries == null)
			{
				return;
			}

			m_CountryList.DeactivateAllInstances();
			for (int i = 0; i < countries.Length; i++)
			{
				Transform item = m_CountryList.GetInstanceAtDataIndex(i);
				if (item == null)
				{
					continue;
				}
				item.gameObject.SetActive(true);

				CountryItemView itemView = item.GetComponent<CountryItemView>();
				itemView.countryDefinition = countries[i];
				itemView.onSelected.RemoveListener(Pick);
				itemView.onSelected.AddListener(Pick);
			}
		}

		private void Pick(CountryDefinition country)
		{
			value = country;
			onCountryPicked.Invoke(country);
		}
	}
}
