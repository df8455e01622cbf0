/*
 * Switches a tournament header between its normal look and an event look. From the tournament ID
 * it asks InGameEventsManager for the first layout configuration, then lets the manager activate
 * the matching header and sub-header backgrounds and set text and outline colors, passing empty
 * strings when no layout exists. A separate text configuration, when found, overrides the header
 * texts and lets a caller-supplied sub-header text be applied.
 */
using UnityEngine;
using UnityEngine.UI;
using LorriTra.DataModel;

namespace LorriTra{
    /// <summary>
    /// This class allow easy flexible modification on the Header of a Tournament Overlay.
    /// We suppose there is always a header illustration but not always text in it.
    /// We can customize text on it based on "InGameEventLayoutConfiguration" and "InGameEventTextConfiguration"
    /// </summary>
    public class HeaderTournamentEvent : MonoBehaviour
    {
        /// <summary>
        /// The normal and event images form a pair; the manager activates one of them depending on
        /// the background name it receives.
        /// </summary>
        [SerializeField] Image m_BackgroundNormalTournament;
        [SerializeField] Image m_BackgroundEventTournament;

        [SerializeField] Text m_TopText;
        [SerializeField] Text m_BotText;

        [SerializeField] Text m_SubHeaderText;
        [SerializeField] Image m_SubHeaderNormalTournament;
        [SerializeField] Image m_SubHeaderEventTournament;

        /// <summary>
        /// Normal colors are the fallback passed to the manager, used when the tournament has no
        /// event layout.
        /// </summary>
        [SerializeField] Color normalColorTopText = Color.black;
        [SerializeField] Color normalColorOutlineTopText = Color.black;

        [SerializeField] Color normalColorBotText = Color.black;
        [SerializeField] Color normalColorOutlineBotText = Color.black;

        [SerializeField] Color normalColorTextSubHeader = Color.black;

        /// <summary>
        /// Passed unchanged to ActivateImageForTournamentEvent for the header pair; the next flag
        /// does the same for the sub-header pair.
        /// </summary>
        [SerializeField] bool m_FindChildsForHeader = true;
        [SerializeField] bool m_FindChildsForSubHeader = true;

        public void SetTournamentEventParametersInHeader(string idTournament, string customSubHeaderText="")
        {
            // An empty ID skips the lookup, so the header falls back to its normal look.
            InGameEventLayoutConfiguration layoutConfiguration = (idTournament != string.Empty) ? InGameEventsManager.Instance.GetFirstLayoutConfigurationForThisTournament(idTournament) : null; 
            bool hasTournamentEventLayout = (layoutConfiguration != null);

            // An empty background name is passed when there is no layout, keeping the call the
            // same in both cases.
            string sTournamentEventHeaderBackground = (layoutConfiguration == null) ? string.Empty : layoutConfiguration.mainHeaderBackground;
            InGameEventsManager.Instance.ActivateImageForTournamentEvent(m_BackgroundNormalTournament, m_BackgroundEventTournament, sTournamentEventHeaderBackground, m_FindChildsForHeader);

            string sTournamentEventSubHeaderBackground = (layoutConfiguration == null) ? string.Empty : layoutConfiguration.subHeaderBackground;
            InGameEventsManager.Instance.ActivateImageForTournamentEvent(m_SubHeaderNormalTournament, m_SubHeaderEventTournament, sTournamentEventSubHeaderBackground, m_FindChildsForSubHeader);

            InGameEventsManager.Instance.SetTextColor(hasTournamentEventLayout, m_TopText, normalColorTopText, (layoutConfiguration!=null) ? layoutConfiguration.mainHeaderTextColor1 : string.Empty, normalColorOutlineTopText, (layoutConfiguration != null) ? layoutConfiguration.mainHeaderTextColorOutline1 : string.Empty);
            InGameEventsManager.Instance.SetTextColor(hasTournamentEventLayout, m_BotText, normalColorBotText, (layoutConfiguration != null) ? layoutConfiguration.mainHeaderTextColor2 : string.Empty, normalColorOutlineBotText, (layoutConfiguration != null) ? layoutConfiguration.mainHeaderTextColorOutline2 : string.Empty);
            // The sub-header only gets a text color; unlike the two header lines, no outline color
            // is passed.
            InGameEventsManager.Instance.SetTextColor(hasTournamentEventLayout, m_SubHeaderText, normalColorTextSubHeader, (layoutConfiguration != null) ? layoutConfiguration.subHeaderTextColor : string.Empty);


            /////////////---text---
            LorriTra.DataModel.InGameEventTextConfiguration _InGameEventTextConfiguration = InGameEventsManager.Instance.GetFirstTextConfigurationForThisTournament(idTournament);

            // Without a text configuration, all three texts keep whatever they showed before, and
            // customSubHeaderText is ignored.
            if (_InGameEventTextConfiguration != null)
            {
                // Each text is optional in the prefab, hence the null checks before writing.
                if (m_TopText != null)
                {
                    m_TopText.text = I18N.GetFormat(_InGameEventTextConfiguration.mainHeaderText1, false);
                }
                if (m_BotText != null)
                {
                    m_BotText.text = I18N.GetFormat(_InGameEventTextConfiguration.mainHeadertext2, false);
                }

                // The default empty argument means the sub-header text is kept; only a non-empty
                // custom text replaces it.
                if (m_SubHeaderText != null && (customSubHeaderText != string.Empty))
                {
                    m_SubHeaderText.text = customSubHeaderText;
                }

            }
        }
    }
}
