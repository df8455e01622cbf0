/*
 * Hands the end-of-season view the season before the current one, read from the game state, to
 * animate.
 */
using UnityEngine;
using UnityEngine.Events;

using LorriTra.Tennis;

namespace LorriTra
{
	public class EndOfSeasonAppFlowView : BaseAnimatorAppFlowView, ISimplePrefabAppFlowView
	{				
		[SerializeField]	EndOfSeasonView m_EndOfSeasonView;

		internal void SetSeason(int season)
		{
			if (m_EndOfSeasonView)
			{
				m_EndOfSeasonView.StartAnimation(Game.currentGameState.currentSeason-1);
			}
		}
	}
}
