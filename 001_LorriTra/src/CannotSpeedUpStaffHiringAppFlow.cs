/*
 * Specializes the staff contract failure popup flow for speed-up-hiring results and their view.
 */
using UnityEngine;

using LorriTra.UI;
using LorriTra.DataModel;
using LorriTra.DataModelView;


namespace LorriTra
{
	public class CannotSpeedUpStaffHiringAppFlow : CannotPerformActionForStaffContractPopupAppFlow<CanSpeedUpHireStaffResult, CannotSpeedUpStaffHiringAppFlowView>
	{
		public CannotSpeedUpStaffHiringAppFlow()
		{
		}
	}
}
