/*
 * Builds the calendar screen. Initialize shows the player's rank and score and builds one
 * YearInfos per season, up to the season after the current one. It hands the years to the pager,
 * places the pager on the last seen season or else the current one, and fills three year slots
 * around that page. Swipes count actions and play a sound. Exiting resets the remembered season,
 * scroll and week to -1, so the next opening starts at the current season.
 */
using UnityEngine;
using UnityEngine.UI;

namespace LorriTra
{
	public class CalendarMainPageAppFlowView : BaseAnimatorAppFlowView, ISimplePrefabAppFlowView
	{
		#region Tweakable fields
		[SerializeField] 	private	Text 						m_RankPointsText;												//pour affiche les point de l'user
		[SerializeField] 	private	UI.Pager					m_PagerCalendarYears;											//pager entre les calendriers des années
		[SerializeField] 	private	UI.UILimitedListNoData		m_YearDisplayContener;											//liste des calendrier
		[SerializeField] 	private	ScrollOnlyOneDirection		m_Scroll;														//du scroll
		
		#endregion
		int nbActions;
		
		#region View
		internal void Initialize()
		{
			// The Android back button runs ExitFromButton, so leaving that way also resets the
			// remembered position.
			GetComponent<BackButtonAndroid>().m_ToDoWhernBack = ExitFromButton;
			if (Game.currentGameState != null)
			{
				m_RankPointsText.text = I18N.Format("ID_CALENDAR_MAIN_RANK_POINTS", Game.currentGameState.playerProfileDB.player.gameplay.rank, Game.currentGameState.playerProfileDB.player.gameplay.score);
				
				//	on recupere la list de données a afficher
				System.Collections.Generic.List<UI.YearInfos>	yearList							= GetTournamentsInformations();
				
				//	on met les actions à l'aide pager de calendrier
				m_PagerCalendarYears.SetActionsWhenSwipe(SwipedPrevious, SwipedNext);
				
				//	on créé les slots pour les X calendrier affichable
				int nbPage = 0;
				// -1 means no season is remembered. For example, with current season 3 and nothing
				// remembered, nbPage is 2, so the three slots below take year list indices 1, 2
				// and 3.
				if (PersistentData.Instance.lastSeasonSeen == -1)
					nbPage = Game.currentGameState.currentSeason - 1;
				else
					nbPage = PersistentData.Instance.lastSeasonSeen - 1;
				
				for (int index = 0 ; index < 3 ; ++index)
				{
					Transform		newAnnee						= m_YearDisplayContener.GetInstanceAtDataIndex(index);
					int				week							= Game.currentGameState.currentWeek-1;
					int				indexInYearList					= (nbPage-1)+index;
					
					// A slot whose index falls outside the year list gets no year data, but its
					// pooling list is still initialized with the week.
					if (indexInYearList >= 0 && indexInYearList < yearList.Count)
						newAnnee.GetComponent<UI.CalendarYearView>().m_TournamentDisplayContener.SetYearInfos(yearList[indexInYearList]);
					
					newAnnee.GetComponent<UI.CalendarYearView>().m_TournamentPoolingList.Initialize(Vector2.zero, week);
				}
			}
		}

		//	utiliser par le Pager
		public void	SwipedPrevious()
		{
			// nbActions only counts swipes and is not read anywhere in this class.
			nbActions++;
			Audio.Play("ID_AUDIO_SFX_CALENDAR_SCREEN_SWITCH_YEAR");
		}
		public void	SwipedNext()
		{
			nbActions++;
			Audio.Play("ID_AUDIO_SFX_CALENDAR_SCREEN_SWITCH_YEAR");
		}
		
		internal void Terminate()
		{
			
		}
		#endregion
		
		#region private API
		// Retourne un vecteur 2 D'info Tournoi par semaine, par année
		System.Collections.Generic.List<UI.YearInfos> GetTournamentsInformations ()
		{
			System.Collections.Generic.List<UI.YearInfos> yearList = new System.Collections.Generic.List<UI.YearInfos>();
			TournamentDefinitionObject[] tournaments = Tournaments.GetAllTournaments();
			// yearIndex runs from 1 to currentSeason + 1, so one year past the current season is
			// included. Year N reads tournaments[N-1], so GetAllTournaments must return at least
			// that many entries.
			for (int index = Game.currentGameState.currentSeason + 2, yearIndex = 1; yearIndex < index; ++yearIndex) 
			{
				yearList.Add(new UI.YearInfos());
				yearList [yearIndex - 1].yearNumber = yearIndex;
				
				yearList[yearIndex-1].tournamentsThisYear.AddRange(tournaments[yearIndex-1].definitions);
			}
			
			//	on met nos les année a afficher dans la pager
			m_PagerCalendarYears.SetItems(yearList);

			if (PersistentData.Instance.lastSeasonSeen == -1)
				m_PagerCalendarYears.InstantTeleportTo(Game.currentGameState.currentSeason-1);
			else
				m_PagerCalendarYears.InstantTeleportTo(PersistentData.Instance.lastSeasonSeen-1);
			
			return yearList;
		}
		#endregion
		
		public void ExitFromButton ()
		{
            SetDestroyOnDismiss(true);
            // -1 is the value that Initialize and GetTournamentsInformations check for, so the
            // next opening falls back to the current season.
            PersistentData.Instance.lastSeasonSeen = -1;
            PersistentData.Instance.lastScrollPos = -1f;
            PersistentData.Instance.lastWeekSeen = -1;
		}

		public void	OnShowComplete()
		{
            GlobalEvents.PushEvent(GlobalEventsIds.GEVENT_SHOW_COMPLETE_REQUEST_DEACTIVATE, true);
            PersistentData.Instance.StopLoadingScreenAnalytics();
		}

		public void OnHideStarted() 
		{
			if (PersistentData.Instance.GetTournamentsToDetails() == null)
                GlobalEvents.PushEvent(GlobalEventsIds.GEVENT_HIDE_STARTED_REQUEST_ACTIVATE, true);

		}
	}
}
