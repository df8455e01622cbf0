/*
 * Drives one bank purchase popup. Its bound string value is the key used to fetch a
 * BankPurchasesDefinition from BankManager. SetViewValues fills prices, amount, icon, texts, the
 * energy bar preview and popup sounds from that definition, and it does nothing until BankManager
 * exists and reports Initialized. ApplyEffectSwitch and ApplyEffect carry out the purchase, and
 * consumeEnergyDrink spends one owned drink on the managed player. Both actions end by refreshing
 * the optional PopupEnergyAppFlowView and this view. The analytics methods report player level,
 * rank, energy, currencies, season, week and play time alongside the product data.
 */
using UnityEngine;
using UnityEngine.UI;

namespace LorriTra
{
    public class PurchaseView : LorriTra.UI.ValueViewBase<string, LorriTra.Tennis.MatchSimulator.StepLog>
    {
        [Header("ViewValues")]
        [SerializeField] PopupEnergyAppFlowView m_PopupEnergyAppFlowView;
        [SerializeField] Text m_PurchasePriceSCHC;
        [SerializeField] Text m_PurchasePriceInApp;
        /// <summary>
        /// Must carry a ValueViewBase&lt;int&gt;; it receives effectValue1 for Energy and Special
        /// category products and is hidden for all other categories.
        /// </summary>
        [SerializeField, RestrictWithComponent(typeof(LorriTra.UI.ValueViewBase<int>))]
        Transform m_PurchaseAmount;
        [SerializeField] Text m_PurchaseAmountText;
        [SerializeField] Image m_PurchaseImage;
        [SerializeField] Text m_Title;
        [SerializeField] Text m_Description;
        [SerializeField] Text m_ConfirmMessage;
        [SerializeField] Sprite m_SCImage;
        [SerializeField] Sprite m_HCImage;
        [SerializeField] Image m_CurrencyIcon;
        /// <summary>
        /// Each transform must carry a PlayerProfile view; all of them receive the first player's
        /// profile on every refresh.
        /// </summary>
        [SerializeField, RestrictWithComponent(typeof(LorriTra.UI.ValueViewBase<DataModel.PlayerProfile>))]
        Transform[] m_PlayerProfileViews;
        [SerializeField] LorriTra.UI.EnergyBarView m_BarView; // bar to preview
        [SerializeField] Text m_SponsorShipBonus;
        [SerializeField] Text m_TennisClubBonus;
        [Header("Animations")]
        [SerializeField] Animator m_Animator;
        [SerializeField] LorriTra.Tennis.SimulationRunner m_SimulationRunner;
        /// <summary>
        /// SetTrigger and ResetTrigger are called with these names, so they have to exist as
        /// trigger parameters in m_Animator's controller.
        /// </summary>
        [SerializeField] string m_MassageAnimatorTrigger = "massage";
        [SerializeField] string m_EnergyDrinkAnimatorTrigger = "energyDrink";
        [Header("Audio")]
        [SerializeField] ButtonAudio m_ButtonBuy;
        [SerializeField] ButtonAudio m_ButtonQuit;

        void setAnimatorValues()
        {
            // Skips while the animator is missing or not yet initialized. The opposite trigger is
            // reset before the new one is set, so a trigger still pending from an earlier value
            // cannot fire after this one. Any value containing ENERGY_DRINK picks the drink
            // animation; every other value picks the massage one.
            if (!m_Animator || !m_Animator.isInitialized) return;
            if (this.value.Contains("ENERGY_DRINK"))
            {
                m_Animator.ResetTrigger(m_MassageAnimatorTrigger);
                m_Animator.SetTrigger(m_EnergyDrinkAnimatorTrigger);
            }
            else
            {
                m_Animator.ResetTrigger(m_EnergyDrinkAnimatorTrigger);
                m_Animator.SetTrigger(m_MassageAnimatorTrigger);
            }
        }
        public override void DoPerformUpdate()
        {
            // Nothing is shown or animated until BankManager has loaded, since every displayed
            // field comes from its purchase definition.
            if (BankManager.Instance == null || !BankManager.Instance.Initialized)
            {
                return;
            }
            SetViewValues();
            setAnimatorValues();
        }

        public void ApplyEffectSwitch(bool forceToBuy = false)
        {
            // With forceToBuy, or when the definition's confirmPopup is 0, the purchase completes
            // at once. Otherwise ApplyEffect runs with finalBuy false, which stops after the
            // CanBuy check without buying. A key with no definition also takes that second path
            // and returns early inside ApplyEffect.
            if (forceToBuy == false)
            {
                var bankPurchaseDef = BankManager.Instance.GetBankPurchaseDefinition(this.value);
                if (bankPurchaseDef != null && bankPurchaseDef.confirmPopup == 0) // Check if the bank confirm pop-up is disabled
                {
                    ApplyEffect(true, false);
                }
                else
                {
                    ApplyEffect(false, false);
                }
            } else
            {
                ApplyEffect(true, false);
            }
        }

        public void SendbankConfirmPopupEvent()
        {
            var player = PlayerHelpers.GetManagedPlayerProfile();
            // Nothing is reported when no managed player profile exists.
            if (player != null)
            {
                var productId = "<unkown>";
                var productTitleId = "<unkown>";
                var productEffect1 = 0;
                var productPrice = 0;
                var bankPurchaseDef = BankManager.Instance.GetBankPurchaseDefinition(this.value);
                if (bankPurchaseDef != null)
                {
                    productId = bankPurchaseDef.productId;
                    productTitleId = bankPurchaseDef.titleId;
                    productEffect1 = bankPurchaseDef.effectValue1;
                    productPrice = bankPurchaseDef.productPrice;
                }
                var level = player.inventory.experienceLevel;
                var rank = player.gameplay.rank;
                var tennisLevel = AppAnalytics.GetTennisLevelAnalytics();
                // Inventory energy is floored for the report, so 42.9 is sent as 42.
                var energyValue = Mathf.FloorToInt(player.inventory.energy);
                var sc = player.inventory.softCurrency;
                var hc = player.inventory.hardCurrency;
                var season = Game.currentGameState.currentSeason;
                var week = Game.currentGameState.currentWeek;
                var totalTimePlayedInHours = PlayerHelpers.GetTotalTimePlayedInHours();
                var calendarTimePlayedInDays = PlayerHelpers.GetCalendarTimePlayedInDays();
                // The title goes through I18N.GetFormat, so analytics receive the localized title
                // text rather than its id.
                AppAnalytics.bankConfirmPopupDisplayed(productId, I18N.GetFormat(productTitleId), productEffect1, productPrice, level, rank,
                    tennisLevel, energyValue, sc, hc,
                    season, week,
                    totalTimePlayedInHours, calendarTimePlayedInDays, (int)bankPurchaseDef.effectType, -1,-1);
            }
        }

        public void PopupClosedEvent()
        {
        }

        /// <summary>
        /// With finalBuy false, the method only asks BankManager.CanBuy and returns whatever the
        /// answer; with finalBuy true it goes on to pay. basicPopup is passed straight to CanBuy.
        /// </summary>
        public void ApplyEffect(bool finalBuy = true, bool basicPopup = false)
        {
            LorriTra.DataModelView.PlayerProfile player = PlayerHelpers.GetManagedPlayerProfile();
            LorriTra.DataModel.BankPurchasesDefinition bankPurchaseDef = BankManager.Instance.GetBankPurchaseDefinition(this.value);
            if (bankPurchaseDef == null) return;

            bool isPurchaseAllowed = BankManager.Instance.CanBuy(bankPurchaseDef, player, finalBuy, basicPopup);

            if (isPurchaseAllowed == false) return;
            if (finalBuy == false) return;

            // EnergyReload and SP items are in-app products and go through BankManager.BuyProduct;
            // what they grant is left to that call.
            if (bankPurchaseDef.productType == (int)LorriTra.Store.StoreItemType.EnergyReload ||
                bankPurchaseDef.productType == (int)LorriTra.Store.StoreItemType.SP) // InApp Store item
            {
                BankManager.Instance.BuyProduct(bankPurchaseDef);
            }
            else // Virtual currency store item
            {
                // For virtual currency items the effect is applied only if DebitMoney reports that
                // the money was taken, so a failed debit grants nothing.
                bool hasMoney = BankManager.Instance.DebitMoney(bankPurchaseDef);
                if (hasMoney)
                {
                    BankManager.Instance.ApplyBankPurchaseEffect(bankPurchaseDef);
                }
            }
            
            // The popup and this view are refreshed even when the debit failed, so prices and
            // colours follow the player's current balance.
            if (m_PopupEnergyAppFlowView != null) // Set Player profile if popup
            {
                m_PopupEnergyAppFlowView.SetPlayerProfile();
            }

            SetViewValues();

        }
        /// <summary>
        /// Spends one energy drink from the managed player's inventory. After the guards it reports
        /// analytics, then decrements the drink count, adds the configured energy, counts the use,
        /// raises the energy-changed event, saves the game and refreshes. Each guard returns
        /// without changing anything.
        /// </summary>
        public void consumeEnergyDrink()
        {
            DataModelView.PlayerProfile player = PlayerHelpers.GetManagedPlayerProfile();
            if (player == null) return;

            // No drink is used while gameplay energy is 100 or more.
            var isCommandAllowed = player._source.gameplay.energy < 100.0f;

            if (isCommandAllowed == false)
            {
                return;
            }
            else if (player.inventory == null || player._source.gameplay == null)
            {
                Debug.LogWarning("Invalid player structure");
                return;
            }
            else if (player._source.inventory.energyDrinkCount == 0)
            {
                Debug.LogWarningFormat("Player ({0}) is trying to consume energy drink while he does not have any in its inventory", player.id.id);
                return; // nothing to do
            }
            else if (GameConfiguration.energyConfiguration == null)
            {
                Debug.LogWarning("Invalid configuration");
                return;
            }

            // Retrieve other informations
            int score = 0;
            // Without a simulation runner, the report uses score 0 and leading "None". With one,
            // both come from its step logs, using the indices of the playable and non-playable
            // players.
            string leading = "None";
            if (m_SimulationRunner != null)
            {
                score = PlayerHelpers.GetScoreFromStepLog(m_SimulationRunner.mLogs);
                leading = PlayerHelpers.GetLeadingFromStepLog(m_SimulationRunner.mLogs, m_SimulationRunner.GetPlayerIndexByType(DataModel.ProfileType.PLAYABLE),
                                                              m_SimulationRunner.GetPlayerIndexByType(DataModel.ProfileType.NONPLAYABLE));
            }

            // AppAnalytics
            if (player.id.type == DataModel.ProfileType.PLAYABLE)
            {
                float currentRate = Players.CalculateTennisLevel(player._source, // In App analytics - Empty energy without Fair Play
                                                                 new Tennis.PlayerContext(player),
                                                                 null);

                AppAnalytics.EnergyReloadUsed2(AppAnalytics.MatchTypeValues[0], Game.gameState.screenName.ToString(), player.inventory.experienceLevel, player.gameplay.rank, currentRate,
                    Mathf.FloorToInt(player._source.gameplay.energy), player.inventory.softCurrency, player.inventory.hardCurrency, score, leading,
                    Game.currentGameState.currentSeason, Game.currentGameState.currentWeek, PlayerHelpers.GetTotalTimePlayedInHours(), PlayerHelpers.GetCalendarTimePlayedInDays());
            }

            // Modify player values
            player._source.inventory.energyDrinkCount = Mathf.Max(0, player._source.inventory.energyDrinkCount - 1);
            // The drink count above is clamped at 0. Energy rises by energyGainedPerEnergyDrink
            // but is capped at maxEnergy: with 70 energy, a gain of 50 and a maximum of 100, the
            // result is 100, not 120.
            player._source.gameplay.energy = Mathf.Min(player._source.gameplay.energy + GameConfiguration.energyConfiguration.energyGainedPerEnergyDrink,
                                                        GameConfiguration.energyConfiguration.maxEnergy);

            player._source.inventory.totalNumberOfDrinkUsed++;

            // Send Event because it will change the EnergyRegen (with billing)
            GlobalEvents.PushEvent(GlobalEventsIds.GEVENT_PLAYER_ENERGY_CHANGED, player._source.gameplay.energy);

            // Save game
            Game.SaveGameState();

            // Update Popup View
            if (m_PopupEnergyAppFlowView != null) // Set Player profile if popup
            {
                m_PopupEnergyAppFlowView.SetPlayerProfile();
            }
            SetViewValues();
        }

        public void SetViewValues()
        {
            // Can be called before BankManager is ready, or with a key that has no definition; it
            // then returns and leaves the previous display untouched.
            if (BankManager.Instance == null || !BankManager.Instance.Initialized) return;

            var bankPurchaseDef = BankManager.Instance.GetBankPurchaseDefinition(this.value);
            if (bankPurchaseDef == null) return;

            //  Display the Price
            if (m_PurchasePriceSCHC && (bankPurchaseDef.productType != (int)LorriTra.Store.StoreItemType.EnergyReload &&
                bankPurchaseDef.productType != (int)LorriTra.Store.StoreItemType.SP))
            {
                if (m_PurchasePriceInApp) m_PurchasePriceInApp.text = string.Empty;

                m_PurchasePriceSCHC.gameObject.SetActive(true);
                m_PurchasePriceSCHC.text = bankPurchaseDef.productPrice.ToString();

                if (!BankManager.Instance.CanPlayerBuy(bankPurchaseDef, PlayerHelpers.GetManagedPlayerProfile()))
                {
                    m_PurchasePriceSCHC.color = Color.red;
                }
                else
                {
                    m_PurchasePriceSCHC.color = Color.white;
                }
            }

            if (m_PurchasePriceInApp)
            {
                // In-app products (EnergyReload, SP) instead show the store price string that
                // BankManager returns for the product's store id, and the currency price text is
                // emptied.
                if (bankPurchaseDef.productType == (int)LorriTra.Store.StoreItemType.EnergyReload ||
                    bankPurchaseDef.productType == (int)LorriTra.Store.StoreItemType.SP)
                {
                    if (m_PurchasePriceSCHC) m_PurchasePriceSCHC.text = string.Empty;

                    m_PurchasePriceInApp.gameObject.SetActive(true);
                    m_PurchasePriceInApp.text = BankManager.Instance.GetPurchasePrice(BankManager.GetStoreId(bankPurchaseDef));
                }

            }

            // Display the amount
            if (bankPurchaseDef.bankCategory == (int)DataModel.BankCategory.Energy ||
                bankPurchaseDef.bankCategory == (int)DataModel.BankCategory.Special)
            {
                if (m_PurchaseAmount)
                {
                    m_PurchaseAmount.gameObject.SetActive(true);
                    UIHelpers.SetViewValue(m_PurchaseAmount, bankPurchaseDef.effectValue1);
                }
                if (m_PurchaseAmountText)
                {
                    m_PurchaseAmountText.gameObject.SetActive(true);
                    m_PurchaseAmountText.text = bankPurchaseDef.effectValue1.ToString();
                }
            }
            else
            {
                if (m_PurchaseAmount) m_PurchaseAmount.gameObject.SetActive(false);
                if (m_PurchaseAmountText) m_PurchaseAmountText.gameObject.SetActive(false);
            }

            // Display the Image
            if (m_PurchaseImage)
            {
                m_PurchaseImage.sprite = Sprites.GetSprite(bankPurchaseDef.spriteId);
            }

            // Display the Title
            if (m_Title)
            {
                m_Title.text = I18N.GetFormat(bankPurchaseDef.titleId);
            }

            // Display the Description
            if (m_Description)
            {
                // Energy drink products describe the gain taken from the energy configuration; all
                // other products format effectValue1 into the description.
                if (this.value.Contains("ENERGY_DRINK"))
                {
                    m_Description.text = I18N.Format(bankPurchaseDef.descriptionId, GameConfiguration.energyConfiguration.energyGainedPerEnergyDrink);
                }
                else
                {
                    m_Description.text = I18N.Format(bankPurchaseDef.descriptionId, bankPurchaseDef.effectValue1);
                }
            }
            // Display the Message
            if (m_ConfirmMessage)
            {
                m_ConfirmMessage.text = I18N.Format(bankPurchaseDef.confirmLocaId, bankPurchaseDef.effectValue1);
            }

            if (m_CurrencyIcon)
            {
                // Product types not listed here leave the icon's active state and sprite as they
                // were.
                switch (bankPurchaseDef.productType)
                {
                    case (int)LorriTra.Store.StoreItemType.SC:
                        m_CurrencyIcon.gameObject.SetActive(true);
                        m_CurrencyIcon.sprite = m_SCImage;
                        break;
                    case (int)LorriTra.Store.StoreItemType.HC:
                        m_CurrencyIcon.gameObject.SetActive(true);
                        m_CurrencyIcon.sprite = m_HCImage;
                        break;
                    case (int)LorriTra.Store.StoreItemType.SP:
                        m_CurrencyIcon.gameObject.SetActive(false);
                        break;
                    case (int)LorriTra.Store.StoreItemType.EnergyReload:
                        m_CurrencyIcon.gameObject.SetActive(false);
                        break;
                }
            }

            // Fetch and display player energy bar
            if (m_PlayerProfileViews != null && LorriTra.Game.gameState != null && LorriTra.Game.gameState.players != null && LorriTra.Game.gameState.players.firstPlayer != null)
            {
                LorriTra.UIHelpers.SetViewValue(m_PlayerProfileViews, LorriTra.Game.gameState.players.firstPlayer._source);
            }

            // Display the amount of bar to preview
            if (m_BarView && this.value.Contains("ENERGY_DRINK"))
            {
                m_BarView.energyPreviewOffset = GameConfiguration.energyConfiguration.energyGainedPerEnergyDrink;
            }

            // Audio buttons
            if (m_ButtonBuy != null && m_ButtonQuit != null && GetComponent<BaseAnimatorAppFlowView>() != null) {
                if (bankPurchaseDef.productId.Contains("TRADE"))
                {
                    Audio.Play("ID_AUDIO_POPUP_TRADE_SC_APPEARS");
                    GetComponent<BaseAnimatorAppFlowView>().m_SoundDisappears = "ID_AUDIO_POPUP_TRADE_SC_DISAPPEARS";
                    m_ButtonBuy.sfxClicId = "ID_AUDIO_POPUP_TRADE_SC_CLICK_BUY";
                    m_ButtonQuit.sfxClicId = "ID_AUDIO_POPUP_TRADE_SC_CLICK_CROSS";
                }
                else if (bankPurchaseDef.productId.Contains("ID_ENERGY_MATCH_3"))
                {
                    Audio.Play("ID_AUDIO_POPUP_3_MATCHES_APPEARS");
                    GetComponent<BaseAnimatorAppFlowView>().m_SoundDisappears = "ID_AUDIO_POPUP_3_MATCHES_DISAPEARS";
                    m_ButtonBuy.sfxClicId = "ID_AUDIO_POPUP_3_MATCHES_CLICK_BUY";
                    m_ButtonQuit.sfxClicId = "ID_AUDIO_POPUP_3_MATCHES_CLICK_CROSS";
                }
                else if (bankPurchaseDef.productId.Contains("ID_ENERGY_MATCH_10"))
                {
                    Audio.Play("ID_AUDIO_POPUP_10_MATCHES_APPEARS");
                    GetComponent<BaseAnimatorAppFlowView>().m_SoundDisappears = "ID_AUDIO_POPUP_10_MATCHES_DISAPEARS";
                    m_ButtonBuy.sfxClicId = "ID_AUDIO_POPUP_10_MATCHES_CLICK_BUY";
                    m_ButtonQuit.sfxClicId = "ID_AUDIO_POPUP_10_MATCHES_CLICK_CROSS";
                }
                else if (bankPurchaseDef.productId.Contains("DRINK"))
                {
                    Audio.Play("ID_AUDIO_SFX_BANK_ENERGY_POPUP_APPEARS");
                    GetComponent<BaseAnimatorAppFlowView>().m_SoundDisappears = "ID_AUDIO_SFX_BANK_ENERGY_POPUP_DISAPPEARS";
                    m_ButtonBuy.sfxClicId = "ID_AUDIO_SFX_BANK_ENERGY_BUY_CLICKED";
                    m_ButtonQuit.sfxClicId = "ID_AUDIO_SFX_BANK_ENERGY_POPUP_CLICK_CROSS";
                }
                else
                {
                    // Unmatched products get empty sound ids, so sounds assigned for a previous
                    // product are not kept.
                    GetComponent<BaseAnimatorAppFlowView>().m_SoundDisappears = string.Empty;
                    m_ButtonBuy.sfxClicId = string.Empty;
                    m_ButtonQuit.sfxClicId = string.Empty;
                }
            }

            // Both bonus texts are filled for any product whenever their target exists, from
            // effectValue1 and effectValue2 respectively.
            if (m_SponsorShipBonus != null) // Display SponsorShip Bonus
            {
                m_SponsorShipBonus.text = I18N.Format("ID_BANK_SPECIAL_AGENT_DETAILS_BONUS_1_VALUE", bankPurchaseDef.effectValue1);
            }

            if (m_TennisClubBonus != null) // Display TennisClub Bonus
            {
                m_TennisClubBonus.text = I18N.Format("ID_BANK_SPECIAL_AGENT_DETAILS_BONUS_2_VALUE", bankPurchaseDef.effectValue2);
            }
        }

        public void DisplayNotEnoughSCIfNeeded()
        {
        }

        public void OnEnergyItemBuyButtonClicked()
        {
            // Broadcasts the purchase key through GlobalEvents; nothing is bought in this method
            // itself.
            GlobalEvents.PushEvent(GlobalEventsIds.GEVENT_ON_ENERGY_POPUP_ITEM_BOUGHT, this.value);
        }
    }
}
