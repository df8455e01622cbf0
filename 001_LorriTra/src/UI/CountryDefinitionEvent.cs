using UnityEngine.Events;

namespace LorriTra.UI
{
	/// <summary>
	/// Event carrying the country concerned.
	/// </summary>
	[System.Serializable]
	public class CountryDefinitionEvent : UnityEvent<CountryDefinition> { }
}
