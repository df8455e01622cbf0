/*
 * Drives a chest button that hides when its integer value is zero. Otherwise it shows a badge with
 * the number of available chests and the icon of the first chest. That icon is the first chest's
 * override icon when set, else its chest class icon from the economics configuration, with a
 * default sprite id as fallback. Each update also refreshes the special-offer notification.
 */
using UnityEngine;
using UnityEngine.UI;
using LorriTra.UI;
using LorriTra.DataModel;


namespace LorriTra
{
    public class ButtonChestDisplay : ValueViewBase<int>
    {
   
        [SerializeField]
        private GameObject m_ChestButton;
        [SerializeField]
        private Image m_Image;
        [SerializeField]
        private TextIntView m_Pastille;

        [SerializeField]
        private UpdateNotificationSpecialOffer m_ButtonSpecilOffer;

        /// <summary>
        /// Fallback sprite id passed to Util.GetSpriteOrDefault for both the override icon and the
        /// class icon.
        /// </summary>
        [SerializeField]
        private string m_DefaultSpriteChestIconId = "ID_CHEST_ICON_TOPSEED_1";

        public override void DoPerformUpdate()
        {          
            if (m_ChestButton != null)
            {
                // Value only controls visibility; the badge count below is read from the
                // inventory, not from value.
                if (value == 0)
                {
                    m_ChestButton.SetActive(false);
                }
                else
                {
                m_ChestButton.SetActive(true);

                // A null anywhere from game state down to the chest list leaves the button shown
                // with its previous image and badge.
                if (Game.currentGameState != null)
                    if (Game.currentGameState.playerProfileDB != null)
                        if (Game.currentGameState.playerProfileDB.player != null)
                            if (Game.currentGameState.playerProfileDB.player.inventory != null)
                                if (Game.currentGameState.playerProfileDB.player.inventory.availableChests != null)
                                {
                                    if (Game.currentGameState.playerProfileDB.player.inventory.availableChests.Count > 0)
                                    {
                                        if (m_Image != null)
                                        {
                                            //Affichage pastille
                                            m_Pastille.value = Game.currentGameState.playerProfileDB.player.inventory.availableChests.Count;

                                            // Looks up the class of the first available chest and
                                            // stops at the first match; if no class matches, the
                                            // sprite stays unchanged.
                                            foreach (ChestClass chestClass in GameConfiguration.economicsConfigurationObject.chestClasses)
                                            {
                                                if (chestClass.chestClassId == Game.currentGameState.playerProfileDB.player.inventory.availableChests[0].chestClassId)
                                                {
                                                    string overrideIconId = Game.currentGameState.playerProfileDB.player.inventory.availableChests[0].overrideIcon;
                                                    if (!string.IsNullOrEmpty(overrideIconId))
                                                        m_Image.sprite = Util.GetSpriteOrDefault(overrideIconId, m_DefaultSpriteChestIconId);
                                                    else
                                                        m_Image.sprite = Util.GetSpriteOrDefault(chestClass.iconId, m_DefaultSpriteChestIconId);
                                                    break;
                                                }

                                            }
                                        }
                                    }
                                }
                }
            }

            // Runs even when m_ChestButton is unassigned or hidden.
            if (m_ButtonSpecilOffer != null)
                m_ButtonSpecilOffer.UpdateNotification();
        }

        /// <summary>
        /// Opening the chest and its popup is handed to BankManager.
        /// </summary>
        public void OpenChest()
        {
            BankManager.Instance.OpenChestShowPopup();
        }
    }
}
