/*
 * Abstract base for staff contract failure popup views; it supplies the staff instance slots and
 * leaves the result slots to each concrete subclass.
 */
using UnityEngine;

using LorriTra.DataModel;
using LorriTra.UI;


namespace LorriTra
{
	public abstract class CannotPerformActionForStaffContractPopupAppFlowView<TResult> : CannotPerformActionForInstancePopupAppFlowView<TResult, StaffInstance>
	{
		#region Editor Fields

		/// <summary>
		/// Each slot must carry an IValueView of StaffInstance; the array starts empty rather than
		/// null.
		/// </summary>
		[SerializeField]
		[RestrictWithComponentAttribute(typeof(IValueView<StaffInstance>))]
		private Transform[] m_CurrentStaffInstanceViews = new Transform[0];

		#endregion

		protected CannotPerformActionForStaffContractPopupAppFlowView()
		{
		}

		#region CannotPerformActionForInstancePopupAppFlowView<StaffInstance> implementation

		protected override Transform[] currentInstanceViews
		{
			get
			{
				return m_CurrentStaffInstanceViews;
			}
		}

		#endregion
	}
}
