/*
 * Shows the in-app purchase side of a staff class and lets the player buy it. DoPerformUpdate sets
 * animator triggers for IAP versus normal staff and for owned versus to-hire, fills fixed texts
 * from the bank extra item table, shows the store price and picks the hire button label. Both
 * DoPerformUpdate and OnStaffIapPurchaseClick find the product by SPECIAL_COACH and the staff
 * class id. A purchase-complete event, listened to only while enabled, sends the player to the
 * staff route.
 */
using UnityEngine;
using UnityEngine.UI;
using LorriTra.UI;

namespace LorriTra
{
	using DataModel;
	using DataModelView;

	public class StaffIapClassView : ValueViewBase<DataModel.StaffClass>
	{
		[SerializeField] private Animator m_StaffAnimator;
		[SerializeField] private string m_ToHireTrigger = "ToHire";
		[SerializeField] private string m_HiredOkTrigger = "HiredOk";

		[SerializeField] private Text m_SalaryIapStaff;
		[SerializeField] private Text m_ContractDurationIapStaff;
		[SerializeField] private Text m_NegociationTimeIapStaff;

		[SerializeField] private Text m_StaffIapPriceText;
		[SerializeField] private Text m_StaffIapDetailDescription;
		[SerializeField] private I18NText m_HireText;

		/// <summary>
		/// Tracks whether the listener is currently added, so repeated enable or disable calls add
		/// or remove it only once.
		/// </summary>
		private bool m_Registered;

		protected override void OnEnable()
		{
			if(!m_Registered)
			{
				GlobalEvents.AddListener<string>(GlobalEventsIds.GEVENT_PURCHASE_COMPLETE, OnAppPurchaseCompleted);
				m_Registered = true;
			}
		}

		protected override void OnDisable()
		{
			if(m_Registered)
			{
				GlobalEvents.RemoveListener<string>(GlobalEventsIds.GEVENT_PURCHASE_COMPLETE, OnAppPurchaseCompleted);
				m_Registered = false;
			}
		}

		public override void DoPerformUpdate()
		{
			if(value == null)
				return;

			if(m_StaffAnimator != null)
			{
				if(value.isFromInAppPurchase)
					m_StaffAnimator.SetTrigger("IapStaff");
				else
					m_StaffAnimator.SetTrigger("NormalStaff");
			}

			// Without the bank extra item table, the method returns here, and the price, ownership
			// trigger and hire label are not updated either.
			if(GameConfiguration.bankExtraItemInformations == null)
				return;

			if(m_SalaryIapStaff != null)
			{
				m_SalaryIapStaff.text = I18N.GetFormat(GameConfiguration.bankExtraItemInformations.GetBankExtraItemInformation("ID_BANK_EXTRA_ITEM_STAFF_SALARY_UNPAID"));
			}
			if (m_ContractDurationIapStaff != null)
			{
				m_ContractDurationIapStaff.text = I18N.GetFormat(GameConfiguration.bankExtraItemInformations.GetBankExtraItemInformation("ID_BANK_EXTRA_ITEM_STAFF_CONTRACT_UNLIMITED"));
			}
			if (m_NegociationTimeIapStaff != null)
			{
				m_NegociationTimeIapStaff.text = I18N.GetFormat(GameConfiguration.bankExtraItemInformations.GetBankExtraItemInformation("ID_BANK_EXTRA_ITEM_STAFF_NEGOCIATION_INSTANT"));
			}

			// An empty product id leaves bankPurchaseStaff null, which skips the price text, the
			// ownership triggers and the hire label.
			string productId  = BankManager.Instance.FindProductByTypeAndValue(EffectTypes.SPECIAL_COACH ,value.staffClassId);
			BankPurchasesDefinition bankPurchaseStaff = null;
			if(!string.IsNullOrEmpty(productId))
				bankPurchaseStaff = BankManager.Instance.GetBankPurchaseDefinition(productId); 

			if(m_StaffIapPriceText != null && bankPurchaseStaff != null)
			{
				m_StaffIapPriceText.text = BankManager.Instance.GetPurchasePrice(BankManager.GetStoreId(bankPurchaseStaff));
			}

			if(m_StaffIapDetailDescription != null)
			{
				m_StaffIapDetailDescription.text = I18N.GetFormat("ID_BANK_SPECIAL_COACH_DETAILS_UNIQUE_DESC");
			}	

			var profile = PlayerHelpers.GetManagedPlayerProfile();
			// Chooses between the hired and to-hire triggers depending on whether the profile's
			// inventory already holds this non-consumable product.
			if (m_StaffAnimator != null && profile != null && !string.IsNullOrEmpty(productId))
			{
				if (profile.inventory.PossessNonConsumableIap(productId))
				{
					m_StaffAnimator.SetTrigger(m_HiredOkTrigger);
				}
				else
				{
					m_StaffAnimator.SetTrigger(m_ToHireTrigger);
				}
			}

			// IAP staff use the purchase definition's confirmation text id, while other staff use
			// the generic hire title.
			if(m_HireText != null && bankPurchaseStaff != null)
			{
				if(value.isFromInAppPurchase)
					m_HireText.formatId = bankPurchaseStaff.confirmLocaId;
				else
					m_HireText.formatId = "ID_STAFF_HIRE_POPUP_HIRE_ACTION_TITLE";
			}
		}

		public void OnStaffIapPurchaseClick()
		{
			if(value != null)
			{
				string productId = BankManager.Instance.FindProductByTypeAndValue(EffectTypes.SPECIAL_COACH ,value.staffClassId);
				if(!string.IsNullOrEmpty(productId))
				{
					var bankPurchaseStaff = BankManager.Instance.GetBankPurchaseDefinition(productId); 
					if(bankPurchaseStaff != null)
					{
						BankManager.Instance.BuyProduct(bankPurchaseStaff);
					}
				}
			}
		}

		/// <summary>
		/// The product id is not checked, so any completed purchase routes to the staff screen
		/// while this object is active in the hierarchy.
		/// </summary>
		public void OnAppPurchaseCompleted(string productId)
		{
			if(gameObject.activeInHierarchy)
			{
				Router.DispatchTo(new _Router.Request("/home/staff"));
			}
		}

	}
}
