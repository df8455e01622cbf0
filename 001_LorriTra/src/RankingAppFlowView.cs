/*
 * Thin view the ranking flow drives. It clears the list, forwards rows to the data provider, sets
 * the provider's scroll start, fills the season label and fires the overlay-dismiss trigger. Each
 * step is skipped when its reference is not linked.
 */
using UnityEngine;
using LorriTra;
using LorriTra.Tennis;
using LorriTra.UI;

namespace LorriTra
{
	public class RankingAppFlowView : BaseAnimatorAppFlowView, ISimplePrefabAppFlowView
	{
		[SerializeField]
		private UIListBase m_RankingList;

		[SerializeField]
		private RankingDataProvider m_DataProvider;

		[SerializeField]
		private UIPoolingList m_PoolingList;

		[SerializeField]
		private float m_TeleportToAnchor = 0.5f;

		[SerializeField]
		protected SeasonTimeOneLineView m_SeasonLineView;

		[SerializeField]
		private string m_AnimatorTriggerProperty_DismissLoadingOverlay = "DismissLoadingOverlay";
		
		internal void ClearData()
		{
			if (m_RankingList)
				m_RankingList.Clear ();
		}

		internal void TryInsertAt(int index, object rankData)
		{
			if(m_DataProvider)
				m_DataProvider.InsertDataAt (index, rankData as RankingAppFlow.RankingListData);
		}
		
		internal void TeleportTo(int myRank)
		{
			if(m_DataProvider)
			{
				// Places the player's row near the middle of the visible items. For example, rank
				// 10 with 7 visible items gives 9 - 3 = 6 under integer division, so row index 9
				// is the fourth visible row.
				m_DataProvider.startIndex = ((myRank - 1) - (m_PoolingList.itemCountVisible / 2));
			}
		}

		internal void SetSeasonTime(int currentSeason, int currentWeek)
		{
			if(m_SeasonLineView)
			{
				m_SeasonLineView.seasonNumber = currentSeason;
				m_SeasonLineView.weekNumber = currentWeek;
				m_SeasonLineView.UpdateTextDisplay();
			}
		}

		public void HideStarted()
		{
			GlobalEvents.PushEvent (GlobalEventsIds.GEVENT_HIDE_STARTED_REQUEST_ACTIVATE, true);
		}

		public void ShowCompleted()
		{
			GlobalEvents.PushEvent (GlobalEventsIds.GEVENT_SHOW_COMPLETE_REQUEST_DEACTIVATE, true);
		}

		public void DismissLoadingOverlay()
		{
			if(animator == null)
				return;

			animator.SetTrigger(m_AnimatorTriggerProperty_DismissLoadingOverlay);
		}
	}
}
