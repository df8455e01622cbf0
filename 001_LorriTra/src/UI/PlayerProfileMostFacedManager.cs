/*
 * Fills the most-faced opponents list from a list of MostFacedOpponent entries. It reads the data
 * from its end, so the last entry goes in the first slot. Each filled slot gets the opponent and a
 * localized win/loss text. Slots without data are hidden, and slots with data are activated only
 * if they were inactive.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using LorriTra.DataModel;
using LorriTra.DataModelView;
using GameState = LorriTra.DataModel.GameState;
namespace LorriTra.UI {
    public class PlayerProfileMostFacedManager : MonoBehaviour
    {
		[SerializeField]
		private UILimitedListNoData m_MostSeenOpponentViews = null;

		public void SetPlayerMostFacedInformations(List<TournamentCalendarSave> listTournamentDone, DataModel.PlayerProfile player, List<GameState.MostFacedOpponent> mostFaced, LorriTra.DataModel.Tournament activeTournament)
		{
			// When there are fewer entries than slots, the trailing slots are hidden.
			if(mostFaced.Count < m_MostSeenOpponentViews.itemCapacity)
			{
				for(int i = mostFaced.Count; i<  m_MostSeenOpponentViews.itemCapacity; i++)
				{
					if(m_MostSeenOpponentViews.GetInstanceAtDataIndex(i).gameObject.activeSelf)
					{
						m_MostSeenOpponentViews.GetInstanceAtDataIndex(i).gameObject.SetActive(false);
					}
				}
			}
			for(int i = 0; i <= m_MostSeenOpponentViews.itemCapacity -1; i++)
			{
				// The data is read backwards. For example, with 3 entries and 5 slots, slots 0, 1
				// and 2 get entries 2, 1 and 0, and slots 3 and 4 are hidden. With more entries
				// than slots, only the last itemCapacity entries are shown.
				int dataInd = (mostFaced.Count - 1 - i);
				if(dataInd < 0)
				{
					if(m_MostSeenOpponentViews.GetInstanceAtDataIndex(i).gameObject.activeSelf)
					{
						m_MostSeenOpponentViews.GetInstanceAtDataIndex(i).gameObject.SetActive(false);
					}
				}
				else
				{
					
					if(!m_MostSeenOpponentViews.GetInstanceAtDataIndex(i).gameObject.activeSelf)
					{
						m_MostSeenOpponentViews.GetInstanceAtDataIndex(i).gameObject.SetActive(true);
					}
					
					GameState.MostFacedOpponent mostfacedOpponent = mostFaced[dataInd];
					//show if player has won or not
					//winloss
					string winloss = I18N.Format("ID_PLAYER_PROFILE_MOST_FACED_WIN_LOSS", mostfacedOpponent.nbWin, mostfacedOpponent.nbLoss);
					m_MostSeenOpponentViews.GetInstanceAtDataIndex(i).GetComponent<MostSeenOpponentView>().SetOpponent(mostfacedOpponent.opponent, winloss);				
				}
			}
		}
    }
}
