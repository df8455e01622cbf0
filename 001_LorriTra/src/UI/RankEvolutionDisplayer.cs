/*
 * Draws a player's ranking history as a line chart inside a horizontal scroll view.
 * DisplayPlayerRankEvolution turns each tournament's season and week into an absolute week and
 * builds a per-week rank table. It then lays out one segment per week, rank labels at season
 * changes and the latest tournament, and one age-labelled marker per season. The layout is rebuilt
 * only when week, season or career differ from the last call. The stored season and age feed the
 * language-change handler, and RelaunchAnimation replays the saved label triggers.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace LorriTra.UI
{
	public class RankEvolutionDisplayer : MonoBehaviour
	{
		[SerializeField]
		UILimitedListNoData m_WeekLines;
		[SerializeField]
		UILimitedListNoData m_SeasonLines;
		[SerializeField]
		UILimitedListNoData m_ItemsRank;

		/// <summary>
		/// Values from the last rebuild; DisplayPlayerRankEvolution skips the rebuild while all
		/// three still match.
		/// </summary>
		int m_LastSeasonUpdate;
		int m_LastWeekUpdate;
		int m_LastPlayerCareer;


		[SerializeField]
		RectTransform m_ReferenceSizeHeightForRanks;


		[SerializeField]
		float m_SizeOfOneWeek = 5.0f;

		int m_LastPlayerAge = -1;
		bool m_Suscribed = false;

		/// <summary>
		/// Animator triggers and their state names, collected during a rebuild and fired by
		/// RelaunchAnimation.
		/// </summary>
		List<KeyValuePair<LateUpdateAnimatorTrigger, string>> m_ListTriggersToSetWhenNeedDisplay = new List<KeyValuePair<LateUpdateAnimatorTrigger, string>>();

		public void DisplayPlayerRankEvolution(List<DataModel.TournamentCalendarSave> calendarTournaments, int currentSeason, int currentWeek, int playerAge, List<int> rankingEvolution, int playerCareer)
		{
			if (calendarTournaments == null)
				return;

			if (currentWeek != m_LastWeekUpdate || currentSeason != m_LastSeasonUpdate || playerCareer != m_LastPlayerCareer)
			{
				m_SeasonLines.DeactivateAllInstances();
				m_WeekLines.DeactivateAllInstances();
				m_ItemsRank.DeactivateAllInstances();

				// Read before this rect is resized so the end of the rebuild can widen the chart
				// to at least the visible width.
				float scrollViewRectForSizeMinimum = this.transform.parent.GetComponent<ScrollRect>().viewport.GetComponent<RectTransform>().rect.width;

				this.m_LastWeekUpdate = currentWeek;
				this.m_LastSeasonUpdate = currentSeason;
				this.m_LastPlayerCareer = playerCareer;

				List<int> maxWeekPerSeason = new List<int>();
				int maxWeek = 0;
				// Chart length in weeks is the full length of each earlier season plus the current
				// week, e.g. two 40-week seasons and week 5 of season 3 give 85 weeks, 425 units
				// wide at the default 5 per week.
				for (int iSeason = 1; iSeason <= currentSeason; ++iSeason)
				{
					maxWeekPerSeason.Add(Tournaments.GetSeasonMaxWeek(iSeason));

					if (iSeason != currentSeason)
						maxWeek += maxWeekPerSeason[maxWeekPerSeason.Count - 1];
				}
				maxWeek += currentWeek;

                GetComponent<RectTransform>().SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, maxWeek * this.m_SizeOfOneWeek);
                
                // Indexed by absolute week minus one; a Key of 0 marks a week with no tournament,
                // and a later tournament in the same week overwrites the earlier one.
                KeyValuePair<int, bool>[] ranksPerWeek = new KeyValuePair<int, bool>[maxWeek + 1]; // key rank / value begin season
                int iNumberOfActiveElwments = 0;
                int iCurrentSeason = 1;
                for (int i = 0; i < calendarTournaments.Count; ++i)
                {
                    var tournament = calendarTournaments[i];
                    
                    int rankWeNeed = 0;
                    // The rank after tournament i is read one entry further on in
                    // rankingEvolution.
                    if ( i+1 < rankingEvolution.Count)
                    {
                        rankWeNeed = rankingEvolution[i+1];
                    }
                    else
                    {
                        //sometime we need to display , but the new rank has not been computed ( exemple , we are in the tournament right now )
                        if (Game.currentGameState.currentCareer == playerCareer)
                        {
                            var infos = PlayerHelpers.GetAllChangesTournament(tournament);
                            rankWeNeed = infos.rankAfterTournament;
                        }
                        else
                            rankWeNeed = rankingEvolution[rankingEvolution.Count-1];
                        
                        Debug.LogError("Problem calendarTournaments vs rankingEvolution : " + rankingEvolution.Count + " vs " + calendarTournaments.Count + " " + i);
                    }

                    // Absolute week of the tournament: the lengths of all earlier seasons plus its
                    // own week number.
                    int iCurrentWeek = 0;
                    for (int iSeasonPrevious = 1; iSeasonPrevious < tournament.seasonNumber; ++iSeasonPrevious)
                    {
                        if (iSeasonPrevious - 1 < maxWeekPerSeason.Count)
                        {
                            iCurrentWeek += maxWeekPerSeason[iSeasonPrevious - 1];
                        }
                        else
                        {
                            Debug.LogError("Problem " + iCurrentWeek + " " + maxWeekPerSeason.Count + " vs " + iSeasonPrevious);
                        }
                    }

                    iCurrentWeek += tournament.weekNumber;

                    int indexOfUpdate = iCurrentWeek - 1;
                    if (indexOfUpdate >= 0 && indexOfUpdate <= ranksPerWeek.Length - 1)
                    {
                        // iCurrentSeason starts at 1, so a label is flagged at the first
                        // tournament of each later season and at the last tournament;
                        // iNumberOfActiveElwments counts these flags.
                        if (iCurrentSeason != tournament.seasonNumber)
                        {
                            iCurrentSeason = tournament.seasonNumber;
                            ranksPerWeek[indexOfUpdate] = new KeyValuePair<int, bool>(rankWeNeed, true);
                            ++iNumberOfActiveElwments;
                        }
                        else if (i == calendarTournaments.Count - 1) // last element
                        {
                            iCurrentSeason = tournament.seasonNumber;
                            ranksPerWeek[indexOfUpdate] = new KeyValuePair<int, bool>(rankWeNeed, true);
                            ++iNumberOfActiveElwments;
                        }
                        else
                        {
                            ranksPerWeek[indexOfUpdate] = new KeyValuePair<int, bool>(rankWeNeed, false);
                        }
                    }
                    else
                    {
                        Debug.LogError("ERROR : " + indexOfUpdate + " vs " + ranksPerWeek.Length);
                    }
                }

                // With no tournaments the first week gets rank 1000 and one flagged label, so the
                // chart still shows a starting point.
                if(calendarTournaments.Count == 0)
                {
                    ranksPerWeek[0] = new KeyValuePair<int, bool>(1000, true);
                    iNumberOfActiveElwments = 1;
                }

                int numElWeek = 0;
                int numElItem = 0;
                // Segments start from rank 1000, the bottom of the chart, and carry the last
                // tournament's rank flat through weeks without one.
                int rankBefore = 1000;
                this.m_ListTriggersToSetWhenNeedDisplay.Clear();
                for (int i = 0; i < maxWeek; ++i)
                {
					var trans = this.m_WeekLines.GetInstanceAtDataIndex(numElWeek);
					if (!trans.gameObject.activeSelf)
						trans.gameObject.SetActive(true);

					if (ranksPerWeek[i].Key != 0) // tournament only
					{
						StrechLine(trans.GetComponent<RectTransform>(), i * this.m_SizeOfOneWeek, this.m_SizeOfOneWeek, rankBefore, ranksPerWeek[i].Key);
						rankBefore = ranksPerWeek[i].Key;

						if (ranksPerWeek[i].Value)
						{
							int existRankTopIndex = i;

							var rankTop = this.m_ItemsRank.GetInstanceAtDataIndex(numElItem);
							if (!rankTop.gameObject.activeSelf)
								rankTop.gameObject.SetActive(true);
							rankTop.GetComponentInChildren<Text>().text = rankBefore.ToString();
							// numElItem counts labels placed so far; reaching
							// iNumberOfActiveElwments identifies the last flagged week.
							++numElItem;
							// If Last Element, we force the exist rank to the last week and highlight it to emphase the current ranking
							if (numElItem == iNumberOfActiveElwments)
							{
								existRankTopIndex = maxWeek - 1;
								this.m_ListTriggersToSetWhenNeedDisplay.Add(new KeyValuePair<LateUpdateAnimatorTrigger, string>(rankTop.GetComponent<LateUpdateAnimatorTrigger>(), "Highlighted"));
							}
							else
							{
								this.m_ListTriggersToSetWhenNeedDisplay.Add(new KeyValuePair<LateUpdateAnimatorTrigger, string>(rankTop.GetComponent<LateUpdateAnimatorTrigger>(), "Normal"));
							}
							// Placed at the end of its week's segment, at the height of the rank
							// reached.
							rankTop.GetComponent<RectTransform>().anchoredPosition = new Vector2(m_SizeOfOneWeek * (existRankTopIndex + 1), m_ReferenceSizeHeightForRanks.rect.height * GetPercentageFromRank(rankBefore));
						}
					}
					else
					{
						StrechLine(trans.GetComponent<RectTransform>(), i * this.m_SizeOfOneWeek, this.m_SizeOfOneWeek, rankBefore, rankBefore);
                    }
                    ++numElWeek;
                }

                for (int iSeason = 1; iSeason <= currentSeason; ++iSeason)
                {
                    int numWeekForSeason = maxWeekPerSeason[iSeason - 1];
                    var seasonLine = this.m_SeasonLines.GetInstanceAtDataIndex(iSeason - 1);
                    if (!seasonLine.gameObject.activeSelf)
                        seasonLine.gameObject.SetActive(true);

                    // x is the season's week count times the week width times the number of
                    // earlier seasons.
                    seasonLine.GetComponent<RectTransform>().anchoredPosition = new Vector2(numWeekForSeason * m_SizeOfOneWeek * (iSeason - 1), seasonLine.GetComponent<RectTransform>().anchoredPosition.y );
                    // Age counts back from the current season, e.g. age 20 in season 3 gives 18
                    // for season 1 and 20 for season 3.
                    int ageForSeason = (playerAge - currentSeason) + iSeason;
                    seasonLine.GetComponentInChildren<Text>().text = I18N.Format("ID_PLAYER_PROFILE_RANK_EVOLUTION_SEASON", new object[] { iSeason, ageForSeason });
                }
                // Subscribes once; the age stored here is what UpdateAfterLangueChange uses to
                // rewrite the season labels.
                if (!this.m_Suscribed)
				{
					this.m_LastPlayerAge = playerAge;
					this.m_Suscribed = true;
					GlobalEvents.AddListener<String>(GlobalEventsIds.GEVENT_LANGUAGE_CHANGED, UpdateAfterLangueChange);
                }

                // clamp to min width of the screen (scroll rect)
                if (GetComponent<RectTransform>().rect.width <= scrollViewRectForSizeMinimum)
                {
                    GetComponent<RectTransform>().SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, scrollViewRectForSizeMinimum);
                }
            }
            // Runs on every call, rebuilt or not, so the stored triggers replay each time the
            // chart is shown.
            RelaunchAnimation();
        }

		void OnDestroy()
		{
			if(this.m_Suscribed)
			{
				GlobalEvents.RemoveListener<String>(GlobalEventsIds.GEVENT_LANGUAGE_CHANGED, UpdateAfterLangueChange);
				this.m_Suscribed = false;
            }
		}

		void UpdateAfterLangueChange(string idNewLanguage)
		{
			// Rewrites only the season labels, using the rebuild's age formula with the stored
			// season and age.
			if(this.m_LastPlayerAge > 0)
			{
				for (int iSeason = 1; iSeason <= this.m_LastSeasonUpdate; ++iSeason)
				{
					var seasonLine = this.m_SeasonLines.GetInstanceAtDataIndex(iSeason - 1);
                    seasonLine.GetComponentInChildren<Text>().text = I18N.Format("ID_PLAYER_PROFILE_RANK_EVOLUTION_SEASON", new object[] { iSeason, (m_LastPlayerAge - m_LastSeasonUpdate) + iSeason });
				}
			}
		}

		public void RelaunchAnimation()
		{
            foreach( var continousUpdateTrigger in m_ListTriggersToSetWhenNeedDisplay)
            {
                continousUpdateTrigger.Key.SetTrigger(continousUpdateTrigger.Value);
            }
        }

        /// <summary>
        /// Draws a segment from rankBefore at startX to rankAfter one week later. It places the
        /// rect at the midpoint, turns its x axis toward the end point and sets its width to the
        /// distance. E.g. from (0,0) to (5,5) gives midpoint (2.5,2.5), 45 degrees and width about
        /// 7.07.
        /// </summary>
        public void StrechLine(RectTransform line, float startX, float lenghtWeek, int rankBefore, int rankAfter)
        {
            var rankSpace = m_ReferenceSizeHeightForRanks;

            float percentageRangeBefore = GetPercentageFromRank(rankBefore); // between 0 and 1
            float percentageRangeAfter = GetPercentageFromRank(rankAfter);
            Vector2 startPoint = new Vector2(startX, (percentageRangeBefore) * rankSpace.rect.height);
            Vector2 endPoint = new Vector2(startX + lenghtWeek, (percentageRangeAfter) * rankSpace.rect.height);

            Vector2 dir = endPoint - startPoint;
            Vector2 midPoint = (dir / 2.0f) + startPoint;

            line.anchoredPosition = midPoint;

            line.rotation = Quaternion.FromToRotation(Vector3.right, dir);

            float distance = Vector3.Distance(startPoint, endPoint);
            line.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, distance);
        }

        /// <summary>
        /// Linear map with rank 1000 at 0 and rank 1 at 1: M is -1/999 and B is 1000/999, so rank
        /// 500 gives about 0.5005; ranks past 1000 give negative values.
        /// </summary>
        public static float GetPercentageFromRank(int rank)
        {
            float MinY = 1000;
            float MaxY = 1;

            float M = -1 / (MinY - MaxY);
            float B = 0 - (M * MinY);

            return (M * rank) + B;
        }
    }

}
