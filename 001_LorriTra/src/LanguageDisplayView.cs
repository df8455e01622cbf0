/*
 * Shows one language entry as a flag sprite looked up by id and a display name. Each field is set
 * only when its reference is assigned, so a missing one is skipped.
 */
using UnityEngine;
using UnityEngine.UI;

namespace LorriTra
{
    public class LanguageDisplayView : MonoBehaviour
    {
        //*\\ '''Variables definition''' //*\\
            //*\\ -- public -- //*\\

            //*\\ -- private -- //*\\
            //*\\ -- serialized -- //*\\
                [SerializeField]
                private Image m_FlagImage;

                [SerializeField]
                private Text m_LanguageName;

        //*\\ '''Public Methods''' //*\\
        public void SetFlagAndTraducedName(string name, string flag)
        {
            if (m_FlagImage != null)
            {
                m_FlagImage.sprite = Sprites.GetSprite(flag);
            }
            if (m_LanguageName != null)
            {
                m_LanguageName.text = name;
            }
        }
    }
}
