/*
 * View for the cannot-hire-staff popup; its only action opens the bank at a category the caller
 * supplies.
 */
using UnityEngine;
using UnityEngine.UI;

using LorriTra.UI;
using LorriTra.DataModelView;
using LorriTra.DataModel;


namespace LorriTra
{
    public class CannotHireStaffAppFlowView : BaseAnimatorAppFlowView, ISimplePrefabAppFlowView
    {
        #region Public Members

        public CannotHireStaffAppFlowView()
        {
        }

        #endregion

        #region Popup interactions

        /// <summary>
        /// Passes the caller's category straight to the bank with no trigger source.
        /// </summary>
        public void OpenBank(int category)
        {
            BankManager.OpenBank(category, BankManager.BankTriggerSourceType.None);
        }
        #endregion
    }
}
