/*
 * Confirmation popup flow for extending a staff contract. Its overrides give the base flow a way
 * to attempt the extension and a test of whether the returned result counts as success.
 */
using UnityEngine;

using LorriTra._Router;
using LorriTra.DataModel;
using LorriTra.DataModelView;


namespace LorriTra
{
	public class ExtendStaffContractConfirmPopupAppFlow : StaffInstanceConfirmPopupAppFlowBase<CanExtendStaffContractResult>
	{
		public ExtendStaffContractConfirmPopupAppFlow()
		{
		}

		#region StaffInstancePopupAppFlowBase<TCanDo> implementation

		/// <summary>
		/// Success only when reasons equals None; any other value is a failure.
		/// </summary>
		protected override bool CanDo(CanExtendStaffContractResult canDo)
		{
			return canDo.reasons == CanExtendStaffContractResult.Reason.None;
		}

		/// <summary>
		/// Maps the data-model ids to game state views before acting, since the extension runs on
		/// the view inventory.
		/// </summary>
		protected override CanExtendStaffContractResult TryAcceptAction(DataModel.PlayerProfile playerProfile, DataModel.StaffInstance staffInstance)
		{
			if (Game.gameState != null)
			{
				// Finds the player by the profile id cast to the view id type, then finds the
				// staff instance by its id in that player's inventory.
				var profileView = Game.gameState.players.GetById((DataModelView.PlayerProfile.Id)playerProfile.id);
				var staffInstanceView = profileView.inventory.GetStaffInstance(staffInstance.staffInstanceId);

				return profileView.inventory.ExtendStaffContract(staffInstanceView, false);
			}

			// With no game state there is nothing to act on, so Invalid is returned without
			// attempting the extension.
			return CanExtendStaffContractResult.Invalid;
		}

		#endregion // StaffInstancePopupAppFlowBase<TCanDo> implementation
	}
}
