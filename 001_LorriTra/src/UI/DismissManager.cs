using UnityEngine;
using System.Collections.Generic;

namespace LorriTra.UI
{
	/// <summary>
	/// Dismisses its popup after a purchase, except for listed offer ids, which stay open while the
	/// player can still buy them.
	/// </summary>
	public class DismissManager : ValueViewBase<string>
	{
		[SerializeField]
		private BaseAnimatorAppFlowView baseAnimatorAppFlowView;

        [SerializeField]
        private List<string> m_KeepConfirmPopupUp;

        public void ConditionalDismiss()
		{
            if (value == null)
            {
                return;
            }

			// For listed ids the popup closes only once the player can no longer buy the offer;
			// other ids always close it when the view is assigned.
			LorriTra.DataModel.BankPurchasesDefinition bankPurchaseDefinition = BankManager.Instance.GetBankPurchaseDefinition(value);
            //Specific Conditions check
            if (m_KeepConfirmPopupUp != null && m_KeepConfirmPopupUp.Contains(value))
            {
                //Checking if the player can buy the offer
                if (!BankManager.Instance.CanPlayerBuy(bankPurchaseDefinition, PlayerHelpers.GetManagedPlayerProfile()))
                {
                    baseAnimatorAppFlowView.DismissView();
                }
                return;
            }

            //if there is no specific conditions to check are all fine we dismiss the popup
            if ((bool)baseAnimatorAppFlowView)
            {
                baseAnimatorAppFlowView.DismissView();
            }
        }

        public override void DoPerformUpdate()
        {
        }
	}
}
