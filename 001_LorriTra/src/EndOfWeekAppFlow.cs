/*
 * Runs the end-of-week screen of the career loop, plus the static week-advance logic that
 * AutoEndOfWeek also uses. The router calls Match and Dispatch, and ParseRequest turns the URL
 * hash into a Show or an ActionNext request. Show recalculates the weekly ranking and pushes the
 * finished tournament, earnings, ranking changes and season time to the view. It also records
 * rank-up unlocks and analytics, saves, refreshes achievements and caches the tournament in
 * m_ActiveTournament. ActionNext, which relies on that cache, either closes an event tournament or
 * advances the week. Advancing logs simulated winners, handles the season finals week, rolls
 * seasons and skips unplayable weeks.
 */
namespace LorriTra
{
    using LorriTra.DataModel;
    using LorriTra.DataModelView;
    using LorriTra.Internal;
    using LorriTra.Tennis;
    using LorriTra._Router;
    using LorriTra._Tournaments;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using UnityEngine;
    using Random = UnityEngine.Random;
    using GameState = LorriTra.DataModel.GameState;
    using TournamentCategory = LorriTra.DataModel.TournamentCategory;

    // ------------------------------------------------------------------------------------------------
    // DECLARATION
    // ------------------------------------------------------------------------------------------------
    public class EndOfWeekAppFlow : SimplePrefabAppFlow<EndOfWeekAppFlow.ExitStatus, BaseAnimatorAppFlowView>
    {
        // --------------------------------------------------------------------------------------------
        // CONSTANTS
        // --------------------------------------------------------------------------------------------
        private const string HASH_NEXT = "#next";
        
        // --------------------------------------------------------------------------------------------
        // PUBLIC VARIABLES
        // --------------------------------------------------------------------------------------------
        // --------------------------------------------------------------------------------------------
        // PRIVATE VARIABLES
        // --------------------------------------------------------------------------------------------
        private TournamentInstance m_ActiveTournament = null;
        /// <summary>
        /// Filled by PerformShow on each Show, after first being reset to null. Dispatch's
        /// event-tournament branch reads m_ActiveTournament through OnInGameEventTournamentEnded,
        /// so a Show must have run before the ActionNext request.
        /// </summary>
        private TournamentInstance.Earnings m_PlayerEarning = null;


        /// <summary>
        /// Rank milestones in ascending order. SendRankReachedAnalytics stops at the first
        /// milestone crossed, so this order makes it report the best milestone reached by a jump.
        /// Adding a threshold out of order would change which event is sent.
        /// </summary>
        private  List<KeyValuePair<int, AppAnalytics.EventName>> m_ListSendRankReachedAnalytics = new List<KeyValuePair<int, AppAnalytics.EventName>>()
        {
            new KeyValuePair<int, AppAnalytics.EventName>(1, AppAnalytics.EventName.Rank1),
            new KeyValuePair<int, AppAnalytics.EventName>(2, AppAnalytics.EventName.Rank2),
            new KeyValuePair<int, AppAnalytics.EventName>(3, AppAnalytics.EventName.Rank3),
            new KeyValuePair<int, AppAnalytics.EventName>(4, AppAnalytics.EventName.Rank4),
            new KeyValuePair<int, AppAnalytics.EventName>(5, AppAnalytics.EventName.Rank5),
            new KeyValuePair<int, AppAnalytics.EventName>(10, AppAnalytics.EventName.Rank10),
            new KeyValuePair<int, AppAnalytics.EventName>(15, AppAnalytics.EventName.Rank15),
            new KeyValuePair<int, AppAnalytics.EventName>(25, AppAnalytics.EventName.Rank25),
            new KeyValuePair<int, AppAnalytics.EventName>(50, AppAnalytics.EventName.Rank50),
            new KeyValuePair<int, AppAnalytics.EventName>(100, AppAnalytics.EventName.Rank100),
            new KeyValuePair<int, AppAnalytics.EventName>(200, AppAnalytics.EventName.Rank200),
            new KeyValuePair<int, AppAnalytics.EventName>(300, AppAnalytics.EventName.Rank300),
            new KeyValuePair<int, AppAnalytics.EventName>(400, AppAnalytics.EventName.Rank400),
            new KeyValuePair<int, AppAnalytics.EventName>(500, AppAnalytics.EventName.Rank500),
            new KeyValuePair<int, AppAnalytics.EventName>(600, AppAnalytics.EventName.Rank600),
            new KeyValuePair<int, AppAnalytics.EventName>(700, AppAnalytics.EventName.Rank700),
            new KeyValuePair<int, AppAnalytics.EventName>(800, AppAnalytics.EventName.Rank800),
            new KeyValuePair<int, AppAnalytics.EventName>(900, AppAnalytics.EventName.Rank900),
            new KeyValuePair<int, AppAnalytics.EventName>(950, AppAnalytics.EventName.Rank950)
        };

        // --------------------------------------------------------------------------------------------
        // CLASSES
        // --------------------------------------------------------------------------------------------
        public enum ExitStatus
        {
            /// <summary>
            /// The only exit value. Both the event-tournament path and the normal-week path leave
            /// the flow through it, with the route and dismiss settings changed just around the
            /// ExitFlow call.
            /// </summary>
            Next
        }

        /// <summary>
        /// Result of ParseRequest, shared by Match and Dispatch so both classify a request the same
        /// way.
        /// </summary>
        private struct RequestMatch
        {
            internal enum Type
            {
                /// <summary>
                /// The request is not for this flow. Match returns false for it and Dispatch
                /// ignores it.
                /// </summary>
                None,
                /// <summary>
                /// Any hash on this flow's URL other than "#next" asks for the screen to be shown.
                /// </summary>
                Show,
                /// <summary>
                /// The "#next" hash, accepted only while the current game state and its flow flag
                /// are set.
                /// </summary>
                ActionNext
            }

            internal readonly Type type;

            public RequestMatch(Type type)
            {
                this.type = type;
            }
        }


        // ================================================================================================
        // ABSTRACT AppFlowBase
        // ================================================================================================
        // ------------------------------------------------------------------------------------------------
        public EndOfWeekAppFlow() { }

        /// <summary>
        /// Handles a request that Match accepted. Show sends the screen analytics event and builds
        /// the screen. ActionNext closes the week: for an event tournament it records the result
        /// and picks the exit route, and for a normal tournament it advances the calendar. It then
        /// exits and triggers a cloud auto-save.
        /// </summary>
        internal override void Dispatch(_Router.Request request)
        {
            //  Checking for previous match
            RequestMatch requestMatch = ParseRequest(request);
            switch (requestMatch.type)
            {
                case RequestMatch.Type.Show:
                    AppAnalytics.SendShowScreenEvent(AppAnalytics.ScreenName.EndOfWeek);
                    PerformShow(request);
                    break;

                case RequestMatch.Type.ActionNext:
                    // With no active tournament there is nothing to close, so ActionNext does
                    // nothing unless narration skipping forces the exit to home.
                    if (Tournaments.GetActiveTournament() == null && !PersistentData.Instance.MustSkipNarration) { break; }

                    // The default route and dismiss flag are saved here and restored after
                    // ExitFlow. The overrides below therefore apply to this one exit only.
                    var baseRoute = m_DefaultExitRoute;
                    var dism = m_DismissOnExit;
                    if (Tournaments.IsEventTournament())
                    {
                        // Must run before the active event tournament is cleared below, because it
                        // reads the tournament through m_ActiveTournament.
                        OnInGameEventTournamentEnded();
                        var profile = PlayerHelpers.GetManagedPlayerProfile();

                        //NOTIFICATION REWARD
                        if (profile != null && profile.inventory != null && string.IsNullOrEmpty(profile.inventory.GetToDisplayUnlockLootPieceId()))
                            m_DefaultExitRoute = "/inGameEventsPopup";
                        else
                        {
                            // Only reached when the inventory has an unlock loot piece to display,
                            // or the profile or inventory is missing. The exit then goes home with
                            // the world-map event audio override set, instead of to the events
                            // popup.
                            PersistentData.Instance.m_OverrideAudioWorldMapEvent = true;
                            m_DefaultExitRoute = "/home";
                        }

                        // The event tournament is cleared here, so it is not ended again on a
                        // later request. Normal tournaments are cleared inside
                        // EndTournamentAndIncreaseWeek instead.
                        Tournaments.SetActiveTournament ( null, Tournament.TournamentType.EventTournament );
                        m_DismissOnExit = true;
                    }
                    else if (Tournaments.IsNormalTournament())
                    {
                        // Only normal tournaments advance the calendar. Event tournaments leave
                        // the week unchanged.
                        IncreaseWeek();                        
                    }
                    // The skip flag wins over any route chosen above, and is consumed here so it
                    // applies to one exit only.
                    if (PersistentData.Instance.MustSkipNarration)
                    {
                        m_DefaultExitRoute = "/home";
                        m_DismissOnExit = true;
                        PersistentData.Instance.MustSkipNarration = false;
                    }
                    ExitFlow(ExitStatus.Next);
                    m_DefaultExitRoute = baseRoute;
                    m_DismissOnExit = dism;
                    // Runs after the week change and the route restore, so the auto-save sees the
                    // advanced calendar.
                    FacebookCloudManager.Instance.TryAutoSaveToCloud();              
                    break;
            }
        }

        // ================================================================================================
        // PRIVATE METHODS
        // ================================================================================================
        // ------------------------------------------------------------------------------------------------
        private void PerformShow(_Router.Request request)
        {
            // Runs the base flow's own dispatch before anything below reads m_Instance for the
            // view.
            base.Dispatch(request);

            // The rank is read before the ranking update, so it can be compared with the new rank
            // afterwards. If there is no managed profile it stays 0, and no rank-up work is done
            // later.
            int playerOldRank = 0;
            DataModelView.PlayerProfile managedPlayerProfile = PlayerHelpers.GetManagedPlayerProfile();
            if (managedPlayerProfile != null)
            {
                playerOldRank = managedPlayerProfile.gameplay.rank;
            }            

            // A failure in the ranking update is logged and swallowed, so the screen is still
            // filled and the game still saved.
            try
            {
                EndOfWeekAppFlow.CalculateAndUpdateRankingLogs();
            }
            catch (System.Exception e)
            {
                Debug.LogException(e);
            }


            // Fallback values of season 1 and week 1, used for the season time when there is no
            // current game state.
            int season = 1;
            int week = 1;
            DataModelView.PlayerProfile firstPlayer = null;
            RankingChangesOnTournament logChange = null;
            // Both cached values are reset on every Show. A Show without an active tournament
            // instance therefore leaves them null for the following ActionNext.
            m_ActiveTournament = null;
            m_PlayerEarning = null;
            if (Game.currentGameState)
            {
                season = Game.currentGameState.currentSeason;
                week = Game.currentGameState.currentWeek;
                if (Game.gameState != null && Game.gameLogs != null && Tournaments.GetActiveTournamentInstance() != null)
                {
                    firstPlayer = Game.gameState.players.firstPlayer;
                    m_ActiveTournament = Tournaments.GetActiveTournamentInstance();
                    m_PlayerEarning = m_ActiveTournament.GetEarningsOfPlayer(firstPlayer.id);

                    if (m_PlayerEarning == null)
                    {
                        // Earnings not stored yet for the first player are computed by the
                        // tournament instance.
                        m_PlayerEarning = m_ActiveTournament.GetOrCalculateEarningsForPlayer(firstPlayer.id);
                    }
                }
            }
            SeasonTime seasonTime = new SeasonTime(season, week);

            if (Game.gameLogs != null && m_ActiveTournament != null)
            {
                logChange = PlayerHelpers.GetAllChangesTournament(m_ActiveTournament._source);
            }

            // Each value is pushed to the view by its own type. Null values are passed as they are
            // when no tournament data was found.
            if (m_Instance)
            {
                m_Instance.transform.SetViewValue(logChange);
                m_Instance.transform.SetViewValue(m_ActiveTournament);
                m_Instance.transform.SetViewValue(firstPlayer);
                m_Instance.transform.SetViewValue(m_PlayerEarning);
                m_Instance.transform.SetViewValue(seasonTime);
            }

            int rank = managedPlayerProfile != null ? managedPlayerProfile.gameplay.rank : 0;
            // A smaller rank number is a better rank, so this branch runs only when the player
            // moved up and is ranked at all.
            if (rank > 0 && rank < playerOldRank)
            {
                // Finds the category with the smallest minRank that lies in the range [new rank,
                // old rank), which is the best tier newly reached. Example: old rank 120, new rank
                // 40, categories with minRank 100, 50 and 30. Then 100 and 50 qualify, 30 does
                // not, and 50 is picked. The start value of 1000 leaves out categories with a
                // higher minRank. On equal minRank values, the later category wins.
                int minRank = 1000;
                string categoryId = string.Empty;
                TournamentCategory[] tournamentCategories = Tournaments.instance.GetAllBasicTournamentsCategory();
                for (int i = 0; i < tournamentCategories.Length; i++)
                {
                    if (tournamentCategories[i].minRank < playerOldRank && tournamentCategories[i].minRank >= rank && tournamentCategories[i].minRank <= minRank)
                    {
                        minRank = tournamentCategories[i].minRank;
                        categoryId = tournamentCategories[i].tournamentCategoryId;
                    }
                }
                // When no category was crossed, newUnlockedTournamentCategory keeps its earlier
                // value.
                if (categoryId != string.Empty)
                {
                    Game.currentGameState.newUnlockedTournamentCategory = categoryId;
                }
                SendRankReachedAnalytics(rank, playerOldRank);
            }

            // Saves the ranking update and unlock before the achievement work below. Changes made
            // after this line are not covered by this save.
            Game.SaveGameStateNoFeedback();

            if (Tournaments.IsEventTournament() == true)
            {                
                if (m_ActiveTournament != null && m_ActiveTournament._source.GetWinner().type == ProfileType.PLAYABLE)
                {
                    // The per-tournament flag keeps the event win from being credited again if the
                    // screen is shown once more for the same event.
                    if (Game.currentGameState != null && Game.currentGameState.isAchievementCreditedForActiveEventTournament == false)
                    {
                        Game.currentGameState.isAchievementCreditedForActiveEventTournament = true;
                        AchievementsManager.Instance.RefreshProgress(TopSeedAchievement.AchievementValidationGroup.WinTournamentOnTournamentId, new List<string>() { m_ActiveTournament.tournamentClass.tournamentClassId });
                    }
                }
                else
                {
                    // Logged both when there is no cached tournament and when the winner is not a
                    // playable profile.
                    Debug.LogError("No currentTournament event");
                }
            }
            else
            {
                // Combines career, season and week into one key. When the screen is shown again in
                // the same week the stored key matches, and the achievement refresh below is
                // skipped.
                int currentTournamentId = (Game.currentGameState.currentCareer * DorrobexConstants.CareerFactor) + (Game.currentGameState.currentSeason * DorrobexConstants.SeasonFactor) + Game.currentGameState.currentWeek;
                if (Game.currentGameState.achievementsCareerSeasonWeekEndOfWeek != currentTournamentId)
                {
                    Game.currentGameState.achievementsCareerSeasonWeekEndOfWeek = currentTournamentId;
                    // Rank 0 means no rank was read, so the rank achievements are skipped.
                    if (rank > 0)
                    {
                        AchievementsManager.Instance.RefreshProgress(TopSeedAchievement.AchievementValidationGroup.BreakThroughRank, rank);
                        AchievementsManager.Instance.RefreshProgress(TopSeedAchievement.AchievementValidationGroup.BreakthroughTop100BeforeAge, new List<int>() { Game.currentGameState.playerProfileDB.player.personal.age, rank });

                        if (rank == 1)
                        {
                            // The current career number is passed here, so a number-one ranking
                            // counts once for each career.
                            AchievementsManager.Instance.RefreshProgress(TopSeedAchievement.AchievementValidationGroup.BecomeNumber1WithNumberOfTimeDifferentPlayers, Game.currentGameState.currentCareer);
                        }
                    }
                    if (m_ActiveTournament != null)
                    {
                        if (m_ActiveTournament._source.GetWinner().type == ProfileType.PLAYABLE)
                        {
                            AchievementsManager.Instance.RefreshProgress(TopSeedAchievement.AchievementValidationGroup.WinTournamentNumberOfTimes, 1);
                            AchievementsManager.Instance.RefreshProgress(TopSeedAchievement.AchievementValidationGroup.WinTournamentOnSurfaceType, new List<string> { m_ActiveTournament._source.definition.surfaceId });
                            AchievementsManager.Instance.RefreshProgress(TopSeedAchievement.AchievementValidationGroup.WinTournamentOnTournamentId, new List<string> { m_ActiveTournament.tournamentClass.tournamentClassId });
                            AchievementsManager.Instance.RefreshProgress(TopSeedAchievement.AchievementValidationGroup.WinAllTournamentIds, new List<string> { m_ActiveTournament.tournamentClass.tournamentClassId });
                            AchievementsManager.Instance.RefreshProgress(TopSeedAchievement.AchievementValidationGroup.WinAllTournamentIdsInTheSameYear, new List<int> { m_ActiveTournament.seasonStart }, new List<string>() { m_ActiveTournament.tournamentClass.tournamentClassId });
                            AchievementsManager.Instance.RefreshProgress(TopSeedAchievement.AchievementValidationGroup.WinNumberOfTournamentInTheSameSeason, new List<int> { m_ActiveTournament.seasonStart }, new List<string>() { m_ActiveTournament.tournamentClass.tournamentClassId });
                            AchievementsManager.Instance.RefreshProgress(TopSeedAchievement.AchievementValidationGroup.WinAnyTournamentIdsNumberOfTime, new List<string> { m_ActiveTournament.tournamentClass.tournamentClassId });
                            AchievementsManager.Instance.RefreshProgress(TopSeedAchievement.AchievementValidationGroup.WinCategoryTournamentAtAge, new List<int>() { Game.currentGameState.playerProfileDB.player.personal.age }, new List<string>() { m_ActiveTournament._source.definition.categoryId });
                            AchievementsManager.Instance.RefreshProgress(TopSeedAchievement.AchievementValidationGroup.WinCareerTitleNumberOfTime, 1);
                        }
                        else
                        {
                            // A lost tournament still refreshes this season-count achievement,
                            // using an empty tournament id.
                            AchievementsManager.Instance.RefreshProgress(TopSeedAchievement.AchievementValidationGroup.WinNumberOfTournamentInTheSameSeason, new List<int> { m_ActiveTournament.seasonStart }, new List<string>() { string.Empty });
                        }
                    }
                    else
                    {
                        Debug.LogError("No currentTournament");
                    }
                }
            }
        }
        // ------------------------------------------------------------------------------------------------
        public static void AutoEndOfWeek()
        {
            // Advances a week without showing the screen. It updates the ranking and then advances
            // with skipMTFFinals set to true, so the finals week is skipped even when the player
            // qualifies. It does not reset the interview flags, the backup counter or the
            // Instagram counter, which IncreaseWeek handles.
            CalculateAndUpdateRankingLogs();
            EndTournamentAndIncreaseWeek(true);

            //Do the progression
            if (Game.gameState!= null)
            {                
                // Staff progression for the first player, as IncreaseWeek does after its week
                // advance.
                Staff.IncreaseWeekFor(Game.gameState.players.firstPlayer);
            }

            //RETIREMENTS
            if (Game.currentGameState.currentWeek <= 1 && Game.currentGameState.currentSeason > 1)
            {
                // Retirements run only just after a season roll, when week 1 of any season after
                // the first is reached. The detailed reasons and quotes are collected here but not
                // used.
                List<string> retirementDetailedReasons = new List<string>();
                List<string> retirementStaffQuotes = new List<string>();
                List<string> retirementNewsQuotes = new List<string>();
                Ranking.CalculateNPCRetirements(Game.currentGameState, ref retirementDetailedReasons, ref retirementStaffQuotes, ref retirementNewsQuotes);
            }
        }

        /// <summary>
        /// Applies the weekly ranking update at most once per week when an official tournament is
        /// over. A skip-narration run, or an editor debug run after a tournament ends, can force an
        /// extra update.
        /// </summary>
        public static void CalculateAndUpdateRankingLogs()
        {
            // With no active tournament the type stays FinalsNormal, so the calendar-save guard is
            // used.
            Tournament.TournamentType tournamentType = Tournament.TournamentType.FinalsNormal;
            if (Game.hasActiveTournament && Tournaments.GetActiveTournament() != null)
            {
                tournamentType = Tournaments.GetTournamentType(Tournaments.GetActiveTournament().definition.categoryId);
            }

            bool IsCalendarSaveTournament = (tournamentType == Tournament.TournamentType.FinalsNormal ||
                                              tournamentType == Tournament.TournamentType.FinalsNextGen);

            // FinalsNormal and FinalsNextGen tournaments are guarded by the calendar-save log, and other types by
            // the per-week ranking flag. This stops the ranking being applied twice for the same
            // week when the screen is shown again.
            if (Game.hasOfficialActiveTournament && Game.isOfficialActiveTournamentOver
                && (!IsCalendarSaveTournament && !Ranking.IsRankingUpdatedForCurrentWeek(Game.currentGameState) || IsCalendarSaveTournament && !Ranking.IsLoggedTournamentCalendarSave(Game.currentGameState)))
            {
                Ranking.CalculateAndUpdateWeekRanking(Game.currentGameState, Game.gameState, Game.gameLogs);
            }
            else if ((PersistentData.Instance.MustSkipNarration || (Game.hasOfficialActiveTournament && (Game.isOfficialActiveTournamentOver && PersistentData.Instance.DebugRanking && Application.isEditor))))
            {
                // Runs without the once-per-week guard, so a forced or debug run can apply the
                // ranking again for the same week.
                Ranking.CalculateAndUpdateWeekRanking(Game.currentGameState, Game.gameState, Game.gameLogs);
            }
        }

        /// <summary>
        /// Sends at most one event, for the first milestone crossed. A milestone counts as crossed
        /// when previousRank &gt; milestone &gt;= currentRank. Example: previous 60, current 8.
        /// Milestones 1 to 5 fail because 8 &gt; 5, and 10 passes, so the Rank10 event is sent and
        /// the loop stops.
        /// </summary>
        private void SendRankReachedAnalytics(int currentRank, int previousRank)
        {
            foreach (var entry in m_ListSendRankReachedAnalytics)
            {
                if (previousRank > entry.Key && currentRank <= entry.Key)
                {
                    AppAnalytics.RankReachedEvent(entry.Value);
                    break;
                }
            }
        }

        /// <summary>
        /// Used by the router to choose a flow. It accepts any request that ParseRequest classifies
        /// as Show or ActionNext.
        /// </summary>
        internal override bool Match(_Router.Request request)
        {
            return ParseRequest(request).type != RequestMatch.Type.None;
        }

        /// <summary>
        /// Only requests on this flow's base URL are classified. "#next" while no flow is active
        /// falls through to None. Every other hash, a null hash included, maps to Show.
        /// </summary>
        private RequestMatch ParseRequest(_Router.Request request)
        {
            if (IsURLMatching(request.baseURL))
            {
                switch (request.hash)
                {
                    case HASH_NEXT:
                        if (Game.currentGameState && Game.currentGameState.flow)
                        {
                            return new RequestMatch(RequestMatch.Type.ActionNext);
                        }
                        break;

                    default:
                        return new RequestMatch(RequestMatch.Type.Show);
                }
            }

            return new RequestMatch(RequestMatch.Type.None);
        }

        /// <summary>
        /// Writes the winners of the current week's tournaments into the week logs. This means the
        /// active tournament's real winner, unless skipped, and then simulated winners for the
        /// rest. It does nothing unless an official tournament is over and the last season has not
        /// been reached.
        /// </summary>
        private static void AddPreviousWinners(bool skipActiveTournament = false)
        {
            if (!Game.hasOfficialActiveTournament || !Game.isOfficialActiveTournamentOver || Game.currentGameState.currentSeason >= Tournaments.maxSeason ||
                !Game.currentGameState || !Game.currentGameState.tournamentLogsDB || Game.currentGameState.tournamentLogsDB.weekLogs == null)
            {
                return;
            }

            if (!skipActiveTournament)
            {
                // Skipped when the finals-week call in EndTournamentAndIncreaseWeek reaches this
                // again, so the active tournament's winner is not logged a second time.
                SetActiveTournamentWinner(Tournaments.GetActiveTournament());
            }
            // Uses the current week, so it must run before the week counter is increased.
            TournamentDefinition[] tournamentDefinitions = Tournaments.GetTournaments(Game.currentGameState.currentSeason, Game.currentGameState.currentWeek);
            SimulateWeekTournaments(tournamentDefinitions);
        }

        /// <summary>
        /// Reads the winner of the single match in the last turn. A missing match log or a winner
        /// index outside the participant list means no log entry.
        /// </summary>
        private static void SetActiveTournamentWinner(Tournament tournament)
        {
            if (tournament == null || tournament.turns == null || tournament.turns.Count == 0 || !Game.currentGameState || !Game.currentGameState.tournamentLogsDB)
            {
                return;
            }
            TournamentMatch match = tournament.turns[tournament.turns.Count - 1].matches[0];
            if (!match.matchLog || match.participants.Count <= match.matchLog.winningPlayerIndex || match.matchLog.winningPlayerIndex < 0)
            {
                return;
            }
            PlayerProfileId winnerId = match.participants[match.matchLog.winningPlayerIndex].profileId;
            Game.currentGameState.tournamentLogsDB.AddWeekLog(Game.currentGameState.currentSeason, Game.currentGameState.currentWeek,
                tournament.definition.tournamentDefinitionId, winnerId.id);
        }

        /// <summary>
        /// Simulates a winner for every tournament of the week except the active one. Before that,
        /// it takes out every profile that is in the active tournament's first turn, so none of
        /// them can win another tournament that week.
        /// </summary>
        private static void SimulateWeekTournaments(TournamentDefinition[] weekTournamentDefinitions)
        {
            if (weekTournamentDefinitions.Length == 0)
            {
                return;
            }
            weekTournamentDefinitions.OrderBy(m => m.minimumRankRequired);
            // A pooled copy, so removals do not touch the game's ranking entries.
            List<RankingEntry> orderedRankings = ListPool<RankingEntry>.Get();
            orderedRankings.AddRange(Game.currentGameState.ranking.entries);
            orderedRankings.OrderBy(m => m.rank);
            Tournament activeTournament = Tournaments.GetActiveTournament();
            if (activeTournament == null)
            {
                Debug.LogError("No current tournament");
                return;
            }
            if (activeTournament.turns.Count < 1)
            {
                Debug.LogError("Error tournament " + activeTournament.turns.Count);
                return;
            }
            int totalRankingsCount = orderedRankings.Count;

            // remove player participants
            foreach (TournamentMatch match in activeTournament.turns[0].matches)
            {
                foreach (TournamentMatch.Participant participant in match.participants)
                {
                    for (int i = 0; i < orderedRankings.Count; i++)
                    {
                        if (orderedRankings[i].profileId == participant.profileId)
                        {
                            // Only the first matching entry is removed for each participant.
                            orderedRankings.RemoveAt(i);
                            break;
                        }
                    }
                }
            }

            for (int i = 0; i < weekTournamentDefinitions.Length; i++)
            {
                // The active tournament's winner comes from its own logs, so it is left out of the
                // simulation.
                if (weekTournamentDefinitions[i].tournamentDefinitionId != activeTournament.definition.tournamentDefinitionId)
                {
                    if (Tournaments.GetTournamentType(weekTournamentDefinitions[i].categoryId) == Tournament.TournamentType.FinalsNextGen)
                    {

                        // The field size is the knockout size 2^turnCount plus the group
                        // participants. For example, turnCount 3 and 8 group participants give 8 +
                        // 8 = 16.
                        int tParticipantCount = (1 << (weekTournamentDefinitions[i].turnCount)) + weekTournamentDefinitions[i].totalGroupParticipants;
                        List<DataModel.PlayerProfile> lIPlayerProfiles = new List<DataModel.PlayerProfile>();
                        List<RankingEntry> tParticipatingProfileIds = new List<RankingEntry>();
                        TournamentsImpl.PickNPCParticipants(Game.currentGameState.ranking, Game.currentGameState.playerProfileDB, weekTournamentDefinitions[i], tParticipantCount, lIPlayerProfiles, tParticipatingProfileIds, true, GameConfiguration.tournamentCategorySpecificRulesObject);
                        // For these finals the picked field is the candidate list, and the reduced
                        // ranking is passed as the reference.
                        SimulateTournamentWinner(weekTournamentDefinitions[i], tParticipatingProfileIds, orderedRankings);
                    }
                    else
                    {
                        // Other tournaments draw their winner from the ranking left after the
                        // removals.
                        SimulateTournamentWinner(weekTournamentDefinitions[i], orderedRankings);
                    }
                }
            }
            ListPool<RankingEntry>.Release(orderedRankings);
        }

        /// <summary>
        /// Logs a week-log entry for the simulated winner in the current season and week. When the
        /// simulator returns no winner, nothing is logged.
        /// </summary>
        private static void SimulateTournamentWinner(TournamentDefinition tournamentDefinition, List<RankingEntry> orderedPlayers, List<RankingEntry> referenceRankings = null)
        {
            PlayerProfileId winnerId = TournamentWinnerSimulator.SimulateWinner(tournamentDefinition, orderedPlayers, null, referenceRankings);
            if (winnerId == null)
            {
                return;
            }
            Game.currentGameState.tournamentLogsDB.AddWeekLog(Game.currentGameState.currentSeason, Game.currentGameState.currentWeek,
                tournamentDefinition.tournamentDefinitionId, winnerId.id);
        }

        /// <summary>
        /// Moves forward over weeks whose first tournament has weekPlayable set to 0, and rolls
        /// into a new season when the week runs past the season end. It stops at the first playable
        /// week, or when a week has no tournaments but is still inside the season.
        /// </summary>
        private static void JumpNotPlayableWeek()
        {
            int lastWeekOfCurrentSeason = Tournaments.GetSeasonMaxWeek(Game.currentGameState.currentSeason);
            TournamentDefinition[] weekTournaments = null;
            bool continueJump = true;
            do
            {
                weekTournaments = Tournaments.GetTournaments(Game.currentGameState.currentSeason, Game.currentGameState.currentWeek);
                if (weekTournaments != null && weekTournaments.Length > 0)
                {
                    // Only the first tournament of the week decides whether the whole week is
                    // playable.
                    if (weekTournaments[0].weekPlayable == 0)
                    {
                        ++Game.currentGameState.currentWeek;
                    }
                    else
                    {
                        continueJump = false;
                    }
                }
                else if (Game.currentGameState.currentWeek > lastWeekOfCurrentSeason)
                {
                    Game.currentGameState.currentWeek = 1;
                    ++Game.currentGameState.currentSeason;
                    lastWeekOfCurrentSeason = Tournaments.GetSeasonMaxWeek(Game.currentGameState.currentSeason);
                    DataModel.PlayerProfile firstPlayer = Game.currentGameState.playerProfileDB.player;
                    // Each season roll adds one year to the player's age, the same as in
                    // EndTournamentAndIncreaseWeek.
                    ++firstPlayer.personal.age;

                    AchievementsManager.Instance.RefreshProgress(TopSeedAchievement.AchievementValidationGroup.BringAllCategorySkillsToMaxLevelBeforeAge);
                    AchievementsManager.Instance.RefreshProgress(TopSeedAchievement.AchievementValidationGroup.BringAllSkillsToMaxLevel);
                    AchievementsManager.Instance.FailAchievement(TopSeedAchievement.AchievementValidationGroup.WinCategoryTournamentAtAge, new List<string>(), new List<int> { firstPlayer.personal.age });
                    AchievementsManager.Instance.FailAchievement(TopSeedAchievement.AchievementValidationGroup.BreakthroughTop100BeforeAge, new List<string>(), new List<int> { firstPlayer.personal.age });
                    AchievementsManager.Instance.RefreshProgress(TopSeedAchievement.AchievementValidationGroup.WinNumberOfTournamentInTheSameSeason, new List<int> { Game.currentGameState.currentSeason }, new List<string>() { string.Empty });

                    // The season is held at maxSeason. The week stays at 1 and the loop goes on
                    // checking the final season.
                    if (Game.currentGameState.currentSeason > Tournaments.maxSeason)
                    {
                        --Game.currentGameState.currentSeason;

                        //stop warning of end of career
                        Game.currentGameState.lastYearEndOfCareerWarningDisplayed = Game.currentGameState.currentSeason - 1;

                    }
                }
                else if (weekTournaments == null || weekTournaments.Length <= 0)
                {
                    Debug.LogError("*** -> CALENDAR : Problem with the config.");
                    continueJump = false;
                }
            }
            while (continueJump);
        }

        /// <summary>
        /// Marks the in-game event linked to the active tournament as finished and adds a result
        /// entry to the event tournament results. Nothing happens if the tournament belongs to no
        /// event.
        /// </summary>
        private void OnInGameEventTournamentEnded()
        {
            InGameEvent inGameEvent = InGameEventsManager.Instance.GetInGameEventForThisTournament(m_ActiveTournament._source.definition.tournamentDefinitionId);
            if (inGameEvent == null) { return; }

            inGameEvent.eventStatus = InGameEventStatus.Finished;

            int tournamentProgressCurrentTurnIndex = m_ActiveTournament._source.GetCurrentPlayerTurnIndex();

            //won
            if (m_ActiveTournament._source.GetWinner() == Game.currentGameState.playerProfileDB.player.id)
            {
                // Winning adds one to the turn index, so the final win counts as a turn won. For
                // example, index 4 becomes 5 turns won, while a loss at index 2 records 2.
                tournamentProgressCurrentTurnIndex++;
            }

            Game.currentGameState.eventTournamentResults.values.Add(new GameState.InGameEventTournamentResult()
            {
                tournamentID = inGameEvent.definition.eventTournamentID,
                turnsWon = tournamentProgressCurrentTurnIndex,
                campaignID = inGameEvent.definition.campaignID,
                eventCampaignConfigID = inGameEvent.definition.eventCampaignConfigID
            });

            InGameEventsManager.Instance.SetProgressForAchievementReputation(InGameEventsManager.Instance.GetFirstInGameEvent());
        }

        /// <summary>
        /// Advances the calendar after a normal tournament. It applies a pending week/year skip,
        /// clears the weekly interview state, then ends the tournament and moves to the next week.
        /// Afterwards it runs staff progression and the event refresh, and counts weeks toward the
        /// next backup save.
        /// </summary>
        private void IncreaseWeek()
        {
            // The skip is applied only when both the week and the year target are set, as -1 means
            // unset.
            if ((PersistentData.Instance.SkipWeekToNumber != -1) && (PersistentData.Instance.SkipYearToNumber != -1))
            {
                // Age follows the years skipped. Example: season 2 and year target 5 give +3. The
                // week is set to the target minus 1 because EndTournamentAndIncreaseWeek then adds
                // one, so a target week of 20 ends as week 20.
                var ageSum = PersistentData.Instance.SkipYearToNumber - Game.currentGameState.currentSeason;
                Game.currentGameState.currentWeek = PersistentData.Instance.SkipWeekToNumber - 1;
                Game.currentGameState.currentSeason = PersistentData.Instance.SkipYearToNumber;
                // Both targets are reset so the skip happens once.
                PersistentData.Instance.SkipYearToNumber = -1;
                PersistentData.Instance.SkipWeekToNumber = -1;
                Game.currentGameState.playerProfileDB.player.personal.age += ageSum;

                AchievementsManager.Instance.RefreshProgress(TopSeedAchievement.AchievementValidationGroup.BringAllCategorySkillsToMaxLevelBeforeAge);
                AchievementsManager.Instance.RefreshProgress(TopSeedAchievement.AchievementValidationGroup.BringAllSkillsToMaxLevel);
                AchievementsManager.Instance.FailAchievement(TopSeedAchievement.AchievementValidationGroup.WinCategoryTournamentAtAge, new List<string>(), new List<int> { Game.currentGameState.playerProfileDB.player.personal.age });
                AchievementsManager.Instance.FailAchievement(TopSeedAchievement.AchievementValidationGroup.BreakthroughTop100BeforeAge, new List<string>(), new List<int> { Game.currentGameState.playerProfileDB.player.personal.age });
                AchievementsManager.Instance.RefreshProgress(TopSeedAchievement.AchievementValidationGroup.WinNumberOfTournamentInTheSameSeason, new List<int> { Game.currentGameState.currentSeason }, new List<string>() { string.Empty });
            }

            Game.currentGameState.stateButtonInterviewInitForThisWeek = false;
            Game.currentGameState.stateButtonInterview = false;
            Game.currentGameState.gaveInterviewThisWeek = false;

            EndTournamentAndIncreaseWeek();

            //Do the progression
            if (Game.gameState != null)
            {
                Staff.IncreaseWeekFor(Game.gameState.players.firstPlayer);
            }

            if (Game.currentGameState != null && Game.currentGameState.socialInfo != null)
            {
                Game.currentGameState.socialInfo.lastNoFriendsSeen = false;
            }

            if (InGameEventsManager.Instance)
            {
                InGameEventsManager.Instance.TriggerRefresh();
            }
            #region BackupSave
            // Counted every week. When the count reaches the configured number of weeks and the
            // save is valid, the backup is overwritten and the count starts again from 0.
            BackupSaveManager.Instance.m_NumberOfWeekSinceBackup++;
            if(GameConfiguration.backupSaveObject != null && GameConfiguration.backupSaveObject.definition != null && BackupSaveManager.Instance.m_NumberOfWeekSinceBackup >= GameConfiguration.backupSaveObject.definition.numberWeekBeforeBackup && BackupSaveManager.Instance.IsSaveValid(Game.currentGameState))
            {
                BackupSaveManager.Instance.m_NumberOfWeekSinceBackup = 0;
                BackupSaveManager.Instance.OverrideBackupWithMockup(Game.gameLogs, Game.currentGameState, DorrobexConstants.BackupCommonFileName);
            }
            #endregion
            #region LockedPopupInstagram
            // Counts a week toward showing the Instagram popup, when social info and the popup
            // status exist.
            if(Game.isAvailable && Game.gameState != null && Game.currentGameState.socialInfo != null && Game.currentGameState.socialInfo.instagramPopupStatus != null)
            Game.currentGameState.socialInfo.instagramPopupStatus.weekToWaitBeforeDisplay++;
            #endregion
        }
        /// <summary>
        /// Closes the current week. It logs winners, increases the week and resolves the finals
        /// week, which is the last week of the season. It then clears the active tournament, rolls
        /// the season if needed and skips unplayable weeks.
        /// </summary>
        public static void EndTournamentAndIncreaseWeek(bool skipMTFFinals = false)
        {
            // Must come before the week increase, because it logs winners for the week that is
            // ending.
            AddPreviousWinners();            

            ++Game.currentGameState.currentWeek;
            int lastWeekOfCurrentSeason = Tournaments.GetSeasonMaxWeek(Game.currentGameState.currentSeason);

            // check if teh player is qualified for masters final
            // skipMTFFinals -> skip due to player didn't played master for stuff reason
            if (Game.currentGameState.currentWeek == lastWeekOfCurrentSeason)
            {
                // Example with a 52-week season: moving from week 51 to 52 reaches the finals
                // week. Staying at 52 keeps the player there for the finals. Moving to 53 passes
                // the season end and rolls to week 1 of the next season below.
                if (skipMTFFinals)
                {
                    // With skipMTFFinals set, no winners are simulated for the finals week.
                    ++Game.currentGameState.currentWeek;
                    PersistentData.Instance.IsPlayerQualifiedForFinals = false;                    
                }
                else if (PlayerHelpers.IsQualifiedForMasterFinals() == true || PlayerHelpers.IsQualifiedForNextGenFinals())
                {
                    PersistentData.Instance.IsPlayerQualifiedForFinals = true;
                    // Random.Range with ints excludes the maximum, so the seed is between 1 and
                    // 99999.
                    Game.currentGameState.tournamentGroupNamesSeed = Random.Range(1, 100000);
                }
                else
                {
                    // The week now points at the finals week, so this logs simulated finals
                    // winners without logging the active tournament's winner again.
                    AddPreviousWinners(true);
                    ++Game.currentGameState.currentWeek;
                    PersistentData.Instance.IsPlayerQualifiedForFinals = false;                    
                }
            }
            // The active tournament is cleared once the skipped finals week has used it.
            Tournaments.SetActiveTournament(null, Tournament.TournamentType.Normal);

            // Also covers the jump past the finals week made above.
            if (Game.currentGameState.currentWeek > lastWeekOfCurrentSeason)
            {           
                Game.currentGameState.currentWeek = 1;
                ++Game.currentGameState.currentSeason;
                DataModel.PlayerProfile firstPlayer = Game.currentGameState.playerProfileDB.player;
                ++firstPlayer.personal.age;

                AchievementsManager.Instance.RefreshProgress(TopSeedAchievement.AchievementValidationGroup.BringAllCategorySkillsToMaxLevelBeforeAge);
                AchievementsManager.Instance.RefreshProgress(TopSeedAchievement.AchievementValidationGroup.BringAllSkillsToMaxLevel);
                AchievementsManager.Instance.FailAchievement(TopSeedAchievement.AchievementValidationGroup.WinCategoryTournamentAtAge, new List<string>(), new List<int> { firstPlayer.personal.age });
                AchievementsManager.Instance.FailAchievement(TopSeedAchievement.AchievementValidationGroup.BreakthroughTop100BeforeAge, new List<string>(), new List<int> { firstPlayer.personal.age });
                AchievementsManager.Instance.RefreshProgress(TopSeedAchievement.AchievementValidationGroup.WinNumberOfTournamentInTheSameSeason, new List<int> { Game.currentGameState.currentSeason }, new List<string>() { string.Empty });

                // Same clamp at maxSeason as in JumpNotPlayableWeek. The week is left at 1 of the
                // final season.
                if (Game.currentGameState.currentSeason > Tournaments.maxSeason)
                {
                    --Game.currentGameState.currentSeason;

                    //stop warning of end of career
                    Game.currentGameState.lastYearEndOfCareerWarningDisplayed = Game.currentGameState.currentSeason - 1;

                }
            }
            // Runs last, so the week landed on, including week 1 of a new season, is moved forward
            // past unplayable weeks.
            JumpNotPlayableWeek();
        }
    }
}
