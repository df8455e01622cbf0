/*
 * Confirm popup flow for ending a staff member's contract. CanDo allows the action only when the
 * result has no reasons. TryAcceptAction performs the termination through the game-state player
 * matched by id and returns that result. It returns Invalid when no game state is loaded.
 */
using UnityEngine;
using UnityEngine.UI;

using LorriTra._Router;
using LorriTra.DataModel;
using LorriTra.DataModelView;

namespace LorriTra
{
    /////////////////////////////////////////////////////////////
    public class TerminateStaffContractConfirmPopupAppFlow : StaffInstanceConfirmPopupAppFlowBase<CanTerminateStaffContractResult>
    {
        ////////////////////////////////////////////////////
        protected override bool CanDo(CanTerminateStaffContractResult canDo)
        {
            return canDo.reasons == CanTerminateStaffContractResult.Reason.None;
        }

        ////////////////////////////////////////////////////
        protected override CanTerminateStaffContractResult TryAcceptAction( global::LorriTra.DataModel.PlayerProfile playerProfile, global::LorriTra.DataModel.StaffInstance staffInstance)
        {
            if (Game.gameState != null)
            {
                // The data-model profile and staff instance are looked up again by id in the game
                // state, so the termination acts on the game state's own objects.
                var tp = Game.gameState.players.GetById(playerProfile.id);
				var staff = tp.inventory.GetStaffInstance(staffInstance.staffInstanceId);
                var status = tp.inventory.TerminateStaffContract(staff);

                if (status.reasons == CanTerminateStaffContractResult.Reason.None)
                {
                    // Only a successful termination marks the notification Ended and pushes the
                    // firing-complete event with the staff's category.
                    staff.SetSeenNotification(global::LorriTra.DataModel.StaffInstance.NotificationStatus.Ended);
                    GlobalEvents.PushEvent<global::LorriTra.DataModel.StaffCategory>(GlobalEventsIds.GEVENT_STAFF_FIRING_COMPLETE, staff.category);
                }							
				return status;
            }
			return CanTerminateStaffContractResult.Invalid;
        }
    }
}
