/*
 * Shows the bank's chest list by reusing the pooled entries of a UILimitedListNoData. Each chest
 * goes to the entry at its own index through SetChest, leftover entries up to itemCapacity are
 * deactivated, and a count trigger picks the layout.
 */
using System.Collections.Generic;
using LorriTra.UI;
using UnityEngine;

namespace LorriTra
{
    [RequireComponent(typeof(UILimitedListNoData))]
    public class ChestListManager : MonoBehaviour
    {
        [SerializeField] private UILimitedListNoData m_NormalChest;

        /// <summary>
        /// The trigger is chosen by count minus one, so 3 chests fire "3chests"; the list must hold
        /// at least as many entries as chests shown.
        /// </summary>
        [SerializeField]
        private List<string> m_ListTriggersNormalChests = new List<string>
        {
            "1chest", "2chests", "3chests", "4chests", "5chests", "6chests"
        };

        public void SetChestsToDisplay(List<NormalChestInfosContainer> listNormalChestsToDisplay, string campaignID)
        {
            // An empty list still runs on: every entry is hidden and index -1 takes the error
            // branch below.
            if (listNormalChestsToDisplay.Count == 0)
            {
                Debug.LogError("No chest to set " + campaignID);
            }

            for (int index = 0; index < listNormalChestsToDisplay.Count; index++)
            {
                NormalChestInfosContainer chest = listNormalChestsToDisplay[index];
                // Each entry must carry a ChestInBankItemDisplayer; it is filled before being
                // activated.
                m_NormalChest.GetInstanceAtDataIndex(index).GetComponent<ChestInBankItemDisplayer>().SetChest(chest, campaignID);
                if (!m_NormalChest.GetInstanceAtDataIndex(index).gameObject.activeSelf)
                {
                    m_NormalChest.GetInstanceAtDataIndex(index).gameObject.SetActive(true);
                }
            }

            // SetActive is called only when the state differs.
            for (int index = listNormalChestsToDisplay.Count; index < m_NormalChest.itemCapacity; index++)
            {
                if (m_NormalChest.GetInstanceAtDataIndex(index).gameObject.activeSelf)
                {
                    m_NormalChest.GetInstanceAtDataIndex(index).gameObject.SetActive(false);
                }
            }

            int indexTrigger = listNormalChestsToDisplay.Count - 1;
            if (indexTrigger >= 0 && indexTrigger < listNormalChestsToDisplay.Count)
            {
                // The list object must carry a LateUpdateAnimatorTrigger.
                m_NormalChest.GetComponent<LateUpdateAnimatorTrigger>().SetTrigger(m_ListTriggersNormalChests[indexTrigger]);
            }
            else
            {
                Debug.LogError("Problem index triggers " + indexTrigger);
            }
        }
    }
}
