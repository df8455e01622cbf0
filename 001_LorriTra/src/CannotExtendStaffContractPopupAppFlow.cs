/*
 * Specializes the staff contract failure popup flow for extend-contract results and pairs them
 * with the extend view, adding no behaviour.
 */
using UnityEngine;

using LorriTra.UI;
using LorriTra._Router;
using LorriTra.DataModel;
using LorriTra.DataModelView;


namespace LorriTra
{
	public class CannotExtendStaffContractPopupAppFlow : CannotPerformActionForStaffContractPopupAppFlow<CanExtendStaffContractResult, CannotExtendStaffContractPopupAppFlowView>
	{
		public CannotExtendStaffContractPopupAppFlow()
		{
		}
	}
}
