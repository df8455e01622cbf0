/*
 * Connects the game's bank screen and its popups to an InAppManager and applies what each purchase
 * grants to the managed player profile. Initialize runs once: it hands the popups and four
 * callbacks to the InAppManager, and those callbacks turn store results into global events. A
 * purchase is checked by CanBuy, which may show a not-enough-currency or confirm popup or start
 * the store purchase at once, while DebitMoney and ApplyBankPurchaseEffect take the price and
 * grant the product. Catalog entries come from GameConfiguration.bankPurchases and are deep-cloned
 * before energy prices are swapped for rank-based ones. Restored and external purchases queue in
 * two public lists that are read and popped from the front.
 */
using System.Linq;
using LorriTra.DataModelView;
namespace LorriTra
{
	using LorriTra.DataModel;
	using System.Collections.Generic;
	using System;

	using UnityEngine;
	using UnityEngine.UI;
	using UnityEngine.EventSystems;
	using UnityEngine.Purchasing;
	using System.Globalization;

	using PlayerProfile = LorriTra.DataModelView.PlayerProfile;
	using StaffClass = LorriTra.DataModelView.StaffClass;
	using StaffInstance = LorriTra.DataModelView.StaffInstance;
	using ChestClass = LorriTra.DataModelView.ChestClass;
	using ChestInstance = LorriTra.DataModelView.ChestInstance;

	public class BankManager : MonoBehaviour
	{
		/// <summary>
		/// Set only by Initialize, so that a second call does not re-register the callbacks with
		/// the InAppManager.
		/// </summary>
		bool m_Initialized = false;
		
		public bool Initialized
		{
			get { return m_Initialized; }
		}
		
		static BankManager m_instance = null;
		/// <summary>
		/// Looks for the scene object on first access and caches it. If none exists it logs an
		/// error and returns null, and because the cache stays null the next access searches again.
		/// </summary>
		public static BankManager Instance
		{
			get
			{
				if (m_instance == null)
				{
                    m_instance = FindObjectOfType(typeof(BankManager)) as BankManager;
                    if (m_instance == null)
						Debug.LogError("BankManager> Cannot access BankManager, Not created yet.");
				}
				return m_instance;
			}
		}

		[SerializeField]
		BaseAnimatorAppFlowView m_BankMainPageBaseAnimator;

		[SerializeField]
		BankMainPage m_BankMainPage;
		
		[SerializeField]
		BankPopup m_BankPopUp;

		[SerializeField]
		BaseAnimatorAppFlowView m_BankIAPErrorPopup;

		[SerializeField]
		BaseAnimatorAppFlowView m_BankNotEnoughSCPopup;

		[SerializeField]
		BaseAnimatorAppFlowView m_BankConfirmBuyPopup;

		[SerializeField]
		BaseAnimatorAppFlowView m_BankConfirmBuyEnergyPopup;

		[SerializeField]
		BaseAnimatorAppFlowView m_BankConfirmCoach;

		[SerializeField]
		BaseAnimatorAppFlowView m_BankConfirmAgent;

		[SerializeField]
		BaseAnimatorAppFlowView m_BankConfirmUnlimitedChests;

		[SerializeField]
		BaseAnimatorAppFlowView m_BankConfirmChestInBank;

		[SerializeField]
		BaseAnimatorAppFlowView m_BankOpenChest;

		public GameObject m_BankMainPageObject{
			get{
				return m_BankMainPage == null ? null : m_BankMainPage.gameObject;
			}
		}

		[SerializeField]
		InAppManager m_InAppManager;

		public InAppManager InAppManager
		{
			get { return m_InAppManager; }
		}

        public List<String> m_RestoredProducts = new List<String>();
        public List<String> m_ExternalProducts = new List<String>();

		/// <summary>
		/// Analytics name of the screen that last opened the bank, written by BankScreenDisplayed
		/// and read by CanBuy when it reports a store purchase start; it keeps its old value when
		/// BankScreenDisplayed finds no game state.
		/// </summary>
		public static string m_BankScreenTriggerSourceName;

		internal enum BankProductType
		{
			/// <summary>
			/// Compared against the int productType of a definition. The two negative values mark
			/// items priced in soft or hard currency, which CanPlayerBuy, CanBuy and DebitMoney
			/// check against the inventory; the two IAP values skip those checks.
			/// </summary>
			BankSC = -2,
			BankHC = -1,
			ConsumableIAP = 0,
			NonConsumableIAP = 1,
		}

		public enum BankTriggerSourceType // must match AppFlow.g.cs BankTriggerSource //
		{
			None,
			Header,
			Footer,
		}
		
		public enum SportAgentBonus  // must match AppFlow.g.cs UISportAgentDisplayView::SportAgentState //
		{
			DailyReward,
			TennisClub,
		}

		/// <summary>
		/// Hides every bank view and popup that is active when the scene starts, so that none shows
		/// until a Show call. The m_BankPopUp wait popup is not touched here.
		/// </summary>
		public void Start()
		{
			if( m_BankMainPageBaseAnimator.gameObject.activeSelf )
				m_BankMainPageBaseAnimator.gameObject.SetActive( false );
			
			if( m_BankNotEnoughSCPopup.gameObject.activeSelf )
				m_BankNotEnoughSCPopup.gameObject.SetActive( false );

			if( m_BankConfirmBuyPopup.gameObject.activeSelf )
				m_BankConfirmBuyPopup.gameObject.SetActive( false );

			if( m_BankConfirmBuyEnergyPopup.gameObject.activeSelf )
				m_BankConfirmBuyEnergyPopup.gameObject.SetActive( false );

			if( m_BankIAPErrorPopup.gameObject.activeSelf )
				m_BankIAPErrorPopup.gameObject.SetActive( false );

			if( m_BankConfirmCoach.gameObject.activeSelf )
				m_BankConfirmCoach.gameObject.SetActive( false );

			if( m_BankConfirmAgent.gameObject.activeSelf )
				m_BankConfirmAgent.gameObject.SetActive( false );

			if( m_BankConfirmUnlimitedChests.gameObject.activeSelf )
				m_BankConfirmUnlimitedChests.gameObject.SetActive( false );

			if( m_BankConfirmChestInBank.gameObject.activeSelf )
				m_BankConfirmChestInBank.gameObject.SetActive( false );
			
			if( m_BankOpenChest.gameObject.activeSelf )
				m_BankOpenChest.gameObject.SetActive( false );
		}
		
		public void Initialize()
		{
			// Guards the whole body so that the InAppManager is set up only once per BankManager.
			if( m_Initialized == false )
			{
				// The force-consume flag is one-shot: it is read, cleared and saved before the
				// InAppManager gets it, so the next launch sees false unless something sets it
				// again. With no game state the flag stays false.
				bool forceConsume = false;
				if( Game.isAvailable && Game.currentGameState != null)
				{
					forceConsume = Game.currentGameState.forceConsumeIapNextLaunch;
					Game.currentGameState.forceConsumeIapNextLaunch = false;
					Game.SaveGameState();
				}

				// OnPurchaseComplete, OnInAppPurchaseInitialized and OnExternalPurchaseComplete
				// are handed over here; the InAppManager calls them back and they only push global
				// events.
				m_InAppManager.Initialize(m_BankPopUp, m_BankIAPErrorPopup, OnPurchaseComplete, OnInAppPurchaseInitialized, OnExternalPurchaseComplete, forceConsume);

				m_Initialized = true;
				LogManager.DebugLog("BankManager> INITIALIZE", "Bank");
			}
		}

		// USED IN SPECIAL OFFER STATE //
		public void ShowImmediately(int category)
		{
			// Same sequence as Show, but it centers the page on the category with
			// CenterImmediatlyToItem instead of CenterToCategory and also hides the black filter.
			m_InAppManager.InitializePurchasing(false);
			if (m_BankMainPage != null)
			{
				m_BankMainPage.Initialize();
			}

			m_BankMainPageBaseAnimator.Show();
			m_BankMainPage.CenterImmediatlyToItem(category);

			Audio.Play("ID_AUDIO_SFX_BANK_APPEARS");
			BlackScreenManager.Instance.HideBlackFilter();
		}

		/// <summary>
		/// Re-runs purchasing setup on each open before rebuilding the page, then shows the page
		/// and scrolls it to the given category.
		/// </summary>
		public void Show(int category)
		{
			m_InAppManager.InitializePurchasing(false);
			if (m_BankMainPage != null)
			{
				m_BankMainPage.Initialize();
			}

			m_BankMainPageBaseAnimator.Show();
			m_BankMainPage.CenterToCategory(category);

			Audio.Play("ID_AUDIO_SFX_BANK_APPEARS");
		}

		/// <summary>
		/// Calls RefreshAfterAdsUnit before Initialize and then shows the page again, without
		/// changing which category is centered.
		/// </summary>
		public void RefreshBankMainPage()
		{
			m_InAppManager.InitializePurchasing(false);
			if (m_BankMainPage != null)
			{
				m_BankMainPage.RefreshAfterAdsUnit();
				m_BankMainPage.Initialize();
			}

			m_BankMainPageBaseAnimator.Show();

			Audio.Play("ID_AUDIO_SFX_BANK_APPEARS");
		}

		/// <summary>
		/// Besides the dismiss animation and sound, it pushes GEVENT_BANK_DISMISSED with false so
		/// other listeners can react to the bank closing.
		/// </summary>
		public void Dismiss()
		{
			m_BankMainPageBaseAnimator.DismissView();
			Audio.Play("ID_AUDIO_SFX_BANK_DISAPPEARS");

            GlobalEvents.PushEvent(GlobalEventsIds.GEVENT_BANK_DISMISSED, false);
		}

		public void DismissEnergyPopUp()
		{
			m_BankConfirmBuyEnergyPopup.DismissView();
		}

		#region BankScreen - Trigger //
		/// <summary>
		/// Records the analytics trigger before showing, so m_BankScreenTriggerSourceName is
		/// already set when any purchase made on this page reports its start.
		/// </summary>
		public static void OpenBank(int category, BankTriggerSourceType triggerSource = BankTriggerSourceType.None)
		{
			BankScreenDisplayed(triggerSource); 
			Instance.Show(category);
		}
		public static void OpenBankInstant(int category, BankTriggerSourceType triggerSource = BankTriggerSourceType.None)
		{
			BankScreenDisplayed(triggerSource);
			Instance.ShowImmediately(category);
		}

		/// <summary>
		/// Builds the analytics name from the current screen name plus a suffix for the trigger.
		/// For example a screen named X opened from the Header becomes "X Header", and with None it
		/// stays "X". It does nothing when Game.gameState is null.
		/// </summary>
		public static void BankScreenDisplayed(BankTriggerSourceType triggerSource = BankTriggerSourceType.None)
		{
			if(Game.gameState != null)
			{
				string screenName = Game.gameState.screenName.ToString();
				if(triggerSource == BankTriggerSourceType.Header)
				{
					screenName += " Header";
				}else if(triggerSource == BankTriggerSourceType.Footer)
				{
					screenName += " Footer";
				}
				LogManager.DebugLog("BankScreenDisplayed> " + screenName, "Bank");
				AppAnalytics.bankScreenDisplayed(screenName);
				m_BankScreenTriggerSourceName = screenName;
			}
		}
		#endregion

		/// <summary>
		/// Shows m_BankPopUp with the localized wait message, the Wait icon, and empty title and
		/// extra text.
		/// </summary>
		public void DisplayPopUpWait()
		{
			m_BankPopUp.DisplayBankPopup(string.Empty, I18N.GetFormat("ID_BANK_MESSAGE_IAP_WAIT"), false, false, BankPopup.IconState.Wait, string.Empty);
		}



		/// <summary>
		/// Store callbacks: each one only forwards the product id or result as a global event, so
		/// what the purchase grants is decided by the listeners of those events.
		/// </summary>
		private void OnPurchaseComplete(String purchasedProductId)
		{
			GlobalEvents.PushEvent(GlobalEventsIds.GEVENT_PURCHASE_COMPLETE, purchasedProductId);
		}

        private void OnExternalPurchaseComplete(String purchasedProductId)
        {
            GlobalEvents.PushEvent(GlobalEventsIds.GEVENT_EXTERNAL_PURCHASE_COMPLETE, purchasedProductId);
        }

		/// <summary>
		/// Pushes the initialized event only on success, but hides the bank wait popup in both
		/// cases.
		/// </summary>
		private void OnInAppPurchaseInitialized(bool success)
		{
			if (success == true)
			{
				GlobalEvents.PushEvent(GlobalEventsIds.GEVENT_IN_APP_PURCHASE_INITIALIZED, this);
			}

			m_BankPopUp.Hide();
		}

		public void RestorePurchases()
		{
            m_InAppManager.RestorePurchases();
		}

		#region Purchase Handling - BankDefinition
        /// <summary>
        /// Linear search of the catalog by productId. The first match is deep-cloned with
        /// ProtoSerializer so the price change below never edits the shared catalog entry. It
        /// returns null when nothing matches, and it logs only when the id is not empty.
        /// </summary>
        public LorriTra.DataModel.BankPurchasesDefinition GetBankPurchaseDefinition(String productId)
		{
            if (GameConfiguration.bankPurchases != null)
			{
                foreach (LorriTra.DataModel.BankPurchasesDefinition bankItem in GameConfiguration.bankPurchases)
				{
					if (bankItem.productId == productId)
					{
                        LorriTra.DataModel.BankPurchasesDefinition productDefinition = bankItem;

						// Duplicate so we keep Catalog definitions intact //
						ProtoSerializer serializer = new ProtoSerializer();

                        LorriTra.DataModel.BankPurchasesDefinition duplicatedBankItem = serializer.DeepClone(productDefinition) as LorriTra.DataModel.BankPurchasesDefinition;

						// Only the three energy product ids get a rank-based price here; every
						// other clone keeps the catalog productPrice.
						duplicatedBankItem.productPrice = BankManager.GetPriceFromDefinitionAndRank(duplicatedBankItem);

						return duplicatedBankItem;
					}
				}
			}

			if (productId != string.Empty)
				Debug.LogError("Cant find " + productId);

			return null;
		}

        public string FindProductByTypeAndValue(EffectTypes bankType, string value)
        {
            if (GameConfiguration.bankPurchases != null)
            {
                foreach (BankPurchasesDefinition bankItem in GameConfiguration.bankPurchases)
                {
                    // Matches only Extra-category items whose effect and first string value
                    // both equal the inputs; the first match wins. Returns null when none match.
                    if (bankItem.effectType == bankType && bankItem.effectStringValue1 == value && bankItem.bankCategory == (int)BankCategories.Extra)
                    {
                        return bankItem.productId;
                    }
                }
            }

            return null;
        }
		#endregion

		/// <summary>
		/// Debits the chest's currency and then credits a chest whose id is resolved from the chest
		/// id and the player's rank. If the balance is too low, or the currency is neither SC nor
		/// HC, nothing is debited or credited and no popup is shown;
		/// CanBuyChestAndDisplayNotEnoughXPopups is the variant that shows popups.
		/// </summary>
		public void BuyChestInBank(ChestCostContainer chestCost, PlayerProfile playerProfile)
		{			
			if (chestCost == null)
			{
				Debug.LogError("Problem " + chestCost);
				return;
			}
			switch(chestCost.currency)
			{
				case EffectTypes.SC:
				if(playerProfile.inventory.softCurrency >= chestCost.currencyValue)
				{
					playerProfile.inventory.DebitSC(chestCost.currencyValue);
					CreditChest(GameConfiguration.economicsConfigurationObject.GetChestIDAfterRank(chestCost.idChest, Game.currentGameState.playerProfileDB.player.gameplay.rank));
				}
				break;
				case EffectTypes.HC:
				if(playerProfile.inventory.hardCurrency >= chestCost.currencyValue)
				{
					playerProfile.inventory.DebitHC(chestCost.currencyValue);
					CreditChest(GameConfiguration.economicsConfigurationObject.GetChestIDAfterRank(chestCost.idChest, Game.currentGameState.playerProfileDB.player.gameplay.rank));	
				}
				break;
				default:
				Debug.LogError("Problem currenccy " + chestCost.currency);
				break;
			}
		}

		/// <summary>
		/// Returns true only when the chest costs SC or HC and the balance covers it. A shortfall
		/// opens the matching not-enough popup tagged with ChestInBankConfirmPopup, and any other
		/// currency logs an error and returns false.
		/// </summary>
		public bool CanBuyChestAndDisplayNotEnoughXPopups(ChestCostContainer chestCost, PlayerProfile playerProfile)
		{
			if (chestCost == null)
			{
				return false;
			}

			switch(chestCost.currency)
			{
				case EffectTypes.SC:
					if(playerProfile.inventory.softCurrency < chestCost.currencyValue)
					{
						ShowNoSCPopup(AppAnalytics.ScreenName.ChestInBankConfirmPopup);
						return false;
					}
				break;
				case EffectTypes.HC:
					if(playerProfile.inventory.hardCurrency < chestCost.currencyValue)
					{
						ShowNoHCPopup(AppAnalytics.ScreenName.ChestInBankConfirmPopup);
						return false;
					}	
				break;
				default:
					Debug.LogError("Problem currenccy " + chestCost.currency);
					return false;
			}
			return true;
		}

		/// <summary>
		/// A special offer that SpecialOfferManager no longer reports as available is dropped
		/// silently. Otherwise the Android store id, or an empty string for a null definition, is
		/// passed to the InAppManager.
		/// </summary>
		public void BuyProduct(LorriTra.DataModel.BankPurchasesDefinition itemDefinition)
		{
			if (itemDefinition != null && itemDefinition.effectType == EffectTypes.SPECIAL_OFFER_EFFECT)
			{
				if (SpecialOfferManager.Instance.IsSpecialOfferAvailable(itemDefinition.productId) == false)
				{
					return;
				}
			}

			string currentItemValue = GetStoreId(itemDefinition);
			m_InAppManager.BuyProductID(currentItemValue);
		}

		#region Confirm Pop up for bank spend

		/// <summary>
		/// The disappear sound must be set on the animator before Show so that closing plays the SC
		/// variant. The trigger source is set only if the GenericPopUpDisplayView component exists,
		/// but the final line reads that component without checking it.
		/// </summary>
		public void ShowNoSCPopup(AppAnalytics.ScreenName screenTriggerSource = AppAnalytics.ScreenName.NotEnoughSCPopup)
		{
			Audio.Play("ID_AUDIO_SFX_BANK_NO_SC_APPEARS");
			( m_BankNotEnoughSCPopup.GetComponent<BaseAnimatorAppFlowView>() ).m_SoundDisappears = "ID_AUDIO_SFX_BANK_NO_SC_DISAPPEARS";
			m_BankNotEnoughSCPopup.Show();	


			if( m_BankNotEnoughSCPopup.GetComponent<LorriTra.DataModelView.GenericPopUpDisplayView>() != null )
				m_BankNotEnoughSCPopup.GetComponent<LorriTra.DataModelView.GenericPopUpDisplayView>().m_ScreenTriggerSource = screenTriggerSource;

			
			m_BankNotEnoughSCPopup.GetComponent<LorriTra.DataModelView.GenericPopUpDisplayView>().transform.SetViewValue( LorriTra.DataModelView.GenericPopUpAnimationState.DisplayNoSC );
		}

		/// <summary>
		/// Uses the same popup object as ShowNoSCPopup; only the disappear sound, the trigger
		/// source and the DisplayNoHC view state make it the hard-currency version.
		/// </summary>
		public void ShowNoHCPopup(AppAnalytics.ScreenName screenTriggerSource = AppAnalytics.ScreenName.NotEnoughHCPopup)
		{
			Audio.Play("ID_AUDIO_SFX_BANK_NO_HC_APPEARS");
			( m_BankNotEnoughSCPopup.GetComponent<BaseAnimatorAppFlowView>() ).m_SoundDisappears = "ID_AUDIO_SFX_BANK_NO_HC_DISAPPEARS";
			m_BankNotEnoughSCPopup.Show();	

			if( m_BankNotEnoughSCPopup.GetComponent<LorriTra.DataModelView.GenericPopUpDisplayView>() != null )
				m_BankNotEnoughSCPopup.GetComponent<LorriTra.DataModelView.GenericPopUpDisplayView>().m_ScreenTriggerSource = screenTriggerSource;

			m_BankNotEnoughSCPopup.GetComponent<LorriTra.DataModelView.GenericPopUpDisplayView>().transform.SetViewValue(LorriTra.DataModelView.GenericPopUpAnimationState.DisplayNoHC);
		}

		/// <summary>
		/// The chest and campaign are given to the displayer before Show so the popup opens with
		/// that content.
		/// </summary>
		public void ShowConfirmPopupBuyChest(NormalChestInfosContainer chestInBank, string campaignID)
		{
			m_BankConfirmChestInBank.GetComponent<ChestInBankItemDisplayer>().SetChest(chestInBank, campaignID);
			m_BankConfirmChestInBank.Show();//Show
		}

		/// <summary>
		/// Chooses the popup by category and product. Extra-category items branch on effect type,
		/// products whose id contains "ENERGY" get the energy popup unless basicPopup is set, and
		/// everything else gets the generic confirm popup with the product id.
		/// </summary>
		private void ShowConfirmPopup(LorriTra.DataModel.BankPurchasesDefinition definition, bool basicPopup)
		{
			// ONLY FOR BANK PAGE!
			if (definition.bankCategory == (int)BankCategories.Extra)
			{
				// In spite of its name, this value is sent to the popups as CanBuy: it starts true
				// and becomes false only when the profile already owns the non-consumable product.
				bool hasTheItem = true;
				PlayerProfile currentPlayerProfile = PlayerHelpers.GetManagedPlayerProfile();

				switch (definition.effectType)
				{
				case EffectTypes.SPECIAL_COACH:
					LogManager.DebugLog("BankManager> Confirm Pop up for coach", "Bank");
					// The coach popup opens only if the staff class in effectStringValue1
					// resolves, but the promotion analytics event is sent either way.
					StaffClass iapCoach = StaffClass.GetById(definition.effectStringValue1);
					if (iapCoach != null)
					{
						m_BankConfirmCoach.Show();
						m_BankConfirmCoach.transform.SetViewValue(definition.productId);
						m_BankConfirmCoach.transform.SetViewValue(iapCoach);
						m_BankConfirmCoach.transform.SetViewValue(iapCoach._source);
						m_BankConfirmCoach.transform.SetViewValue(true); // CanBuy //
					}
					AppAnalytics.iapPromotionPurchaseConfirmPopupDisplayed("Bank");
					break;

				case EffectTypes.UNLIMITED_CHESTS:
					LogManager.DebugLog("BankManager> Confirm Pop up for chests", "Bank");
					m_BankConfirmUnlimitedChests.Show();
					m_BankConfirmUnlimitedChests.transform.SetViewValue(definition.productId);

					if (currentPlayerProfile != null)
					{
						hasTheItem = !currentPlayerProfile.inventory.PossessNonConsumableIap(definition.productId);
					}

					m_BankConfirmUnlimitedChests.transform.SetViewValue(hasTheItem); // CanBuy //
					AppAnalytics.iapPromotionPurchaseConfirmPopupDisplayed("Bank");
					break;
				case EffectTypes.SPORT_AGENT:
					LogManager.DebugLog("BankManager> Confirm Pop up for sport agent", "Bank");
					m_BankConfirmAgent.Show();
					m_BankConfirmAgent.transform.SetViewValue(definition.productId);

					if (currentPlayerProfile != null)
					{
						hasTheItem = !currentPlayerProfile.inventory.PossessNonConsumableIap(definition.productId);
					}

					m_BankConfirmAgent.transform.SetViewValue(hasTheItem);
					AppAnalytics.iapPromotionPurchaseConfirmPopupDisplayed("Bank");
					break;
				default:
					break;
				}
			}
			else if (definition.productId.Contains ("ENERGY") && basicPopup == false)
			{
				m_BankConfirmBuyEnergyPopup.Show();
				m_BankConfirmBuyEnergyPopup.transform.SetViewValue(definition.productId);
			}
			else
			{
				m_BankConfirmBuyPopup.Show();
				m_BankConfirmBuyPopup.transform.SetViewValue(definition.productId);
			}
		}

		#endregion

		/// <summary>
		/// Collects the player's state for the energy-reload analytics event. Career level, rank,
		/// energy rounded down, currencies, season, week and playing time are read before the drink
		/// is credited, because ApplyBankPurchaseEffect calls this before buyEnergyDrink.
		/// </summary>
		private void SendEnergyReloadPurchased(LorriTra.DataModel.BankPurchasesDefinition definition)
		{
            PlayerProfile currentPlayerProfile = PlayerHelpers.GetManagedPlayerProfile();
            if (currentPlayerProfile != null)
            {
                int careerLevel = currentPlayerProfile.inventory.experienceLevel;
                int rank = currentPlayerProfile.gameplay.rank;
				float level = AppAnalytics.GetTennisLevelAnalytics();
                int energyBeforeDrink = (int)Mathf.FloorToInt(currentPlayerProfile.inventory.energy);
                int scBeforePurchase = currentPlayerProfile.inventory.softCurrency;
                int hcBeforePurchase = currentPlayerProfile.inventory.hardCurrency;
                
                switch (definition.productType)
                {
                    // For SC or HC products the price is added back to the current balance. The
                    // reported before-purchase figure is therefore the balance plus the price, and
                    // it matches the real pre-purchase balance only if the debit has already run.
                    case (int)BankProductType.BankSC:
                        scBeforePurchase += definition.productPrice;
                        break;
                    case (int)BankProductType.BankHC:
                        hcBeforePurchase += definition.productPrice;
                        break;
                    case (int)BankProductType.ConsumableIAP:

                        break;
                    case (int)BankProductType.NonConsumableIAP:

                        break;
                }

                int currentSeason = Game.currentGameState.currentSeason;
                int currentWeek = Game.currentGameState.currentWeek;
                int hourPlayingTime = PlayerHelpers.GetTotalTimePlayedInHours();
                int daysPlayingTime = PlayerHelpers.GetCalendarTimePlayedInDays();
                
                int energyDrinkLeft = currentPlayerProfile._source.inventory.energyDrinkCount;
				

                // Match details come from a SimulationRunner found by tag. Without one, the set
                // number stays -1 and the score stays "N/A".
                GameObject seachForSimObject = GameObject.FindGameObjectWithTag("SimulationRunner");
                LorriTra.Tennis.SimulationRunner sim = null;
                int playingSetNumberReached = -1;
				string gameScore = "N/A";
             
                if (seachForSimObject)
                {
                    sim = seachForSimObject.GetComponent<LorriTra.Tennis.SimulationRunner>();
                    if (sim != null)
                    {
                        playingSetNumberReached = PlayerHelpers.GetScoreFromStepLog(sim.mLogs);
						gameScore = PlayerHelpers.GetLeadingFromStepLog( sim.mLogs, sim.GetPlayerIndexByType(LorriTra.DataModel.ProfileType.PLAYABLE), sim.GetPlayerIndexByType(LorriTra.DataModel.ProfileType.NONPLAYABLE));
                    }
                }

				AppAnalytics.EnergyReloadPurchased(Game.gameState.screenName.ToString(), energyDrinkLeft, careerLevel, rank, level, energyBeforeDrink, scBeforePurchase, hcBeforePurchase, playingSetNumberReached, gameScore, currentSeason, currentWeek, hourPlayingTime, daysPlayingTime);
            }
        }

		/// <summary>
		/// Checks affordability without showing any popup. It returns false for null inputs or a
		/// soft or hard currency price above the balance, and true for any IAP type. For example,
		/// 40 soft currency against a price of 50 gives false.
		/// </summary>
		public bool CanPlayerBuy(LorriTra.DataModel.BankPurchasesDefinition definition, PlayerProfile playerProfile)
		{
			if( definition == null || playerProfile == null || playerProfile.inventory == null )
				return false;

			switch (definition.productType)
			{
				case (int)BankProductType.BankSC:
					if (playerProfile.inventory.softCurrency < definition.productPrice)
					{
						return false;
					}
					break;
				case (int)BankProductType.BankHC:
					if (playerProfile.inventory.hardCurrency < definition.productPrice)
					{
						return false;
					}
					break;
				case (int)BankProductType.ConsumableIAP:
					break;
				case (int)BankProductType.NonConsumableIAP:
					break;
			}

			return true;
		}

		/// <summary>
		/// Checks affordability and, unless finalBuy is set, continues the purchase flow. With
		/// finalBuy true it only checks, showing a not-enough popup if needed. Otherwise an
		/// affordable product either opens a confirm popup or, for Gold, SpecialOffer or
		/// discounted-HC items, logs analytics and starts the store purchase directly. The return
		/// value only reports affordability, not whether a purchase began.
		/// </summary>
		public bool CanBuy (LorriTra.DataModel.BankPurchasesDefinition definition, PlayerProfile playerProfile, bool finalBuy = false, bool basicPopup = false, bool isHCiscounted = false)
		{
			if (definition == null)
			{
				return false;
			}

			bool canBuy = true;
			// DISPLAY PLAYER NO CURRENCY POPUP IF NECESSARY //
			switch(definition.productType)
			{
			case (int)BankProductType.BankSC:
				if (playerProfile.inventory.softCurrency < definition.productPrice)
				{
					ShowNoSCPopup(GetBankScreenTriggerSource(definition.productId));
					canBuy = false;
				}
				break;
			case (int)BankProductType.BankHC:
				if (playerProfile.inventory.hardCurrency < definition.productPrice)
				{
					ShowNoHCPopup(GetBankScreenTriggerSource(definition.productId, true));
					canBuy = false;
				}
				break;
			case (int)BankProductType.ConsumableIAP:
				break;
			case (int)BankProductType.NonConsumableIAP:
				break;
			}
			// DISPLAY PLAYER IAP CONFIRM IF NECESSARY //
			if (canBuy == true && finalBuy == false)
			{
				// On the GetMoreEnergy screen, a definition flagged with confirmPopup 1 takes the
				// basic confirm popup before the category checks, so even Gold items there are not
				// bought directly.
				if (Game.gameState.screenName == AppAnalytics.ScreenName.GetMoreEnergyPopup && definition.confirmPopup == 1)
				{
					ShowConfirmPopup(definition, true);
				}
				else if (definition.bankCategory == (int)BankCategories.Gold ||
					definition.bankCategory == (int)BankCategories.SpecialOffer || isHCiscounted == true)
				{
					// The analytics block is skipped for a null profile, but BuyProduct below
					// still runs.
					if (playerProfile != null)
					{
						int careerLevel = playerProfile.inventory.experienceLevel;
						int rank = playerProfile.gameplay.rank;
						float level = AppAnalytics.GetTennisLevelAnalytics();
						int energyBeforeBuy = (int)Mathf.FloorToInt(playerProfile.inventory.energy);
						int scBeforePurchase = playerProfile.inventory.softCurrency;
						int hcBeforePurchase = playerProfile.inventory.hardCurrency;
						int currentSeason = Game.currentGameState.currentSeason;
						int currentWeek = Game.currentGameState.currentWeek;
						int hourPlayingTime = PlayerHelpers.GetTotalTimePlayedInHours();
						int daysPlayingTime = PlayerHelpers.GetCalendarTimePlayedInDays();

						string isoCurrencyCode = "Invalid";
						float price = 0f;
						// Store price and currency code come from the store product when it is
						// known; otherwise the price stays 0 and the code stays "Invalid".
						Product product = Instance.GetIAPProduct( GetStoreId(definition) );
						if (product != null)
						{
							price = (float)product.metadata.localizedPrice;
							isoCurrencyCode = product.metadata.isoCurrencyCode;
						}

				

                        string itemValue = string.Empty;
                        // Special offers report the layout's pack name, or an empty string when no
                        // layout exists, while other products report their localized title.
                        if(definition.bankCategory == (int)BankCategories.SpecialOffer)
                        {
                            LorriTra.DataModel.SpecialOfferLayoutConfig layout = (GameConfiguration.specialOfferLayoutObject != null) ? GameConfiguration.specialOfferLayoutObject.GetLayout(definition.productId) : null;
                            if (layout != null)
                            {
                                itemValue = layout.topNamePackID;
                            }
                        }
                        else
                        {
                            itemValue = I18N.GetFormat(definition.titleId);
                        }

                        int itemCount = definition.effectValue1;

                        LogManager.DebugLog("storePurchaseStarted> " + m_BankScreenTriggerSourceName, "Bank");

						string originalPackId = definition.productId;
						int discount = 0;
						// Maps a discounted pack back to its original id and discount. The loop
						// does not stop at the first hit, so if several entries share the pack id
						// the last one wins; with no match the original id is the product id
						// itself and the discount is 0.
						DiscountHC currentDiscount = DiscountBankManager.Instance.GetCurrentAppliableDiscountDefinition(true);
						if (currentDiscount != null) 
						{
							foreach(DiscountHC.Discount discountOffer in currentDiscount.item)
							{
								if(discountOffer.packNewID == definition.productId)
								{
									originalPackId = discountOffer.packOriginalID;
									discount = discountOffer.discount;
								}
							}
						}
                        
                        AppAnalytics.storePurchaseStarted(m_BankScreenTriggerSourceName, Game.gameState.screenName.ToString(), definition.productId, itemValue, itemCount, definition.productStorePrice, careerLevel, rank, level, energyBeforeBuy, scBeforePurchase, hcBeforePurchase, currentSeason, currentWeek, hourPlayingTime, daysPlayingTime, isoCurrencyCode, price, originalPackId, discount );
					}
					Instance.BuyProduct(definition);
				}
				else
				{
					// Products that are not bought directly reach the store only through their
					// confirm popup.
					ShowConfirmPopup(definition, basicPopup);
				}
			}
			return canBuy;
		}

		/// <summary>
		/// The three energy products always map to their own analytics screens, whatever isHC says.
		/// Any other id maps to the generic HC or SC not-enough screen, chosen by isHC.
		/// </summary>
		private AppAnalytics.ScreenName GetBankScreenTriggerSource(string itemValue, bool isHC = false)
		{
			switch(itemValue)
			{
				case "ID_ENERGY_MATCH_3":
					return AppAnalytics.ScreenName.NotEnoughHCPopupEnergyPopupMassage;
				case "ID_ENERGY_MATCH_10":
					return AppAnalytics.ScreenName.NotEnoughHCPopupEnergyPopupCryotherapy;
				case "ID_ENERGY_DRINK":
					return AppAnalytics.ScreenName.NotEnoughSCPopupEnergyPopup;
			}			

			if (isHC) 
			{
				return AppAnalytics.ScreenName.NotEnoughHCPopup;
			}
			return AppAnalytics.ScreenName.NotEnoughSCPopup;
		}

		/// <summary>
		/// Returns false if not enough money or error
		/// </summary>
		public bool DebitMoney(LorriTra.DataModel.BankPurchasesDefinition definition)
		{
			// The result is false for a missing profile, for both IAP types and for an unknown
			// product type; for SC and HC it is whatever the inventory debit returns.
			bool result = false;
			PlayerProfile playerProfile = PlayerHelpers.GetManagedPlayerProfile();

			if( playerProfile == null )
                return false;

            switch(definition.productType)
			{
				case (int)BankProductType.BankSC:
					result = playerProfile.inventory.DebitSC(definition.productPrice);
				break;
				case (int)BankProductType.BankHC:
					result = playerProfile.inventory.DebitHC(definition.productPrice);
				break;
				case (int)BankProductType.ConsumableIAP:
				break;
				case (int)BankProductType.NonConsumableIAP:
				break;
			}
			
			return result;
		}

		/// <summary>
		/// apply the definition's credit based on the effect type
		/// </summary>
		/// <param name="definition">Definition.</param>
		public void ApplyBankPurchaseEffect( LorriTra.DataModel.BankPurchasesDefinition definition )
        {
            // Grants the product by its effect type and then refreshes the bank header and item
            // information. A null definition or profile returns before the refresh.
            PlayerProfile currentPlayerProfile = PlayerHelpers.GetManagedPlayerProfile();
			if (definition == null)
			{
				return;
			}
			if (currentPlayerProfile == null)
			{
				return;
			}
			// HC, SC and unlimited energy save the game state right away; the other cases either
			// leave saving to their helpers or do not save here.
			switch(definition.effectType)
			{
				case EffectTypes.HC: // HC //
					currentPlayerProfile.inventory.CreditHC(definition.effectValue1);
				    Game.SaveGameState();
				break;
				case EffectTypes.SC: // SC //
					currentPlayerProfile.inventory.CreditSC(definition.effectValue1);
				    Game.SaveGameState();
				break;
				case EffectTypes.UNLIMITED_ENERGY:
					// Unlimited energy also refills energy to the configured base value after
					// adding the match count in effectValue1.
					currentPlayerProfile.inventory.CreditUnlimitedEnergyMatch(definition.effectValue1);
                    currentPlayerProfile.inventory.SendAnalyticsUnlimitedEnergyBought(definition.effectValue1, definition);
					currentPlayerProfile.inventory.CreditEnergy(GameConfiguration.energyConfiguration.baseEnergy);
				    Game.SaveGameState();
				    break;
				case EffectTypes.ENERGY_DRINK:
					// The analytics call comes before the drink is credited so its snapshot shows
					// the inventory before the purchase.
					SendEnergyReloadPurchased(definition);
					currentPlayerProfile.inventory.buyEnergyDrink(definition.effectValue1);
				break;
				case EffectTypes.SPECIAL_OFFER_EFFECT:
					SaveListSpecialOffersBought(definition);
					// The pack contents are found by matching offerUniqueID to the product id. If
					// none matches, the list stays empty and SetPackEffect grants nothing but
					// still saves.
					List<LorriTra.DataModel.SpecialOffer.SpecialOfferItem> list = new List<LorriTra.DataModel.SpecialOffer.SpecialOfferItem>();
					for (int i = 0; i < GameConfiguration.specialOfferObject.definitions.Length; i++)
					{
						if ( GameConfiguration.specialOfferObject.definitions[i].offerUniqueID == definition.productId)
						{
							list = GameConfiguration.specialOfferObject.definitions[i].item;
							break;
						}
					}
					SetPackEffect( list );
				break;
				case EffectTypes.SPECIAL_COACH:
				case EffectTypes.UNLIMITED_CHESTS:
				case EffectTypes.SPORT_AGENT:
					// These three effects are non-consumable: only the product id is recorded, and
					// GetSportAgentBonus, GetUnlimitedChestIds and ApplySpecialCoach read the
					// effect later.
					currentPlayerProfile.inventory.CreditNonConsumableIap(definition.productId);
					break;
				default:
					LogManager.DebugLog("ApplyBankPurchaseEffect> Effect Not handled : " + definition.effectType, "Bank");
				    break;
			}

            RefreshHeaderInformations();
		}

		/// <summary>
		/// increment the number of times the special offer was bought in the gamestate
		/// </summary>
		/// <param name="definition">Definition.</param>
		private void SaveListSpecialOffersBought(LorriTra.DataModel.BankPurchasesDefinition definition)
		{
			// The purchase counter goes up only when the offer resolves and its full id is already
			// a key in SpecialOffers; otherwise nothing is counted or saved.
			if (definition == null)
			{
				return;
			}
			
			LorriTra.DataModel.SpecialOffer so = SpecialOfferManager.Instance.GetSpecialOffer( definition.productId );
			if( so != null)
			{
				string offerId = SpecialOfferManager.Instance.GetFullSpecialOfferId(so);
				if (SpecialOfferManager.Instance.SpecialOffers.ContainsKey(offerId) == true)
				{
					SpecialOfferManager.Instance.SpecialOffers[offerId].numberTimeBought++;
					Game.SaveGameState();
				}
			}
		}

		/// <summary>
		/// Grants each item of a pack in list order and saves once after the loop. Item types
		/// without a case are skipped.
		/// </summary>
		private void SetPackEffect(List<LorriTra.DataModel.SpecialOffer.SpecialOfferItem> items)
		{
			PlayerProfile currentPlayerProfile = PlayerHelpers.GetManagedPlayerProfile();
			if (currentPlayerProfile == null)
			{
				return;
			}
			foreach(LorriTra.DataModel.SpecialOffer.SpecialOfferItem so in items)
			{
				switch(so.typeItem)
				{
					case EffectTypes.ENERGY_DRINK:
					currentPlayerProfile.inventory.buyEnergyDrink(so.amount);
					break;
					case EffectTypes.UNLIMITED_ENERGY:
					currentPlayerProfile.inventory.CreditUnlimitedEnergyMatch(so.nbMatches);
					currentPlayerProfile.inventory.CreditEnergy(GameConfiguration.energyConfiguration.baseEnergy);
					break;
					case EffectTypes.HC:
					currentPlayerProfile.inventory.CreditHC(so.amount);
					break;
					case EffectTypes.SC:
					currentPlayerProfile.inventory.CreditSC(so.amount);
					break;
					case EffectTypes.CHEST:
						string iconValue = so.icon;
                        // Pack chests are resolved from chestSpecialID and the player's rank, and
                        // they carry the item's icon as the chest icon override.
                        CreditChest(GameConfiguration.economicsConfigurationObject.GetChestIDAfterRank(so.chestSpecialID, Game.currentGameState.playerProfileDB.player.gameplay.rank), false, iconValue);
					break;
				}
			}
			Game.SaveGameState();
		}

		/// <summary>
		/// Does nothing when the chest id does not resolve. Otherwise the new chest's _source is
		/// added to the raw inventory list and InitializeChests is then called on the wrapped
		/// inventory.
		/// </summary>
		public void CreditChest( string chestID, bool overridingSeeds = false, string chestIconOverride = null  )
		{
			ChestClass chestClass = ChestClass.GetById( chestID );
			if (chestClass != null)
			{
                ChestInstance theChest = new ChestInstance( chestClass, true, chestIconOverride);
				PlayerHelpers.GetManagedPlayerProfile()._source.inventory.availableChests.Add( theChest._source );
				PlayerHelpers.GetManagedPlayerProfile().inventory.InitializeChests();
			}	
		}

		/// <summary>
		/// Reads m_BankMainPage without a null check, so every ApplyBankPurchaseEffect that reaches
		/// its end expects the page to be assigned.
		/// </summary>
		public void RefreshHeaderInformations()
		{
			m_BankMainPage.RefreshHeaderInformations();
			m_BankMainPage.RefreshItemInformations();
		}

		#region InAppManager 

		/// <summary>
		/// get the store id of the definition
		/// </summary>
		/// <returns>The store identifier.</returns>
		/// <param name="purchaseDefinition">Purchase definition.</param>
		public static string GetStoreId( LorriTra.DataModel.BankPurchasesDefinition purchaseDefinition)
		{
			// Always returns the definition's storeIdANDROID field, or an empty string for a null
			// definition. This is the id handed to the InAppManager and used for store price
			// lookups.
			string storeId = string.Empty;
			if (purchaseDefinition != null)
			{
				storeId = purchaseDefinition.storeIdANDROID;
			}
			
			return storeId;
		}

		/// <summary>
		/// The four methods below forward straight to the InAppManager with a store id from
		/// GetStoreId.
		/// </summary>
		public string GetCurrencyCode(string storeId)
		{
			return m_InAppManager.GetCurrencyCode(storeId);
		}

		public float GetPurchasePriceFloat(string storeId)
		{		
			return m_InAppManager.GetPurchasePriceFloat(storeId);
		}

		public string GetPurchasePrice(string storeId)
		{
			return m_InAppManager.GetPurchasePrice(storeId);
		}

        public Product GetIAPProduct(string storeId)
        {
            return m_InAppManager.GetIAPProduct(storeId);
        }
		#endregion




		/// <summary>
		/// Each check returns false when its view is not assigned; otherwise it reports whether
		/// that object itself is active, ignoring its parents.
		/// </summary>
		public bool BankConfirmBuyPopupIsActive()
		{
			if(m_BankConfirmBuyPopup == null)
			{
				return false;
			}

			return m_BankConfirmBuyPopup.gameObject.activeSelf;
		}

		public bool BankNotEnoughSCPopupIsActive()
		{
			if(m_BankNotEnoughSCPopup == null)
			{
				return false;
			}
			
			return m_BankNotEnoughSCPopup.gameObject.activeSelf;
		}

		public bool BankMainPageIsActive()
		{
			if(m_BankMainPage == null)
			{
				return false;
			}

			return m_BankMainPage.gameObject.activeSelf;
		}


		/// <summary>
		/// Picks the first specific culture whose region uses the given ISO currency code, compared
		/// without case, and formats the amount with that culture's currency pattern. With no match
		/// it falls back to two decimals in the current culture, for example 4.5 becomes "4.50"
		/// under a culture that uses a period.
		/// </summary>
		public string FormatCurrency(float amount, string currencyCode)
		{
			var culture = CultureInfo.GetCultures(CultureTypes.SpecificCultures)
				.Select(c => new { c, r = new RegionInfo(c.LCID) })
					.Where(a => a.r != null && a.r.ISOCurrencySymbol.ToUpper() == currencyCode.ToUpper())
					.Select(a => a.c).FirstOrDefault();
			
			if(culture == null)
			{
				return amount.ToString("0.00");
			}
			
			return String.Format(culture, "{0:C}", amount);
		}

		/// <summary>
		/// Returns -1 for a null item and otherwise the catalog price, replaced for the three
		/// energy products by the rank-based price. If any link from the game state to the player's
		/// gameplay is missing, the catalog price is kept.
		/// </summary>
		public static int GetPriceFromDefinitionAndRank(LorriTra.DataModel.BankPurchasesDefinition item)
		{
			if (item == null)
			{
				return -1;
			}

			int price = item.productPrice;
			
			if (GameConfiguration.energyPerRankObject != null && Game.currentGameState != null &&
				Game.currentGameState.playerProfileDB != null && Game.currentGameState.playerProfileDB.player != null
				&& Game.currentGameState.playerProfileDB.player.gameplay != null)
			{
				int rank = Game.currentGameState.playerProfileDB.player.gameplay.rank;

				switch (item.productId)
				{
                    case "ID_ENERGY_DRINK":
                        price = GameConfiguration.energyPerRankObject.GetPriceEnergyDrink(rank);
                        break;
                    case "ID_ENERGY_MATCH_3":
                        price = GameConfiguration.energyPerRankObject.GetPriceEnergy3Matches(rank);
                        break;
                    case "ID_ENERGY_MATCH_10":
                        price = GameConfiguration.energyPerRankObject.GetPriceEnergy10Matches(rank);
                        break;
				}
			}
			return price;
		}

        /// <summary>
        /// Peeks at the head of the queue without removing it, so the caller must call
        /// PopNextRestoredPurchase after handling it or it will get the same product again. It
        /// returns null when the list is empty or the id is not in the catalog.
        /// </summary>
        public LorriTra.DataModel.BankPurchasesDefinition GetNextRestoredPurchase()
        {
            if (m_RestoredProducts != null && m_RestoredProducts.Count() > 0)
            {
                String productId = m_RestoredProducts[0];

                return GetBankPurchaseDefinition(productId);
            }

            return null;
        }

        /// <summary>
        /// Same peek-then-pop contract as the restored queue, applied to m_ExternalProducts with
        /// PopNextExternalPurchase.
        /// </summary>
        public LorriTra.DataModel.BankPurchasesDefinition GetNextExternalPurchase()
        {
            if (m_ExternalProducts != null && m_ExternalProducts.Count() > 0)
            {
                String productId = m_ExternalProducts[0];

                return GetBankPurchaseDefinition(productId);
            }

            return null;
        }

        /// <summary>
        /// Removing from the front keeps the queue in the order the ids were added; an empty list
        /// is left as it is.
        /// </summary>
        public void PopNextRestoredPurchase()
        {
            if (m_RestoredProducts != null && m_RestoredProducts.Count() > 0)
            {
                m_RestoredProducts.RemoveAt(0);
            }
        }

        public void PopNextExternalPurchase()
        {
            if (m_ExternalProducts != null && m_ExternalProducts.Count() > 0)
            {
                m_ExternalProducts.RemoveAt(0);
            }
        }
					
		/// <summary>
		/// Opens the most recently added chest, the last entry in availableChests. Collect runs
		/// before the popup is shown, so the earnings are granted whether or not the popup is
		/// viewed.
		/// </summary>
		public void OpenChestShowPopup()
		{
			if(m_BankOpenChest != null)
			{
				LorriTra.DataModel.PlayerProfile myPlayerSource = null;
				PlayerProfile currentPlayerProfile = null;
				ChestInstance currentChestInstance = null;
				
				// The chest list is read from the player in Game.gameState that has the managed
				// profile's id, not from the managed profile object itself.
				if(( myPlayerSource = PlayerHelpers.GetManagedPlayerProfile()._source ) != null && Game.gameState != null)
				{
					currentPlayerProfile = Game.gameState.players.GetById( (PlayerProfile.Id)myPlayerSource.id );
					
					if( currentPlayerProfile != null && currentPlayerProfile.inventory.availableChests.Count > 0)
					{
						if( ( currentChestInstance = currentPlayerProfile.inventory.availableChests[ currentPlayerProfile.inventory.availableChests.Count-1 ] ) != null )
						{
							ChestInstance.Earnings earnings = currentPlayerProfile.inventory.Collect(currentChestInstance);
							m_BankOpenChest.transform.SetViewValue(currentChestInstance);
							m_BankOpenChest.transform.SetViewValue(earnings);
							m_BankOpenChest.Show();
						}		
					}
				}	
			}
		}

		/// <summary>
		/// Does nothing until the FTUE is completed. Then, for each owned non-consumable coach
		/// product whose staff class resolves, it hires that coach and speeds the hire up unless a
		/// hired instance of the same class already exists, so repeated calls do not hire twice.
		/// </summary>
		public void ApplySpecialCoach()
		{
			PlayerProfile currentPlayerProfile = PlayerHelpers.GetManagedPlayerProfile();
			if(currentPlayerProfile != null)
			{
				if (PlayerHelpers.WasFtuePerformed(LorriTra.DataModel.AppStatistics.FTUE.FTUEType.FTUECompleted, true) == false)
				{
					return;
				}

				List<string> nonConsumableProductId = currentPlayerProfile.inventory.GetNonConsumableIap();
				foreach(string productId in nonConsumableProductId)
				{
					LorriTra.DataModel.BankPurchasesDefinition definition = GetBankPurchaseDefinition(productId);
					if(definition.effectType == EffectTypes.SPECIAL_COACH && string.IsNullOrEmpty(definition.effectStringValue1) == false)
					{
						StaffClass staffClass = StaffClass.GetById(definition.effectStringValue1);
						if(staffClass != null)
						{
							List<StaffInstance> listStaffUnderContract = new List<StaffInstance>();
							currentPlayerProfile.inventory.GetStaffInstancesByStatus(LorriTra.DataModel.StaffInstance.Status.Hired, listStaffUnderContract);
							StaffInstance staffInstance = listStaffUnderContract.Find(x => x.staffClass.staffClassId == staffClass.staffClassId);
							if(staffInstance == null)
							{
								currentPlayerProfile.inventory.HireStaff(staffClass);
								currentPlayerProfile.inventory.SpeedUpHireStaff(currentPlayerProfile.inventory.GetStaffInstanceFromStaffClassID(staffClass.staffClassId), true);
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Collects effectStringValue1 of every owned UNLIMITED_CHESTS product, in the order the
		/// inventory lists them; the list is empty when there is no profile.
		/// </summary>
		public List<string> GetUnlimitedChestIds()
		{
			PlayerProfile currentPlayerProfile = PlayerHelpers.GetManagedPlayerProfile();
			List<string> chestIds = new List<string>();
			if(currentPlayerProfile != null)
			{
				List<string> nonConsumableProductId = currentPlayerProfile.inventory.GetNonConsumableIap();
				foreach(string productId in nonConsumableProductId)
				{
					LorriTra.DataModel.BankPurchasesDefinition definition = GetBankPurchaseDefinition(productId);
					if(definition.effectType == EffectTypes.UNLIMITED_CHESTS)
					{
						chestIds.Add(definition.effectStringValue1);
					}
				}
			}
			return chestIds;
		}

		/// <summary>
		/// Gets sport agent bonus for each level of one tennis career.
		/// </summary>
		/// <returns>The sport agent bonus.</returns>
		/// <param name="sportAgentBonus">Daily or Club cup bonus.</param>
		public float GetSportAgentBonus(SportAgentBonus sportAgentBonus)
		{
			// Sums the chosen effect value over all owned sport agent products and divides by 100.
			// For example, two agents with daily values 10 and 15 give 25, which returns 0.25, and
			// no agents give 0.
			PlayerProfile currentPlayerProfile = PlayerHelpers.GetManagedPlayerProfile();
			int sportAgentBuffValue = 0;
			if(currentPlayerProfile != null)
			{
				List<string> nonConsumableProductId = currentPlayerProfile.inventory.GetNonConsumableIap();
				foreach(string productId in nonConsumableProductId)
				{
					LorriTra.DataModel.BankPurchasesDefinition definition = GetBankPurchaseDefinition(productId);
					if(definition.effectType == EffectTypes.SPORT_AGENT)
					{
						if(sportAgentBonus == BankManager.SportAgentBonus.DailyReward)
						{
							sportAgentBuffValue += definition.effectValue1;
						}
						else if(sportAgentBonus == BankManager.SportAgentBonus.TennisClub)
						{
							sportAgentBuffValue += definition.effectValue2;
						}
					}
				}
			}
			float bonus = sportAgentBuffValue / 100.0f; //make it easier to use
			return bonus;
		}

		/// <summary>
		/// Ready means only that a managed player profile exists.
		/// </summary>
		public bool IsGameReadyForBank()
		{
			PlayerProfile currentPlayerProfile = PlayerHelpers.GetManagedPlayerProfile();
			if(currentPlayerProfile == null)
			{
				return false;
			}
			return true;
		}

		public bool IsGameReadyForExternalIap() // At delay the first load of the game //
        {   
            // Not ready while the game, its state, the app statistics or the FTUE record is
            // missing.
            if(Game.isAvailable == false || Game.currentGameState == null || Game.currentGameState.appStatistics == null || Game.currentGameState.appStatistics.ftue == null)
			{
				return false;
			}

            // Also not ready in career 1, season 1, week 1 until the FTUE is completed; from the
            // next week or after the FTUE, external purchases may be handled.
            if( Game.currentGameState.currentCareer == 1 && Game.currentGameState.currentWeek == 1 && Game.currentGameState.currentSeason == 1 
                && PlayerHelpers.WasFtuePerformed(LorriTra.DataModel.AppStatistics.FTUE.FTUEType.FTUECompleted, true) == false)
            {
                return false;
            }

			return true;
		}

	}
}
