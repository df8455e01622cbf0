/*
 * Drives the in-game bank screen. It sorts the configured bank purchases into gold, SC, energy,
 * special-offer and extra lists, fills pooled item instances for each list, and sets up the
 * discount header, the chest container and the player header views. SetupBankLayout then stacks
 * the category RectTransforms vertically in the configured order, recording each category's y
 * position in m_CategoryTypeHeight and its header button in m_CategoryHeaderObjects. Update reads
 * those maps every frame to highlight the header of the category nearest the scroll position.
 * CenterToItem animates the scroll toward a chosen category and raises m_CenterToItemInProgress so
 * that highlighting pauses. Global purchase, chest and ads events trigger rebuilds, either
 * directly through BankManager or by setting m_ShouldUpdateAfterRebuildingBank so the layout is
 * redone in the next Update.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine.Events;
using LorriTra.UI;
using LorriTra.DataModel;
using static LorriTra.AppAnalytics;

namespace LorriTra
{
    /// <summary>
    /// Initialize fills the item lists, but the layout maps stay empty until SetupBankLayout runs.
    /// That happens from Update when m_ShouldUpdateAfterRebuildingBank is set, or from the
    /// centering methods when a requested category has no recorded height.
    /// </summary>
    public class BankMainPage : MonoBehaviour
    {
        /// <summary>
        /// Each entry must carry a ValueViewBase&lt;PlayerProfile&gt; component, as the attribute
        /// restricts; RefreshHeaderInformations pushes the managed player profile to all of them.
        /// </summary>
        [SerializeField][RestrictWithComponent(typeof(ValueViewBase<DataModel.PlayerProfile>))] private Transform[] m_PlayerProfileViews;
        /// <summary>
        /// Receives the same profile source as m_PlayerProfileViews, through the single-Transform
        /// form of UIHelpers.SetViewValue.
        /// </summary>
        [SerializeField] private Transform m_PlayerEconomicsView;

        [Header("Categories Parents")]
        [SerializeField] private RectTransform m_BankContent;
        /// <summary>
        /// Category roots that SetupBankLayout positions one below another, in the order given by
        /// GameConfiguration.bankCategoryOrder.
        /// </summary>
        [SerializeField] private RectTransform m_BankGoldCategory;
        [SerializeField] private RectTransform m_BankSCCategory;
        [SerializeField] private RectTransform m_BankEnergyCategory;
        [SerializeField] private RectTransform m_BankExtraCategory;
        [SerializeField] private RectTransform m_BankSpecialOfferCategory;
        [SerializeField] private RectTransform m_BankChestCategory;

        [Header("Categories UILimitedList")]
        [SerializeField] private UILimitedListNoData m_BankGoldCategoryItemList;
        /// <summary>
        /// Pooled item lists: each rebuild deactivates every instance, then activates one instance
        /// per shown definition via GetInstanceAtDataIndex.
        /// </summary>
        [SerializeField] private UILimitedListNoData m_BankSCCategoryItemList;
        [SerializeField] private UILimitedListNoData m_BankEnergyCategoryItemList;
        [SerializeField] private UILimitedListNoData m_BankSpecialOfferCategoryItemList;
        [SerializeField] private UILimitedListNoData m_FacebookConnectItemList;
        [SerializeField] private UILimitedListNoData m_BankExtraCategoryItemList;

        [Header("Categories Content")]
        [SerializeField] private MatrixLayout m_BankGoldContent;
        [SerializeField] private MatrixLayout m_BankSCContent;
        [SerializeField] private MatrixLayout m_BankEnergyContent;
        [SerializeField] private MatrixLayout m_BankSpecialOfferContent;
        /// <summary>
        /// Holds normal chests, campaign lists and premium chests; its
        /// m_LastNumberCampaignsDisplayed is compared before and after a chest refresh to decide
        /// whether the layout must be rebuilt.
        /// </summary>
        [SerializeField] private ChestInBankContainer m_ChestsContainer;

        [Header("Categories Headers")]
        [SerializeField] private GameObject m_BankGoldHeaderButton;
        /// <summary>
        /// Header buttons take their sibling index from the configured order and are stored in
        /// m_CategoryHeaderObjects. HeaderSetAnimationPressedForCategory drives their Animator and
        /// notification zone from there.
        /// </summary>
        [SerializeField] private GameObject m_BankSCHeaderButton;
        [SerializeField] private GameObject m_BankEnergyHeaderButton;
        [SerializeField] private GameObject m_BankExtraHeaderButton;
        [SerializeField] private GameObject m_BankSpecialOfferHeaderButton;
        [SerializeField] private GameObject m_BankChestHeaderButton;

        [Header("Spacing")]
        [SerializeField] private float m_CategorySpacing = 50f;
        /// <summary>
        /// Offset above the first category. It is also subtracted when turning a stored category y
        /// into a scroll target, so the first category's target works out to scroll position 0.
        /// </summary>
        [SerializeField] private float m_CategorySpacingTop = 25f;
        /// <summary>
        /// Passed instead of the layout-group spacing when the last category is measured, leaving
        /// extra room at the bottom of the content.
        /// </summary>
        [SerializeField] private float m_CategorySpacingBottom = 25f;

        /// <summary>
        /// The scrolled RectTransform. Its anchoredPosition.y is read to find the nearest category
        /// and written when centering, and CenterToItem treats its parent as the viewport.
        /// </summary>
        [SerializeField] private RectTransform m_ScrollTransform;
        [SerializeField] private float m_NumCategories = 0f;
        [SerializeField] private float m_CenterToCategoryAnimationDuration = 0f;
        /// <summary>
        /// Multiplied by unscaled delta time to form the Lerp factor in CenterToItem; larger values
        /// reach the target in fewer frames.
        /// </summary>
        [SerializeField] private float m_LerpSpeed = 0f;

        [SerializeField] private Text m_ExtraItemTitle;
        [SerializeField] private Text m_ExtraItemSubtitle;

        [HeaderAttribute("etc")]
        [SerializeField] private List<I18NText> m_LocalizedStrings = new List<I18NText>();
        /// <summary>
        /// Screen that ResetScreenName restores; it keeps the serialized default until
        /// SavePreviousScreenName captures a value.
        /// </summary>
        [SerializeField] private ScreenName previousScreenName = ScreenName.WorldMap;

        /// <summary>
        /// Guards listener registration so the three global events are added once, and are removed
        /// in OnDestroy only if they were added.
        /// </summary>
        private bool m_Registered = false;
        /// <summary>
        /// Keys are category ids and values are each category's anchoredPosition.y as set by
        /// SetupBankLayout; the map is cleared and refilled on every layout pass.
        /// </summary>
        private Dictionary<int, float> m_CategoryTypeHeight = new Dictionary<int, float>(); // Manage all categories and theirs heights
        /// <summary>
        /// Header button per laid-out category, rebuilt alongside m_CategoryTypeHeight. A category
        /// hidden during the layout pass gets no entry, so it is never highlighted.
        /// </summary>
        private Dictionary<int, GameObject> m_CategoryHeaderObjects = new Dictionary<int, GameObject>();
        /// <summary>
        /// Set by event handlers and ForceRefreshLayout. Update consumes it once, running
        /// SetupBankLayout and RefreshHeaderInformations on the next frame rather than inside the
        /// event.
        /// </summary>
        private bool m_ShouldUpdateAfterRebuildingBank = false;
        /// <summary>
        /// Number of special-offer items actually filled in the last InitializeCategoryItems. Zero
        /// hides the special-offer category and its header in SetupBankLayout, and lets the
        /// discount image show under display mode 2.
        /// </summary>
        private int m_SpecialOfferItemCount = 0;
        /// <summary>
        /// Category whose header is currently pressed. The value -1 makes the next nearest-category
        /// check in Update press a header even if it is the same category as before.
        /// </summary>
        private int m_LastActiveCategory = -1;

        /// <summary>
        /// True while CenterToItem is animating. Update skips header highlighting for that frame
        /// and clears the flag, and the coroutine sets it again after each end-of-frame yield, so
        /// highlighting stays paused until the animation ends.
        /// </summary>
        private bool m_CenterToItemInProgress = false;

        [Header("Discount")]
        [SerializeField] private Text m_DiscountTextHeaderTitle;
        [SerializeField] private Text m_DiscountTextHeaderChrono;
        [SerializeField] private TimeLimitProgressBar m_DiscountChrono;
        [SerializeField] private GameObject m_DiscountHeader;
        [SerializeField] private Image m_DiscountHeaderImage;
        [SerializeField] private GameObject m_DiscountHeaderImageSpacing;
        /// <summary>
        /// Sprite id used for the discount image when the discount has no bank image id and its
        /// header image id has no sprite.
        /// </summary>
        [SerializeField] private string m_DefaultDiscountHeaderImageInBankID = string.Empty;

        /// <summary>
        /// Called on each chrono tick to format the time left until the discount's end date. It
        /// uses local time or UTC to match the chrono's UseLocalTime, so both dates share a time
        /// base. Example: end 18:00 and now 16:30 give a 1h30 span, which is passed to
        /// TimeSpanToSmartString.
        /// </summary>
        public void OnChronoDiscountTicked()
        {
            DateTime now = m_DiscountChrono.UseLocalTime ? DateTime.Now : DateTime.UtcNow;
            m_DiscountTextHeaderChrono.text = I18N.Format("ID_BANK_DISCOUNT_ON_HCPACKS_HEADER_TIME_LEFT", new string[] { UIUX.TimeSpanToSmartString(m_DiscountChrono.value.endDate.Subtract(now), UIConfiguration.TimeDisplayConfiguration.Context.TimeLeftHoursMax) });
        }

        /// <summary>
        /// When the discount expires, the whole bank page is rebuilt through BankManager.
        /// </summary>
        public void OnChronoDiscountEnded()
        {
            BankManager.Instance.RefreshBankMainPage();
        }

        /// <summary>
        /// Pairs with ResetScreenName: it stores the current game state's screen so it can be
        /// restored later. When there is no game state, the stored value is left unchanged.
        /// </summary>
        public void SavePreviousScreenName()
        {
            if (Game.gameState != null)
            {
                previousScreenName = Game.gameState.screenName;
            }
        }

        /// <summary>
        /// Writes the stored screen back into the game state; skipped when there is no game state.
        /// </summary>
        public void ResetScreenName()
        {
            if (Game.gameState != null)
            {
                Game.gameState.screenName = previousScreenName;
            }
        }

        /// <summary>
        /// Each frame, applies any deferred rebuild first. Then, unless a centering animation ran
        /// this frame, it highlights the header of the category closest to the scroll position.
        /// </summary>
        private void Update()
        {
            // Rebuilding here rather than inside event handlers folds several events raised in one
            // frame into a single layout pass.
            if (m_ShouldUpdateAfterRebuildingBank)
            {
                SetupBankLayout();
                RefreshHeaderInformations();
                m_ShouldUpdateAfterRebuildingBank = false;
            }
            if (m_CenterToItemInProgress == false)
            {
                // Each category's scroll target is -height - m_CategorySpacingTop, the same target
                // CenterToItem scrolls to. Example with top spacing 25: categories stored at -25
                // and -375 have targets 0 and 350. A scroll y of 300 is 300 from the first and 50
                // from the second, so the second wins.
                int category = -1;
                float minFound = float.MaxValue;
                if (m_CategoryTypeHeight != null && m_CategoryTypeHeight.Count > 0)
                {
                    foreach (KeyValuePair<int, float> categoryHeight in m_CategoryTypeHeight)
                    {
                        float targetY = -categoryHeight.Value - m_CategorySpacingTop;
                        float distance = Mathf.Abs(targetY - m_ScrollTransform.anchoredPosition.y);
                        if (distance < minFound)
                        {
                            category = categoryHeight.Key;
                            minFound = distance;
                        }
                    }
                    // Only a change of nearest category triggers the header animation.
                    // m_LastActiveCategory changes only when that header's animator is active, so
                    // otherwise the call repeats every frame.
                    if (category >= 0 && category != m_LastActiveCategory)
                    {
                        HeaderSetAnimationPressedForCategory(category);
                    }
                }
            }
            // Cleared every frame. A running CenterToItem sets it back after its end-of-frame
            // yield, so the search above only runs in frames without animation.
            m_CenterToItemInProgress = false;
        }


        /// <summary>
        /// Handler for GEVENT_PURCHASE_COMPLETE. It does nothing while the page object is inactive
        /// or when the product id has no bank definition.
        /// </summary>
        private void ItemHasBeenBought(string itemId)
        {
            BankPurchasesDefinition bankPurchasesDef = BankManager.Instance.GetBankPurchaseDefinition(itemId);
            if (gameObject.activeSelf && bankPurchasesDef != null)
            {
                // A bought special offer triggers a rebuild and a scroll to the special offers.
                // CenterToCategory redirects the scroll to Gold when no special-offer
                // notifications remain.
                if (bankPurchasesDef.bankCategory == (int)BankCategories.SpecialOffer)
                {
                    BankManager.Instance.RefreshBankMainPage();
                    CenterToCategory((int)BankCategories.SpecialOffer);
                }
                else
                {
                    // Every other purchase is reported to the discount manager. The page is
                    // rebuilt only when the manager returns true, so the gold list can drop the
                    // discounted packs.
                    bool wasLast = DiscountBankManager.Instance.BuyHCAndGetIfWasLast(bankPurchasesDef.productId);
                    if (wasLast)
                    {
                        BankManager.Instance.RefreshBankMainPage();
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes to purchase completion, chest dismissal and ads-unit updates. The ads event
        /// is keyed by a string literal and binds to the bool overload of RefreshAfterAdsUnit.
        /// </summary>
        private void Awake()
        {
            if (m_Registered == false)
            {
                GlobalEvents.AddListener<string>(GlobalEventsIds.GEVENT_PURCHASE_COMPLETE, ItemHasBeenBought);
                GlobalEvents.AddListener<bool>(GlobalEventsIds.GEVENT_BANK_CHEST_DISMISSED, UpdateChestCampaignInBank);
                GlobalEvents.AddListener<bool>("GEVENT_ADS_UNIT_BANK_UPDATED", RefreshAfterAdsUnit);

                m_Registered = true;
            }
        }

        /// <summary>
        /// Removes the same three listeners, so the global event system keeps no handler pointing
        /// at a destroyed page.
        /// </summary>
        void OnDestroy()
        {
            if (m_Registered == true)
            {
                GlobalEvents.RemoveListener<bool>(GlobalEventsIds.GEVENT_BANK_CHEST_DISMISSED, UpdateChestCampaignInBank);
                GlobalEvents.RemoveListener<string>(GlobalEventsIds.GEVENT_PURCHASE_COMPLETE, ItemHasBeenBought);
                GlobalEvents.RemoveListener<bool>("GEVENT_ADS_UNIT_BANK_UPDATED", RefreshAfterAdsUnit);
            }
        }

        /// <summary>
        /// Fills the page. It does nothing when no bank purchases are configured; otherwise it
        /// localizes texts, refreshes the header and builds every category's items. It does not lay
        /// out the categories; that needs a later SetupBankLayout.
        /// </summary>
        public void Initialize()
        {
            if (GameConfiguration.bankPurchases == null)
            {
                return;
            }

            ApplyLocalization();

            RefreshHeaderInformations();
            InitializeCategoryItems();

            // Reset so that Update presses a header afresh after the rebuild, even if the same
            // category stays nearest.
            m_LastActiveCategory = -1;
        }

        //Change data
        public void RefreshHeaderInformations()
        {
            // Pushes the managed profile's source model to the economics and profile views.
            // Without a managed profile, those views keep their previous values.
            DataModelView.PlayerProfile playerProfile = PlayerHelpers.GetManagedPlayerProfile();

            if (playerProfile != null)
            {
                UIHelpers.SetViewValue<DataModel.PlayerProfile>(m_PlayerEconomicsView, playerProfile._source);
                UIHelpers.SetViewValue<DataModel.PlayerProfile>(m_PlayerProfileViews, playerProfile._source);
            }

            // An empty list of campaign and premium chests clears the bank header chest
            // notification; a non-empty list leaves the notification as it is.
            List<CampaignListChestInfosContainer> campaignLists = ChestInBankManager.Instance.GetCampaignsAndPremiumChestsToDisplayInBank();

            if (campaignLists.Count <= 0)
            {
                InGameNotificationManager.Instance.ResetNotification(InGameNotificationZoneType.BankHeaderChestNotification);
            }
        }
        
        /// <summary>
        /// Ads-unit event handler. The argument is not read; only the deferred rebuild flag is set,
        /// so the layout is recomputed in the next Update.
        /// </summary>
        public void RefreshAfterAdsUnit(bool refresh = true)
        {
            m_ShouldUpdateAfterRebuildingBank = true;
        }

        /// <summary>
        /// Zero-argument calls resolve to this overload rather than to the optional-parameter one.
        /// It forwards to that method and so also only schedules a rebuild.
        /// </summary>
        public void RefreshAfterAdsUnit()
        {
            RefreshAfterAdsUnit(false);
        }
        /// <summary>
        /// Schedules SetupBankLayout and a header refresh for the next Update.
        /// </summary>
        public void ForceRefreshLayout()
        {
            m_ShouldUpdateAfterRebuildingBank = true;
        }
        //Refresh items when cash changed
        public void RefreshItemInformations()
        {
            // Only the SC and energy lists are refreshed, and only instances active in the
            // hierarchy, so pooled instances hidden by the last rebuild are skipped. Each active
            // BankSimpleItem replays its price animation.
            for (int i = 0; i < m_BankSCCategoryItemList.ItemInstances.Count; i++)
            {
                Transform item = m_BankSCCategoryItemList.GetInstanceAtDataIndex(i);
                if (item != null && item.gameObject.activeInHierarchy)
                {
                    BankSimpleItem simpleLayout = item.GetComponent<BankSimpleItem>();
                    if (simpleLayout != null)
                    {
                        simpleLayout.UpdatePriceAnimation();
                    }
                }
            }
            for (int i = 0; i < m_BankEnergyCategoryItemList.ItemInstances.Count; i++)
            {
                Transform item = m_BankEnergyCategoryItemList.GetInstanceAtDataIndex(i);
                if (item != null && item.gameObject.activeInHierarchy)
                {
                    BankSimpleItem simpleLayout = item.GetComponent<BankSimpleItem>();
                    if (simpleLayout != null)
                    {
                        simpleLayout.UpdatePriceAnimation();
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds every category's items from GameConfiguration.bankPurchases. It sets up the
        /// discount header, buckets definitions by category, sorts each bucket by bankIndex and
        /// fills the pooled lists. Then it chooses the discount image, fills the chests and, when
        /// configured, the extra category.
        /// </summary>
        public void InitializeCategoryItems()
        {
            List<Pair<BankPurchasesDefinition, bool>> goldCategoryItem= new List<Pair<BankPurchasesDefinition, bool>>();
            List<BankPurchasesDefinition> scCategoryItem = new List<BankPurchasesDefinition>();
            List<BankPurchasesDefinition> energyCategoryItem = new List<BankPurchasesDefinition>();
            List<BankPurchasesDefinition> specialOfferCategoryItem = new List<BankPurchasesDefinition>();
            List<BankPurchasesDefinition> extraCategoryItem = new List<BankPurchasesDefinition>();
             // The discount looked up once here is reused for the header, the gold pack
             // substitution and the discount image, so all three agree.
             DiscountHC currentDiscount = DiscountBankManager.Instance.GetCurrentAppliableDiscountDefinition(true);
            bool hasDiscount = currentDiscount != null;

            // The active state is written only when it differs from the wanted state.
            if (m_DiscountHeader.activeSelf != hasDiscount)
            {
                m_DiscountHeader.SetActive(hasDiscount);
            }
            if (hasDiscount)
            {
                // The chrono's time base follows the discount's time reference;
                // OnChronoDiscountTicked reads the same flag to choose DateTime.Now or UtcNow.
                m_DiscountChrono.UseLocalTime = currentDiscount.timeReference == (int)S1D_TimeMode.DM_LocalTime;
                m_DiscountTextHeaderTitle.text = I18N.GetFormat(currentDiscount.bankHeaderLoca);
                TimeLimit lastTimeDiscountStarted = DiscountBankManager.Instance.GetLastTimeThisDiscountStarted(currentDiscount);
                // Copies the start and end dates of the discount's last started window into a new
                // TimeLimit for the chrono.
                m_DiscountChrono.value = new TimeLimit(lastTimeDiscountStarted.startDate, lastTimeDiscountStarted.endDate);
            }

            // Definitions whose category matches none of the five branches below go into no list
            // here; chests are filled separately by InitializeChests.
            for (int itemCount = 0; itemCount < GameConfiguration.bankPurchases.Length; itemCount++)
            {
                if (GameConfiguration.bankPurchases[itemCount].bankCategory == (int)BankCategories.Gold)
                {
                    string productId = GameConfiguration.bankPurchases[itemCount].productId;
                    // A gold pack is swapped for a discounted pack only when a discount entry
                    // exists for the product and its remaining amount is above zero. Example: a
                    // remaining amount of 0 keeps the regular pack and flags it as not discounted.
                    DiscountHC.Discount discountInfo = DiscountBankManager.Instance.TranslateProductIDToDiscounted(productId, currentDiscount);
                    int quantityLeft = 0;
                    if (discountInfo != null)
                    {
                        quantityLeft = DiscountBankManager.Instance.GetRemainingAmount(discountInfo);
                    }
                    bool hasDiscountId = discountInfo != null && quantityLeft > 0;
                    if (hasDiscountId)
                    {
                        BankPurchasesDefinition discoutedData = BankManager.Instance.GetBankPurchaseDefinition(discountInfo.packNewID);
                        // If the discounted pack id has no bank definition, the regular pack is
                        // shown instead, flagged false.
                        if (discoutedData != null)
                        {
                            goldCategoryItem.Add(new Pair<BankPurchasesDefinition, bool>(discoutedData, true));
                        }
                        else
                        {
                            goldCategoryItem.Add(new Pair<BankPurchasesDefinition, bool>(BankManager.Instance.GetBankPurchaseDefinition(productId), false));
                        }
                    }
                    else
                    {
                        goldCategoryItem.Add(new Pair<BankPurchasesDefinition, bool>(BankManager.Instance.GetBankPurchaseDefinition(productId), false));
                    }
                }
                else if (GameConfiguration.bankPurchases[itemCount].bankCategory == (int)BankCategories.SC)
                {
                    scCategoryItem.Add(BankManager.Instance.GetBankPurchaseDefinition(GameConfiguration.bankPurchases[itemCount].productId));
                }
                else if (GameConfiguration.bankPurchases[itemCount].bankCategory == (int)BankCategories.Energy)
                {
                    energyCategoryItem.Add(BankManager.Instance.GetBankPurchaseDefinition(GameConfiguration.bankPurchases[itemCount].productId));
                }
                else if (GameConfiguration.bankPurchases[itemCount].bankCategory == (int)BankCategories.SpecialOffer)
                {
                    specialOfferCategoryItem.Add(BankManager.Instance.GetBankPurchaseDefinition(GameConfiguration.bankPurchases[itemCount].productId));
                }
                else if (GameConfiguration.bankPurchases[itemCount].bankCategory == (int)BankCategories.Extra)
                {
                    extraCategoryItem.Add(BankManager.Instance.GetBankPurchaseDefinition(GameConfiguration.bankPurchases[itemCount].productId));
                }
            }

            // Sort all category according to bankIndex
            goldCategoryItem.Sort((x, y) => x.First.bankIndex.CompareTo(y.First.bankIndex));
            // List.Sort is not stable, so definitions with equal bankIndex may appear in either
            // order. Gold pairs sort on the pack actually shown, which is the discounted
            // definition when one was substituted.
            scCategoryItem.Sort((x, y) => x.bankIndex.CompareTo(y.bankIndex));
            energyCategoryItem.Sort((x, y) => x.bankIndex.CompareTo(y.bankIndex));
            specialOfferCategoryItem.Sort((x, y) => x.bankIndex.CompareTo(y.bankIndex));
            extraCategoryItem.Sort((x, y) => x.bankIndex.CompareTo(y.bankIndex));

            // Pooling pattern repeated for each list: deactivate all instances, then request
            // instance 0, 1, 2 and so on, activating each; instances past the item count stay
            // hidden.
            int dataUsedIndex = 0;
            m_BankGoldCategoryItemList.DeactivateAllInstances();
            for (int i = 0; i < goldCategoryItem.Count; i++)
            {
                Transform item = m_BankGoldCategoryItemList.GetInstanceAtDataIndex(dataUsedIndex++);
                if (item != null)
                {
                    item.gameObject.SetActive(true);
                    BankSimpleItem simpleLayout = item.GetComponent<BankSimpleItem>();
                    if (simpleLayout != null)
                    {
                        // Gold items receive the current discount, the discounted flag and their
                        // position in the sorted list; the other categories pass null, false and
                        // -1.
                        simpleLayout.Initialize(goldCategoryItem[i].First,currentDiscount, goldCategoryItem[i].Second, i );
                    }
                }
            }

            dataUsedIndex = 0;
            m_BankSCCategoryItemList.DeactivateAllInstances();
            for (int i = 0; i < scCategoryItem.Count; i++)
            {
                Transform item = m_BankSCCategoryItemList.GetInstanceAtDataIndex(dataUsedIndex++);
                if (item != null)
                {
                    item.gameObject.SetActive(true);
                    BankSimpleItem simpleLayout = item.GetComponent<BankSimpleItem>();
                    if (simpleLayout != null)
                    {
                        simpleLayout.Initialize(scCategoryItem[i], null,false, -1);
                    }
                }
            }

            dataUsedIndex = 0;
            m_BankEnergyCategoryItemList.DeactivateAllInstances();
            for (int i = 0; i < energyCategoryItem.Count; i++)
            {
                Transform item = m_BankEnergyCategoryItemList.GetInstanceAtDataIndex(dataUsedIndex++);
                if (item != null)
                {
                    item.gameObject.SetActive(true);
                    BankSimpleItem simpleLayout = item.GetComponent<BankSimpleItem>();
                    if (simpleLayout != null)
                    {
                        simpleLayout.Initialize(energyCategoryItem[i], null, false, -1);
                    }
                }
            }

            dataUsedIndex = 0;
            m_BankSpecialOfferCategoryItemList.DeactivateAllInstances();
            // The count restarts at zero on each rebuild and grows only for offers that got an
            // instance carrying a SpecialOfferLayout.
            m_SpecialOfferItemCount = 0;
            for (int i = 0; i < specialOfferCategoryItem.Count; i++)
            {
                // Unavailable offers are skipped before an instance is taken, and dataUsedIndex
                // advances only for available ones, so shown offers fill consecutive instances.
                if (SpecialOfferManager.Instance.IsSpecialOfferAvailable(specialOfferCategoryItem[i].productId))
                {
                    Transform item = m_BankSpecialOfferCategoryItemList.GetInstanceAtDataIndex(dataUsedIndex++);
                    if (item != null)
                    {
                        item.gameObject.SetActive(true);
                        SpecialOfferLayout simpleLayout = item.GetComponent<SpecialOfferLayout>();
                        if (simpleLayout != null)
                        {
                            m_SpecialOfferItemCount++;
                            simpleLayout.SetSpecialOffer(specialOfferCategoryItem[i]);

                            simpleLayout.m_AudioToPlayWhenTimerEnded = "ID_STARTER_PACK_BANK_TIMER_END";
                            simpleLayout.m_AudioToPlayWhenClicked = "ID_STARTER_PACK_BANK_CLICKED";
                            // When an offer's timer ends, the page is rebuilt, so
                            // IsSpecialOfferAvailable is checked again for every offer.
                            simpleLayout.m_EventWhenChronoEnd = new UnityAction(() =>
                            {
                                BankManager.Instance.RefreshBankMainPage();
                            });
                        }
                    }
                }
            }

            bool shouldImageBeDisplayed = false;
            if(currentDiscount != null)
            {
                // Display mode from the discount: 1 always shows the image, 2 shows it only when
                // no special offer is shown, and any other value hides it. Example: mode 2 with
                // m_SpecialOfferItemCount 3 gives false.
                shouldImageBeDisplayed = currentDiscount.shouldImageBeDisplayedInBank == 1 || (currentDiscount.shouldImageBeDisplayedInBank == 2 && m_SpecialOfferItemCount == 0);
            }

            // The image and its spacing are hidden first and turned back on only once a sprite is
            // found, so a discount without a usable sprite shows neither.
            m_DiscountHeaderImage.gameObject.SetActive(false);
            m_DiscountHeaderImageSpacing.SetActive(false);
            if (shouldImageBeDisplayed && m_DiscountHeaderImage != null)
            {
                
                Sprite finalSprite = new Sprite();
                bool validSprite = false;

                // With no bank image id, the discount's header image is tried first, then
                // m_DefaultDiscountHeaderImageInBankID. With a bank image id, only that id is
                // used, and if it has no sprite nothing is shown.
                if (currentDiscount.imageToDisplayInBankID == string.Empty)
                {
                    if (Sprites.HasSprite(currentDiscount.headerImageID))
                    {
                        finalSprite = Sprites.GetSprite(currentDiscount.headerImageID);
                        validSprite = true;
                    }
                    else if (Sprites.HasSprite(m_DefaultDiscountHeaderImageInBankID))
                    {
                        finalSprite = Sprites.GetSprite(m_DefaultDiscountHeaderImageInBankID);
                        validSprite = true;
                    }
                }
                   
                if(currentDiscount.imageToDisplayInBankID != string.Empty && Sprites.HasSprite(currentDiscount.imageToDisplayInBankID))
                {
                    finalSprite = Sprites.GetSprite(currentDiscount.imageToDisplayInBankID);
                    validSprite = true;
                }

                if(validSprite)
                {
                    m_DiscountHeaderImage.sprite = finalSprite;                    
                    m_DiscountHeaderImage.gameObject.SetActive(true);
                    m_DiscountHeaderImageSpacing.SetActive(true);
                }
              
            }


            // Chests are filled before the extra-category early return below, so they are set up
            // even without extra item information.
            InitializeChests();

            //Resize buttons list
            m_BankSpecialOfferCategoryItemList.Resize(false);

            // Without extra item information the method stops here, leaving the extra category's
            // visibility and items as they were.
            if (GameConfiguration.bankExtraItemInformations == null)
                return;

            bool visibilityCategory = false;
            // The extra category is shown only when the configured visibility value is exactly the
            // string "1".
            visibilityCategory = GameConfiguration.bankExtraItemInformations.GetBankExtraItemInformation("ID_BANK_EXTRA_ITEM_CATEGORY_VISIBILITY_ANDROID") == "1";
            m_BankExtraCategory.gameObject.SetActive(visibilityCategory);
            
            if(visibilityCategory)
            {
                if(m_ExtraItemTitle != null)
                {
                    // Title and subtitle come from the extra item configuration and are passed
                    // through I18N.GetFormat before display.
                    m_ExtraItemTitle.text = I18N.GetFormat(GameConfiguration.bankExtraItemInformations.GetBankExtraItemInformation("ID_BANK_EXTRA_ITEM_CATEGORY_TITLE"));
                }
                if(m_ExtraItemSubtitle != null)
                {
                    m_ExtraItemSubtitle.text = I18N.GetFormat(GameConfiguration.bankExtraItemInformations.GetBankExtraItemInformation("ID_BANK_EXTRA_ITEM_CATEGORY_SUBTITLE"));
                }

                // Extra items use the same deactivate-then-fill pooling as the other lists, but
                // only while the category is visible.
                m_BankExtraCategoryItemList.DeactivateAllInstances();
                dataUsedIndex = 0;
                for (int i = 0; i < extraCategoryItem.Count; i++)
                {
                    Transform item = m_BankExtraCategoryItemList.GetInstanceAtDataIndex(dataUsedIndex++);
                    if (item != null)
                    {
                        item.gameObject.SetActive(true);
                        BankExtraItem simpleLayout = item.GetComponent<BankExtraItem>();
                        if (simpleLayout != null)
                        {
                            simpleLayout.Initialize(extraCategoryItem[i]);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Chest dismissal handler; the bool argument is not read. After refreshing the header it
        /// reloads campaigns and resizes the premium list and the container. It rebuilds the layout
        /// only when the number of displayed campaigns changed, since that changes the chest
        /// category's height.
        /// </summary>
        private void UpdateChestCampaignInBank(bool useless)
        {
            RefreshHeaderInformations();

            int lastNumberCampaignDisplayed = m_ChestsContainer.m_LastNumberCampaignsDisplayed;
            List<CampaignListChestInfosContainer> campaignChestLists = ChestInBankManager.Instance.GetCampaignsAndPremiumChestsToDisplayInBank();
            m_ChestsContainer.SetCampaigns(campaignChestLists);
            m_ChestsContainer.m_PremiumsChests.Resize(false);
            m_ChestsContainer.ResizeThis();
            if(lastNumberCampaignDisplayed != m_ChestsContainer.m_LastNumberCampaignsDisplayed)
            {
                SetupBankLayout();
            }
        }

        /// <summary>
        /// Loads normal chests and the campaign and premium lists into the container and resizes
        /// it; InitializeCategoryItems calls it on every rebuild.
        /// </summary>
        private void InitializeChests()
        {
            List<NormalChestInfosContainer> normalChestLists = ChestInBankManager.Instance.GetNormalChestsToDisplayInBank();
            m_ChestsContainer.SetNormalChests(normalChestLists);

            List<CampaignListChestInfosContainer> campaignChestLists = ChestInBankManager.Instance.GetCampaignsAndPremiumChestsToDisplayInBank();
            m_ChestsContainer.SetCampaigns(campaignChestLists);
            m_ChestsContainer.ResizeThis();
        }
        
        // Coroutines Animation
        private IEnumerator CenterToItem(int category)
        {
            // If the category has no recorded height, a layout pass runs first. A category still
            // missing afterwards, such as special offers or chests hidden for lack of content,
            // only logs an error.
            if (!m_CategoryTypeHeight.ContainsKey(category))
            {
                SetupBankLayout();
            }
            if (!m_CategoryTypeHeight.ContainsKey(category))
            {
                Debug.LogError("No " + category + " in " + m_CategoryTypeHeight.Count + " even after setting layout");
            }
            else
            {
                float targetY = -m_CategoryTypeHeight[category] - m_CategorySpacingTop;
                RectTransform parentRectTransform = m_ScrollTransform.transform.parent.GetComponent<RectTransform>();//Scroller
                // Clamps the target so the scroll never goes past the last reachable position.
                // Example: content 2000 high in an 800 viewport gives deltaHeight 1200, so a
                // target of 1500 becomes 1200. Content shorter than its viewport clamps every
                // target to 0 or below.
                float deltaHeight = Math.Max(m_ScrollTransform.rect.height - parentRectTransform.rect.height, 0);
                targetY = Math.Min(targetY, deltaHeight);
                                
                
                float yLerp = m_ScrollTransform.anchoredPosition.y;
                // Eases toward the target using unscaled time, so it keeps moving when
                // Time.timeScale is 0. It stops once within one unit, then snaps exactly to the
                // target.
                while (Mathf.Abs(yLerp - targetY) > 1 )
                {
                    // The target is re-read each step, so a layout rebuild during the animation
                    // redirects it; deltaHeight keeps the value computed before the loop.
                    targetY = -m_CategoryTypeHeight[category] - m_CategorySpacingTop;
                    targetY = Math.Min(targetY, deltaHeight);
                    yLerp = Mathf.Lerp(yLerp, targetY, Time.unscaledDeltaTime * m_LerpSpeed);
                    m_ScrollTransform.anchoredPosition = new Vector2(m_ScrollTransform.anchoredPosition.x, yLerp);
                    yield return new WaitForEndOfFrame();
                    // Set after each yield so the next frame's Update skips header highlighting
                    // while the animation runs.
                    m_CenterToItemInProgress = true;
                }
                m_ScrollTransform.anchoredPosition = new Vector2(m_ScrollTransform.anchoredPosition.x, targetY);
            }
            yield return new WaitForEndOfFrame();
        }

        /// <summary>
        /// Jumps straight to the category's target, with no animation and without the deltaHeight
        /// clamp that CenterToItem applies. A category still missing after a layout pass logs an
        /// error and leaves the scroll unchanged.
        /// </summary>
        public void CenterImmediatlyToItem(int category)
        {
            if (!m_CategoryTypeHeight.ContainsKey(category))
            {
                SetupBankLayout();
            }
            if (!m_CategoryTypeHeight.ContainsKey(category))
            {
                Debug.LogError("No " + category + " in " + m_CategoryTypeHeight.Count + " even after setting layout");
            }
            else
            {
                float  targetY = - m_CategoryTypeHeight[category] - m_CategorySpacingTop;
                m_ScrollTransform.anchoredPosition = new Vector2(m_ScrollTransform.anchoredPosition.x, targetY);
            }
        }

        /// <summary>
        /// Starts the animated scroll. The flag is raised before the coroutine starts, so the next
        /// Update does not highlight a header before the first animation step.
        /// </summary>
        public void CenterToCategory(int category)
        {
            if (gameObject.activeInHierarchy == false)
                return;// will cause coroutine fail



            m_CenterToItemInProgress = true;

            // Special offers are targeted only while SpecialOfferManager reports notifications;
            // otherwise the scroll goes to the gold category.
            if (category == (int)BankCategories.SpecialOffer)
            {
                if (SpecialOfferManager.Instance.GetIngameNotificationCount() > 0)
                {
                    StartCoroutine(CenterToItem(category));
                }
                else {
                    StartCoroutine(CenterToItem((int)BankCategories.Gold));
                }
            }
            else
            {
                StartCoroutine(CenterToItem(category));
            }
        }

        #region Localization

        private void ApplyLocalization()
        {
            for (int i = 0; i < m_LocalizedStrings.Count; i++)
            {
                m_LocalizedStrings[i].PerformUpdate(true);
            }
        }

        #endregion

        /// <summary>
        /// Stacks the category RectTransforms vertically and sizes the content. It builds the
        /// ordered category list, places each category below the previous one, records positions
        /// and headers, sets the content height, then restores the scroll y read at the start so a
        /// rebuild does not move the view.
        /// </summary>
        private void SetupBankLayout()
        {
            float oldScrollPosition = m_ScrollTransform.anchoredPosition.y;
            m_CategoryTypeHeight.Clear();
            m_CategoryHeaderObjects.Clear();

            // categoriesOrder and categoriesObjects are read as parallel lists in the positioning
            // loop: entry i of one names the category whose RectTransform is entry i of the other.
            List<int> categoriesOrder = new List<int>();
            List<RectTransform> categoriesObjects = new List<RectTransform>();
            if (GameConfiguration.bankCategoryOrder != null)
            {
                // Each configured category sets its header button's sibling index to its position
                // i in the configuration. A category may appear only once, since Dictionary.Add
                // throws on a duplicate key.
                for (int i = 0; i < GameConfiguration.bankCategoryOrder.Length; i++)
                {
                    bool hasEntry = true;
                    if (GameConfiguration.bankCategoryOrder[i].bankCategory == (int)BankCategories.Gold)
                    {
                        categoriesObjects.Add(m_BankGoldCategory);
                        m_BankGoldHeaderButton.transform.SetSiblingIndex(i);
                        m_BankGoldHeaderButton.gameObject.SetActive(true);
                        m_CategoryHeaderObjects.Add(GameConfiguration.bankCategoryOrder[i].bankCategory, m_BankGoldHeaderButton);
                    }
                    else if (GameConfiguration.bankCategoryOrder[i].bankCategory == (int)BankCategories.SC)
                    {
                        categoriesObjects.Add(m_BankSCCategory);
                        m_BankSCHeaderButton.transform.SetSiblingIndex(i);
                        m_BankSCHeaderButton.gameObject.SetActive(true);
                        m_CategoryHeaderObjects.Add(GameConfiguration.bankCategoryOrder[i].bankCategory, m_BankSCHeaderButton);
                    }
                    else if (GameConfiguration.bankCategoryOrder[i].bankCategory == (int)BankCategories.Energy)
                    {
                        categoriesObjects.Add(m_BankEnergyCategory);                        
                        m_BankEnergyHeaderButton.transform.SetSiblingIndex(i);
                        m_CategoryHeaderObjects.Add(GameConfiguration.bankCategoryOrder[i].bankCategory, m_BankEnergyHeaderButton);
                    }
                    else if (GameConfiguration.bankCategoryOrder[i].bankCategory == (int)BankCategories.SpecialOffer)
                    {
                        // Special offers and chests are added only when they have content.
                        // Otherwise their category and header are hidden, and hasEntry keeps the
                        // id out of categoriesOrder.
                        if (m_SpecialOfferItemCount > 0)
                        {                            
                            m_BankSpecialOfferCategory.gameObject.SetActive(true);
                            categoriesObjects.Add(m_BankSpecialOfferCategory);

                            m_BankSpecialOfferHeaderButton.SetActive(true);
                            m_BankSpecialOfferHeaderButton.transform.SetSiblingIndex(i);
                            m_CategoryHeaderObjects.Add(GameConfiguration.bankCategoryOrder[i].bankCategory, m_BankSpecialOfferHeaderButton);
                        }
                        else
                        {
                            m_BankSpecialOfferHeaderButton.SetActive(false);
                            m_BankSpecialOfferCategory.gameObject.SetActive(false);
                            hasEntry = false;
                        }
                    }
                    else if(GameConfiguration.bankCategoryOrder[i].bankCategory == (int)BankCategories.Extra)
                    {
                        categoriesObjects.Add(m_BankExtraCategory);
                        m_BankExtraHeaderButton.transform.SetSiblingIndex(i);
                        m_BankExtraHeaderButton.gameObject.SetActive(true);
                        m_CategoryHeaderObjects.Add(GameConfiguration.bankCategoryOrder[i].bankCategory, m_BankExtraHeaderButton);
                    }
                    else if(GameConfiguration.bankCategoryOrder[i].bankCategory == (int)BankCategories.Chest)
                    {
                        if (ChestInBankManager.Instance.IsThereAnyChestsToDisplayInBank())
                        {                        
                            categoriesObjects.Add(m_BankChestCategory);
                            m_BankChestHeaderButton.transform.SetSiblingIndex(i);
                            m_BankChestHeaderButton.SetActive(true);
                            m_CategoryHeaderObjects.Add(GameConfiguration.bankCategoryOrder[i].bankCategory, m_BankChestHeaderButton);
                            if (!m_BankChestCategory.gameObject.activeSelf)
                            {
                                m_BankChestCategory.gameObject.SetActive(true);
                            }
                        }
                        else
                        {
                            m_BankChestHeaderButton.SetActive(false);
                            if (m_BankChestCategory.gameObject.activeSelf)
                            {
                                m_BankChestCategory.gameObject.SetActive(false);
                            }
                            hasEntry = false;
                        }
                    }

                    if (hasEntry)
                    {
                        categoriesOrder.Add(GameConfiguration.bankCategoryOrder[i].bankCategory);
                    }
                }
            }
            else if (categoriesObjects.Count == 0)
            {
                categoriesObjects.Add(m_BankGoldCategory);
                categoriesObjects.Add(m_BankSCCategory);
                categoriesObjects.Add(m_BankEnergyCategory);
                categoriesObjects.Add(m_BankSpecialOfferCategory);
                categoriesObjects.Add(m_BankExtraCategory);
                categoriesObjects.Add(m_BankChestCategory);

                categoriesOrder.Add((int)BankCategories.Gold);
                categoriesOrder.Add((int)BankCategories.SC);
                categoriesOrder.Add((int)BankCategories.Energy);
                categoriesOrder.Add((int)BankCategories.SpecialOffer);
                categoriesOrder.Add((int)BankCategories.Extra);
                categoriesOrder.Add((int)BankCategories.Chest);
            }

            // Change size of content and size of each category
            m_BankContent.anchoredPosition = Vector2.zero;
            // Layout starts m_CategorySpacingTop below the content origin, and each category is
            // placed at the previous one's position plus that category's measured height and
            // m_CategorySpacing. Example with top 25, spacing 50 and a first category 300 high:
            // the first sits at y -25, the second at -375, and the content height so far is 350.
            Vector2 lastCategoryBottomLeft = m_BankContent.anchoredPosition + (m_CategorySpacingTop * -Vector2.up);
            Vector2 lastOffset = Vector2.zero;
            float yHeight = 0;
            for (int i = 0; i < categoriesObjects.Count; i++)
            {
                // Forcing the layout rebuild first makes the category's child sizes current before
                // they are measured.
                LayoutRebuilder.ForceRebuildLayoutImmediate(categoriesObjects[i]);
                categoriesObjects[i].anchoredPosition = lastCategoryBottomLeft + lastOffset;
                int categoryType = categoriesOrder[i];
                m_CategoryTypeHeight.Add(categoryType, categoriesObjects[i].anchoredPosition.y);
                float additionalSpacing = 0;
                VerticalLayoutGroup layoutGroup = categoriesObjects[i].GetComponent<VerticalLayoutGroup>();
                // The layout group's spacing goes to the height helper only when the category has
                // more than one child; the last category passes m_CategorySpacingBottom instead.
                if (layoutGroup != null && categoriesObjects[i].childCount > 1)
                {
                    additionalSpacing = layoutGroup.spacing;
                }
                if (i == categoriesObjects.Count - 1)
                {
                    additionalSpacing = m_CategorySpacingBottom;
                }
                lastOffset = (m_CategorySpacing + Util.GetChildsTotalHeight(categoriesObjects[i], additionalSpacing)) * (-Vector2.up);
                yHeight -= lastOffset.y;

                lastCategoryBottomLeft = categoriesObjects[i].anchoredPosition;
            }
            // Content height is the sum of every category step; the top spacing is not included.
            m_BankContent.SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, yHeight);

            m_ScrollTransform.anchoredPosition = new Vector2(m_ScrollTransform.anchoredPosition.x, oldScrollPosition);
        }

        /// <summary>
        /// Pushes GEVENT_SHOW_COMPLETE_REQUEST_DEACTIVATE once showing completes; OnHideStarted
        /// pushes the matching activate request when hiding begins.
        /// </summary>
        public void OnShowComplete()
        {
            GlobalEvents.PushEvent<bool>(GlobalEventsIds.GEVENT_SHOW_COMPLETE_REQUEST_DEACTIVATE, true);
        }

        public void OnHideStarted()
        {
            GlobalEvents.PushEvent<bool>(GlobalEventsIds.GEVENT_HIDE_STARTED_REQUEST_ACTIVATE, true);
        }

        /// <summary>
        /// Puts every registered header back to Normal, then presses the given category's header
        /// and records it as active. Missing or inactive animators are skipped, and an unregistered
        /// category leaves all headers in Normal.
        /// </summary>
        public void HeaderSetAnimationPressedForCategory(int category)
        {
            foreach(KeyValuePair<int, GameObject> categoryObject in m_CategoryHeaderObjects)
            {
                if (categoryObject.Value != null)
                {
                    Animator headerAnimator = categoryObject.Value.GetComponent<Animator>();
                    if (headerAnimator != null && headerAnimator.isActiveAndEnabled)
                    {
                        headerAnimator.ResetTrigger("Pressed");
                        headerAnimator.SetTrigger("Normal");
                    }
                }
            }
            if(m_CategoryHeaderObjects != null && m_CategoryHeaderObjects.ContainsKey(category) && m_CategoryHeaderObjects[category] != null)
            {
                Animator headerAnimator = m_CategoryHeaderObjects[category].GetComponent<Animator>();
                if (headerAnimator != null && headerAnimator.isActiveAndEnabled)
                {
                    headerAnimator.ResetTrigger("Normal");
                    headerAnimator.SetTrigger("Pressed");
                    m_LastActiveCategory = category;
                }

                // The header's notification zone is clicked each time its category is pressed
                // here, whether or not its animator is active.
                InGameNotificationDisplayZone ingameNotificationZone = m_CategoryHeaderObjects[category].GetComponent<InGameNotificationDisplayZone>();
                if(ingameNotificationZone != null)
                {
                    ingameNotificationZone.OnClick();
                }
            }
        }
    }
}
