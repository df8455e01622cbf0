/*
 * Fills one bank chest entry and its confirm popup from a NormalChestInfosContainer and a campaign
 * ID. SetChest stores both, then uses the object's LateUpdateAnimatorTrigger to pick the layout
 * for chest type, state, currency, remaining count and thematic image, and fills texts and sprites
 * from the chest's UIInfos and from ChestInBankManager. The stored chest and campaign ID are
 * shared state for the click handlers, the event callbacks and the analytics sender, so those
 * handlers rely on SetChest having run first. Start subscribes to global chest-dismissed and
 * currency-changed events, which re-run SetChest or recolour the price; OnDestroy unsubscribes
 * them. Buying goes through BankManager's checks, then records the purchase, saves, shows the
 * opening popup and closes this popup once the chest stops being buyable.
 */
using LorriTra.UI;
using UnityEngine;
using UnityEngine.UI;

namespace LorriTra
{
    /**
     * \brief ChestInBankItemDisplayer controls one chest in the bank list
     *
     * @ingroup GameUIInBank
     */
    public class ChestInBankItemDisplayer : MonoBehaviour
    {
        /// <summary>
        /// Most text targets are null-checked before use, so a prefab may leave them unset;
        /// m_RemainingText and m_RankText are written without a check in the buyable and
        /// rank-locked states, so they must be linked.
        /// </summary>
        [SerializeField] private Text m_ChestName;
        [SerializeField] private Text m_PopupTitleText;
        [SerializeField] private Text m_RemainingText;
        /// <summary>
        /// Besides showing the price, this text's TextColorBoolView (if any) is switched by
        /// UpdateCostColor to mark whether the player can pay.
        /// </summary>
        [SerializeField] private Text m_PriceText;
        [SerializeField] private Text m_RankText;
        [SerializeField] private Text m_ChestDescription;
        [SerializeField] private Text m_ChestQuantity;
        [SerializeField] private Text m_ChestWaitCooldownDescription;

        [SerializeField] private Text m_ButtonBuyText;
        [SerializeField] private Text m_ButtonFreeText;

        [SerializeField] private Image m_ChestBackground;
        [SerializeField] private Image m_LayoutBackground;
        [SerializeField] private Image m_ChestBackgroundPopup;

        [SerializeField] private Image m_ThematicImagePopup;
        [SerializeField] private Image m_ThematicImage;

        [SerializeField] private Image m_ChestIcon;

        /// <summary>
        /// Filled only in the cooldown state, from the last reset time to the reset time.
        /// </summary>
        [SerializeField] private TimeLimitProgressBar m_TimeProgressBar;

        /*
         *   TRIGGERS
         */

        [SerializeField] private string m_TriggerNormalChest = "NormalChest";
        [SerializeField] private string m_TriggerPremiumChest = "PremiumChest";
        [SerializeField] private string m_Trigger = "NormalChest";

        /// <summary>
        /// Fired by SetChest for a buyable chest: HC, SC or UC by the cost's currency when the
        /// price is above zero, Free otherwise.
        /// </summary>
        [SerializeField] private string m_TriggerHC = "HC";
        [SerializeField] private string m_TriggerFree = "Free";
        [SerializeField] private string m_TriggerSC = "SC";
        [SerializeField] private string m_TriggerUC = "UC";

        /// <summary>
        /// Exactly one of these is fired per SetChest: NoThematicImage when the bank thematic
        /// sprite ID is empty, otherwise the trigger matching the configured position.
        /// </summary>
        [SerializeField] private string m_TriggerNoThematicImage = "NoThematicImage";
        [SerializeField] private string m_TriggerThematicImageLeft = "ThematicImageLeft";
        [SerializeField] private string m_TriggerThematicImageRight = "ThematicImageRight";
        [SerializeField] private string m_TriggerThematicImageMiddle = "ThematicImageMiddle";

        /// <summary>
        /// One trigger per handled ChestStateInBank value: LOCKED_RANK, BUYABLE and COOLDOWN.
        /// </summary>
        [SerializeField] private string m_TriggerRankLocked = "RankLocked";
        [SerializeField] private string m_TriggerAvailable = "Available";
        [SerializeField] private string m_TriggerInCooldown = "InCooldown";

        /// <summary>
        /// ShowRemaining is fired only for a buyable chest with a positive maximum purchase count;
        /// every other handled state hides the counter.
        /// </summary>
        [SerializeField] private string m_TriggerShowRemaining = "ShowRemaining";
        [SerializeField] private string m_TriggerHideRemaining = "HideRemaining";

        /// <summary>
        /// Chest and campaign last accepted by SetChest; null until then, and a null chest passed
        /// to SetChest leaves the previous values in place. Every manager lookup uses both
        /// together.
        /// </summary>
        private NormalChestInfosContainer m_ThisChestSaved;
        private string m_ThisChestCampaignID;

        /// <summary>
        /// Ensures the listeners are added once and removed only if they were added.
        /// </summary>
        private bool m_Registered = false;

        private void Start()
        {
            if (!m_Registered)
            {
                // The bool carried by the event is ignored; any dismissal reloads this entry from
                // the stored chest.
                GlobalEvents.AddListener<bool>(GlobalEventsIds.GEVENT_BANK_CHEST_DISMISSED, OnBankChestDismissed);
                GlobalEvents.AddListener<int>(GlobalEventsIds.GEVENT_PLAYER_HC_SC_CHANGED, UpdateCostColorAfterHCSCChange);
                m_Registered = true;
            }
        }

        private void OnDestroy()
        {
            if (m_Registered)
            {
                GlobalEvents.RemoveListener<bool>(GlobalEventsIds.GEVENT_BANK_CHEST_DISMISSED, OnBankChestDismissed);
                GlobalEvents.RemoveListener<int>(GlobalEventsIds.GEVENT_PLAYER_HC_SC_CHANGED, UpdateCostColorAfterHCSCChange);
            }
        }

        /// <summary>
        /// The int parameter is not read. When no cost is passed, it is fetched for the stored
        /// chest; with neither a cost nor a stored chest nothing changes. The price view's value
        /// becomes true only when the player has enough SC or HC; any other currency logs an error
        /// and leaves it false.
        /// </summary>
        public void UpdateCostColor(int useless = -1, ChestCostContainer costChest = null)
        {
            //recup content and cost from index
            if (m_ThisChestSaved != null && costChest == null)
            {
                // Looked up by the chest's global ID, the same way SetChest does.
                costChest = ChestInBankManager.Instance.GetChestContentAndCost(m_ThisChestSaved.UIInfos.chestGlobalID, m_ThisChestCampaignID);
            }

            if (costChest != null)
            {
                TextColorBoolView view = null;
                if (m_PriceText != null)
                {
                    view = m_PriceText.GetComponent<TextColorBoolView>();
                }

                if (view != null)
                {
                    bool enoughCurrency = false;
                    switch (costChest.currency)
                    {
                        case LorriTra.DataModel.EffectTypes.SC:
                            enoughCurrency = PlayerHelpers.HasEnoughSC(costChest.currencyValue);
                            break;
                        case LorriTra.DataModel.EffectTypes.HC:
                            enoughCurrency = PlayerHelpers.HasEnoughHC(costChest.currencyValue);
                            break;
                        default:
                            Debug.LogError("Invalid currency " + costChest.currency);
                            break;
                    }

                    view.value = enoughCurrency;
                }
            }
        }

        /// <summary>
        /// Order matters: the type trigger fires before the cost lookup, so a missing cost still
        /// sets normal or premium, but everything after it (icon, texts, state, sprites) keeps its
        /// previous values. The object must carry a LateUpdateAnimatorTrigger, since triggers is
        /// used without a null check.
        /// </summary>
        public void SetChest(NormalChestInfosContainer thisChest, string campaignID)
        {
            if (thisChest == null)
            {
                Debug.LogError("Chest null");
                return;
            }
            m_ThisChestSaved = thisChest;
            m_ThisChestCampaignID = campaignID;

            LateUpdateAnimatorTrigger triggers = this.GetComponent<LateUpdateAnimatorTrigger>();

            if (thisChest.UIInfos.isChestNormal)
            {
                triggers.SetTrigger(m_TriggerNormalChest);
            }
            else
            {
                triggers.SetTrigger(m_TriggerPremiumChest);
            }

            // Cost data is keyed by the chest's global ID plus campaign.
            ChestCostContainer costChest = ChestInBankManager.Instance.GetChestContentAndCost(thisChest.UIInfos.chestGlobalID, campaignID);
            if (costChest == null)
            {
                Debug.LogError("costChest null");
                return;
            }
            // The icon is chosen from the rank-adjusted chest ID, so the displayed class can
            // differ from costChest.idChest; if no chest class matches, the icon keeps its current
            // sprite.
            string idChestToDisplayInBank = GameConfiguration.economicsConfigurationObject.GetChestIDAfterRank(costChest.idChest, Game.currentGameState.playerProfileDB.player.gameplay.rank);
            //set icon
            if (m_ChestIcon != null)
            {
                foreach (LorriTra.DataModel.ChestClass chestClass in GameConfiguration.economicsConfigurationObject.chestClasses)
                {
                    if (idChestToDisplayInBank == chestClass.chestClassId)
                    {
                        m_ChestIcon.sprite = Sprites.GetSprite(chestClass.iconId);
                        break;
                    }
                }
            }

            //popup infos
            if (m_ChestDescription != null)
            {
                m_ChestDescription.text = I18N.GetFormat(thisChest.UIInfos.popupDescriptionLocaID);
            }

            if (m_ChestQuantity != null)
            {
                m_ChestQuantity.text = I18N.GetFormat(thisChest.UIInfos.popupQuantityLocaID);
            }

            if (m_PopupTitleText != null)
            {
                m_PopupTitleText.text = I18N.GetFormat(thisChest.UIInfos.popupTitleLocaID);
            }

            if (m_ChestWaitCooldownDescription != null)
            {
                // The cooldown text formats the chest's localized bank title into the
                // next-delivery string.
                m_ChestWaitCooldownDescription.text = I18N.Format("ID_CHEST_IN_BANK_POPUP_DECRIPTION_NEXT_DELIVERY", I18N.GetFormat(thisChest.UIInfos.bankTitleLocaID));
            }

            //state and rank
            ChestStateInBank chestState = ChestInBankManager.Instance.GetChestDisplayState(thisChest, campaignID);

            // The state decides the availability trigger and which of price, timer or rank is
            // shown; an unknown state only logs an error.
            switch (chestState)
            {
                case ChestStateInBank.BUYABLE:
                    triggers.SetTrigger(m_TriggerAvailable);

                    // A price of 0 or less counts as free, e.g. currencyValue 0 fires Free and
                    // leaves the price text unchanged, with no cost colouring.
                    if (costChest.currencyValue > 0)
                    {
                        if (m_PriceText != null)
                        {
                            m_PriceText.text = costChest.currencyValue.ToString();
                        }
                        //Button trigger
                        switch (costChest.currency)
                        {
                            case LorriTra.DataModel.EffectTypes.HC:
                                triggers.SetTrigger(m_TriggerHC);
                                break;
                            case LorriTra.DataModel.EffectTypes.SC:
                                triggers.SetTrigger(m_TriggerSC);
                                break;
                            case LorriTra.DataModel.EffectTypes.NEW_CURRENCY:
                                triggers.SetTrigger(m_TriggerUC);
                                break;
                            default:
                                Debug.LogError(thisChest.UIInfos.chestGlobalID + " invalid currency " + costChest.currency);
                                break;
                        }

                        // Passes the already fetched cost, so UpdateCostColor does not look it up
                        // again.
                        UpdateCostColor(-1, costChest);
                    }
                    else
                    {
                        triggers.SetTrigger(m_TriggerFree);
                    }
                    int remainingPurchase = ChestInBankManager.Instance.GetNumberOfRemainingChests(thisChest.UIInfos.chestGlobalID, campaignID);
                    int maxPurchaseable = thisChest.UIInfos.maxNumberPurchasable;
                    // With remaining 2 and max 5 the counter is formatted from (2, 5); a max of 0
                    // or less hides the counter instead.
                    if (maxPurchaseable > 0)
                    {
                        m_RemainingText.text = I18N.Format("ID_CHEST_IN_BANK_FORMAT_REMAINING", remainingPurchase, maxPurchaseable);
                        triggers.SetTrigger(m_TriggerShowRemaining);
                    }
                    else
                    {
                        triggers.SetTrigger(m_TriggerHideRemaining);
                    }
                    break;
                case ChestStateInBank.COOLDOWN:
                    triggers.SetTrigger(m_TriggerInCooldown);

                    // Both times come from the saved reset data for this chest and campaign.
                    System.DateTime timeRemaining = ChestInBankManager.Instance.GetTimeRemainingBeforeResetFromSave(thisChest.UIInfos.chestGlobalID, campaignID);
                    System.DateTime timeSinceLastReset = ChestInBankManager.Instance.GetTimeSinceLastResetFromSave(thisChest.UIInfos.chestGlobalID, campaignID);
                    if (m_TimeProgressBar != null)
                    {
                        m_TimeProgressBar.value = new TimeLimit(timeSinceLastReset, timeRemaining, 0);
                        // The bar uses local time only when the chest's reset reference is
                        // LOCAL_TIME.
                        m_TimeProgressBar.UseLocalTime = thisChest.UIInfos.resetTimeReference == (int)LorriTra.DataModel.ResetTimeReferenceType.LOCAL_TIME;
                    }

                    //disable remaining purchase displaying
                    triggers.SetTrigger(m_TriggerHideRemaining);

                    break;
                case ChestStateInBank.LOCKED_RANK:
                    triggers.SetTrigger(m_TriggerRankLocked);
                    // Shows the minimum rank required to unlock this chest.
                    m_RankText.text = thisChest.UIInfos.minimumRank.ToString();
                    triggers.SetTrigger(m_TriggerHideRemaining);
                    break;
                default:
                    Debug.LogError(thisChest.UIInfos.chestGlobalID + " invalid state " + chestState);
                    break;
            }

            //Text
            if (m_ChestName != null)
            {
                m_ChestName.text = I18N.GetFormat(thisChest.UIInfos.bankTitleLocaID);
            }

            //Sprites
            if (m_ChestBackground != null && thisChest.UIInfos.bankChestBackgroundSpriteID != string.Empty)
            {
                m_ChestBackground.sprite = Sprites.GetSprite(thisChest.UIInfos.bankChestBackgroundSpriteID);
            }

            if (m_ChestBackgroundPopup != null && thisChest.UIInfos.popupChestBackgroundSpriteID != string.Empty)
            {
                m_ChestBackgroundPopup.sprite = Sprites.GetSprite(thisChest.UIInfos.popupChestBackgroundSpriteID);
            }

            if (m_ButtonBuyText != null)
            {
                m_ButtonBuyText.text = I18N.GetFormat(thisChest.UIInfos.popupBuyButtonLocaID);
            }

            if (m_ButtonFreeText != null)
            {
                // The free button reuses the buy button's localization ID.
                m_ButtonFreeText.text = I18N.GetFormat(thisChest.UIInfos.popupBuyButtonLocaID);
            }

            //Thematic Position Animation and sprite
            if (thisChest.UIInfos.bankThematicImageSpriteID != string.Empty)
            {
                if (m_ThematicImage != null)
                {
                    m_ThematicImage.sprite = Sprites.GetSprite(thisChest.UIInfos.bankThematicImageSpriteID);
                }

                switch (thisChest.UIInfos.bankThematicImagePosition)
                {
                    case LorriTra.DataModel.PositionChestThematicImage.LEFT_BUTTON_CHEST:
                        triggers.SetTrigger(m_TriggerThematicImageLeft);
                        break;
                    case LorriTra.DataModel.PositionChestThematicImage.RIGHT_BUTTON_CHEST:
                        triggers.SetTrigger(m_TriggerThematicImageRight);
                        break;
                    case LorriTra.DataModel.PositionChestThematicImage.MIDDLE_BUTTON_CHEST:
                        triggers.SetTrigger(m_TriggerThematicImageMiddle);
                        break;
                    default:
                        Debug.LogError(thisChest.UIInfos.chestGlobalID + " invalid state " + thisChest.UIInfos.bankThematicImagePosition);
                        break;
                }
            }
            else
            {
                triggers.SetTrigger(m_TriggerNoThematicImage);
            }

            // The popup sprite and the popup position trigger are handled separately, so an empty
            // popup ID hides the image without touching its sprite.
            if (m_ThematicImagePopup != null && thisChest.UIInfos.popupThematicImageSpriteID != string.Empty)
            {
                m_ThematicImagePopup.sprite = Sprites.GetSprite(thisChest.UIInfos.popupThematicImageSpriteID);
            }
            // position popup
            if (thisChest.UIInfos.popupThematicImageSpriteID == string.Empty)
            {
                triggers.SetTrigger("HideThematicImage");
            }
            else
            {
                switch (thisChest.UIInfos.popupThematicImagePosition)
                {
                    case LorriTra.DataModel.PositionChestThematicImage.BOT_LEFT_POPUP_CHEST:
                        triggers.SetTrigger("BottomLeftThematicImage");
                        break;
                    case LorriTra.DataModel.PositionChestThematicImage.BOT_MIDDLE_LEFT_POPUP_CHEST:
                        triggers.SetTrigger("BottomLeftMiddleThematicImage");
                        break;
                    case LorriTra.DataModel.PositionChestThematicImage.BOT_MIDDLE_MIDDLE_POPUP_CHEST:
                        triggers.SetTrigger("BottomMiddleMiddleThematicImage");
                        break;
                    case LorriTra.DataModel.PositionChestThematicImage.BOT_MIDDLE_RIGHT_POPUP_CHEST:
                        triggers.SetTrigger("BottomRightMiddleThematicImage");
                        break;
                    case LorriTra.DataModel.PositionChestThematicImage.BOT_RIGHT_POPUP_CHEST:
                        triggers.SetTrigger("BottomRightThematicImage");
                        break;
                    case LorriTra.DataModel.PositionChestThematicImage.TOP_LEFT_POPUP_CHEST:
                        triggers.SetTrigger("TopLeftThematicImage");
                        break;
                    case LorriTra.DataModel.PositionChestThematicImage.TOP_RIGHT_POPUP_CHEST:
                        triggers.SetTrigger("TopRightThematicImage");
                        break;
                    case LorriTra.DataModel.PositionChestThematicImage.NO_CHEST_POPUP_THEMATIC_POSITION:
                        triggers.SetTrigger("HideThematicImage");
                        break;
                }
            }
        }

        /// <summary>
        /// Opens the confirmation popup for the stored chest; relies on SetChest having run.
        /// </summary>
        public void OnClickThisChest()
        {
            BankManager.Instance.ShowConfirmPopupBuyChest(m_ThisChestSaved, m_ThisChestCampaignID);
        }

        public void OnClickBuyChest()
        {
            // Here the cost comes from the chest's PerPurchaseInfos, unlike the global-ID lookup
            // used elsewhere.
            ChestCostContainer chestData = ChestInBankManager.Instance.GetChestContentAndCost(m_ThisChestSaved.PerPurchaseInfos, m_ThisChestCampaignID);

            //Check if can buy
            if (BankManager.Instance.CanBuyChestAndDisplayNotEnoughXPopups(chestData, PlayerHelpers.GetManagedPlayerProfile()))
            {
                BankManager.Instance.BuyChestInBank(chestData, PlayerHelpers.GetManagedPlayerProfile());

                //Set chest bought
                ChestInBankManager.Instance.ChestBought(m_ThisChestSaved.UIInfos.chestGlobalID, m_ThisChestCampaignID);

                //Force a save
                Game.SaveGameState();

                //Send order to display popup
                BankManager.Instance.OpenChestShowPopup();

                // The popup stays open while the chest can still be bought; e.g. with three
                // purchases allowed, it closes with OK only after the third leaves the BUYABLE
                // state.
                if (ChestInBankManager.Instance.GetChestDisplayState(m_ThisChestSaved, m_ThisChestCampaignID) != ChestStateInBank.BUYABLE)
                {
                    HideThisPopup();
                    SendbankPopupEvent(true, "OK");
                }
            }
            else
            {
                HideThisPopup();
                //send this event
                SendbankPopupEvent(true, "CANCEL");
            }
        }

        /// <summary>
        /// The close event is sent before the view is dismissed.
        /// </summary>
        public void CloseThisPopup()
        {
            //send event
            SendbankPopupEvent(true, "CANCEL");

            HideThisPopup();
        }

        public void HideThisPopup()
        {
            // Requires a BaseAnimatorAppFlowView on the same object.
            this.GetComponent<BaseAnimatorAppFlowView>().DismissView();
        }

        public void OnCooldownEnded()
        {
            // Re-running SetChest moves the entry out of its cooldown layout once the manager
            // reports a new state.
            SetChest(m_ThisChestSaved, m_ThisChestCampaignID);
        }

        public void OnShowThisPopup()
        {
            //send event
            SendbankPopupEvent(false, string.Empty);
        }

        public void OnBankChestDismissed(bool dummy)
        {
            // The event can arrive before any chest is set, so the reload is skipped then.
            if (m_ThisChestSaved != null)
            {
                SetChest(m_ThisChestSaved, m_ThisChestCampaignID);
            }
        }

        public void UpdateCostColorAfterHCSCChange(int useless)
        {
            // Adapts the int event signature to UpdateCostColor, which fetches the cost itself.
            UpdateCostColor(useless, null);
        }

        //Convenient bank event send
        public void SendbankPopupEvent(bool closing, string stateClosing)
        {
            // Collects chest and player data for analytics only when a profile and a stored chest
            // exist; only the display case, where closing is false, is reported to AppAnalytics.
            LorriTra.DataModelView.PlayerProfile profile = PlayerHelpers.GetManagedPlayerProfile();

            //send event
            if (profile != null && m_ThisChestSaved != null)
            {
                ChestCostContainer chestData = ChestInBankManager.Instance.GetChestContentAndCost(m_ThisChestSaved.UIInfos.chestGlobalID, m_ThisChestCampaignID);
                string bankButtonId = m_ThisChestSaved.UIInfos.chestGlobalID;
                string chestTitleLocaId = m_ThisChestSaved.UIInfos.bankTitleLocaID;
                int itemPrice = chestData.currencyValue;
                int playerLevel = profile.inventory.experienceLevel;
                int playerRank = profile.gameplay.rank;
                float playerTennisLevel = AppAnalytics.GetTennisLevelAnalytics();
                // Energy is floored, e.g. 12.7 becomes 12.
                int playerEnergy = Mathf.FloorToInt(profile.inventory.energy);
                int playerSC = profile.inventory.softCurrency;
                int playerHC = profile.inventory.hardCurrency;
                int playerSeasonNumber = Game.currentGameState.currentSeason;
                int playerWeekNumber = Game.currentGameState.currentWeek;
                int sessionDurationInHours = PlayerHelpers.GetTotalTimePlayedInHours();
                int sessionDurationInDays = PlayerHelpers.GetCalendarTimePlayedInDays();

                if (!closing)
                {
                    AppAnalytics.bankConfirmPopupDisplayed(bankButtonId, chestData.idChest, 1, itemPrice, playerLevel, playerRank,
                        playerTennisLevel, playerEnergy, playerSC, playerHC, playerSeasonNumber, playerWeekNumber,
                        sessionDurationInHours, sessionDurationInDays,
                        (int) chestData.currency,
                        chestData.itemPurchaseRemainingNb,
                        chestData.itemPurchaseTotalNb);
                }
            }
        }
    }
}
