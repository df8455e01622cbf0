/*
 * Fills the player profile's stats tab by handing the caller's data to four child panels, each
 * found under its own serialized container. Before filling them, it stacks the four containers
 * vertically in the order given by the game configuration and sizes its own RectTransform to their
 * combined height. This layout runs at most once: it is skipped after it succeeds and retried on
 * each call while the configuration object is missing. A stats tab click restarts only the rank
 * evolution panel's animation.
 */
using System.Collections.Generic;
using LorriTra.DataModel;
using static LorriTra.DataModel.GameState;
using UnityEngine;

namespace LorriTra.UI
{
	public class PlayerProfileStatsManager : MonoBehaviour
	{
		#region life cycle

		/// <summary>
		/// Becomes true only after SetCategoriesOrder finds the configuration and lays out the
		/// containers; while the configuration is missing it stays false, so layout is tried again
		/// on the next SetPlayerStatsInformations call.
		/// </summary>
		private bool m_PositionInitialized = false;
		#region retrieve the player profile manager components

		// Rank Evolution manager
		[SerializeField] private UILimitedListNoData m_ContenerPlayerProfileRankEvolutionManager;
		private PlayerProfileRankEvolutionManager m_PlayerProfileRankEvolutionManager;

		/// <summary>
		/// Finds the panel under its container on first use and caches it. If no such component
		/// exists, the field stays null and the search runs again on every access.
		/// </summary>
		private PlayerProfileRankEvolutionManager playerProfileRankEvolutionManager
		{
			get
			{
				if (m_PlayerProfileRankEvolutionManager == null)
				{
					m_PlayerProfileRankEvolutionManager = m_ContenerPlayerProfileRankEvolutionManager.
						GetComponentInChildren<PlayerProfileRankEvolutionManager>();
				}

				return m_PlayerProfileRankEvolutionManager;
			}
		}

		//Win Ratio Manager
		[SerializeField] private UILimitedListNoData m_ContenerPlayerProfileWinRatioManager;
		private PlayerProfileWinRatioManager m_PlayerProfileWinRatioManager;

		/// <summary>
		/// Same lazy search-and-cache as the rank evolution accessor, applied to the win ratio
		/// container.
		/// </summary>
		private PlayerProfileWinRatioManager playerProfileWinRatioManager
		{
			get
			{
				if (m_PlayerProfileWinRatioManager == null)
				{
					m_PlayerProfileWinRatioManager = m_ContenerPlayerProfileWinRatioManager.
						GetComponentInChildren<PlayerProfileWinRatioManager>();
				}

				return m_PlayerProfileWinRatioManager;
			}
		}

		//Tennis Stats Manager
		[SerializeField] private UILimitedListNoData m_ContenerPlayerProfileTennisStatsManager;
		private PlayerProfileTennisStatsManager m_PlayerProfileTennisStatsManager;

		/// <summary>
		/// Same lazy search-and-cache, applied to the tennis stats container.
		/// </summary>
		private PlayerProfileTennisStatsManager playerProfileTennisStatsManager
		{
			get
			{
				if (m_PlayerProfileTennisStatsManager == null)
				{
					m_PlayerProfileTennisStatsManager = m_ContenerPlayerProfileTennisStatsManager.
						GetComponentInChildren<PlayerProfileTennisStatsManager>();
				}

				return m_PlayerProfileTennisStatsManager;
			}
		}


		//Most Faced Manager
		[SerializeField] private UILimitedListNoData m_ContenerPlayerProfileMostFacedManager;
		private PlayerProfileMostFacedManager m_PlayerProfileMostFacedManager;

		/// <summary>
		/// Same lazy search-and-cache, applied to the most faced container.
		/// </summary>
		private PlayerProfileMostFacedManager playerProfileMostFacedManager
		{
			get
			{
				if (m_PlayerProfileMostFacedManager == null)
				{
					m_PlayerProfileMostFacedManager = m_ContenerPlayerProfileMostFacedManager.
						GetComponentInChildren<PlayerProfileMostFacedManager>();
				}

				return m_PlayerProfileMostFacedManager;
			}
		}
		#endregion
		#endregion

		/// <summary>
		/// Sets the player stats informations.
		/// </summary>
		/// <param name="listTournamentDone">List tournament done.</param>
		/// <param name="playerProfile">Player profile.</param>
		/// <param name="mostFaced">Most faced.</param>
		/// <param name="activeTournament">Active tournament.</param>
		/// <param name="matchFactsCarrer">Match facts carrer.</param>
		/// <param name="currentSeason">Current season.</param>
		/// <param name="currentWeek">Current week.</param>
		public void SetPlayerStatsInformations(List<TournamentCalendarSave> listTournamentDone, PlayerProfile playerProfile, List<MostFacedOpponent> mostFaced, Tournament activeTournament, List<MatchFactsStats> matchFactsCarrer, int currentSeason, int currentWeek, List<int> rankingEvolution, int playerCareer)
		{
			// Layout runs before any panel is filled, so positions come from each container's
			// height at that moment. playerProfile must be non-null because the next line reads
			// its age.
			SetCategoriesOrder();
			playerProfileRankEvolutionManager.SetPlayerRankEvolutionInformations(listTournamentDone,currentSeason, currentWeek, playerProfile.personal.age,rankingEvolution,playerCareer);
			playerProfileWinRatioManager.SetPlayerWinInformations(activeTournament, listTournamentDone,playerProfile,  currentSeason, currentWeek,playerCareer);
			playerProfileTennisStatsManager.SetPlayerProfileTennisStatsInformations(matchFactsCarrer, currentSeason, currentWeek, playerCareer);
			playerProfileMostFacedManager.SetPlayerMostFacedInformations(listTournamentDone,playerProfile,mostFaced,activeTournament);
		}

		/// <summary>
		/// Raises the stats tab clicked event.
		/// </summary>
		public void OnStatsTabClicked()
		{
			// Only the rank evolution panel is restarted; the other three panels keep their
			// current display.
			playerProfileRankEvolutionManager.RelaunchAnimation();
		}

		/// <summary>
		/// Sets the categories order.
		/// </summary>
		private void SetCategoriesOrder()
		{
			// The order is applied once per component lifetime, so later changes to the configured
			// order are not picked up.
			if(m_PositionInitialized == true)
			{
				return;
			}

			if(GameConfiguration.playerProfileParametersObject != null && GameConfiguration.playerProfileParametersObject.definition != null)
			{
				List<OrderStats> order = GameConfiguration.playerProfileParametersObject.definition.orderStats;
				float lastY = 0f;
				float lengthMax = 0f;
				// Each listed container is placed below the previous one. With heights 200 then
				// 100 and pivot y 0.5, the first gets y = -100 and lastY becomes -200, the second
				// gets y = -250, and lengthMax ends at 300. A value listed twice moves its
				// container again and adds its height twice; an unmatched value is skipped and
				// adds no height.
				for (int i = 0; i < order.Count; i++)
				{
					RectTransform currentTransform = null;
					switch (order[i])
					{
						case OrderStats.RankEvolution:
							currentTransform = m_ContenerPlayerProfileRankEvolutionManager.GetComponent<RectTransform> ();
							break;
						case OrderStats.MostFaced:
							currentTransform = m_ContenerPlayerProfileMostFacedManager.GetComponent<RectTransform> ();
							break;
						case OrderStats.TennisStats:
							currentTransform = m_ContenerPlayerProfileTennisStatsManager.GetComponent<RectTransform> ();
							break;
						case OrderStats.WinLossRatio:
							currentTransform = m_ContenerPlayerProfileWinRatioManager.GetComponent<RectTransform> ();
							break;
					}
					if (currentTransform != null)
					{
						currentTransform.anchoredPosition = new Vector2 (currentTransform.anchoredPosition.x, lastY - (currentTransform.rect.height * currentTransform.pivot.y));
						lastY -= (currentTransform.rect.height);
						lengthMax += currentTransform.rect.height;
					}
				}

				m_PositionInitialized = true;

				// Sets this panel's vertical size to the summed height, then zeroes the offset of
				// its upper edge from its top anchor.
				GetComponent<RectTransform> ().SetSizeWithCurrentAnchors (RectTransform.Axis.Vertical, lengthMax);
				GetComponent<RectTransform> ().offsetMax = new Vector2(GetComponent<RectTransform> ().offsetMax.x, 0f);
			}
		}
	}
}
