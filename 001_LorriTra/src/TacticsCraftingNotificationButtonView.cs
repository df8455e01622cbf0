/*
 * Shows a notification button with the number of unseen tactic crafts for the player profile given
 * as its value, hiding it when that number is zero. Clicking it searches the tactic list for the
 * first unseen, unlocked tactic whose crafting is available. It then scrolls to that tactic,
 * highlights its craft pastille, marks that crafting as seen and refreshes the button.
 */
using UnityEngine;

namespace LorriTra
{
    using LorriTra.DataModelView;
    using LorriTra.UI;

    public class TacticsCraftingNotificationButtonView : ValueViewBase<PlayerProfile>
    {
        [SerializeField]
        [RestrictWithComponent(typeof(TextIntView))]
        private Transform m_NewCraftCounter;
        [SerializeField]
        private GameObject m_TacticsCraftingNotificationButton;
        [SerializeField]
        private PlayerTacticListView m_TacticsListView;

        /// <summary>
        /// Last unseen-craft count read from the inventory. It is refreshed on every UpdateButton
        /// call.
        /// </summary>
        private int m_CountNewTacticsCraft = 0;

        public override void DoPerformUpdate()
        {
            if (value != null)
                UpdateButton();
        }

        private void UpdateButton()
        {
            if (value == null || m_TacticsCraftingNotificationButton == null)
            {
                m_TacticsCraftingNotificationButton.SetActive(false);
                return;
            }

            PlayerProfile.Inventory inventory = value.inventory;
            if (inventory == null)
            {
                m_TacticsCraftingNotificationButton.SetActive(false);
                return;
            }

            m_CountNewTacticsCraft = inventory.GetUnseenTacticsCraftCount();

            // A count of 0 hides the button. Any other count shows it, and the number is written
            // only when a counter view is assigned.
            if (m_CountNewTacticsCraft == 0)
            {
                m_TacticsCraftingNotificationButton.SetActive(false);
                return;
            }
            else
            {
                m_TacticsCraftingNotificationButton.SetActive(true);
                if (m_NewCraftCounter == null)
                    return;

                UIHelpers.SetViewValue(m_NewCraftCounter, m_CountNewTacticsCraft);
            }

        }

        public void OnTacticsCraftingNotificationButtonClicked()
        {
            if (value == null || m_TacticsCraftingNotificationButton == null)
            {
                m_TacticsCraftingNotificationButton.SetActive(false);
                return;
            }

            PlayerProfile.Inventory inventory = value.inventory;
            if (inventory == null)
            {
                m_TacticsCraftingNotificationButton.SetActive(false);
                return;
            }

            if(m_TacticsListView == null)
            {
                m_TacticsCraftingNotificationButton.SetActive(false);
                return;
            }

            Transform container = m_TacticsListView.m_Content;
            if(container == null)
            {
                m_TacticsCraftingNotificationButton.SetActive(false);
                return;
            }

            Transform tacticCardTransform = null;
            string tacticcardId = null;

            // Slots are checked in their order under the list content. The first one that passes
            // every filter is picked, so with several unseen crafts the topmost is handled first.
            foreach (Transform tacticCardContainerTransform in container)
            {
                TacticSlotView tacticSlotView = tacticCardContainerTransform.gameObject.GetComponent<TacticSlotView>();

                if (tacticSlotView.value == null)
                    continue;

                DataModelView.TacticClass tacticClass = tacticSlotView.value.tacticClass;
                if (tacticClass == null)
                    continue;

                if (!inventory.IsUnseenTacticCrafting(tacticClass.tacticClassId))
                    continue;

                // A tactic that is not Unlocked is skipped even if its crafting is unseen, so the
                // click never leads to a locked card.
                if (inventory.GetLockStatusForTactic(tacticClass, true).status != PlayerProfile.Inventory.TacticLockStatus.Status.Unlocked)
                    continue;

                tacticCardTransform = tacticCardContainerTransform;
                tacticcardId = tacticClass.tacticClassId;
                break;
            }

            // When no slot qualifies, nothing happens and the button keeps its count.
            if (tacticCardTransform == null)
                return;

            // The list scrolls to the tactic before the pastille check. If the pastille or its
            // Animator is missing, the list has still scrolled, but the crafting is not marked
            // seen.
            m_TacticsListView.ScrollToTactic(tacticcardId);

            TacticSlotViewPastilleNew tacticCardComponentOpened = tacticCardTransform.GetComponent<TacticSlotViewPastilleNew>();
            if (tacticCardComponentOpened == null || tacticCardComponentOpened.m_PastilleTactiqueCraft == null
                || tacticCardComponentOpened.m_PastilleTactiqueCraft.GetComponent<Animator>() == null)
            {
                return;
            }

            tacticCardComponentOpened.HighlightPastilleCraft();

            // The tactic is marked seen only after the highlight, and UpdateButton then reads a
            // fresh count from the inventory.
            inventory.SetUnseenTacticCrafting(tacticcardId, false);

            UpdateButton();
        }
    }
}
