/*
 * Fills a tournament card from a TournamentDefinition. DoPerformUpdate derives each displayed
 * value from three sources: the bound definition, the game configuration and the current game
 * state. It then pushes each value both to a single Inspector-bound view and to an array of views.
 * When no definition is bound, every binding receives an empty default: empty text, a null sprite
 * or profile, zero, or false. Previous winner and player rank are read from the live game state,
 * and configured stadium layout items are customized after the bindings are set.
 */
using System;
using System.Collections.Generic;

namespace LorriTra {
	using DataModel;
	using Tennis;
	using UI;
	using UnityEngine;
	using UnityEngine.UI;

	public class TournamentDefinitionView : ValueViewBase<TournamentDefinition> {
		/// <summary>
		/// When true, title texts are left untouched for tournaments whose category
		/// InGameEventsManager reports as coming from an event.
		/// </summary>
		[SerializeField] private bool m_ShouldTextBeOverridenByEvent = false;

        /// <summary>
        /// Bindings come in pairs, one Transform and one array, and DoPerformUpdate sends the same
        /// value to both; the attribute names the IValueView type each Transform is meant to carry.
        /// </summary>
        [Header("Bindings")]
        [SerializeField, RestrictWithComponent(typeof(IValueView<bool>))]
		private Transform m_DataExistBoolView = null;
		/// <summary>
		/// Composite format string: argument 0 is the localized city name and argument 1 the
		/// localized country name.
		/// </summary>
		[SerializeField] string m_TournamentLocationFormat = string.Empty;
		[SerializeField] private Text m_Title = null;
        [SerializeField] private Text[] m_Titles = null;
        [SerializeField] private Image m_Icon = null;
		[SerializeField] private Image[] m_Icons = null;
		[SerializeField] private Image m_Surface = null;
		[SerializeField] private Image[] m_Surfaces = null;
		[SerializeField] private Text m_SurfaceTitle = null;
		[SerializeField] private Text[] m_SurfaceTitles = null;
		[SerializeField, RestrictWithComponent(typeof(IValueView<int>))]
		private Transform m_TurnCount = null;
		[SerializeField, RestrictWithComponent(typeof(IValueView<int>))]
		private Transform[] m_TurnCounts = null;
		[SerializeField, RestrictWithComponent(typeof(IValueView<CityDefinition>))]
		private Transform m_City = null;
		[SerializeField, RestrictWithComponent(typeof(IValueView<CityDefinition>))]
		private Transform[] m_Citys = null;
		[SerializeField, RestrictWithComponent(typeof(IValueView<CountryDefinition>))]
		private Transform m_Country = null;
		[SerializeField, RestrictWithComponent(typeof(IValueView<CountryDefinition>))]
		private Transform[] m_Countrys = null;
		[SerializeField] private Text m_Location = null;
		[SerializeField] private Text[] m_Locations = null;
		[SerializeField, RestrictWithComponent(typeof(IValueView<int>))]
		private Transform m_Rank = null;
		[SerializeField, RestrictWithComponent(typeof(IValueView<int>))]
		private Transform[] m_Ranks = null;
		[SerializeField, RestrictWithComponent(typeof(IValueView<int>))]
		private Transform m_StarCount = null;
		[SerializeField, RestrictWithComponent(typeof(IValueView<int>))]
		private Transform[] m_StarCounts = null;
		[SerializeField, RestrictWithComponent(typeof(IValueView<int>))]
		private Transform m_MinimumRankRequired = null;
		[SerializeField, RestrictWithComponent(typeof(IValueView<int>))]
		private Transform[] m_MinimumRankRequireds = null;
		[SerializeField, RestrictWithComponent(typeof(IValueView<bool>))]
		private Transform m_IsPlayerAllowed = null;
		[SerializeField, RestrictWithComponent(typeof(IValueView<bool>))]
		private Transform[] m_IsPlayerAlloweds = null;
		[SerializeField, RestrictWithComponent(typeof(IValueView<PlayerProfile>))]
		private Transform m_PreviousWinner = null;
		[SerializeField, RestrictWithComponent(typeof(IValueView<PlayerProfile>))]
		private Transform[] m_PreviousWinners = null;
		[SerializeField, RestrictWithComponent(typeof(IValueView<int>))]
		private Transform m_ParticipationFeeSC = null;
		[SerializeField, RestrictWithComponent(typeof(IValueView<int>))]
		private Transform[] m_ParticipationFeeSCs = null;
		[SerializeField, RestrictWithComponent(typeof(IValueView<TournamentCategory>))]
		private Transform m_Category = null;
		[SerializeField, RestrictWithComponent(typeof(IValueView<TournamentCategory>))]
		private Transform[] m_Categorys = null;
		[SerializeField, RestrictWithComponent(typeof(IValueView<int>))]
		private Transform m_WeekDuration = null;
		[SerializeField, RestrictWithComponent(typeof(IValueView<int>))]
		private Transform[] m_WeekDurations = null;

		/// <summary>
		/// Stadium layout items handed to LayoutStadiumManager after the bindings are set; skipped
		/// when null or empty.
		/// </summary>
		[SerializeField]
		private List<LayoutStadiumConfig.LayoutStadiumItem> m_ItemsToCustomize;

		/// <summary>
		/// Looks up the surface skin in the game configuration and returns null when no skin exists
		/// for the id, so the surface images receive a null sprite.
		/// </summary>
		Sprite GetSurfaceSprite(String surfaceId) {
			TournamentSurfaceSkin skin = GameConfiguration.GetSurfaceSkin(surfaceId);
			return (skin != null) ? skin.surfaceBackgroundSprite : null;
        }

		/// <summary>
		/// Scans the week logs in list order and returns the first whose season number and
		/// tournament definition id both match, or null when none does.
		/// </summary>
		public TournamentLogsDB.TournamentWeekLog GetWeekLog(int seasonNumber, int weekNumber, string tournamentDefinitionId) {
			List<TournamentLogsDB.TournamentWeekLog> weekLogs = Game.currentGameState.tournamentLogsDB.weekLogs;
			for(int i = 0; i < weekLogs.Count; i++) {
				TournamentLogsDB.TournamentWeekLog weekLog = weekLogs[i];
				if(weekLog.seasonNumber == seasonNumber && weekLog.tournamentDefinitionId == tournamentDefinitionId) {
					return weekLog;
				}
			}
			return null;
		}

		/// <summary>
		/// Fallback for when last season has no log: searches the configured first-season winners
		/// for this tournament and resolves the winner id among non-playable players, returning the
		/// underlying profile. Null when the tournament has no entry.
		/// </summary>
		PlayerProfile GetYearZeroPreviousWinner(String tournamentDefinitionId) {
			TournamentFirstSeasonPreviousWinner[] previousWinners = GameConfiguration.firstSeasonPreviousWinners;
			for(int i = 0; i < previousWinners.Length; i++) {
				if(previousWinners[i].tournamentDefinitionId == tournamentDefinitionId) {
					return Game.gameState.players.GetById(previousWinners[i].previousWinnerID, ProfileType.NONPLAYABLE)._source;
				}
			}
			return null;
		}

        /// <summary>
        /// Asks for last season's log, the current season minus one (in season 3 it looks at season
        /// 2). If that log exists, the winner comes from the profile database; otherwise it comes
        /// from the configured first-season winners. Null when there is no current game state or
        /// log database.
        /// </summary>
        PlayerProfile GetPreviousWinner(String tournamentDefinitionId) {
			if(Game.currentGameState && Game.currentGameState.tournamentLogsDB) {
				TournamentLogsDB.TournamentWeekLog weekLog = GetWeekLog(Game.currentGameState.currentSeason - 1, Game.currentGameState.currentWeek, tournamentDefinitionId);

				if(weekLog != null) {
					return Game.currentGameState.playerProfileDB.GetPlayerProfile(weekLog.winnerId, ProfileType.NONE);
				}
				else {
					return GetYearZeroPreviousWinner(tournamentDefinitionId);
				}
			}
			
			return null;
		}

        /// <summary>
        /// Returns 0 when there is no game state, ranking or ranking entry for the player. With the
        /// debug rank flag set, the rank stored on the player's gameplay data replaces the ranking
        /// table's value, but only once a ranking entry exists.
        /// </summary>
        int GetCurrentPlayerRank() {
            if (Game.currentGameState && Game.currentGameState.ranking) {
                RankingEntry currentPlayerRankEntry = Game.currentGameState.ranking.GetRank(Game.currentGameState.playerProfileDB.player.id);
				if(currentPlayerRankEntry) {
					if(PersistentData.Instance.DEBUG_SetRank) {
						return Game.currentGameState.playerProfileDB.player.gameplay.rank;
					}
					return currentPlayerRankEntry.rank;
				}
			}
			return 0;
		}

		/// <summary>
		/// Empty when either the city or the country is missing; otherwise both localized names are
		/// formatted through m_TournamentLocationFormat.
		/// </summary>
		String GetLocation(CityDefinition cityValue, CountryDefinition countryValue) {
			return (cityValue != null && countryValue != null) ? String.Format(m_TournamentLocationFormat, I18N.GetFormat(cityValue.nameID), I18N.GetFormat(countryValue.nameID)) : String.Empty;
		}

		/// <summary>
		/// Lower rank numbers are better, so the check passes when the rank is at or below the
		/// threshold: with a minimum of 50, rank 12 and rank 50 give true, rank 80 gives false.
		/// </summary>
		bool IsRankAboveMinimum(int rankValue, int minimumRankRequiredValue) {
			return rankValue <= minimumRankRequiredValue;
		}

        public override void DoPerformUpdate() {
			// These defaults are what every binding receives when no definition is bound.
			string tournamentName = String.Empty;
			Sprite tournamentIconSprite = null;
			Sprite surfaceSprite = null;
			string surfaceTitle = String.Empty;
			int turnCount = 0;
			CityDefinition cityDefinition = null;
			CountryDefinition countryDefinition = null;
			String location = String.Empty;
			int currentPlayerRank = 0;
			int starCount = 0;
			int minimumRankRequired = 0;
			bool isPlayerAllowed = false;
			PlayerProfile previousWinner = null;
			int participationFeeSC = 0;
			TournamentCategory category = null;
			int weekDuration = 0;
			
			// The comparison with null is nonzero only when a definition is bound.
			bool dataExist = Comparer<TournamentDefinition>.Default.Compare(value, null) != 0;
			if(dataExist) {
				tournamentName = I18N.GetFormat(value.nameId);

				if(Sprites.HasSprite(value.iconId)) {
					tournamentIconSprite = Sprites.GetSprite(value.iconId);
				}
				surfaceSprite = GetSurfaceSprite(value.surfaceId);
				surfaceTitle = I18N.GetFormat(value.surfaceId);
				turnCount = value.turnCount;
				cityDefinition = GameConfiguration.GetCity(value.cityId);
				// If the city is not found, GetLocation returns an empty string whatever country
				// is returned here.
				countryDefinition = GameConfiguration.GetCountryOfCity(cityDefinition);
				location = GetLocation(cityDefinition, countryDefinition);
				currentPlayerRank = GetCurrentPlayerRank();
				starCount = value.starCount;
				minimumRankRequired = value.minimumRankRequired;
				isPlayerAllowed = IsRankAboveMinimum(currentPlayerRank, minimumRankRequired);
				previousWinner = GetPreviousWinner(value.tournamentDefinitionId);
				participationFeeSC = value.participationFeeSC;
				category = Tournaments.GetTournamentCategoryConfiguration(value);
				weekDuration = value.weekDuration;
			}
			
			UIHelpers.SetViewValue<bool>(m_DataExistBoolView, dataExist);
			// Titles are written unless the override flag is set and the bound tournament's
			// category belongs to an event. The null check keeps value.categoryId from being read
			// when nothing is bound, so an unbound card still clears its titles.
			if(!m_ShouldTextBeOverridenByEvent || value == null || !InGameEventsManager.Instance.IsThisTournamentFromEvent(value.categoryId)) {
				UIHelpers.SetViewValue(m_Title, tournamentName);
				UIHelpers.SetViewValue(m_Titles, tournamentName);
			}
			
			UIHelpers.SetViewValue(m_Icon, tournamentIconSprite);
			UIHelpers.SetViewValue(m_Icons, tournamentIconSprite);
			UIHelpers.SetViewValue(m_Surface, surfaceSprite);
			UIHelpers.SetViewValue(m_Surfaces, surfaceSprite);
			UIHelpers.SetViewValue(m_SurfaceTitle, surfaceTitle);
			UIHelpers.SetViewValue(m_SurfaceTitles, surfaceTitle);
			UIHelpers.SetViewValue<int>(m_TurnCount, turnCount);
			UIHelpers.SetViewValue<int>(m_TurnCounts, turnCount);
			UIHelpers.SetViewValue<CityDefinition>(m_City, cityDefinition);
			UIHelpers.SetViewValue<CityDefinition>(m_Citys, cityDefinition);
			UIHelpers.SetViewValue<CountryDefinition>(m_Country, countryDefinition);
			UIHelpers.SetViewValue<CountryDefinition>(m_Countrys, countryDefinition);
			UIHelpers.SetViewValue(m_Location, location);
			UIHelpers.SetViewValue(m_Locations, location);
			UIHelpers.SetViewValue<int>(m_Rank, currentPlayerRank);
			UIHelpers.SetViewValue<int>(m_Ranks, currentPlayerRank);
			UIHelpers.SetViewValue<int>(m_StarCount, starCount);
			UIHelpers.SetViewValue<int>(m_StarCounts, starCount);
			UIHelpers.SetViewValue<int>(m_MinimumRankRequired, minimumRankRequired);
			UIHelpers.SetViewValue<int>(m_MinimumRankRequireds, minimumRankRequired);
			UIHelpers.SetViewValue<bool>(m_IsPlayerAllowed, isPlayerAllowed);
			UIHelpers.SetViewValue<bool>(m_IsPlayerAlloweds, isPlayerAllowed);
			UIHelpers.SetViewValue<PlayerProfile>(m_PreviousWinner, previousWinner);
			UIHelpers.SetViewValue<PlayerProfile>(m_PreviousWinners, previousWinner);
			UIHelpers.SetViewValue<int>(m_ParticipationFeeSC, participationFeeSC);
			UIHelpers.SetViewValue<int>(m_ParticipationFeeSCs, participationFeeSC);
			UIHelpers.SetViewValue<TournamentCategory>(m_Category, category);
			UIHelpers.SetViewValue<TournamentCategory>(m_Categorys, category);
			UIHelpers.SetViewValue<int>(m_WeekDuration, weekDuration);
			UIHelpers.SetViewValue<int>(m_WeekDurations, weekDuration);

			// Only runs with a bound definition and a non-empty item list.
			if(m_ItemsToCustomize != null && m_ItemsToCustomize.Count > 0 && value != null) {
				LayoutStadiumManager.CustomizeItemsTournament(value,m_ItemsToCustomize);
			}
        }
    }
}
