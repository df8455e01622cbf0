using UnityEngine;

using LorriTra;

namespace LorriTra
{
	/// <summary>
	/// Router flow for the daily-reward screen; the screen event is sent before the view is built.
	/// </summary>
	public class SponsorsAppFlow : SimplePrefabAppFlow<bool, SponsorsAppFlowView>
	{
		public SponsorsAppFlow()
		{
			
		}

		internal override void Dispatch(_Router.Request request)
		{
			if (Match(request))
			{
				StartNewDay();
				AppAnalytics.SendShowScreenEvent ( AppAnalytics.ScreenName.DailyRewards );
				base.Dispatch(request);

				m_Instance.owner = this;
				m_Instance.Initialize();
			}
		}

		/// <summary>
		/// On the first visit of a day whose reward is not claimed yet, that reward is set from the DailyRewards bundle:
		/// the day after yesterday's claim in the series, else its first day, with the sponsorship bonus applied. The
		/// view credits it when it is collected.
		/// </summary>
		private void StartNewDay()
		{
			if (Game.currentGameState.dailyRewardsInfo == null)
			{
				Game.currentGameState.dailyRewardsInfo = new DataModel.GameState.DailyRewardsInfo();
			}
			DataModel.GameState.DailyRewardsInfo dailyRewards = Game.currentGameState.dailyRewardsInfo;
			if (dailyRewards.mustDisplay || !(PlayerHelpers.IsNewDay(dailyRewards.lastDayTicks) || PersistentData.Instance.DebugForceTestDailyRewards))
			{
				return;
			}
			PersistentData.Instance.DebugForceTestDailyRewards = false;
			bool claimedYesterday = dailyRewards.lastDayTicks != 0 && new System.DateTime(dailyRewards.lastDayTicks).Date == System.DateTime.Now.Date.AddDays(-1);
			dailyRewards.consecutiveDayCount = claimedYesterday ? (dailyRewards.consecutiveDayCount + 1) % DorrobexConstants.DailyRewardsMaxDay : 0;
			DataModelView.PlayerProfile player = PlayerHelpers.GetManagedPlayerProfile();
			float bonus = player.inventory.GetNonConsumableSponsorshipBonus();
			dailyRewards.ScDailyRewardValue = Util.Round(GameConfiguration.dailyRewardsObject.GetDailyRewardSc(dailyRewards.consecutiveDayCount, player.gameplay.rank) * bonus);
			dailyRewards.HcDailyRewardValue = Util.Round(GameConfiguration.dailyRewardsObject.GetDailyRewardHc(dailyRewards.consecutiveDayCount, player.gameplay.rank) * bonus);
			dailyRewards.mustDisplay = true;
			Game.SaveGameState();
		}
	}
}
