/*
 * Handles a modular rule action that buys a tactic hand slot. Match requires a
 * TacticCanBuyHandSlot post under m_CanBuyPostKey and a loaded game state before deferring to the
 * base rule. Dispatch buys the slot at the posted index on the managed profile. Depending on the
 * result, it either hands over to the base dispatch or saves, plays the buy sound, refreshes the
 * prefab view and forwards to the success route.
 */
using System.Text.RegularExpressions;

using UnityEngine;

using LorriTra.DataModelView;
using LorriTra._Router;

namespace LorriTra
{
	///////////////////////////////////////////////////
	public class TacticsBuySlotActionDispatcher : ModularRuleActionDispatcher
	{
		[SerializeField]
		string m_CanBuyPostKey = "tacticCanBuyHandSlot";

		[SerializeField]
		string m_DispatchRouteForBuySuccess = "#back(0)";

		///////////////////////////////////////////////////
		public override void Dispatch(string mainRoute, bool isURLMatching, Match match, object args, Request request)
		{
			var canBuy = request.GetPost<PlayerProfile.Inventory.TacticCanBuyHandSlot>(m_CanBuyPostKey);
			if (canBuy == null)
			{
				return;
			}

			if (Game.gameState == null)
			{
				return;
			}

			var playerProfile = PlayerHelpers.GetManagedPlayerProfile();
			if (playerProfile == null)
			{
				return;
			}

			var result = playerProfile.inventory.BuyTacticHandSlotAt(canBuy.slotIndex);

			// Only the NotEnoughSC bit sends the request to base.Dispatch. Any result without that
			// bit, including ones with other reasons, goes down the save-and-forward branch.
			if ((result.reasons & PlayerProfile.Inventory.TacticCanBuyHandSlot.Reasons.NotEnoughSC) != 0)
			{
				base.Dispatch(mainRoute, isURLMatching, match, args, request);
			}
			else
			{
				Game.SaveGameStateNoFeedback();
				Audio.Play("ID_AUDIO_TACTICS_BUY_SLOT");

				var mrpv = base.GetComponent<ModularRulePrefabView>();
				if (mrpv != null)
				{
					mrpv.RefreshInstance();
				}

				// An empty success route skips the forward.
				if (!string.IsNullOrEmpty(m_DispatchRouteForBuySuccess))
				{
					Request r = null;

					r = new Request(m_DispatchRouteForBuySuccess);

					Router.ForwardTo(r);
				}
			}
		}

		////////////////////////////////////////
		public override bool Match(string mainRoute, bool isURLMatching, Match match, Request request, out object data)
		{
			var canBuy = request.GetPost<PlayerProfile.Inventory.TacticCanBuyHandSlot>(m_CanBuyPostKey);
			if (canBuy == null)
			{
				data = null;
				return false;
			}

			if (Game.gameState == null)
			{
				data = null;
				return false;
			}

			return base.Match(mainRoute, isURLMatching, match, request, out data);
		}
	}
}
