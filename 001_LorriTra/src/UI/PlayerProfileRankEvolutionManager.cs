/*
 * Shows the rank evolution graph. On the first call it places nine fixed axis labels, 100 to 900.
 * Every call then passes the data to RankEvolutionDisplayer.
 */
using System.Collections.Generic;
using UnityEngine;
using LorriTra.DataModel;
using LorriTra.UI;
using LorriTra.DataModelView;
namespace LorriTra.UI {
    using UnityEngine.UI;

    public class PlayerProfileRankEvolutionManager : MonoBehaviour
    {
		private bool m_Initialized = false;
		[SerializeField]
		private UILimitedListNoData m_ValuesVerticalRank;
		[SerializeField]
		private RankEvolutionDisplayer m_RankEvolutionDisplayer = null;

		public void SetPlayerRankEvolutionInformations(List<TournamentCalendarSave> calendarTournaments, int currentSeason, int currentWeek, int playerAge, List<int> rankingEvolution, int playerCareer) {
			//value of the vertical world rank
			if(!m_Initialized) {
				if(m_ValuesVerticalRank != null)
				{
					int value = 0;
                   
					for(int i = 0; i < 9; i++)
					{
						Transform rankTrans = m_ValuesVerticalRank.GetInstanceAtDataIndex(i);
						if(rankTrans != null)
						{
							// Slot i shows (i+1)*100, for example slot 2 shows 300. It sits at the
							// parent's height times the displayer's percentage for that rank, and
							// any slot that returns null is skipped.
							value = (i+1) * 100;
							rankTrans.GetComponent<Text>().text = value.ToString();
							float percentage = RankEvolutionDisplayer.GetPercentageFromRank(value);
							rankTrans.GetComponent<RectTransform>().anchoredPosition = new Vector2(rankTrans.GetComponent<RectTransform>().anchoredPosition.x, rankTrans.parent.GetComponent<RectTransform>().rect.height * percentage);
						}
					}
				}
				m_Initialized = true;
			}
			m_RankEvolutionDisplayer.DisplayPlayerRankEvolution(calendarTournaments, currentSeason, currentWeek, playerAge, rankingEvolution, playerCareer);
		}
		
		public void RelaunchAnimation () 
		{
			m_RankEvolutionDisplayer.RelaunchAnimation();
		}
    }
}
