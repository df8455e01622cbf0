/*
 * Drives the discounted hard-currency pack popup. Initialize fetches the definition to show,
 * records how many purchases close the popup and fills the list through UpdateHCDiscountDisplayed,
 * which turns on only packs that are still discounted and in stock. While the view is enabled it
 * listens for completed purchases. Each purchase is counted, reported to DiscountBankManager and
 * redraws the list. Once the threshold is met or the last discounted unit is bought, the view
 * instead waits for the purchase confirmation popup to close and then exits. Exit disables the
 * list buttons, clears the bank trigger source and routes home.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using LorriTra.UI;
using LorriTra.DataModel;

namespace LorriTra
{
    
    /// <summary>
    /// Handles the additional fields for the this popup
    /// </summary>
    public class HCDiscountAppFlowView : BaseAnimatorAppFlowView, ISimplePrefabAppFlowView
    {
        //*\\ '''Variables definition''' //*\\
            //*\\ -- public -- //*\\

            //*\\ -- serialized -- //*\\
                [SerializeField]
                private UILimitedListNoData m_DiscountedItemsList;

            //*\\ -- hidden -- //*\\

            //*\\ -- private -- //*\\
                private int m_NumberOfPurchasesToBeMadeBeforeKill = 1;

                /// <summary>
                /// Reset to zero by Initialize and compared after each completed purchase against
                /// m_NumberOfPurchasesToBeMadeBeforeKill, which defaults to 1 until a definition
                /// sets it.
                /// </summary>
                private int m_NumberOfPurchasesMade = 0;

                /// <summary>
                /// Sum of the remaining amounts over all listed discount items, recomputed on every
                /// redraw; a value of 1 means the next purchase takes the last unit.
                /// </summary>
                private int m_RemainingAmountOfItemsOnDiscount = 0;

                private DiscountHC m_LastDisplayedHCDiscount = new DiscountHC();
                /// <summary>
                /// Guards OnEnable and OnDisable so the purchase listener is added and removed at
                /// most once each, keeping a single subscription while enabled.
                /// </summary>
                private bool m_Registered = false;

        //*\\ '''Unity part''' //*\\
        private void OnEnable()
        {
            if (!m_Registered)
            {
                GlobalEvents.AddListener<string>(GlobalEventsIds.GEVENT_PURCHASE_COMPLETE, OnAppPurchaseCompleted);
                m_Registered = true;
            }
        }

        private void OnDisable()
        {
            if (m_Registered)
            {
                GlobalEvents.RemoveListener<string>(GlobalEventsIds.GEVENT_PURCHASE_COMPLETE, OnAppPurchaseCompleted);
                m_Registered = false;
            }
        }

        //*\\ '''Public Methods''' //*\\
        public void Initialize()
        {
            // Tags later bank analytics with this popup as the source; Exit resets it to an empty
            // string.
            BankManager.m_BankScreenTriggerSourceName = AppAnalytics.ScreenName.discountHCPackPopup.ToString();
            m_NumberOfPurchasesMade = 0;
            // When no definition comes back, nothing else happens: no analytics, no display and no
            // seen flag.
            var hcDiscountDefinition = DiscountBankManager.Instance.GetToDisplayDiscountDefinition(true);

            if (hcDiscountDefinition != null)
            {
                SendAnalyticsOPopupOpenedAndScreenShown();
                // Purchases needed before the popup closes itself; for example, with 2 the first
                // completed purchase only refreshes the list, and the second waits for the confirm
                // popup and then exits.
                m_NumberOfPurchasesToBeMadeBeforeKill = hcDiscountDefinition.nbPurchasesBeforeKill;
                UpdateHCDiscountDisplayed(hcDiscountDefinition);
                // The header layout in the Animator depends on whether the header sprite id
                // resolves.
                this.GetComponent<Animator>().SetBool("PopUpHasAHeaderImage", Sprites.HasSprite(hcDiscountDefinition.headerImageID));
                DiscountBankManager.Instance.SavedHCDiscountPopUpHasBeenSeen();
            }
        }

        private void UpdateHCDiscountDisplayed(DiscountHC HCDiscountDefinition)
        {
            if (HCDiscountDefinition == null)
            {
                Debug.Log("No HCDiscount available");
                return;
            }

            // The layout component is optional; when present, its timer end closes the popup
            // through Exit.
            var hcDiscountView = this.GetComponent<HCDiscountLayout>();

            if (hcDiscountView != null)
            {
                hcDiscountView.SetHCDiscount(HCDiscountDefinition);
                hcDiscountView.m_AudioToPlayWhenTimerEnded = "ID_STARTER_PACK_POPUP_TIMER_END";
                hcDiscountView.m_AudioToPlayWhenClicked = "ID_STARTER_PACK_POPUP_CLICKED";
                hcDiscountView.m_EventWhenChronoEnd = () => {
                    Exit();
                };
            }


			// Kept so that purchase callbacks can redraw the same definition.
			m_LastDisplayedHCDiscount = HCDiscountDefinition;

            // Definitions are looked up by packNewID and may be null; a null entry still takes a
            // list slot but matches no discount item, so it stays hidden.
            var bankPurchasesDefinitions = new List<BankPurchasesDefinition>();
            for (int i = 0; i < HCDiscountDefinition.item.Count; i++)
            {
                bankPurchasesDefinitions.Add(BankManager.Instance.GetBankPurchaseDefinition(HCDiscountDefinition.item[i].packNewID));
            }
            int currentNumberOfItems = 0;
            int currentDataIndex = 0;
            int totalRemainingAmount = 0;
            DiscountHC.Discount currentDiscountItem = new DiscountHC.Discount();

            // All slots are hidden first so that packs no longer eligible disappear on a redraw.
            m_DiscountedItemsList.DeactivateAllInstances();

			for (int i = 0; i < bankPurchasesDefinitions.Count; i++) 
			{
                // currentDataIndex advances together with i, so slot i always shows pack i; a
                // hidden pack leaves its slot inactive rather than shifting later packs up.
                Transform currentListElement = m_DiscountedItemsList.GetInstanceAtDataIndex(currentDataIndex++);

                if (currentListElement != null)
                {
                    currentDiscountItem = null;
                    // Takes the first discount item whose packNewID equals the pack's productId.
                    foreach (var item in HCDiscountDefinition.item)
                    {
                        if (bankPurchasesDefinitions[i] != null && item.packNewID == bankPurchasesDefinitions[i].productId)
                        {
                            currentDiscountItem = item;
                            break;
                        }
                    }
                    int currentRemainingAmount = 0;
                    if (currentDiscountItem != null)
                    {
                        currentRemainingAmount = DiscountBankManager.Instance.GetRemainingAmount(currentDiscountItem);
                        totalRemainingAmount += currentRemainingAmount;
                    }
                    // A pack is shown only with a positive discount and stock left. For example,
                    // remaining amounts 2, 0 and 1 with positive discounts show two packs, set
                    // NbOfItemsToDisplay to 2 and leave a total remaining of 3.
                    bool isDicountedPack = (currentDiscountItem != null && currentDiscountItem.discount > 0 && currentRemainingAmount > 0);
                    if (isDicountedPack)
                    {
                        currentNumberOfItems += 1;
						currentListElement.gameObject.SetActive(true);

                        var list = currentListElement.GetComponent<BankSimpleItem>();

                        if (list != null)
                        {
                            LorriTra.DataModel.BankPurchasesDefinition bankPurchaseDefinition = BankManager.Instance.GetBankPurchaseDefinition(currentDiscountItem.packNewID);
                            list.Initialize(bankPurchaseDefinition, HCDiscountDefinition, isDicountedPack, i);
                        }
                    }
				}
            }
            this.GetComponent<Animator>().SetInteger("NbOfItemsToDisplay", currentNumberOfItems);
            m_RemainingAmountOfItemsOnDiscount = totalRemainingAmount;
        }

        private void SendAnalyticsOPopupOpenedAndScreenShown()
        {
            AppAnalytics.SendShowScreenEvent(AppAnalytics.ScreenName.discountHCPackPopup);
        }

        public void OnMaybeLater()
        {
            Exit();
        }

        //*\\ '''Public Callbacks''' //*\\
       
        //*\\ '''Protected/Private Methods''' //*\\
        public void Exit()
        {
            DisablePurchasesButtonsOfDisplayedItems();
            BankManager.m_BankScreenTriggerSourceName = string.Empty;
            this.DismissView();
            // The timer end, the maybe-later button and the confirm popup closing all come through
            // here; buttons are disabled before the view is dismissed and routed home.
            Router.DispatchTo(new _Router.Request("/home"), true);
        }

        /// <summary>
        /// Counts every completed purchase while a definition is displayed; the productId is looked
        /// up among bank purchases, and only a known product is passed on to DiscountBankManager.
        /// </summary>
        public void OnAppPurchaseCompleted(string productId)
        {
            if (m_LastDisplayedHCDiscount != null)
            {
                m_NumberOfPurchasesMade += 1;

                // Threshold reached: Exit is deferred until the confirmation popup reports that it
                // was dismissed.
                if (m_NumberOfPurchasesMade >= m_NumberOfPurchasesToBeMadeBeforeKill)
                {
                    //The purchase popup will display
                    GlobalEvents.AddListener<bool>("GEVENT_POPUP_CONFIRM_PURCHASE_DISMISSED", OnConfirmPurchasePopUpClosing);
                }

                bool wasLast = false;

                // Buying the last remaining discounted unit also ends the popup after
                // confirmation, and the redraw is skipped because nothing would remain.
                if (m_RemainingAmountOfItemsOnDiscount == 1)
                {
                    GlobalEvents.AddListener<bool>("GEVENT_POPUP_CONFIRM_PURCHASE_DISMISSED", OnConfirmPurchasePopUpClosing);
                    wasLast = true;
                }

                BankPurchasesDefinition bankPurchaseDefinition = BankManager.Instance.GetBankPurchaseDefinition(productId);

                if(bankPurchaseDefinition != null)
                {
                    bool test = DiscountBankManager.Instance.BuyHCAndGetIfWasLast(bankPurchaseDefinition.productId);

                    // Otherwise the list is redrawn so that counts and sold-out packs reflect the
                    // purchase just recorded by BuyHCAndGetIfWasLast.
                    if (!wasLast)
                    {
                        UpdateHCDiscountDisplayed(m_LastDisplayedHCDiscount);
                    }                         
                }
            }
        }

		private void OnConfirmPurchasePopUpClosing(bool isClosed)
        {
			// Unsubscribes only when isClosed is true, but exits in either case.
			if(isClosed) GlobalEvents.RemoveListener<bool>("GEVENT_POPUP_CONFIRM_PURCHASE_DISMISSED", OnConfirmPurchasePopUpClosing);
            Exit();
        }

        private void DisablePurchasesButtonsOfDisplayedItems()
        {
            // Walks every slot up to itemCapacity, not only the visible ones, and turns off any
            // Button so that no purchase can start while the view dismisses.
            for (int i = 0; i < m_DiscountedItemsList.itemCapacity; i++)
            {
                Transform currentListElement = m_DiscountedItemsList.GetInstanceAtDataIndex(i);
                if(currentListElement != null)
                {
                	if (currentListElement.GetComponent<Button>() != null)
                	{
                		currentListElement.GetComponent<Button>().interactable = false;
                	}
                } 
            }
        }

         //*\\ '''Audios Methods''' //*\\
        public void LaunchAudioPopupAppears()
        {
            // Both audio cues start together when the popup appears.
            Audio.Play("ID_STARTER_PACK_POPUP_APPEARS");
            Audio.Play("ID_STARTER_PACK_POPUP_MUSIC");
        }

        public void OnMaybeLaterAppears()
        {
            Audio.Play("ID_STARTER_PACK_BUTTON_LATER_POPUP_APPEARS");
        }
    }
}
