/*
 * Specializes the generic instance confirm popup flow and its view for StaffInstance. The view
 * hands its serialized staff instance views to the base class.
 */
using LorriTra.DataModel;
using UnityEngine;
using LorriTra.UI;

namespace LorriTra
{
	public abstract class StaffInstanceConfirmPopupAppFlowBase<TCan> : InstanceConfirmPopupAppFlowBase<TCan, StaffInstance, StaffInstanceConfirmPopupAppFlowBaseView>
	{
	}

	public class StaffInstanceConfirmPopupAppFlowBaseView : InstanceConfirmPopupAppFlowBaseView<DataModel.StaffInstance>
	{
		[SerializeField, RestrictWithComponent(typeof(IValueView<DataModel.StaffInstance>))]
		private Transform[] m_StaffInstanceViews = new Transform[] {};

		/// <summary>
		/// Returns the serialized array itself rather than a copy.
		/// </summary>
		protected override Transform[] instanceViews { get { return m_StaffInstanceViews; } }
	}
}
