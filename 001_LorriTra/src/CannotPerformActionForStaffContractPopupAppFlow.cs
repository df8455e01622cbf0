/*
 * Generic failure popup flow for staff actions: it fixes the instance type to StaffInstance and
 * requires a staff contract view.
 */
using UnityEngine;

using LorriTra.UI;
using LorriTra._Router;
using LorriTra.DataModel;


namespace LorriTra
{
	public class CannotPerformActionForStaffContractPopupAppFlow<TResult, TView> : CannotPerformActionForInstancePopupAppFlow<TResult, StaffInstance, TView>
		where TView : CannotPerformActionForStaffContractPopupAppFlowView<TResult>
	{
		public CannotPerformActionForStaffContractPopupAppFlow()
		{
		}
	}
}
