/*
 * View for the extend-contract failure popup: it gives the base view its inspector-assigned result
 * slots and offers a button action that opens the bank.
 */
using UnityEngine;

using LorriTra.UI;
using LorriTra.DataModel;
using LorriTra.DataModelView;


namespace LorriTra
{
	public class CannotExtendStaffContractPopupAppFlowView : CannotPerformActionForStaffContractPopupAppFlowView<CanExtendStaffContractResult>
	{
		#region Editor Fields

		/// <summary>
		/// Each slot must carry an IValueView of the extend result; the array starts empty rather
		/// than null.
		/// </summary>
		[SerializeField]
		[RestrictWithComponentAttribute(typeof(IValueView<CanExtendStaffContractResult>))]
		private Transform[] m_CanExtendStaffContractResultViews = new Transform[0];

		#endregion

		#region Public methods

		public CannotExtendStaffContractPopupAppFlowView()
		{

		}

		#endregion

		#region Protected methods

		protected override Transform[] currentResultViews
		{
			get
			{
				return m_CanExtendStaffContractResultViews;
			}
		}

		#endregion
		#region Popup interactions

		/// <summary>
		/// Opens the bank at a fixed category of 1, unlike the sibling views, which take the
		/// category as an argument.
		/// </summary>
		public void OpenBank()
		{
			BankManager.OpenBank(1, BankManager.BankTriggerSourceType.None);
		}

		#endregion
	}
}
