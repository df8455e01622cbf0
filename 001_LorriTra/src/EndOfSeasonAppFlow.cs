/*
 * Shows the end-of-season screen for the season before the current one, then resets the game state
 * to week 1, counts one more shown season end and saves.
 */
using UnityEngine;

using LorriTra._Router;
using LorriTra.Tennis;

namespace LorriTra
{
	public class EndOfSeasonAppFlow : SimplePrefabAppFlow<bool, EndOfSeasonAppFlowView>
	{
		internal override void Dispatch(Request request)
		{
			base.Dispatch(request);
            AppAnalytics.SendShowScreenEvent(AppAnalytics.ScreenName.EndOfSeason);
            if (m_Instance)
			{
				m_Instance.SetSeason(Game.currentGameState.currentSeason-1);
			}
			if (Game.currentGameState.flow)
			{
				Game.currentGameState.currentWeek = 1;
				Game.currentGameState.flow.lastEndOfSeasonShown += 1;
                Game.SaveGameStateNoFeedback();
			}
		}
	}
}
