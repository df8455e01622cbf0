/*
 * Turns header, footer and world-map button presses into bank or profile navigation. Each handler
 * picks a bank category and a trigger source and passes them to BankManager.OpenBank. The footer
 * and world-map handlers first check for an active bank discount; if there is one, they mark its
 * notification as clicked and open category 0. Otherwise they go through OpenTopCategory. The last
 * two handlers show a black filter and pass the navigation to it as a callback.
 */
using UnityEngine;
using LorriTra;
using LorriTra._Router;

namespace LorriTra
{
    public class HeaderActionBar : MonoBehaviour
    {
        static System.Action avd = null;

        /// <summary>
        /// Opens the category listed first in GameConfiguration.bankCategoryOrder, or category 0
        /// when that order is null or empty.
        /// </summary>
        public void OpenTopCategory(BankManager.BankTriggerSourceType triggerSource)
        {
            if(GameConfiguration.bankCategoryOrder != null && GameConfiguration.bankCategoryOrder.Length >=1)
            {
                int category = GameConfiguration.bankCategoryOrder[0].bankCategory;

                BankManager.OpenBank(category, triggerSource);
            }
            else
            {
                BankManager.OpenBank(0, triggerSource);
            }
        }

        /// <summary>
        /// Called from header icon to apply filters
        /// </summary>
        /// <param name="category"></param>
        public void OpenBank(int category)
        {
            BankManager.OpenBank(category, BankManager.BankTriggerSourceType.Header);          
        }

        /// <summary>
        /// called from footer to always open coins
        /// </summary>
        public void OpenBankFromFooter()
        {
            // The footer asks the discount manager with true, and the world map asks it with
            // false.
            if (DiscountBankManager.Instance.ShouldBeDisplayed(true))
            {
                DiscountBankManager.Instance.OnNotificationClicked();
                BankManager.OpenBank(0, BankManager.BankTriggerSourceType.Footer);
            }
            else
            {
                OpenTopCategory(BankManager.BankTriggerSourceType.Footer);
            }
        }

        /// <summary>
        /// always called from footer to open premium chests
        /// </summary>
        public void OpenBankFromFooterOnPremiumChests()
        {
            BankManager.OpenBank(5, BankManager.BankTriggerSourceType.Footer);
        }

        public void OpenBankFromWorldMap()
        {
            if (DiscountBankManager.Instance.ShouldBeDisplayed(false))
            {
                DiscountBankManager.Instance.OnNotificationClicked();
                BankManager.OpenBank(0, BankManager.BankTriggerSourceType.Footer);
            }
            else
            {
                OpenTopCategory(BankManager.BankTriggerSourceType.None);
            }
        }

        public void OpenBlackScreenThenShowBank(int category)
        {
            // OpenBankInstant is given as the callback, so the bank opens through the black filter
            // and not through the usual OpenBank call.
            BlackScreenManager.Instance.DisplayBlackFilter(() => BankManager.OpenBankInstant(category, BankManager.BankTriggerSourceType.None));            
        }

        public void OpenBlackScreenThenPlayerProfile() 
        {
            // Uses FilterSpriteOptiManager and not BlackScreenManager, and dispatches the home
            // player-profile route in its callback.
            FilterSpriteOptiManager.Instance.DisplayBlackFilter(() => Router.DispatchTo(new Request("/home/playerprofile"), true));
        }
    }
}
