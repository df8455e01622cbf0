/*
 * Drives one bank shop entry. Initialize binds a BankPurchasesDefinition, fills the title, icon,
 * description and the price widget for its product type, and chooses Animator triggers for the
 * discount, best-deal or normal look and for the soft or hard currency colour. Those triggers are
 * only stored, and LateUpdate fires them once the Animator is active, then refreshes the
 * enough-money state. Purchase-complete and in-app-initialized events keep affordability and store
 * prices current. A tap goes through OnItemPurchaseRequested to BankManager, and it first starts
 * in-app initialization if the store is not ready for a real-money product.
 */
using LorriTra.DataModel;
using System;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace LorriTra
{
    public class BankSimpleItem : MonoBehaviour
    {
        [SerializeField]
        private Text m_Title = null;

        [SerializeField]
        private Text m_ItemEffectValue = null;
        [SerializeField]
        private Text m_DiscountTextOldPrice = null;
        [SerializeField]
        private Text m_DiscountTextPercent = null;
        [SerializeField]
        private Image m_ItemEffectIcon = null;
        [SerializeField]
        private Image m_PriceSCIcon = null;
        [SerializeField]
        private Image m_PriceHCIcon = null;
        [SerializeField]
        private Text m_PriceHCSCText = null;
        [SerializeField]
        private Text m_PriceInAppText = null;

        [SerializeField]
        private Text m_DescriptionText = null;
        [SerializeField]
        private Text m_BestDealLocalization = null;
        [SerializeField]
        private Text m_BestDealLocalizationTop = null;

        [SerializeField]
        private string m_BestDealNormalTrigger = "bestdeal";

        [SerializeField]
        private string m_BestDealOrangeTrigger = "bestdealOrange";

        [SerializeField]
        private string m_NormalDealTrigger = "normaldeal";

        [SerializeField]
        private string m_PressedTrigger = "Pressed";

        [SerializeField]
        private string m_SCColor = "SCColor";

        [SerializeField]
        private string m_HCColor = "HCColor";

        [SerializeField]
        private string m_EnoughMoneyTrigger = "EnoughMoney";

        [SerializeField]
        private string m_NotEnoughMoneyTrigger = "NotEnoughMoney";

        /// <summary>
        /// The definition this entry shows. Price, content, animation and purchase methods all read
        /// it, so it must be set by Initialize or InitializeForIAPRestore before they run.
        /// </summary>
        BankPurchasesDefinition m_LinkedItemPurchaseDefinition = null;
        /// <summary>
        /// Pending trigger names. LateUpdate fires each one once the Animator is active and then
        /// empties it.
        /// </summary>
        string m_ToTriggerAnimation = null;
        string m_ToTriggerColorAnimation = null;
        /// <summary>
        /// Guards the event subscriptions, so calling Initialize again on the same component adds
        /// no duplicate listeners.
        /// </summary>
        bool m_ListenerRegistered = false;
        bool m_IsADiscountedItem;
        DiscountHC.Discount m_DiscountHCItem;
        /// <summary>
        /// Animator integer waiting to be sent by LateUpdate; -1 means nothing is pending.
        /// </summary>
        private int m_DiscountTriggerAnimationInt = -1;

        public void Initialize(BankPurchasesDefinition bankItem, DiscountHC discount, bool isDiscounted = false, int indexItemDiscounted = -1)
        {
            m_LinkedItemPurchaseDefinition = bankItem;

            // Runs before m_IsADiscountedItem is updated; InitializePrice does not read that flag.
            InitializePrice();

            InitializeContent();

            m_IsADiscountedItem = isDiscounted;
            // Both discount fields must be set before RefreshDiscountItemOldPrice runs below,
            // because it returns early unless the item is flagged as discounted and has a matched
            // entry.
            m_DiscountHCItem = null;

            m_DiscountTriggerAnimationInt = -1;

            // Becomes true when a discount entry decides the animation, which stops the plain
            // best-deal/normal choice further down from overriding it.
            bool displayDiscountAnimation = false;
            // Discount Pack Implement
            if (discount != null)
            {
                // A discounted item is the replacement pack, so it is matched on packNewID. A
                // regular item is matched on packOriginalID, as the pack that a discount replaces.
                if (isDiscounted)
                {
                    foreach (DiscountHC.Discount d in discount.item)
                    {
                        // Only the first entry whose original pack is found in BankManager is
                        // used; the break stops the search. Entries whose original pack is missing
                        // are skipped and the search goes on.
                        if (d.packNewID == bankItem.productId)
                        {
                            m_DiscountHCItem = d;
                            BankPurchasesDefinition originalPack = BankManager.Instance.GetBankPurchaseDefinition(d.packOriginalID);
                            if (originalPack != null)
                            {
                                RefreshDiscountItemOldPrice();

                                if (m_DiscountTextPercent != null)
                                {
                                    m_DiscountTextPercent.text = I18N.GetFormat(d.labelLoca);
                                }
                                // The index is sent to the Animator before this trigger in
                                // LateUpdate, so it is already set when the trigger fires.
                                m_ToTriggerAnimation = "DisplayDiscountHC";
                                m_DiscountTriggerAnimationInt = indexItemDiscounted;
                                displayDiscountAnimation = true;
                                break;
                            }
                        }
                    }
                }
                else
                {
                    foreach (DiscountHC.Discount d in discount.item)
                    {
                        // There is no break here, so if several entries name this pack as their
                        // original, the last one decides the animation and labels.
                        if (d.packOriginalID == bankItem.productId)
                        {
                            // An overrideBestDeal of 0 forces the normal look even if the
                            // definition is marked as a best deal. Any other value shows the
                            // best-deal look with its text.
                            if (d.overrideBestDeal == 0)
                            {
                                m_ToTriggerAnimation = m_NormalDealTrigger;
                                displayDiscountAnimation = true;
                            }
                            else
                            {
                                m_ToTriggerAnimation = SelectBestDealAnimation(m_LinkedItemPurchaseDefinition.bestDealColor);
                                string bestDealAndDiscountText = I18N.GetFormat(m_LinkedItemPurchaseDefinition.bestDealLocalization);
                                // A two-line localized text is split so that the first line goes
                                // to the top label and the second to the lower one, for example
                                // "BEST\nDEAL" gives top "BEST" and lower "DEAL". Any other line
                                // count puts the whole text in the lower label and empties the top
                                // one.
                                string[] splitted = bestDealAndDiscountText.Split('\n');
                                if (splitted.Length == 2)
                                {
                                    m_BestDealLocalization.text = splitted[1];
                                    m_BestDealLocalizationTop.text = splitted[0];
                                }
                                else
                                {
                                    m_BestDealLocalization.text = bestDealAndDiscountText;
                                    m_BestDealLocalizationTop.text = string.Empty;
                                }

                                displayDiscountAnimation = true;
                            }
                        }
                    }
                }
            }

            // end Discount Pack Implement
            if (!isDiscounted)
            {
                // Reached only for regular items that no discount entry matched. A bestDeal of 1
                // gives the best-deal look; any other value gives the normal trigger.
                if (!displayDiscountAnimation)
                {
                    if (m_LinkedItemPurchaseDefinition.bestDeal == 1)
                    {
                        m_ToTriggerAnimation = SelectBestDealAnimation(m_LinkedItemPurchaseDefinition.bestDealColor);
                        string bestDealAndDiscountText = I18N.GetFormat(m_LinkedItemPurchaseDefinition.bestDealLocalization);
                        string[] splitted = bestDealAndDiscountText.Split('\n');
                        if (splitted.Length == 2)
                        {
                            m_BestDealLocalization.text = splitted[1];
                            m_BestDealLocalizationTop.text = splitted[0];
                        }
                        else
                        {
                            m_BestDealLocalization.text = bestDealAndDiscountText;
                            m_BestDealLocalizationTop.text = string.Empty;
                        }
                    }
                    else
                    {
                        m_ToTriggerAnimation = m_NormalDealTrigger;
                    }
                }
            }

            // Only SC items get the SC colour; every other effect type uses the HC colour.
            if (m_LinkedItemPurchaseDefinition.effectType == EffectTypes.SC)
            {
                m_ToTriggerColorAnimation = m_SCColor;
            }
            else
            {
                m_ToTriggerColorAnimation = m_HCColor;
            }

            if (!m_ListenerRegistered)
            {
                GlobalEvents.AddListener<BankManager>(GlobalEventsIds.GEVENT_IN_APP_PURCHASE_INITIALIZED, OnInAppInitialized);
                GlobalEvents.AddListener<string>(GlobalEventsIds.GEVENT_PURCHASE_COMPLETE, ItemHasBeenBought);
                m_ListenerRegistered = true;
            }

            // Click sounds are picked by substring, in this order: ENERGY, then
            // ID_TRADE_HC_FOR_SC, then ID_PACK_HC. An id matching none of them keeps whatever
            // sound the component already had and logs an error.
            if (GetComponent<ButtonAudio>() != null)
            {
                if (m_LinkedItemPurchaseDefinition.productId.Contains("ENERGY"))
                {
                    GetComponent<ButtonAudio>().sfxClicId = "ID_AUDIO_SFX_BANK_ENERGY_ITEM_CLICKED";
                }
                else if (m_LinkedItemPurchaseDefinition.productId.Contains("ID_TRADE_HC_FOR_SC"))
                {
                    GetComponent<ButtonAudio>().sfxClicId = "ID_AUDIO_SFX_BANK_SC_ITEM_CLICKED";
                }
                else if (m_LinkedItemPurchaseDefinition.productId.Contains("ID_PACK_HC"))
                {
                    GetComponent<ButtonAudio>().sfxClicId = "ID_AUDIO_SFX_BANK_HC_ITEM_CLICKED";
                }
                else
                {
                    Debug.LogError(m_LinkedItemPurchaseDefinition.productId + " sound unfound");
                }
            }
        }

        private void InitializeContent()
        {
            // The effect value label is optional, so prefabs without one skip it. The icon and
            // title references have no such check and must be assigned.
            if (m_ItemEffectValue)
            {
                //The purpose of this is to display a numeric effect value to the left of the price.
                m_ItemEffectValue.text = m_LinkedItemPurchaseDefinition.effectValue1.ToString();
            }

            m_ItemEffectIcon.sprite = Sprites.GetSprite(m_LinkedItemPurchaseDefinition.spriteId);

            m_Title.text = I18N.GetFormat(m_LinkedItemPurchaseDefinition.titleId);

            if (m_DescriptionText)
            {
                // Energy drink descriptions are formatted with the energy gain from the game
                // configuration; all other items use the definition's effectValue1.
                if (m_LinkedItemPurchaseDefinition.productId.Contains("ENERGY_DRINK"))
                {
                    m_DescriptionText.text = I18N.Format(m_LinkedItemPurchaseDefinition.descriptionId, GameConfiguration.energyConfiguration.energyGainedPerEnergyDrink);
                }
                else
                {
                    m_DescriptionText.text = I18N.Format(m_LinkedItemPurchaseDefinition.descriptionId, m_LinkedItemPurchaseDefinition.effectValue1);
                }
            }
        }

        /// <summary>
        /// Fills only the visible content. It sets no price, animation, discount state or event
        /// listeners.
        /// </summary>
        public void InitializeForIAPRestore(BankPurchasesDefinition bankItem)
        {
            m_LinkedItemPurchaseDefinition = bankItem;
            InitializeContent();
        }

        /// <summary>
        /// A colour of 1 selects the orange best-deal trigger; 0 and any other value fall through
        /// to the normal best-deal trigger.
        /// </summary>
        private string SelectBestDealAnimation(int bestDealColor)
        {
            string animationName = m_BestDealNormalTrigger;

            switch (bestDealColor)
            {
                case 1:
                    animationName = m_BestDealOrangeTrigger;
                    break;
                default:
                case 0:
                    break;
            }
            return animationName;
        }

        void OnDestroy()
        {
            // Listeners are removed only when Initialize actually added them.
            if (m_ListenerRegistered)
            {
                GlobalEvents.RemoveListener<BankManager>(GlobalEventsIds.GEVENT_IN_APP_PURCHASE_INITIALIZED, OnInAppInitialized);
                GlobalEvents.RemoveListener<string>(GlobalEventsIds.GEVENT_PURCHASE_COMPLETE, ItemHasBeenBought);
            }
        }


        /// <summary>
        /// Runs for every completed purchase whatever the item id, because any purchase can change
        /// the player's balance and so whether this item is affordable.
        /// </summary>
        void ItemHasBeenBought(string item)
        {
            UpdatePriceAnimation();
        }


        void LateUpdate()
        {
            // Each pending value waits across frames until the Animator is active and enabled,
            // because triggers set earlier could be lost. A value is cleared only after it has
            // been applied.
            if (m_DiscountTriggerAnimationInt >= 0)
            {
                Animator animator = GetComponent<Animator>();
                if (animator != null && animator.isActiveAndEnabled)
                {
                    animator.SetInteger("IndexItemDiscounted", m_DiscountTriggerAnimationInt);
                    m_DiscountTriggerAnimationInt = -1;
                }
            }

            if (!string.IsNullOrEmpty(m_ToTriggerAnimation))
            {
                Animator animator = GetComponent<Animator>();
                if (animator != null && animator.isActiveAndEnabled)
                {
                    animator.SetTrigger(m_ToTriggerAnimation);
                    // Affordability is re-applied after every presentation trigger so the enough
                    // or not-enough money state follows the new look.
                    UpdatePriceAnimation();
                    m_ToTriggerAnimation = string.Empty;
                }
            }

            if (!string.IsNullOrEmpty(m_ToTriggerColorAnimation))
            {
                Animator animator = GetComponent<Animator>();
                if (animator != null && animator.isActiveAndEnabled)
                {
                    animator.SetTrigger(m_ToTriggerColorAnimation);
                    UpdatePriceAnimation();
                    m_ToTriggerColorAnimation = string.Empty;
                }
            }
        }

        public void UpdatePriceAnimation()
        {
            Animator animator = GetComponent<Animator>();
            if (animator != null && animator.isActiveAndEnabled)
            {
                // Both money triggers are cleared before one is set, so only the current
                // affordability result stays queued. Nothing happens while the Animator is
                // inactive.
                animator.ResetTrigger(m_NotEnoughMoneyTrigger);
                animator.ResetTrigger(m_EnoughMoneyTrigger);
                if (!BankManager.Instance.CanPlayerBuy(m_LinkedItemPurchaseDefinition, PlayerHelpers.GetManagedPlayerProfile()))
                {
                    animator.SetTrigger(m_NotEnoughMoneyTrigger);
                }
                else
                {
                    animator.SetTrigger(m_EnoughMoneyTrigger);

                }
            }
        }

        private void InitializePrice()
        {
            // Every price widget is hidden first. A product type outside the three handled
            // branches therefore shows no price at all.
            m_PriceSCIcon.gameObject.SetActive(false);
            m_PriceHCIcon.gameObject.SetActive(false);
            m_PriceHCSCText.gameObject.SetActive(false);
            m_PriceInAppText.gameObject.SetActive(false);

            // item is bought with soft currency
            if (m_LinkedItemPurchaseDefinition.productType == (int)BankCategoryType.FoodPurchaseSC)
            {
                m_PriceSCIcon.gameObject.SetActive(true);
                m_PriceHCSCText.gameObject.SetActive(true);
                m_PriceHCSCText.text = m_LinkedItemPurchaseDefinition.productPrice.ToString();
            }
            // item is bought with hard currency
            else if (m_LinkedItemPurchaseDefinition.productType == (int)BankCategoryType.FoodPurchaseHC)
            {
                m_PriceHCIcon.gameObject.SetActive(true);
                m_PriceHCSCText.gameObject.SetActive(true);
                m_PriceHCSCText.text = m_LinkedItemPurchaseDefinition.productPrice.ToString();
            }
            // Item In App
            else if (m_LinkedItemPurchaseDefinition.productType == (int)BankCategoryType.HardCurrency
                     || m_LinkedItemPurchaseDefinition.productType == (int)BankCategoryType.Subscription)
            {
                m_PriceInAppText.gameObject.SetActive(true);
                // Real-money items show the store's price string from BankManager instead of
                // productPrice. OnInAppInitialized calls this method again once in-app purchasing
                // is ready.
                m_PriceInAppText.text = BankManager.Instance.GetPurchasePrice(BankManager.GetStoreId(m_LinkedItemPurchaseDefinition));
            }
        }

        private void RefreshDiscountItemOldPrice()
        {
            // Applies only to a discounted item with a matched discount entry. The old price shown
            // is the store price of the original pack.
            if (m_DiscountHCItem == null || !m_IsADiscountedItem)
                return;
            BankPurchasesDefinition previousBankPack = BankManager.Instance.GetBankPurchaseDefinition(m_DiscountHCItem.packOriginalID);
            string price = BankManager.Instance.GetPurchasePrice(BankManager.GetStoreId(previousBankPack));
            if (m_DiscountTextOldPrice != null)
            {
                m_DiscountTextOldPrice.text = I18N.Format("ID_DISCOUNT_HC_BANK_OLD_PRICE_FEEDBACK", price);
            }
        }

        public void OnItemPurchaseRequested()
        {
            // For real-money products the store must be initialized first. Otherwise
            // initialization starts, the wait popup appears and this tap is dropped, with no
            // pressed animation and no purchase attempt.
            if (m_LinkedItemPurchaseDefinition.productType == (int)BankCategoryType.HardCurrency
                || m_LinkedItemPurchaseDefinition.productType == (int)BankCategoryType.Subscription)
            {
                if (!BankManager.Instance.InAppManager.IsInitialized())
                {
                    BankManager.Instance.InAppManager.InitializePurchasing(false);
                    BankManager.Instance.DisplayPopUpWait();
                    return;
                }
            }

            Animator animator = GetComponent<Animator>();
            if (animator != null)
            {
                animator.SetTrigger(m_PressedTrigger);
            }

            // The discount flag is passed on so BankManager can tell a discounted pack from a
            // regular one when it handles the purchase.
            BankManager.Instance.CanBuy(m_LinkedItemPurchaseDefinition, PlayerHelpers.GetManagedPlayerProfile(), false, false, m_IsADiscountedItem);
        }

        private void OnInAppInitialized(BankManager bankManager)
        {
            // Only real-money entries that are already bound refresh their price and discounted
            // old price, since those are the only labels that come from the store.
            if (m_LinkedItemPurchaseDefinition != null &&
                (m_LinkedItemPurchaseDefinition.productType == (int)BankCategoryType.HardCurrency
                 || m_LinkedItemPurchaseDefinition.productType == (int)BankCategoryType.Subscription))
            {
                InitializePrice();
                RefreshDiscountItemOldPrice();
            }
        }
    }
}
