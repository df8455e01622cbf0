using System;
using System.Collections;
using System.Collections.Generic;
using LorriTra.DataModel;
using UnityEngine;
using UnityEngine.Purchasing;

namespace LorriTra
{
	/// <summary>
	/// Real-money purchases through Unity Purchasing. A purchase is credited only after the store
	/// reports it and the Dorrobex server validates its receipt; it is then confirmed to the store.
	/// Purchases the player did not start here (restored or made outside the game) are credited
	/// the same way and queued in BankManager for display.
	/// </summary>
	public class InAppManager : MonoBehaviour, IStoreListener
	{
		private IStoreController m_StoreController;
		private IExtensionProvider m_StoreExtensionProvider;
		private bool m_InitializationInProgress = false;

		private BankPopup m_BankPopup;
		private BaseAnimatorAppFlowView m_ErrorPopup;
		private Action<string> m_OnPurchaseComplete;
		private Action<bool> m_OnInitialized;
		private Action<string> m_OnExternalPurchaseComplete;
		private bool m_ForceConsume;

		/// <summary>
		/// Store id of the purchase the player started, until the store answers.
		/// </summary>
		private string m_PendingStoreId = string.Empty;

		public void Initialize(BankPopup bankPopup, BaseAnimatorAppFlowView errorPopup, Action<string> onPurchaseComplete, Action<bool> onInitialized, Action<string> onExternalPurchaseComplete, bool forceConsume)
		{
			m_BankPopup = bankPopup;
			m_ErrorPopup = errorPopup;
			m_OnPurchaseComplete = onPurchaseComplete;
			m_OnInitialized = onInitialized;
			m_OnExternalPurchaseComplete = onExternalPurchaseComplete;
			m_ForceConsume = forceConsume;
			if (m_BankPopup != null)
			{
				m_BankPopup.m_InAppManager = this;
			}
			InitializePurchasing(false);
		}

		public bool IsInitialized()
		{
			return m_StoreController != null && m_StoreExtensionProvider != null;
		}

		/// <summary>
		/// Registers the store products of the bank table and connects to the store, unless that
		/// is done or under way. With restart, a connected store is connected again, which makes
		/// the store report the purchases the player owns.
		/// </summary>
		public void InitializePurchasing(bool restart)
		{
			if (m_InitializationInProgress || (IsInitialized() && !restart) || GameConfiguration.bankPurchases == null)
			{
				return;
			}

			ConfigurationBuilder builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());
			foreach (BankPurchasesDefinition definition in GameConfiguration.bankPurchases)
			{
				// Negative product types are paid in game currency and never reach the store.
				if (definition.productType >= 0)
				{
					builder.AddProduct(BankManager.GetStoreId(definition), definition.productType == 1 ? ProductType.NonConsumable : ProductType.Consumable);
				}
			}

			m_InitializationInProgress = true;
			UnityPurchasing.Initialize(this, builder);
		}

		public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
		{
			m_InitializationInProgress = false;
			m_StoreController = controller;
			m_StoreExtensionProvider = extensions;
			if (m_OnInitialized != null)
			{
				m_OnInitialized(true);
			}
		}

		public void OnInitializeFailed(InitializationFailureReason error)
		{
			m_InitializationInProgress = false;
			Debug.LogError("InAppManager> Store initialization failed: " + error);
			if (m_OnInitialized != null)
			{
				m_OnInitialized(false);
			}
		}

		/// <summary>
		/// The store reports the purchases the player owns when it is connected again.
		/// </summary>
		public void RestorePurchases()
		{
			InitializePurchasing(true);
		}

		/// <summary>
		/// Shows the wait popup; the purchase starts once it is displayed
		/// (BuyProductAfterWaitDisplayed).
		/// </summary>
		public void BuyProductID(string storeId)
		{
			if (!IsInitialized())
			{
				InitializePurchasing(false);
				ShowError();
				return;
			}

			m_PendingStoreId = storeId;
			m_BankPopup.DisplayBankPopup(string.Empty, I18N.GetFormat("ID_BANK_MESSAGE_IAP_WAIT"), false, false, BankPopup.IconState.Wait, storeId);
		}

		public void BuyProductAfterWaitDisplayed()
		{
			Product product = GetIAPProduct(m_PendingStoreId);
			if (product == null)
			{
				m_PendingStoreId = string.Empty;
				ShowError();
				return;
			}
			m_StoreController.InitiatePurchase(product);
		}

		public void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason)
		{
			Debug.LogError("InAppManager> Purchase of " + product.definition.id + " failed: " + failureReason);
			m_PendingStoreId = string.Empty;
			ShowError();
		}

		/// <summary>
		/// The purchase stays pending at the store until the server has validated it; after a
		/// forced clear, the purchases still pending are consumed without credit.
		/// </summary>
		public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs args)
		{
			if (m_ForceConsume)
			{
				return PurchaseProcessingResult.Complete;
			}
			StartCoroutine(ValidateAndCredit(args.purchasedProduct));
			return PurchaseProcessingResult.Pending;
		}

		private IEnumerator ValidateAndCredit(Product product)
		{
			string storeId = product.definition.id;
			BankPurchasesDefinition definition = GetDefinition(storeId);
			string productId = definition != null ? definition.productId : storeId;
			float storePrice = definition != null ? definition.productStorePrice : 0f;
			AppAnalytics.IapFirstFeedbackFromStore("OK", productId, productId, 1, storePrice, GetCurrencyCode(storeId), product.transactionID);

			Dictionary<string, string> iapData = new Dictionary<string, string>() { { "product_id", storeId }, { "transaction_id", product.transactionID } };
			IEnumerator validation = DorrobexServerManager.Instance.RequestIapServerValidation(product.receipt, product.transactionID, iapData);
			string answer = null;
			while (validation.MoveNext())
			{
				answer = validation.Current as string;
				if (answer != null)
				{
					break;
				}
				yield return validation.Current;
			}

			bool valid = answer == "SUCCESS";
			AppAnalytics.IapDorrobexServerValidation(valid ? "OK" : "ERROR", valid ? string.Empty : answer, productId, productId, 1, storePrice, GetCurrencyCode(storeId), product.transactionID);
			bool startedHere = storeId == m_PendingStoreId;
			if (startedHere)
			{
				m_PendingStoreId = string.Empty;
			}

			if (!valid || definition == null)
			{
				if (startedHere)
				{
					ShowError();
				}
				yield break;
			}

			BankManager.Instance.ApplyBankPurchaseEffect(definition);
			if (Game.currentGameState != null)
			{
				Game.currentGameState.amountPaidInApp += storePrice;
				Game.currentGameState.nbTotalPurchases++;
				Game.SaveGameState();
			}
			m_StoreController.ConfirmPendingPurchase(product);

			if (startedHere)
			{
				if (m_BankPopup != null)
				{
					m_BankPopup.Hide();
				}
				if (m_OnPurchaseComplete != null)
				{
					m_OnPurchaseComplete(productId);
				}
			}
			else
			{
				if (PersistentData.Instance.StorePurchaseRestorationStarted)
				{
					BankManager.Instance.m_RestoredProducts.Add(productId);
				}
				else
				{
					BankManager.Instance.m_ExternalProducts.Add(productId);
				}
				if (m_OnExternalPurchaseComplete != null)
				{
					m_OnExternalPurchaseComplete(productId);
				}
			}
		}

		public string GetCurrencyCode(string storeId)
		{
			Product product = GetIAPProduct(storeId);
			return product != null ? product.metadata.isoCurrencyCode : string.Empty;
		}

		public float GetPurchasePriceFloat(string storeId)
		{
			Product product = GetIAPProduct(storeId);
			return product != null ? (float)product.metadata.localizedPrice : 0f;
		}

		/// <summary>
		/// The store price with its currency code, e.g. "1.99 EUR"; empty before the store answers.
		/// </summary>
		public string GetPurchasePrice(string storeId)
		{
			Product product = GetIAPProduct(storeId);
			return product != null ? product.metadata.localizedPrice.ToString("0.00") + " " + product.metadata.isoCurrencyCode : string.Empty;
		}

		public Product GetIAPProduct(string storeId)
		{
			if (!IsInitialized() || string.IsNullOrEmpty(storeId))
			{
				return null;
			}
			return m_StoreController.products.WithID(storeId);
		}

		private BankPurchasesDefinition GetDefinition(string storeId)
		{
			if (GameConfiguration.bankPurchases != null)
			{
				foreach (BankPurchasesDefinition definition in GameConfiguration.bankPurchases)
				{
					if (BankManager.GetStoreId(definition) == storeId)
					{
						return definition;
					}
				}
			}
			return null;
		}

		private void ShowError()
		{
			if (m_BankPopup != null)
			{
				m_BankPopup.Hide();
			}
			if (m_ErrorPopup != null)
			{
				m_ErrorPopup.Show();
			}
		}
	}
}
