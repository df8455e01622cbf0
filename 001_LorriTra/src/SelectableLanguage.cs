using System;
using UnityEngine;
using UnityEngine.UI;
using LorriTra.DataModel;

namespace LorriTra
{
    /// <summary>
    /// One row of the language list: flag and name, highlighted while selected. A click selects
    /// the row and reports its language id.
    /// </summary>
    public class SelectableLanguage : MonoBehaviour
    {
        [SerializeField]
        private Image m_FlagImage = null;

        [SerializeField]
        private Text m_LanguageName = null;

        [SerializeField]
        private Button m_Button = null;

        /// <summary>
        /// Shown while the row is selected.
        /// </summary>
        [SerializeField]
        private GameObject m_SelectedMark = null;

        /// <summary>
        /// The language id the row reports when clicked.
        /// </summary>
        public string m_ThisLanguageDorrobexID = string.Empty;

        private TranslateSystemObject m_ThisLanguageTranslate;

        public TranslateSystemObject thisLanguageTranslate
        {
            get { return m_ThisLanguageTranslate; }
        }

        /// <summary>
        /// Fills the row, shown unselected. index is the row's place in the list, which the list
        /// has already laid out. The listeners of an earlier fill are replaced.
        /// </summary>
        public void SetThisLanguage(int index, string name, string flagId, string languageDorrobexId, Action<string> onClick, TranslateSystemObject languageTranslate)
        {
            m_ThisLanguageDorrobexID = languageDorrobexId;
            m_ThisLanguageTranslate = languageTranslate;

            if (m_FlagImage != null)
            {
                m_FlagImage.sprite = Sprites.GetSprite(flagId);
            }
            if (m_LanguageName != null)
            {
                m_LanguageName.text = name;
            }

            m_Button.onClick.RemoveAllListeners();
            m_Button.onClick.AddListener(() =>
            {
                OnClick();
                onClick(m_ThisLanguageDorrobexID);
            });

            Deselect();
        }

        /// <summary>
        /// Highlights the row, without reporting it.
        /// </summary>
        public void OnClick()
        {
            if (m_SelectedMark != null)
            {
                m_SelectedMark.SetActive(true);
            }
        }

        public void Deselect()
        {
            if (m_SelectedMark != null)
            {
                m_SelectedMark.SetActive(false);
            }
        }
    }
}
