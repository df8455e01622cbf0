/*
 * Shows the hard currency cost to finish hiring a staff instance and whether the player can afford
 * it. It refreshes on each perform update and whenever the HC/SC changed event fires, until the
 * object is destroyed.
 */
using UnityEngine;
using LorriTra.UI;

namespace LorriTra
{
	using DataModel;
	using DataModelView;

	public class StaffInstanceCostView : ValueViewBase<DataModel.StaffInstance>
	{
		[SerializeField]
		[RestrictWithComponent(typeof(IValueView<int>))]
		private Transform m_CompleteHCCost;

		[SerializeField]
		[RestrictWithComponent(typeof(IValueView<bool>))]
		private Transform[] m_EnoughMoney = new Transform[0];

		protected override void OnDestroy()
		{
			GlobalEvents.RemoveListener<int>(GlobalEventsIds.GEVENT_PLAYER_HC_SC_CHANGED, UpdateHCCost);
			
			base.OnDestroy();
		}

		public override void DoPerformUpdate()
		{
			GlobalEvents.AddListener<int>(GlobalEventsIds.GEVENT_PLAYER_HC_SC_CHANGED, UpdateHCCost);
			
			UpdateHCCost();
		}

		/// <summary>
		/// The ignored int parameter lets this method serve as the event handler and also be called
		/// directly. The cost stays 0 when there is no value, staff class id or game state. If the
		/// instance is missing from the inventory, the method returns before updating the views.
		/// </summary>
		public void UpdateHCCost(int useless = -1)
		{
			var hccost = 0;
			
			if (value && !string.IsNullOrEmpty(value.staffClassId) && Game.gameState != null)
			{
				DataModelView.PlayerProfile profile = Game.gameState.players.firstPlayer;
				DataModelView.StaffInstance staff = profile.inventory.GetStaffInstance(value.staffInstanceId);
				
				if (staff == null)
				{
					// something wrong happened...
					return;
				}
				
				hccost = staff.CalculateSpeedUpHiringCost();
			}
			
			UIHelpers.ApplyToType<IValueView<int>>(m_CompleteHCCost, (v) => {
				v.value = hccost;
			});
			
			UIHelpers.SetViewValue(m_EnoughMoney, PlayerHelpers.HasEnoughHC(hccost));
		}
	}
}
