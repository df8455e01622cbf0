/*
 * View for the speed-up-hiring failure popup: it gives the base view its result slots and offers
 * an action that opens the bank.
 */
using UnityEngine;

using LorriTra.UI;
using LorriTra.DataModel;
using LorriTra.DataModelView;


namespace LorriTra
{
    public class CannotSpeedUpStaffHiringAppFlowView : CannotPerformActionForStaffContractPopupAppFlowView<CanSpeedUpHireStaffResult>
    {
        #region Editor Fields

        /// <summary>
        /// Each slot must carry an IValueView of the speed-up result; the array starts empty rather
        /// than null.
        /// </summary>
        [SerializeField]
        [RestrictWithComponentAttribute(typeof(IValueView<CanSpeedUpHireStaffResult>))]
        private Transform[] m_CanSpeedUpHireStaffResultViews = new Transform[0];

        #endregion

        #region Public methods

        public CannotSpeedUpStaffHiringAppFlowView()
        {

        }

        #endregion

        #region Protected methods

        /// <summary>
        /// Gives the base view these slots as its result views.
        /// </summary>
        protected override Transform[] currentResultViews
        {
            get
            {
                return m_CanSpeedUpHireStaffResultViews;
            }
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
