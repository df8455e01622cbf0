using LorriTra.DataModel;

namespace LorriTra
{
	/// <summary>
	/// Credits the soft currency the player earns on the offerwall and keeps the amount collected
	/// in the save's offerwall campaign.
	/// </summary>
	public class OfferWallManager
	{
		private static OfferWallManager m_Instance = null;

		public static OfferWallManager Instance
		{
			get
			{
				if (m_Instance == null)
				{
					m_Instance = new OfferWallManager();
				}
				return m_Instance;
			}
		}

		/// <summary>
		/// Credits the amount, adds it to the campaign's collected total and saves.
		/// </summary>
		public void OnSCGained(int amount)
		{
			DataModelView.PlayerProfile player = PlayerHelpers.GetManagedPlayerProfile();
			if (player == null || amount <= 0)
			{
				return;
			}

			player.inventory.CreditSC(amount);

			if (Game.currentGameState.offerWallSaved == null)
			{
				Game.currentGameState.offerWallSaved = new GameState.OfferwallInSave();
			}
			GameState.OfferwallInSave campaign = Game.currentGameState.offerWallSaved;
			campaign.currentCollected += amount;

			AppAnalytics.offerwallRewardCollected(campaign.offerWallCampaignID, string.Empty, "SC", amount, campaign.maxCollected,
				campaign.maxCollected > 0 && campaign.currentCollected >= campaign.maxCollected);
			Game.SaveGameState();
		}
	}
}
