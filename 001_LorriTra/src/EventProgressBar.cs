/*
 * Colors a loading progress bar and its text, either from the event layout configured for a
 * tournament or from serialized defaults. An empty tournament id, or one with no layout
 * configuration, uses the defaults for every element. With a layout, each color falls back to its
 * default when its hex string is empty, so a layout can override some colors and keep the rest. UI
 * references left null are skipped, as is the outline when the text has no Outline component.
 */
using UnityEngine;
using UnityEngine.UI;

namespace LorriTra
{
    public class EventProgressBar : MonoBehaviour
    {
        [SerializeField]
        private Image m_ProgressBarBackground = null;
        [SerializeField]
        private Image m_ProgressBar = null;
        [SerializeField]
        private Text m_LoadingText = null;
        /// <summary>
        /// These defaults are used when no layout applies, and one by one for any layout color left
        /// as an empty string.
        /// </summary>
        [SerializeField]
        private Color normalColorProgressBarBackground = Color.black;
        [SerializeField]
        private Color normalColorProgressBar = Color.yellow;
        [SerializeField]
        private Color normalColorText = Color.white;
        [SerializeField]
        private Color normalColorOutlineText = Color.black;

        public void SetTournamentEventParametersInHeader(string idTournament)
        {
            // An empty id skips the lookup, so only a non-empty id can pick up event colors.
            var layoutEvent = idTournament != string.Empty ? InGameEventsManager.Instance.GetFirstLayoutConfigurationForThisTournament(idTournament) : null;
            bool shouldApplyGraphicTournament = layoutEvent != null;
            if (!shouldApplyGraphicTournament)
            {
                if (m_ProgressBarBackground != null)
                {
                    m_ProgressBarBackground.color = normalColorProgressBarBackground;
                }

                if (m_ProgressBar != null)
                {
                    m_ProgressBar.color = normalColorProgressBar;
                }

                if (m_LoadingText != null)
                {
                    m_LoadingText.color = normalColorText;
                    if (m_LoadingText.GetComponent<Outline>() != null)
                    {
                        m_LoadingText.GetComponent<Outline>().effectColor = normalColorOutlineText;
                    }
                }
            }
            else
            {

                if (m_ProgressBarBackground != null)
                {
                    // Per-field fallback: a layout with a bar color set but an empty background
                    // color gives a parsed hex bar over the default background (black unless set
                    // in the inspector).
                    m_ProgressBarBackground.color = (layoutEvent.gameLoadingLoadingBarBackgroundColor == string.Empty ? normalColorProgressBarBackground : layoutEvent.gameLoadingLoadingBarBackgroundColor.GetColorFromStringHexa());
                }

                if (m_ProgressBar != null)
                {
                    m_ProgressBar.color = (layoutEvent.gameLoadingLoadingBarColor == string.Empty ? normalColorProgressBar : layoutEvent.gameLoadingLoadingBarColor.GetColorFromStringHexa());
                }

                if (m_LoadingText != null)
                {
                    m_LoadingText.color = (layoutEvent.gameLoadingLoadingTextColor == string.Empty ? normalColorText : layoutEvent.gameLoadingLoadingTextColor.GetColorFromStringHexa());
                    if (m_LoadingText.GetComponent<Outline>() != null)
                    {
                        m_LoadingText.GetComponent<Outline>().effectColor = (layoutEvent.gameLoadingLoadingTextOutlineColor == string.Empty ? normalColorOutlineText : layoutEvent.gameLoadingLoadingTextOutlineColor.GetColorFromStringHexa());
                    }
                }
            }
        }
    }
}
