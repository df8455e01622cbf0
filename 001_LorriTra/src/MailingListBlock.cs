/*
 * Sets up a mailing-list block in settings from a SettingsBlocksMailingList entry. The block is
 * shown or hidden according to the settings configuration. When shown, it gets localized title,
 * subtitle and button texts and a logo sprite. A button click logs analytics and opens the
 * localized mailing-list URL.
 */
using UnityEngine;
using UnityEngine.UI;

namespace LorriTra
{
    public class MailingListBlock : MonoBehaviour
    {
        [SerializeField]
        private Text m_Title;

        [SerializeField]
        private Text m_Subtitle;

        [SerializeField]
        private Text m_ButtonText;

        [SerializeField]
		private Image m_Logo;

        /// <summary>
        /// Set by Initialize for later use in OnClickButton. It is stored even when the block ends
        /// up hidden, and stays null until Initialize receives a block.
        /// </summary>
        private SettingsBlocksMailingList m_Cached;

        public void Initialize(SettingsBlocksMailingList block)
        {
            m_Cached = block;

            if(GameConfiguration.SettingsBlocksObject != null && block != null)
            {
				bool shouldBeDisplayed = GameConfiguration.SettingsBlocksObject.GetIfShouldBeDisplayed("ID_MAILING_LIST");
				if (this.gameObject.activeSelf != shouldBeDisplayed)
				{
					this.gameObject.SetActive(shouldBeDisplayed);
				}
				
				if (shouldBeDisplayed)
				{
					m_Title.text = I18N.GetFormat(m_Cached.TitleId);
					m_Subtitle.text = I18N.GetFormat(m_Cached.SubitleId);
					m_ButtonText.text = I18N.GetFormat(m_Cached.ButtonTextId);
					m_Logo.sprite = Sprites.GetSprite(m_Cached.iconId);
				}
            }
            else if(this.gameObject.activeSelf)
            {
                this.gameObject.SetActive(false);
            }
        }

        public void OnClickButton()
        {
			if (m_Cached != null)
			{
                AppAnalytics.mailingListURLDisplayed("Settings");
				string URL = I18N.GetFormat(m_Cached.URLMailingList);
				// An empty localized URL opens nothing.
				if (URL != string.Empty)
				{
					Application.OpenURL(URL);
				}
			}
        }
	}
}
