/*
 * Debug-only buttons that add to or take from the first player's soft currency, hard currency and
 * energy, and that add experience. Each writes straight into the profile's source data, then
 * refreshes an optional view with that data.
 */
using System;
using UnityEngine;

using LorriTra;
using LorriTra.DataModelView;
using LorriTra.DataModel;

namespace LorriTra
{
	public class DebugCurrencyScript : MonoBehaviour
	{
#pragma warning disable 0649

		[SerializeField]
		Transform m_ToUpdateView;

#pragma warning restore 0649

		public void Start()
		{
			// Hides the object outside debug builds; each credit method checks the same flag
			// again.
			gameObject.SetActive( Debug.isDebugBuild );
		}

		public bool ShouldSubstract()
		{
			// Holding the right mouse button, or touching with two or more fingers, switches the
			// buttons to subtract mode.
			return Input.GetMouseButton(1) || Input.touchCount > 1;
		}

		public void CreditSCDebug()
		{
			if (Debug.isDebugBuild) {
				DataModelView.PlayerProfile profile = Game.gameState.players.firstPlayer;
				// Subtraction clamps at zero: 60 soft currency minus 100 gives max(-40, 0) = 0.
				if (ShouldSubstract())
					profile._source.currency.softCurrency = Math.Max(profile._source.currency.softCurrency - 100, 0);
				else
					profile._source.currency.softCurrency += 100;

				// The view is refreshed only when one is assigned, and it receives the underlying
				// data-model profile rather than the view wrapper.
				if (m_ToUpdateView != null)
					UIHelpers.SetViewValue<DataModel.PlayerProfile>(m_ToUpdateView, profile._source);
			}
		}

		public void CreditHCDebug()
		{
			if (Debug.isDebugBuild) {
				DataModelView.PlayerProfile profile = Game.gameState.players.firstPlayer;
				if (ShouldSubstract())
					profile._source.currency.hardCurrency = Math.Max(profile._source.currency.hardCurrency - 100, 0);
				else
					profile._source.currency.hardCurrency += 100;

				if (m_ToUpdateView != null)
					UIHelpers.SetViewValue<DataModel.PlayerProfile>(m_ToUpdateView, profile._source);
			}
		}

		public void CreditXPDebug()
		{
			if (Debug.isDebugBuild) {
				DataModelView.PlayerProfile profile = Game.gameState.players.firstPlayer;
				// Experience has no subtract mode and always goes up by 10.
				profile._source.currency.experience += 10;
				if (m_ToUpdateView != null)
					UIHelpers.SetViewValue<DataModel.PlayerProfile>(m_ToUpdateView, profile._source);
			}
		}
		public void CreditEnergyDebug()
		{
			if (Debug.isDebugBuild) {
				DataModelView.PlayerProfile profile = Game.gameState.players.firstPlayer;

				if (ShouldSubstract())
					profile._source.gameplay.energy = Math.Max(profile._source.gameplay.energy - 10f, 0f);
				else
					profile._source.gameplay.energy += 10f;

				if (m_ToUpdateView != null)
					UIHelpers.SetViewValue<DataModel.PlayerProfile>(m_ToUpdateView, profile._source);
			}
		}
	}
}
