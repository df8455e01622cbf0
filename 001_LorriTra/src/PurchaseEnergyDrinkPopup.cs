/*
 * Counts energy drink purchases while the popup is enabled and saves the game state once when it
 * closes. A GEVENT_ON_ENERGY_POPUP_ITEM_BOUGHT event counts only when it carries the
 * ID_ENERGY_DRINK id and the player's soft currency covers the bank price. OnDisable removes the
 * listener, then saves only if the count is non-zero.
 */
using LorriTra;
using UnityEngine;
using LorriTra.DataModelView;

namespace LorriTra
{
    public class PurchaseEnergyDrinkPopup : MonoBehaviour
    {
        private int m_GetEnergyDrinkClickCount;

        private void OnEnable()
        {
            // The count resets each time the popup opens, so each session decides its own save.
            m_GetEnergyDrinkClickCount = 0;
            GlobalEvents.AddListener<string>(GlobalEventsIds.GEVENT_ON_ENERGY_POPUP_ITEM_BOUGHT, OnClickGetEnergyDrink);
        }

        private void OnDisable()
        {
            GlobalEvents.RemoveListener<string>(GlobalEventsIds.GEVENT_ON_ENERGY_POPUP_ITEM_BOUGHT, OnClickGetEnergyDrink);
            SaveGameStateIfNeeded();
        }

        public void OnClickGetEnergyDrink(string energyPurchaseId)
        {
            if (energyPurchaseId != "ID_ENERGY_DRINK")
            {
                return;
            }

            var playerProfile = PlayerHelpers.GetManagedPlayerProfile();
            if (playerProfile.inventory.softCurrency >= BankManager.Instance.GetBankPurchaseDefinition(energyPurchaseId).productPrice)
            {
                m_GetEnergyDrinkClickCount++;
            }
        }

        public void SaveGameStateIfNeeded()
        {
            if (m_GetEnergyDrinkClickCount != 0)
            {
                Game.SaveGameState();
            }
        }
    }
}
