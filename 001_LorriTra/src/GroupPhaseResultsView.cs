/*
 * Shows the results table of one tournament group. DisplayPlayersResults only stores the result
 * list and the group name id and schedules the view; the scheduler's later PerformUpdate call
 * writes the coloured group title and hands each result, in list order, to the child row views
 * under m_Content. Start separately picks the show or hide title animation from
 * m_MustDisplayTitle.
 */
using UnityEngine;
using UnityEngine.UI;
using LorriTra;
using LorriTra.DataModel;
using System.Collections.Generic;

namespace LorriTra
{
    public class GroupPhaseResultsView : MonoBehaviour, _Scheduler.IUpdatable
    {
        [SerializeField]
        RectTransform m_Content;

        [SerializeField]
        Text m_GroupNameField;

        [SerializeField]
        Color m_GroupNameColor;

        [SerializeField]
        string m_FormatGroupID = "ID_TOURNAMENT_GROUP";

        List<GroupPlayerResult> m_PlayersResults;
        string m_GroupNameId = string.Empty;
        /// <summary>
        /// Read only in Start, so it must be set before the component starts to affect the title
        /// animation.
        /// </summary>
        public bool m_MustDisplayTitle = false;

        public void Start()
        {
            if (GetComponent<Animator>() != null)
            {
                // Both triggers are cleared first so that a trigger left set earlier cannot fire
                // alongside the one chosen below.
                GetComponent<Animator>().ResetTrigger("ShowTitle");
                GetComponent<Animator>().ResetTrigger("HideTitle");
                if (m_MustDisplayTitle == true)
                {
                    GetComponent<Animator>().SetTrigger("ShowTitle");
                }
                else
                {
                    GetComponent<Animator>().SetTrigger("HideTitle");
                }
            }
        }

        public void DisplayPlayersResults(List<GroupPlayerResult> results, string groupNameId)
        {
            m_PlayersResults = results;
            m_GroupNameId = groupNameId;
            Scheduler.Schedule(this);
        }

        public void PerformUpdate()
        {
            if (m_GroupNameField != null)
            {
                // The title is the localized group label followed by the localized group name
                // inside a rich-text colour tag; an opaque red colour, for example, yields
                // <color=#FF0000FF>.
                m_GroupNameField.text = I18N.GetFormat(m_FormatGroupID) + " <color=#" + ColorUtility.ToHtmlStringRGBA(m_GroupNameColor) + ">" + I18N.GetFormat(m_GroupNameId) + "</color>";
            }

            GroupPhasePlayerResultView[] items = m_Content.GetComponentsInChildren<GroupPhasePlayerResultView>();
            if (m_PlayersResults == null || items == null)
            {
                Debug.LogError("GroupPhaseResultView > Incorrect parameters");
                return;
            }
            // Rows and results are paired by index: with more rows than results the loop logs and
            // stops, leaving the remaining rows untouched; with more results than rows the extra
            // results are not shown.
            for (int i = 0; i < items.Length; ++i)
            {
                if (m_PlayersResults.Count <= i)
                {
                    Debug.LogError("GroupPhaseResultView: Not enough instances of results to display all the received results");
                    break;
                }
                items[i].DisplayPlayerResult(m_PlayersResults[i]);
            }
        }

    }

}
