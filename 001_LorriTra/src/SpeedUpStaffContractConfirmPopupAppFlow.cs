/*
 * Confirmation popup flow that speeds up the hiring of a staff instance. The player and the staff
 * instance are looked up by id in the current game state and SpeedUpHireStaff is called. Only a
 * result whose reasons equal None counts as success, and without a game state the Invalid result
 * is returned.
 */
using LorriTra.DataModelView;
using UnityEngine;

namespace LorriTra
{
    /// <summary>
    /// Speed up staff contract confirm popup app flow.
    /// </summary>
    public class SpeedUpStaffContractConfirmPopupAppFlow : StaffInstanceConfirmPopupAppFlowBase<CanSpeedUpHireStaffResult>
    {
        protected override bool CanDo(CanSpeedUpHireStaffResult canDo)
        {
            return canDo.reasons == CanSpeedUpHireStaffResult.Reason.None;
        }

        protected override CanSpeedUpHireStaffResult TryAcceptAction(LorriTra.DataModel.PlayerProfile playerProfile, LorriTra.DataModel.StaffInstance staffInstance)
        {
            if (Game.gameState != null)
            {
                PlayerProfile player = Game.gameState.players.GetById((PlayerProfile.Id)playerProfile.id);
                StaffInstance staff = player.inventory.GetStaffInstance(staffInstance.staffInstanceId);
                return player.inventory.SpeedUpHireStaff(staff, false);
            }
            return CanSpeedUpHireStaffResult.Invalid;
        }
    }
}
