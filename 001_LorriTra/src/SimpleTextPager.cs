/*
 * Writes the localized format found under the value-th id into the text component; a value outside
 * the id array shows an empty string, and a missing text component skips the update.
 */
namespace LorriTra {
	using LorriTra.UI;
	using UnityEngine;

	public class SimpleTextPager : TextValueView<int> {
		[SerializeField] private string[] m_I18NFormatIds = new string[0];

		public override void DoPerformUpdate() {
			if(!textComponent)
				return;
			string format = string.Empty;
			if(value >= 0 && value < m_I18NFormatIds.Length)
				format = I18N.GetFormat(m_I18NFormatIds[value]);
			textComponent.text = format;
		}
	}
}
