/*
 * On enable, turns off horizontal scrolling of the ScrollRect during week 1 of season 1 until
 * FTUECompleted or MatchCompleted has been performed.
 */
using LorriTra;
using static LorriTra.DataModel.AppStatistics.FTUE;
using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(ScrollRect))]
public class WorldMapNoScrollFTUE : MonoBehaviour
{
	private void OnEnable()
	{
		SetWorldMapScrollable();
	}

	private void SetWorldMapScrollable()
	{
		// A null game state makes the map scrollable, and because that check comes first, the
		// later terms never read a null state.
		bool horizontal = Game.currentGameState == null || PlayerHelpers.WasFtuePerformed(FTUEType.FTUECompleted, true) || PlayerHelpers.WasFtuePerformed(FTUEType.MatchCompleted, true) || Game.currentGameState.currentWeek != 1 || Game.currentGameState.currentSeason != 1;
		GetComponent<ScrollRect>().horizontal = horizontal;
	}
}
