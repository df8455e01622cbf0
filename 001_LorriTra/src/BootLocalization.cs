/*
 * Sets one UI Text to the "ID_LOADING" entry of one of eight serialized dictionary assets, picked
 * on Start from the language that TranslateToDevice reports. Languages without their own asset
 * fall back to the English dictionary. Nothing is written unless the text and all eight
 * dictionaries are assigned; a missing dictionary logs an error and leaves the text as it was in
 * the scene.
 */
namespace LorriTra
{
	using LorriTra._I18N;
	using UnityEngine;
	using UnityEngine.UI;

	/// <summary>
	/// Boot localization.
	/// </summary>
	public class BootLocalization : MonoBehaviour
	{
		/// <summary>
		/// The localized.
		/// </summary>
		[SerializeField]
		private Text m_LocalizedText;

		/// <summary>
		/// The English Localization.
		/// </summary>
		[SerializeField]
		private I18NDictionaryObject m_LocalizationEnglish;
		/// <summary>
		/// The French Localization.
		/// </summary>
		[SerializeField]
		private I18NDictionaryObject m_LocalizationFrench;
		/// <summary>
		/// The German Localization.
		/// </summary>
		[SerializeField]
		private I18NDictionaryObject m_LocalizationGerman;
		/// <summary>
		/// The Spanish Localization.
		/// </summary>
		[SerializeField]
		private I18NDictionaryObject m_LocalizationSpanish;
		/// <summary>
		/// The Italian Localization.
		/// </summary>
		[SerializeField]
		private I18NDictionaryObject m_LocalizationItalian;
		/// <summary>
		/// The Portuguese Localization.
		/// </summary>
		[SerializeField]
		private I18NDictionaryObject m_LocalizationPortuguese;
		/// <summary>
		/// The Japanese Localization.
		/// </summary>
		[SerializeField]
		private I18NDictionaryObject m_LocalizationJapanese;
		/// <summary>
		/// The Korean Localization.
		/// </summary>
		[SerializeField]
		private I18NDictionaryObject m_LocalizationKorean;

	
		/// <summary>
		/// Start this instance.
		/// </summary>
		private void Start()
		{
			// With no text target there is nothing to update, so the method returns without
			// logging anything.
			if (m_LocalizedText != null)
			{
				// All eight dictionaries are required, even those the current language will not
				// use, so a missing asset is reported on every device and not only for players of
				// that language.
				if (m_LocalizationEnglish != null && m_LocalizationFrench != null && m_LocalizationGerman != null && m_LocalizationSpanish != null && m_LocalizationItalian != null && m_LocalizationPortuguese != null && m_LocalizationKorean != null && m_LocalizationJapanese != null)
				{
					// For example, Korean reads m_LocalizationKorean, while any language with no
					// case here, such as Chinese, goes to the default branch and shows the English
					// entry.
					switch (global::TranslateToDevice.GetApplicationLanguageSystem())
					{
					case SystemLanguage.English:
						m_LocalizedText.text = m_LocalizationEnglish.dictionary["ID_LOADING"];
						break;
					case SystemLanguage.French:
						m_LocalizedText.text = m_LocalizationFrench.dictionary["ID_LOADING"];
						break;
					case SystemLanguage.German:
						m_LocalizedText.text = m_LocalizationGerman.dictionary["ID_LOADING"];
						break;
					case SystemLanguage.Spanish:
						m_LocalizedText.text = m_LocalizationSpanish.dictionary["ID_LOADING"];
						break;
					case SystemLanguage.Italian:
						m_LocalizedText.text = m_LocalizationItalian.dictionary["ID_LOADING"];
						break;
					case SystemLanguage.Portuguese:
						m_LocalizedText.text = m_LocalizationPortuguese.dictionary["ID_LOADING"];
						break;
					case SystemLanguage.Japanese:
						m_LocalizedText.text = m_LocalizationJapanese.dictionary["ID_LOADING"];
						break;
					case SystemLanguage.Korean:
						m_LocalizedText.text = m_LocalizationKorean.dictionary["ID_LOADING"];
						break;
					default:
						m_LocalizedText.text = m_LocalizationEnglish.dictionary["ID_LOADING"];
						break;
					}
				}
				else
				{
					// This runs once from Start, so the text keeps its scene value for the rest of
					// the component's life.
					Debug.LogError("Null dictionnary for boot I18N");
				}
			}
		}
	}
}
