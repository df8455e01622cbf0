/*
 * Shows two tournament groups side by side. DisplayPlayersResults stores both player lists and
 * both group name ids, exposes them through read-only properties and schedules the view;
 * PerformUpdate then writes each coloured group title and fills each UILimitedListNoData with one
 * PlayerLineView per profile.
 */
using UnityEngine;
using UnityEngine.UI;
using LorriTra;
using LorriTra.DataModel;
using System.Collections.Generic;
using LorriTra.UI;

namespace LorriTra
{
    public class GroupTableView : MonoBehaviour, _Scheduler.IUpdatable
    {
        [SerializeField]
        Text m_GroupNameField1;

        [SerializeField]
        Text m_GroupNameField2;

        [SerializeField]
        UILimitedListNoData m_Group1;

        [SerializeField]
        UILimitedListNoData m_Group2;

        [SerializeField]
        Color m_GroupNameColor;

        /// <summary>
        /// Unlike the group colour, this localization key is not serialized, so it is the same for
        /// every instance.
        /// </summary>
        string m_FormatGroupID = "ID_TOURNAMENT_GROUP";

        List<PlayerProfile> m_PlayersGroup1;
        List<PlayerProfile> m_PlayersGroup2;
        string m_GroupName1Id = string.Empty;
        string m_GroupName2Id = string.Empty;

        /// <summary>
        /// These return the lists and ids from the last DisplayPlayersResults call, or null lists
        /// and empty ids before any call.
        /// </summary>
        public List<PlayerProfile> playersGroup1 { get { return m_PlayersGroup1; } }
        public List<PlayerProfile> playersGroup2 { get { return m_PlayersGroup2; } }
        public string groupName1Id { get { return m_GroupName1Id; } }
        public string groupName2Id { get { return m_GroupName2Id; } }

        public void DisplayPlayersResults(List<PlayerProfile> playersGroup1, string groupName1Id, List<PlayerProfile> playersGroup2, string groupName2Id)
        {
            m_PlayersGroup1 = playersGroup1;
            m_PlayersGroup2 = playersGroup2;
            m_GroupName1Id = groupName1Id;
            m_GroupName2Id = groupName2Id;

            Scheduler.Schedule(this);
        }

        public void PerformUpdate()
        {
            if (m_GroupNameField1 != null)
            {
                m_GroupNameField1.text = I18N.GetFormat(m_FormatGroupID) + " <color=#" + ColorUtility.ToHtmlStringRGBA(m_GroupNameColor) + ">" + I18N.GetFormat(m_GroupName1Id) + "</color>";
            }
            if (m_GroupNameField2 != null)
            {
                m_GroupNameField2.text = I18N.GetFormat(m_FormatGroupID) + " <color=#" + ColorUtility.ToHtmlStringRGBA(m_GroupNameColor) + ">" + I18N.GetFormat(m_GroupName2Id) + "</color>";
            }

            // The groups are filled only when both list components are bound; if either is
            // missing, neither group is shown. Both player lists are dereferenced here, so both
            // must have been set.
            if (m_Group1 != null && m_Group2 != null)
            {
                // The list capacity follows the player count, e.g. 4 profiles give capacity 4 and
                // the loop visits data indices 0 to 3.
                m_Group1.itemCapacity = playersGroup1.Count;
                for (int i = 0; i < playersGroup1.Count; i++)
                {
                    PlayerProfile profile = playersGroup1[i];
                    // A slot is activated and given its profile only when the profile is non-null
                    // and the instance at that index carries a PlayerLineView; any other slot is
                    // left as it was.
                    if (profile != null && m_Group1.GetInstanceAtDataIndex(i) != null && m_Group1.GetInstanceAtDataIndex(i).GetComponent<PlayerLineView>() != null)
                    {
                        m_Group1.GetInstanceAtDataIndex(i).gameObject.SetActive(true);
                        m_Group1.GetInstanceAtDataIndex(i).GetComponent<PlayerLineView>().value = profile;
                    }
                }

                // The second group repeats the same steps against m_Group2.
                m_Group2.itemCapacity = playersGroup2.Count;
                for (int i = 0; i < playersGroup2.Count; i++)
                {
                    PlayerProfile profile = playersGroup2[i];
                    if (profile != null && m_Group2.GetInstanceAtDataIndex(i) != null && m_Group2.GetInstanceAtDataIndex(i).GetComponent<PlayerLineView>() != null)
                    {
                        m_Group2.GetInstanceAtDataIndex(i).gameObject.SetActive(true);
                        m_Group2.GetInstanceAtDataIndex(i).GetComponent<PlayerLineView>().value = profile;
                    }
                }
            }
        }
    }
}
