/*
 * On each view update, takes the staff instance on the pager's current page and records in the
 * first player's inventory that its staff class has been seen. It also sets or clears the
 * contract-ending warning flag. Any missing piece, from the pager data to the inventory, ends the
 * update without changes.
 */
using UnityEngine;

using LorriTra.DataModelView;
using LorriTra.UI;
using LorriTra._Router;

namespace LorriTra
{
	///////////////////////////////////////////////////////////
	public class TriggerOnVisibleObjectFlowStaff : ValueViewBase<global::LorriTra.DataModelView.StaffClass>
	{
		[SerializeField]
		Pager m_Pager;

		///////////////////////////////////////////////////////////
		public override void DoPerformUpdate()
		{
			if (m_Pager == null)
			{
				return;
			}

			PerformAction();
		}

		void PerformAction()
		{

			var data = this.m_Pager.currentData;

			if (data == null)
			{
				return;
			}

			global::LorriTra.DataModel.StaffInstance si;

			try
			{
				// The cast is wrapped so a page holding something other than a StaffInstance ends
				// the update instead of throwing.
				si = (global::LorriTra.DataModel.StaffInstance)data;
			}
			catch
			{
				return;
			}

			if (si == null)
			{
				return;
			}

			StaffClass gsc = StaffClass.GetById(si.staffClassId);

			if (gsc == null)
			{
				return;
			}

			var gameState = Game.gameState;

			if (gameState == null)
			{
				return;
			}

			PlayerProfile firstPlayer = gameState.players.firstPlayer;

			if (firstPlayer == null)
			{
				return;
			}

			PlayerProfile.Inventory inventory = firstPlayer.inventory;

			if (inventory == null)
			{
				return;
			}

			// Example: with contractEndingWarningBeforeWeek at 4, 3 weeks left sets SeenWarning,
			// while 10 weeks left clears it. Seen is set in both cases.
			if (si.simulatedWeekLeft <= gsc.contractEndingWarningBeforeWeek)
			{
				inventory.SetSeenStaff(StaffClass.Seen.Seen, gsc.staffClassId);
				inventory.SetSeenStaff(StaffClass.Seen.SeenWarning, gsc.staffClassId);
			}
			else
			{
				inventory.SetSeenStaff(StaffClass.Seen.Seen, gsc.staffClassId);
				inventory.UnsetSeenStaff(StaffClass.Seen.SeenWarning, gsc.staffClassId);
			}
		}
	}

}
