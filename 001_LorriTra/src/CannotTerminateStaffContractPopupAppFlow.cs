/*
 * Specializes the staff contract failure popup flow for terminate-contract results and their view.
 */
using UnityEngine;

using LorriTra.UI;
using LorriTra.DataModel;
using LorriTra.DataModelView;


namespace LorriTra
{
	public class CannotTerminateStaffContractPopupAppFlow : CannotPerformActionForStaffContractPopupAppFlow<CanTerminateStaffContractResult, CannotTerminateStaffContractPopupAppFlowView>
	{
		public CannotTerminateStaffContractPopupAppFlow()
		{
		}
	}
}
