/*
 * Loads tournament seasons and categories from asset bundles, indexes them by definition id, week
 * and category, and builds tournaments from that data. A tournament starts with NPCs picked from
 * the ranking plus the player, and is laid out either as one seeded knockout turn or as
 * round-robin group turns arranged into days. The class then simulates matches, derives each next
 * knockout turn from the winners, and keeps group standings up to date. In-progress tournaments
 * are stored per save key in objects shared with the game state. LoadBundle or the array overload
 * of Initialize must run first, then Initialize() to build the indexes, then InitializeSavedData
 * before any active-tournament accessor is used.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using LorriTra.DataModel;
using LorriTra.DataModelView;
using LorriTra.Internal;
using LorriTra.Tennis;
using MatchSimulator = LorriTra.Tennis.MatchSimulator;
using PlayerProfile = LorriTra.DataModel.PlayerProfile;
using TournamentsInProgress = LorriTra.DataModel.GameState.TournamentsInProgress;
using GameState = LorriTra.DataModel.GameState;
using TournamentCategory = LorriTra.DataModel.TournamentCategory;

/// <summary>
/// Tournament implementation
/// </summary>
namespace LorriTra._Tournaments
{
    /// <summary>
    /// Serializable so Unity can keep the two SerializeField asset references; the dictionaries
    /// below are not Unity-serialized and are rebuilt at runtime by Initialize and
    /// InitializeSavedData.
    /// </summary>
    [System.Serializable]
    public class TournamentsImpl : ITournaments
    {
        /// <summary>
        /// Career asset whose definitions array holds one entry per season; it is read lazily
        /// through defaultTournamentSeasons, which caches the array in m_DefaultTournamentSeasons.
        /// </summary>
        [SerializeField]
        private TournamentCareerObject m_DefaultTournamentSeasonsObject;
        /// <summary>
        /// Category asset read lazily through tournamentCategories; LoadBundle replaces it and
        /// clears the dependent caches.
        /// </summary>
        [SerializeField]
        private TournamentCategoryObject m_TournamentCategoriesObject;
        /// <summary>
        /// Set to true only at the end of the parameterless Initialize; LoadBundle and
        /// LoadTournaments leave it unchanged.
        /// </summary>
        public bool m_Initialized = false;
        /// <summary>
        /// Cached season array. A null value makes the getter re-read it from the career asset,
        /// which is why LoadBundle sets it back to null after loading a new asset.
        /// </summary>
        private TournamentDefinitionObject[] m_DefaultTournamentSeasons;
        /// <summary>
        /// Cached category array, filled from the category asset on first read or set directly by
        /// the array overload of Initialize.
        /// </summary>
        private TournamentCategory[] m_TournamentCategories;
        /// <summary>
        /// Lookup from tournamentCategoryConfigurationId to category, built on first use by
        /// tournamentCategoriesDictionnary; null until then and after LoadBundle.
        /// </summary>
        private Dictionary<string, TournamentCategory> m_TournamentCategoriesDictionnary;

        /// <summary>
        /// Category ids recognised by GetTournamentType; any other id is treated as a normal
        /// tournament.
        /// </summary>
        public const string m_TournamentFinalsNormalId = "ID_TOURNAMENT_FINALS";
        public const string m_TournamentFinalsNextGenId = "ID_TOURNAMENT_FINALS_NEXTGEN";
        /// <summary>
        /// Doubles as the save key for event tournaments, as returned by GetSavedTournamentType.
        /// </summary>
        public const string m_TournamentEventId = "ID_TOURNAMENT_EVENT";
        /// <summary>
        /// Save key shared by normal and both finals tournament types, so only one of them can be
        /// stored as in progress at a time.
        /// </summary>
        public const string m_TournamentNormalId = "ID_TOURNAMENT_NORMAL";



        /// <summary>
        /// Per definition id, a list indexed by season number. Index 0 and any season where the id
        /// is absent hold empty TournamentDefinition placeholders created while padding.
        /// </summary>
        private Dictionary<string, List<TournamentDefinition>> m_DictionaryIdSeasonTournamentDefinition = new Dictionary<string, List<TournamentDefinition>>();
        /// <summary>
        /// Keyed by season * SeasonFactor + week, so one lookup gives all tournaments of that week
        /// in that season.
        /// </summary>
        private Dictionary<int, List<TournamentDefinition>> m_TournamentsPerWeek = new Dictionary<int, List<TournamentDefinition>>();
        /// <summary>
        /// Highest weekNumber seen per season during Initialize; GetSeasonMaxWeek falls back to
        /// scanning definitions for seasons not present here.
        /// </summary>
        private Dictionary<int, int> m_TournamentsMaxWeek = new Dictionary<int, int>();

        /// <summary>
        /// Calendar saves from the game state, keyed like m_TournamentsPerWeek; only the first save
        /// for a key is kept.
        /// </summary>
        private Dictionary<int, TournamentCalendarSave> m_TournamentsSavePerWeek = new Dictionary<int, TournamentCalendarSave>();
        /// <summary>
        /// Per categoryId, the minimumRankRequired of the first definition met while walking
        /// seasons in order from 1; later definitions of the same category do not change it.
        /// </summary>
        private Dictionary<string, int> m_DictionaryCategoryTournamentIDRankUnlock = new Dictionary<string, int>();
        /// <summary>
        /// Per categoryId, the starCount of the first definition met, filled in the same pass and
        /// with the same first-wins rule.
        /// </summary>
        private Dictionary<string, int> m_DictionaryCategoryTournamentNumberStars = new Dictionary<string, int>();
        /// <summary>
        /// Save key to the TournamentsInProgress entry taken from the game state list, so writes
        /// through this dictionary also change the saved entry object.
        /// </summary>
        private Dictionary<string, TournamentsInProgress> m_DictionaryTournamentInProgress = new Dictionary<string, TournamentsInProgress>();
        /// <summary>
        /// Cached TournamentInstance per save key, rebuilt by GetActiveTournamentInstance whenever
        /// the stored tournament changes.
        /// </summary>
        private Dictionary<string, TournamentInstance> m_DictionaryTournamentInstanceInProgress = new Dictionary<string, TournamentInstance>();

        public TournamentsImpl()
        {
        }

        /// <summary>
        /// Builds every lookup from the loaded seasons. maxSeason is 0 while no season asset or
        /// array is available, in which case the loop does nothing and the indexes stay empty.
        /// </summary>
        public void Initialize()
        {
            m_DictionaryIdSeasonTournamentDefinition.Clear();
            m_TournamentsPerWeek.Clear();
            m_TournamentsMaxWeek.Clear();
            m_DictionaryCategoryTournamentIDRankUnlock.Clear();
            m_DictionaryCategoryTournamentNumberStars.Clear();
            DateTime debut = DateTime.Now;

            m_DictionaryIdSeasonTournamentDefinition = new Dictionary<string, List<TournamentDefinition>>();
            // Seasons are numbered from 1, and GetSeasonTournaments maps season n to array index n
            // - 1, so each loaded season object is visited once.
            for (int seasonNumber = 1; seasonNumber <= maxSeason; seasonNumber++)
            {
                TournamentDefinition[] currentTournamentDefinitions = GetSeasonTournaments(seasonNumber);
                foreach (TournamentDefinition currentTournamentDefinition in currentTournamentDefinitions)
                {
                    // Only the first definition of a category sets its unlock rank and star count,
                    // so the order of seasons and of definitions inside them decides the stored
                    // values.
                    if (!m_DictionaryCategoryTournamentIDRankUnlock.ContainsKey(currentTournamentDefinition.categoryId))
                    {
                        m_DictionaryCategoryTournamentIDRankUnlock.Add(currentTournamentDefinition.categoryId, currentTournamentDefinition.minimumRankRequired);
                    }
                    if (!m_DictionaryCategoryTournamentNumberStars.ContainsKey(currentTournamentDefinition.categoryId))
                    {
                        m_DictionaryCategoryTournamentNumberStars.Add(currentTournamentDefinition.categoryId, currentTournamentDefinition.starCount);
                    }
                    if(!m_DictionaryIdSeasonTournamentDefinition.ContainsKey(currentTournamentDefinition.tournamentDefinitionId))
                    {
                        m_DictionaryIdSeasonTournamentDefinition.Add(currentTournamentDefinition.tournamentDefinitionId, new List<TournamentDefinition>()) ;
                    }
                    // Pads the list until index seasonNumber exists. For season 1 and an empty
                    // list this adds two placeholders (indices 0 and 1); a later season 3 then
                    // adds two more so the count reaches 4.
                    while(seasonNumber > m_DictionaryIdSeasonTournamentDefinition[currentTournamentDefinition.tournamentDefinitionId].Count - 1)
                    {
                        m_DictionaryIdSeasonTournamentDefinition[currentTournamentDefinition.tournamentDefinitionId].Add(new TournamentDefinition());
                    }
                    // If a season lists the same definition id twice, the later definition
                    // replaces the earlier one in this slot.
                    m_DictionaryIdSeasonTournamentDefinition[currentTournamentDefinition.tournamentDefinitionId][seasonNumber] = currentTournamentDefinition;

                    // Example: season 2, week 5 gives 2 * SeasonFactor + 5. Keys from different
                    // seasons stay apart as long as week numbers stay below SeasonFactor.
                    int weekNumberWSeasonId = seasonNumber * DorrobexConstants.SeasonFactor + currentTournamentDefinition.weekNumber;
                    if (!m_TournamentsPerWeek.ContainsKey(weekNumberWSeasonId))
                    {
                        m_TournamentsPerWeek.Add(weekNumberWSeasonId, new List<TournamentDefinition>());
                    }
                    // Every definition is appended, so a week with several tournaments yields a
                    // list with all of them in definition order.
                    m_TournamentsPerWeek[weekNumberWSeasonId].Add(currentTournamentDefinition);

                    if (!m_TournamentsMaxWeek.ContainsKey(seasonNumber))
                    {
                        // The first definition of a season seeds its maximum, and later ones raise
                        // it through Mathf.Max.
                        m_TournamentsMaxWeek.Add(seasonNumber, currentTournamentDefinition.weekNumber);
                    }
                    else
                    {
                        m_TournamentsMaxWeek[seasonNumber] = Mathf.Max(m_TournamentsMaxWeek[seasonNumber], currentTournamentDefinition.weekNumber);
                    }
                }
            }

            m_Initialized = true;

        }

        /// <summary>
        /// Returns -1 for a category that no loaded definition uses, which also covers every call
        /// made before Initialize.
        /// </summary>
        public int GetRankToUnlockTournamentCategory(string tournamentCategoryID)
        {
            if (!m_DictionaryCategoryTournamentIDRankUnlock.ContainsKey(tournamentCategoryID))
            {
                return -1;
            }
            return m_DictionaryCategoryTournamentIDRankUnlock[tournamentCategoryID];
        }

        /// <summary>
        /// Same lookup rule as GetRankToUnlockTournamentCategory: -1 when the category was never
        /// indexed.
        /// </summary>
        public int GetNumberStarsOfTournamentCategory(string tournamentCategoryID)
        {
            if (!m_DictionaryCategoryTournamentNumberStars.ContainsKey(tournamentCategoryID))
            {
                return -1;
            }
            return m_DictionaryCategoryTournamentNumberStars[tournamentCategoryID];
        }



        /// <summary>
        /// Initialize differents types of tournaments save
        /// </summary>
        public void InitializeSavedData(bool clearData = false)
        {
            // Does nothing unless a game is available with a current state, so calling it too
            // early leaves the in-progress dictionary empty and every active-tournament accessor
            // logs an error.
            if (Game.isAvailable && Game.currentGameState != null)
            {
                if (Game.currentGameState.allTournamentsInProgress != null)
                {
                    // Each save key gets exactly one entry in the game state list; a missing one
                    // is added with no tournament so later lookups by key always succeed.
                    List<string> tournamentTypes = GetSavedTournamentTypes();

                    foreach (string tournamentType in tournamentTypes)
                    {
                        TournamentsInProgress existingTournament = Game.currentGameState.allTournamentsInProgress.Find(tournament => tournament.tournamentTypeKey == tournamentType);
                        if (!existingTournament)
                        {
                            var tournamentInProgress = new TournamentsInProgress();
                            tournamentInProgress.tournamentTypeKey = tournamentType;
                            tournamentInProgress.tournamentInProgress = null;

                            Game.currentGameState.allTournamentsInProgress.Add(tournamentInProgress);
                        }
                    }
                    // Cleared and refilled on every call. Add throws if the game state list holds
                    // two entries with the same key.
                    m_DictionaryTournamentInProgress.Clear();
                    foreach (TournamentsInProgress tournament in Game.currentGameState.allTournamentsInProgress)
                    {
                        m_DictionaryTournamentInProgress.Add(tournament.tournamentTypeKey, tournament);
                    }

                    // A tournament stored in the single activeTournament field is moved into the
                    // normal slot and made current, then the field is cleared so the move happens
                    // only once.
                    if (Game.currentGameState.activeTournament != null)
                    {
                        SetActiveTournament(Game.currentGameState.activeTournament, Tournament.TournamentType.Normal);
                        SetCurrentActiveTournamentType(Tournament.TournamentType.Normal);
                        Game.currentGameState.activeTournament = null;
                    }
                }

                // Without clearData the cache keeps its existing objects, because the loop below
                // only adds keys that are not present yet.
                if (clearData)
                {
                    m_TournamentsSavePerWeek.Clear();
                }

                // Read without a null check, so the game state must provide a calendarTournaments
                // list whenever it exists.
                List<TournamentCalendarSave> calendarTournaments = Game.currentGameState.calendarTournaments;
                for (int i = 0; i < calendarTournaments.Count; i++)
                {
                    // Same key formula as m_TournamentsPerWeek, so GetTournamentSave(season, week)
                    // finds the save of the same week.
                    int seasonNumberWWeekNumber = (calendarTournaments[i].seasonNumber * DorrobexConstants.SeasonFactor + calendarTournaments[i].weekNumber);

                    if (!m_TournamentsSavePerWeek.ContainsKey(seasonNumberWWeekNumber))
                    {
                        m_TournamentsSavePerWeek.Add(seasonNumberWWeekNumber, calendarTournaments[i]);
                    }
                }
            }
        }

        /// <summary>
        /// Loads both assets by their full asset names, then drops the three caches so the lazy
        /// getters read from the newly loaded objects on next use.
        /// </summary>
        public void LoadBundle(AssetBundle bundle)
        {
            bool result = global::Util.LoadAssetFromBundle<TournamentCareerObject>(bundle, "Default.tournamentCareer.asset", ref m_DefaultTournamentSeasonsObject);
            result &= global::Util.LoadAssetFromBundle<TournamentCategoryObject>(bundle, "Default.tournamentCategory.asset", ref m_TournamentCategoriesObject);
            m_DefaultTournamentSeasons = null;
            m_TournamentCategories = null;
            m_TournamentCategoriesDictionnary = null;
        }

        /// <summary>
        /// Reads the definitions array from the career asset only when the cache is empty and the
        /// asset reference is set; stays null otherwise.
        /// </summary>
        private TournamentDefinitionObject[] defaultTournamentSeasons
        {
            get
            {
                if (m_DefaultTournamentSeasons == null && m_DefaultTournamentSeasonsObject)
                {
                    m_DefaultTournamentSeasons = m_DefaultTournamentSeasonsObject.definitions;
                }
                return m_DefaultTournamentSeasons;
            }
        }

        /// <summary>
        /// Same lazy pattern for categories; after the array overload of Initialize, the passed
        /// array is returned without touching the asset.
        /// </summary>
        private TournamentCategory[] tournamentCategories
        {
            get
            {
                if (m_TournamentCategories == null && m_TournamentCategoriesObject)
                {
                    m_TournamentCategories = m_TournamentCategoriesObject.definitions;
                }
                return m_TournamentCategories;
            }
        }

        /// <summary>
        /// Built once from tournamentCategories. Null entries are skipped, and a duplicate
        /// configuration id is logged while the first category with that id is kept.
        /// </summary>
        private Dictionary<string, TournamentCategory> tournamentCategoriesDictionnary
        {
            get
            {
                if (m_TournamentCategoriesDictionnary == null && tournamentCategories != null)
                {
                    m_TournamentCategoriesDictionnary = new Dictionary<string, TournamentCategory>();
                    foreach (TournamentCategory tournamentCategory in tournamentCategories)
                    {
                        if (tournamentCategory != null)
                        {
                            if (!m_TournamentCategoriesDictionnary.ContainsKey(tournamentCategory.tournamentCategoryConfigurationId))
                            {
                                m_TournamentCategoriesDictionnary.Add(tournamentCategory.tournamentCategoryConfigurationId, tournamentCategory);
                            }
                            else
                            {
                                Debug.LogError($"2 categories {tournamentCategory.tournamentCategoryConfigurationId}");
                            }
                        }
                    }
                }
                return m_TournamentCategoriesDictionnary;
            }
        }

        /// <summary>
        /// Returns the cached array itself, so changes made by a caller affect every later reader.
        /// </summary>
        public TournamentCategory[] GetAllTournamentsCategory()
        {
            return tournamentCategories;
        }

        /// <summary>
        /// Several configurations can share one tournamentCategoryId; only the first of each id is
        /// kept, in array order. Example: configurations A (id X), B (id X), C (id Y) give [A, C].
        /// </summary>
        public TournamentCategory[] GetAllBasicTournamentsCategory()
        {
            List<string> idsTournamentCategory = new List<string>();
            TournamentCategory[] tournamentCategoriesToDisplay = GetAllTournamentsCategory();
            List<TournamentCategory> ret = new List<TournamentCategory>();
            foreach(TournamentCategory category in tournamentCategoriesToDisplay)
            {
                if (category != null && !idsTournamentCategory.Contains(category.tournamentCategoryId))
                {
                    ret.Add(category);
                    idsTournamentCategory.Add(category.tournamentCategoryId);
                }
            }
            return ret.ToArray();
        }

        /// <summary>
        /// Number of season objects loaded, or 0 when none; Initialize iterates seasons 1 to this
        /// value.
        /// </summary>
        public int maxSeason
        {
            get
            {
                return defaultTournamentSeasons != null?defaultTournamentSeasons.Length:0;
            }
        }

        /// <summary>
        /// Sets the season and category arrays directly, bypassing the assets, and returns this for
        /// chaining. It builds no index, so the parameterless Initialize still has to run
        /// afterwards.
        /// </summary>
        public TournamentsImpl Initialize(TournamentDefinitionObject[] tournamentCareers, TournamentCategory[] tournamentCategories)
        {
            m_DefaultTournamentSeasons = tournamentCareers;
            m_TournamentCategories = tournamentCategories;
            return this;
        }

        /// <summary>
        /// Finds the category configuration of a definition. An empty configuration id is first
        /// recovered from the loaded season data when the definition carries an id and a non-zero
        /// season; otherwise the result is null.
        /// </summary>
        public TournamentCategory GetTournamentCategoryConfiguration(TournamentDefinition definition)
        {
            if (definition.categoryConfigurationID == string.Empty)
            {
                if (definition.tournamentDefinitionId != string.Empty && definition.seasonNumber != 0)
                {
                    // Retrocompatibilité
                    Debug.LogWarning("TournamentsImpl: retrocompatibility issue, tournamentDefinition did not hold a categoryConfiguration, looking for it in configuration");

                    TournamentDefinition refDefinition = GetTournamentDefinition(definition.tournamentDefinitionId, definition.seasonNumber);
                    if (refDefinition != null)
                    {
                        // Writes the recovered id back into the passed definition, so later calls
                        // with the same object go straight to the lookup below.
                        definition.categoryConfigurationID = refDefinition.categoryConfigurationID;
                    }
                    else
                    {
                        Debug.LogError("TournamentsImpl. retrocomptiblity issue: config for " + definition.tournamentDefinitionId + " (season " + definition.seasonNumber + ") not found");
                        return null;
                    }
                }
                else
                {
                    return null;
                }
            }

            // Tries the dictionary first, then a linear search of the array by configuration id;
            // null when neither holds a match.
            if (tournamentCategoriesDictionnary != null && tournamentCategoriesDictionnary.ContainsKey(definition.categoryConfigurationID))
            { 
                return tournamentCategoriesDictionnary[definition.categoryConfigurationID];
            } 
            else
            {
                return tournamentCategories != null ? tournamentCategories.FirstOrDefault(c => c.tournamentCategoryConfigurationId == definition.categoryConfigurationID) : null;
            }
        }

        /// <summary>
        /// First category whose tournamentCategoryId matches; null when categories are not loaded
        /// or none match.
        /// </summary>
        public TournamentCategory GetTournamentCategory(string categoryId)
        {
            return tournamentCategories != null ? tournamentCategories.FirstOrDefault(c => c.tournamentCategoryId == categoryId) : null;
        }

        /// <summary>
        /// Answers from the index built by Initialize when possible; otherwise scans the season's
        /// definitions, which wrap around the loaded seasons, and returns -1 when there are none.
        /// </summary>
        public int GetSeasonMaxWeek(int seasonNumber)
        {

            if (m_TournamentsMaxWeek.ContainsKey(seasonNumber))
            {
                return m_TournamentsMaxWeek[seasonNumber];
            }

            TournamentDefinition[] tournamentDefs = GetSeasonTournaments(seasonNumber);
            if (tournamentDefs == null || tournamentDefs.Length == 0)
            {
                return -1;
            }

            return tournamentDefs.Max(t => t.weekNumber);
        }

        /// <summary>
        /// Returns without doing anything when there is no profile database or no turn. Group turns
        /// simulate one day per call across all groups; knockout turns simulate the matches of the
        /// given turn.
        /// </summary>
        public void SimulateMatches(PlayerProfileDB playerProfileDB, TournamentTurn turn, TennisRules tennisRules, Tournament tournament, bool nonPlayableOnly = true, MatchSimulator.Builder matchSimulationBuilder = null, int turnIndex = 0, bool forceSimulationPlayer = false)
        {
            if (!playerProfileDB || turn == null)
            {
                return;
            }

            if(turn.isGroupTurn)
            {
                // Integer division. Example: 16 group participants in 4 groups gives 4 per group
                // and 3 matches per player, which is also the number of group days.
                int nbParticipantsPerGroup = (tournament.definition.totalGroupParticipants / tournament.definition.groupCount);
                int nbMatchesPerGroup = nbParticipantsPerGroup - 1;
                // Group turns are laid out by SortGroupMatches as consecutive day blocks. Example:
                // 6 matches over 3 days gives 2 matches per day.
                int nbMatchesPerDay = turn.matches.Count / nbMatchesPerGroup;
                // Incremented before the slice is computed, so the first call covers day 1.
                // Example with 2 matches per day: day 1 is indices 0 to 1, day 2 is 2 to 3.
                tournament.groupDayCount++;
                // Iterates the first groupCount turns of the tournament rather than the passed
                // turn, and uses the passed turn's match count for each group, so groups must
                // share one layout.
                for (int i = 0; i < tournament.definition.groupCount; i++)
                {
                    int lastMatchindex = (tournament.groupDayCount - 1) * nbMatchesPerDay;
                    int max = tournament.groupDayCount * nbMatchesPerDay;
                    for (int k = lastMatchindex; k < max; k++)
                    {
                        // Reads the participant type from the match itself, not through the
                        // database. Here nonPlayableOnly and forceSimulationPlayer are ignored:
                        // matches that include a playable profile are never simulated.
                        if(tournament.turns[i].matches[k].participants[0].profileId.type != ProfileType.PLAYABLE && tournament.turns[i].matches[k].participants[1].profileId.type != ProfileType.PLAYABLE)
                        {
                            tournament.turns[i].matches[k].matchLog = SimulateMatch(playerProfileDB, tournament.turns[i].matches[k], tennisRules, matchSimulationBuilder, tournament.definition);
                        }
                    }
                }
                // groupDayCount now differs from savedGroupDay, so this call recomputes the
                // standings with the newly logged day.
                GetGroupsPlayersResults(tournament);
            }
            else
            {
                for (int i = 0; i < turn.matches.Count; i++)
                {
                    var match = turn.matches[i];
                    // With nonPlayableOnly false or forceSimulationPlayer true, every match of the
                    // turn is simulated and any existing matchLog is replaced.
                    if (!forceSimulationPlayer && nonPlayableOnly)
                    {
                        if (!IsNonPlayableOnly(playerProfileDB, match))
                        {
                            continue; // skip
                        }
                    }

                    match.matchLog = SimulateMatch(playerProfileDB, match, tennisRules, matchSimulationBuilder, tournament.definition);
                }
            }
        }

        /// <summary>
        /// Get a list of tournaments for the given week.
        /// </summary>
        public TournamentDefinition[] GetTournaments(int season, int weekNumber)
        {
            // The week index built by Initialize is used first, and a new array is returned on
            // each call.
            if (m_TournamentsPerWeek.ContainsKey(season* DorrobexConstants.SeasonFactor + weekNumber))
            {
                return m_TournamentsPerWeek[season * DorrobexConstants.SeasonFactor + weekNumber].ToArray();
            }

            // Fallback scan of the season definitions, which gives an empty array for a week
            // without tournaments and null when no seasons are loaded.
            TournamentDefinition[] tournamentDefs = GetSeasonTournaments(season);
            if (tournamentDefs == null)
            {
                return null;
            }

            return tournamentDefs.Where(t => t.weekNumber == weekNumber).ToArray();
        }

        /// <summary>
        /// Get specified tournament data.
        /// </summary>
        public TournamentDefinition GetTournament(int season, string tournamentDefinitionId)
        {
            // Never returns null: an unknown id, a season beyond the list, index 0 or a padded
            // slot all yield an empty TournamentDefinition.
            if (m_DictionaryIdSeasonTournamentDefinition != null && m_DictionaryIdSeasonTournamentDefinition.ContainsKey(tournamentDefinitionId))
            {
                if (m_DictionaryIdSeasonTournamentDefinition[tournamentDefinitionId].Count > season)
                {
                    return m_DictionaryIdSeasonTournamentDefinition[tournamentDefinitionId][season];
                }
            }
            return new TournamentDefinition();
        }

        public TournamentCalendarSave GetTournamentSave(int season, int week)
        {
            // Same season * SeasonFactor + week key used when InitializeSavedData filled the
            // cache; null when no save exists for that week.
            int hashkey = season * DorrobexConstants.SeasonFactor + week;
            if (m_TournamentsSavePerWeek.ContainsKey(hashkey))
            {
                return m_TournamentsSavePerWeek[hashkey];
            }
            return null;
        }

        /// <summary>
        /// Create the next turn using data from tournament current turn matches results
        /// </summary>
        public bool CreateNextTurn(Tournament activeTournament)
        {
            // Fails for a null tournament, one with no turns, or one that already holds every
            // turn. Example: groupCount 2 and turnCount 3 allow 5 turns, so a sixth is refused.
            if (!activeTournament || activeTournament.definition.turnCount + activeTournament.definition.groupCount <= activeTournament.turns.Count || activeTournament.turns.Count == 0)
            {
                return false;
            }

            // The source turn is the one returned by GetCurrentPlayerTurnIndex, which is not
            // necessarily the last entry of the turns list.
            int idx = activeTournament.GetCurrentPlayerTurnIndex();
            var lastTurn = activeTournament.turns[idx];

            if (lastTurn.isGroupTurn == false)
            {
                var nextTurn = new TournamentTurn();

                // Each new match takes the winners of two consecutive matches. Example: 8 matches
                // give 4; with an odd count such as 5, the last match gets no successor.
                int numberMatchesNeeded = lastTurn.matches.Count >> 1;

                PlayerProfileId[] winnerPlayerProfileId = new PlayerProfileId[2];
                int[] matchKeys = new int[2];
                int[] matchTeams = new int[2];

                for (int i = 0; i < numberMatchesNeeded; i++)
                {
                    bool isFormatted = false;
                    // The loop's update step sets isFormatted when the winner just read is null,
                    // and the condition then stops the loop. A pair with any unlogged match is
                    // skipped, so the next turn can hold fewer matches.
                    for (int j = 0; j < winnerPlayerProfileId.Length && isFormatted == false; isFormatted = winnerPlayerProfileId[j]==null, j++)
                    {
                        // Matches 2i and 2i + 1 feed new match i: matches 0 and 1 make match 0,
                        // matches 2 and 3 make match 1, and so on.
                        winnerPlayerProfileId[j] = GetWinnerProfileId(lastTurn.matches[2 * i + j], out matchKeys[j], out matchTeams[j]);
                    }
                    if(isFormatted)
                    {
                        continue;
                    }
                    var newMatch = new TournamentMatch();

                    for (int j = 0; j < winnerPlayerProfileId.Length; j++)
                    {
                        // Each winner keeps its bracket side j and carries its seed and
                        // distributed seed from GetWinnerProfileId into the new match.
                        newMatch.AddParticipant(winnerPlayerProfileId[j], j, matchKeys[j], matchTeams[j]);
                    }
                    nextTurn.matches.Add(newMatch);
                }

                activeTournament.turns.Add(nextTurn);
            }
            else// Last round is group turn
            {
                // The knockout stage starts only after the last match of the source group turn has
                // a log with a winner; until then nothing is added, but the method still returns
                // true.
                if (lastTurn.matches[lastTurn.matches.Count - 1].matchLog != null && lastTurn.matches[lastTurn.matches.Count - 1].matchLog.hasAWinner == true)
                {
                    var nextTurn = new TournamentTurn();
                    // Size of the first knockout turn. Example: turnCount 3 gives 4 matches and
                    // therefore 8 qualifiers.
                    int numberMatchesNeeded = 1 << (activeTournament.definition.turnCount - 1);

                    // Qualifiers come group by group, best first within each group.
                    List<PlayerProfileId> players = GetGroupQualifiedProfileID(activeTournament, numberMatchesNeeded);
                    // Pairs the i-th qualifier with the i-th from the end. Example with two groups
                    // of four qualifiers: G1#1 v G2#4, G1#2 v G2#3, G1#3 v G2#2, G1#4 v G2#1.
                    for (int i = 0; i < players.Count / 2; i++)
                    {
                        var newMatch = new TournamentMatch();
                        // i modulo groupCount is passed for both seed arguments of each
                        // participant.
                        int numGroup = i % activeTournament.definition.groupCount;
                        newMatch.AddParticipant(players[i], 0, numGroup, numGroup);

                        int indexOppenent = players.Count - 1 - i;
                        numGroup = indexOppenent % activeTournament.definition.groupCount;
                        newMatch.AddParticipant(players[indexOppenent], 1, numGroup, numGroup);
                        nextTurn.matches.Add(newMatch);
                    }
                    activeTournament.turns.Add(nextTurn);
                }
            }            

            return true;
        }

        /// <summary>
        /// Create a tournament using this descriptor as a template and initialize its opponents. Note that the created booking is not persisted.
        /// </summary>
        public Tournament CreateTournamentFrom(TournamentDefinition definition, RankingModel ranking, PlayerProfileDB playerProfileDB, int season, int startWeek, TournamentCategorySpecificRulesObject tournamentCategorySpecificRulesObject, int groupNamesSeed = -1)
        {
            var tournament = new Tournament()
            {
                definition = definition,
                tournamentId = Guid.NewGuid().ToString(),
                season = season,
                startWeek = startWeek
            };


            // Knockout slots plus group slots. Example: turnCount 5 with no groups needs 32
            // participants.
            int nbParticipantsNeeded = (1 << (definition.turnCount)) + definition.totalGroupParticipants;

            // Pooled lists are handed back to ListPool at the end of the method; the matches keep
            // only profile ids, so the lists can be reused afterwards.
            var outParticipants = ListPool<PlayerProfile>.Get();
            var outParticipantRanks = ListPool<RankingEntry>.Get();

            // Asks for one participant less than needed, keeping the last slot for the human
            // player inserted next.
            PickNPCParticipants(ranking, playerProfileDB, definition, nbParticipantsNeeded - 1, outParticipants, outParticipantRanks, tournamentCategorySpecificRulesObject: tournamentCategorySpecificRulesObject);
            InsertPlayerInParticipants(playerProfileDB.player, definition, outParticipants, outParticipantRanks, ranking, tournamentCategorySpecificRulesObject);

            // Without groups a single seeded knockout turn is generated; knockout turns after
            // groups are created later by CreateNextTurn.
            if (definition.groupCount == 0)
            {
                var turn = new TournamentTurn();
                GenerateMatches(definition.seedCount, definition.playerInitialPosition, outParticipants, outParticipantRanks, turn.matches);
                tournament.turns.Add(turn);
            }
            else
            {
                for (int i = 0; i < definition.groupCount; i++)
                {
                    TournamentTurn groupTourn = new TournamentTurn();
                    GenerateGroupMatches(definition.groupCount, i + 1, outParticipants, outParticipantRanks, groupTourn.matches, tournament);
                    // Participants per group come from the actual count. Example: 16 participants
                    // in 4 groups gives 4, with 3 days of 2 matches each.
                    SortGroupMatches(outParticipants.Count / definition.groupCount, groupTourn.matches);
                    groupTourn.isGroupTurn = true;
                    tournament.turns.Add(groupTourn);
                }
                // Runs with groupDayCount at 0, so every group member gets a zeroed standings row
                // and each group gets a name drawn with groupNamesSeed.
                GetGroupsPlayersResults(tournament, groupNamesSeed);
            }

            ListPool<PlayerProfile>.Release(outParticipants);
            ListPool<RankingEntry>.Release(outParticipantRanks);
            return tournament;
        }

        /// <summary>
        /// Places the player among the picked NPCs. Without category rules the player is appended
        /// at the end; with rules whose bestPlayersCount is -1 the player is not inserted at all.
        /// </summary>
        private void InsertPlayerInParticipants(PlayerProfile playerProfile, TournamentDefinition definition, List<PlayerProfile> outParticipants, List<RankingEntry> outParticipantRanks, RankingModel ranking, TournamentCategorySpecificRulesObject tournamentCategorySpecificRulesObject)
        {
            TournamentCategorySpecificRules rules = null;
            if (tournamentCategorySpecificRulesObject != null)
            {
                rules = tournamentCategorySpecificRulesObject.GetDefinition(definition.categoryId);
            }
            else
            {
                Debug.LogError("TournamentImpl: GameConfiguration.tournamentCategorySpecificRulesObject is null, are you missing a link?");
            }

            if (rules == null)
            {
                outParticipants.Add(playerProfile);
                outParticipantRanks.Add(ranking.GetRank(playerProfile.id));
            }
            else
            {
                if (rules.bestPlayersCount != -1)
                {
                    int playerRank = playerProfile.gameplay.rank;
                    if (rules.ageLimitForBestPlayers == -1)
                    {
                        // PickNPCParticipants filled ranks 1 to bestPlayersCount except the
                        // player's own rank, so index rank - 1 keeps rank order. Example: ranks 1,
                        // 2, 4, 5 and player rank 3 give 1, 2, P, 4, 5.
                        outParticipants.Insert(playerProfile.gameplay.rank - 1, playerProfile);
                        outParticipantRanks.Insert(playerProfile.gameplay.rank - 1, ranking.GetRank(playerProfile.id));
                    }
                    else
                    {
                        // In the age-limited case the player goes before the first participant
                        // with a larger rank number. Example: ranks 12, 15, 40 and player rank 20
                        // give 12, 15, P, 40.
                        for (int i = 0; i < outParticipantRanks.Count; i++)
                        {
                            if (playerProfile.gameplay.rank < outParticipantRanks[i].rank)
                            {
                                outParticipants.Insert(i, playerProfile);
                                outParticipantRanks.Insert(i, ranking.GetRank(playerProfile.id));
                                return;
                            }
                        }
                        // When no participant ranks below the player, the insert lands at index
                        // Count - 1, before the last participant rather than after it.
                        outParticipants.Insert(outParticipantRanks.Count - 1, playerProfile);
                        outParticipantRanks.Insert(outParticipantRanks.Count - 1, ranking.GetRank(playerProfile.id));
                    }
                }
            }
        }

        /// <summary>
        /// Return all tournament for the given season.
        /// </summary>
        private TournamentDefinition[] GetSeasonTournaments(int seasonNumber)
        {
            if (defaultTournamentSeasons == null || defaultTournamentSeasons.Length == 0)
            {
                return null;
            }
            // Seasons wrap around the loaded ones. Example with 3 seasons: season 1 gives index 0,
            // season 3 gives 2, season 4 gives 0 again, and season 0 gives 2.
            int defIndex = ((seasonNumber - 1) + defaultTournamentSeasons.Length) % defaultTournamentSeasons.Length;

            var season = defaultTournamentSeasons[defIndex];
            return season.definitions;
        }

        /// <summary>
        /// Linear search of the season's definitions by id; null when no seasons are loaded or the
        /// id is absent.
        /// </summary>
        private TournamentDefinition GetTournamentDefinition(string tournamentID, int seasonNumber)
        {
            TournamentDefinition[] tournamentDefs = GetSeasonTournaments(seasonNumber);
            if (tournamentDefs == null) { return null; }

            for (int i = 0; i < tournamentDefs.Length; i++)
            {
                if (tournamentDefs[i].tournamentDefinitionId == tournamentID)
                {
                    return tournamentDefs[i];
                }
            }
            return null;
        }
        /// <summary>
        /// Runs one match to completion and returns its log. Returns null when the database or
        /// match is missing, the match has fewer than two participants, or any participant profile
        /// cannot be found.
        /// </summary>
        public MatchLog SimulateMatch(PlayerProfileDB playerProfileDB, TournamentMatch match, TennisRules tennisRules, MatchSimulator.Builder matchSimulationBuilder = null, TournamentDefinition definition = null, MatchLog MatchLog = null)
        {
            if (!playerProfileDB || !match || match.participants.Count < 2)
            {
                return null;
            }

            MatchSimulator.Builder simulationBuilder = null;
            // A fresh builder is assembled from GameConfiguration only when the caller passed
            // none, so the last-set tie-break setting from the definition applies only in that
            // case.
            if (matchSimulationBuilder == null)
            {
                simulationBuilder = new MatchSimulator.Builder()
                .SetPointSimulationConfiguration(GameConfiguration.pointSimulationConfiguration)
                .SetMatchGameplayConfiguration(GameConfiguration.matchGameplayConfigurationObject)
                .SetGameSimulationConfiguration(GameConfiguration.gameSimulationConfiguration)
                .SetTimeSimulationConfiguration(GameConfiguration.timeSimulationConfiguration)
                .SetEnergySimulationConfiguration(GameConfiguration.energyConfiguration)
                .SetSkillInterpolation(GameConfiguration.skillInterpolation)
                .SetEconomicsConfigurationObject(GameConfiguration.economicsConfigurationObject)
                .SetTennisRules(tennisRules)
                .SetPlayerProfileConfiguration(GameConfiguration.playerProfileConfiguration);
                if (definition != null)
                {
                    simulationBuilder.SetTieBreakEnabledLastSet(definition.tieBreakEnabledInLastSet);
                }
            }
            else
            {
                // A supplied builder is cloned, so the caller's builder is not changed by the
                // players and depth set here.
                simulationBuilder = matchSimulationBuilder.Clone();
            }
            var realSimulationBuilder = simulationBuilder.SetSimulationDepth(MatchSimulator.SimulationDepth.Game);

            // Adds players in participant order with their team ids; players[0] and players[1]
            // read below are the first two added.
            for (int i = 0; i < match.participants.Count; ++i)
            {
                var playerProfile = playerProfileDB.GetPlayerProfile(match.participants[i].profileId);
                if (!playerProfile)
                {
                    return null;
                }

                // Each player is wrapped in a DataModelView profile and a PlayerContext before
                // being handed to the builder.
                var playerContext = new PlayerContext(new LorriTra.DataModelView.PlayerProfile(playerProfile, 0));
                realSimulationBuilder.AddPlayer(playerProfile, playerContext, match.participants[i].teamId);
            }

            if (MatchLog != null)
            {
                simulationBuilder.SetSimulationDepth(MatchSimulator.SimulationDepth.Point);
            }

            var matchSimulation = realSimulationBuilder.Build();
            if (MatchLog != null)
            {
                // A supplied MatchLog is given to the built simulation before any step is run.
                matchSimulation.SetMatchLogs(MatchLog);
            }

            float playerLevel = -1;
            float p2Level = -1;

            // The human player's level comes from PlayerHelpers, while NPC levels are computed
            // from profile and context; only the first two players get a level.
            if(realSimulationBuilder.m_State.players[0].id.type == ProfileType.PLAYABLE)
            {
                playerLevel = PlayerHelpers.GetPlayersTennisLevel(realSimulationBuilder.m_State.players[0]);
            }
            else
            {
                playerLevel = Players.CalculateTennisLevel(realSimulationBuilder.m_State.players[0], realSimulationBuilder.m_State.playerContexts[0]);
            }

            if (realSimulationBuilder.m_State.players[1].id.type == ProfileType.PLAYABLE)
            {
                p2Level = PlayerHelpers.GetPlayersTennisLevel(realSimulationBuilder.m_State.players[1]);
            }
            else
            {
                p2Level = Players.CalculateTennisLevel(realSimulationBuilder.m_State.players[1], realSimulationBuilder.m_State.playerContexts[1]);
            }

            // Each Next call advances the simulation with both levels, and the loop stops only
            // when HasNext reports the match is over.
            while (matchSimulation.HasNext())
            {
                // Update points
                matchSimulation.Next(playerLevel, p2Level);
            }

            return matchSimulation.matchLog;
        }

        /// <summary>
        /// True when no participant resolves to a PLAYABLE profile. Participants whose profile is
        /// not found count as non-playable, and a match with no participants gives true.
        /// </summary>
        private static bool IsNonPlayableOnly(PlayerProfileDB playerProfileDB, TournamentMatch match)
        {
            bool isNonPlayableOnly = true;
            for (int i = 0; i < match.participants.Count; ++i)
            {
                PlayerProfile profile = playerProfileDB.GetPlayerProfile(match.participants[i].profileId);
                if (profile && profile.id.type == ProfileType.PLAYABLE)
                {
                    isNonPlayableOnly = false;
                    break;
                }
            }
            return isNonPlayableOnly;
        }

        //Moves matches in outMatches
        private static void SortGroupMatches(int groupParticipantsCount, List<TournamentMatch> outMatches)
        {
            int nbMatchesPerGroup = groupParticipantsCount - 1;
            // Example: a group of 4 has 6 matches over 3 days, which gives 2 matches per day.
            int nbMatchesPerDay = outMatches.Count / nbMatchesPerGroup;
            List<TournamentMatch> savedMatches = new List<TournamentMatch>(outMatches.Count);

            // Each match takes the first free slot of the first day where none of its players
            // already appears. With players A to D and input AB, AC, AD, BC, BD, CD the result is
            // AB, CD, AC, BD, AD, BC.
            foreach (var matchToPlace in outMatches)
            {
                bool inserted = false;
                for (int j = 0; !inserted && j < nbMatchesPerGroup; j++)
                {
                    bool insertSuccess = true;
                    int tentativeIndex = -1;
                    for (int k = 0; k < nbMatchesPerDay; k++)
                    {
                        int indexToCheck = k + nbMatchesPerDay * j;
                        // Slots beyond the list or still null are free, and the first free one of
                        // the day is remembered as the target.
                        if (indexToCheck >= savedMatches.Count || savedMatches[indexToCheck] == null)
                        {
                            if(tentativeIndex == -1)
                                tentativeIndex = indexToCheck;
                            continue;
                        }
                        // Compares plain profile ids across both participants, so any shared
                        // player rules the day out.
                        if(savedMatches[indexToCheck].participants[0].profileId.id == matchToPlace.participants[0].profileId.id ||
                            savedMatches[indexToCheck].participants[1].profileId.id == matchToPlace.participants[0].profileId.id ||
                            savedMatches[indexToCheck].participants[0].profileId.id == matchToPlace.participants[1].profileId.id ||
                            savedMatches[indexToCheck].participants[1].profileId.id == matchToPlace.participants[1].profileId.id)
                        {
                            insertSuccess = false;
                            break;                            
                        }
                    }
                    // A day is used only when it had a free slot and no clash; a match that fits
                    // no day is not placed.
                    if(insertSuccess && tentativeIndex != -1)
                    {
                        while (savedMatches.Count < tentativeIndex + 1)
                            savedMatches.Add(null);
                        savedMatches[tentativeIndex] = matchToPlace;
                        inserted = true;
                    }
                }
            }
            // The list is refilled in place with the day-ordered matches, so the caller's list now
            // follows the SortGroupMatches layout.
            outMatches.Clear();
            outMatches.AddRange(savedMatches);
        }

        /// <summary>
        /// Builds one group's round robin. Participants are taken in rank order, and every
        /// groupCount-th one, starting at position groupNumber, joins this group.
        /// </summary>
        private static void GenerateGroupMatches(int groupCount, int groupNumber, List<PlayerProfile> participants, List<RankingEntry> participantRanks, List<TournamentMatch> outMatches, Tournament tournament)
        {
            var lstParticipantsOrder = ListPool<int>.Get();

            FillParticipantsRankOrder(participantRanks, lstParticipantsOrder);
            List<PlayerProfile> participantsgroup = ListPool<PlayerProfile>.Get();
            for (int i = 0; i < participantRanks.Count; i++)
            {
                // groupNumber is 1-based. Example: groupCount 4 and groupNumber 2 take sorted
                // positions 1, 5, 9, 13, i.e. the 2nd, 6th, 10th and 14th best.
                if ((i + 1 - groupNumber) % groupCount == 0)
                {
                    if (participants[lstParticipantsOrder[i]].id.type == ProfileType.PLAYABLE)
                    {
                        // Records the 1-based group that holds the human player.
                        tournament.playerGroup = groupNumber;
                    }
                    participantsgroup.Add(participants[lstParticipantsOrder[i]]);
                }
            }
            // Every pair plays once, n * (n - 1) / 2 matches: a group of 4 gets 6 matches. Both
            // seed arguments carry the profile's gameplay rank.
            for (int i = 0; i < participantsgroup.Count; i++)
            {
                for (int j = i + 1; j < participantsgroup.Count; j++)
                {
                    TournamentMatch newMatch = new TournamentMatch();
                    newMatch.AddParticipant(participantsgroup[i].id, 0, participantsgroup[i].gameplay.rank, participantsgroup[i].gameplay.rank);
                    newMatch.AddParticipant(participantsgroup[j].id, 1, participantsgroup[j].gameplay.rank, participantsgroup[j].gameplay.rank);
                    outMatches.Add(newMatch);
                }
            }
        }

        //Remplit outMatches
        private static void GenerateMatches(int seedCount, int playerTargetSeedPosition, List<PlayerProfile> participants, List<RankingEntry> participantRanks, List<TournamentMatch> outMatches)
        {
            // seedCount is clamped to the participant count, and a target position outside 0 to
            // count - 1 becomes 0, which means no forced slot.
            seedCount = Mathf.Clamp(seedCount, 0, participantRanks.Count);
            playerTargetSeedPosition = (playerTargetSeedPosition < 0 || playerTargetSeedPosition >= participantRanks.Count) ? 0 : playerTargetSeedPosition; // Clamp value


            // Index of the human player in participants, or -1 when there is none.
            int playerIndex = GetFirstPlayableIndex(participants);

            var lstParticipantsByRankOrder = ListPool<int>.Get();
            FillParticipantsRankOrder(participantRanks, lstParticipantsByRankOrder);
            //[[index],[rank -1 ]]
            int rankOfPlayerInDistribution = lstParticipantsByRankOrder.IndexOf(playerIndex) + 1;


            // Everyone from sorted position seedCount onward forms the random draw pool.
            List<int> lstNonSeededParticipants = ListPool<int>.Get();
            for (int i = seedCount; i < lstParticipantsByRankOrder.Count; i++)
            {
                lstNonSeededParticipants.Add(lstParticipantsByRankOrder[i]);
            }// [[index],[rank -1]]

            var lstOrderedSeeds = ListPool<int>.Get();
            FillSeedDistribution(participantRanks, lstOrderedSeeds);// [[n°match],[Ier,Dernier,2ème,Avant dernier,3ème,avant avant dernier,...]] Values are n°rank in the place

            // FillSeedDistribution yields a power-of-two number of slots, and each pair of
            // consecutive slots is one match.
            int numberNeeded = lstOrderedSeeds.Count / 2;
            int[] selectedParticipants = new int[2];
            int[] selectedParticipantsRank = new int[2];
            int[] selectedParticipantsDistributedRank = new int[2];
            int currentMatchDistributedRank = -1;


            // When the player is forced into a slot but sits in the draw pool, the player is taken
            // out of it and the participant at sorted position seedCount moves into it, because
            // the shifted seeded slots no longer use that participant.
            if (playerTargetSeedPosition > 0 && playerTargetSeedPosition <= participants.Count)// true if player is not North by default
            {
                if (lstNonSeededParticipants.Remove(playerIndex))
                {
                    lstNonSeededParticipants.Add(lstParticipantsByRankOrder[seedCount - 1]);
                }// [[index],[rank -1]]
            }

            for (int i = 0; i < numberNeeded; i++)//For each match
            {
                var match = new TournamentMatch();

                try
                {
                    for (int j = 0; j < selectedParticipants.Length; j++)
                    {
                        // Walks the slot list in order across all matches, two entries per match.
                        currentMatchDistributedRank++; //which we are at
                        int selectedRank = lstOrderedSeeds[currentMatchDistributedRank]; //n°rank
                        selectedParticipants[j] = -1; //nothing yet
                        selectedParticipantsRank[j] = selectedRank;
                        selectedParticipantsDistributedRank[j] = selectedRank;

                        // The forced slot always receives the player, whatever the player's real
                        // rank.
                        if (selectedRank == playerTargetSeedPosition)//When we found our matching rank
                        {
                            selectedParticipants[j] = playerIndex;
                        }
                        else if (selectedRank > seedCount)
                        {
                            selectedParticipantsRank[j] = 0;
                            int randomIndex = UnityEngine.Random.Range(0, lstNonSeededParticipants.Count);
                            selectedParticipants[j] = lstNonSeededParticipants[randomIndex];
                        }
                        else
                        {
                            // Variable index adjusted by rank position (skipping player seed)
                            int targetSlotIndex = selectedRank - 1;
                            if (playerTargetSeedPosition > 0)
                            {
                                if (selectedRank > playerTargetSeedPosition && selectedRank <= rankOfPlayerInDistribution)
                                {
                                    targetSlotIndex--;
                                }
                                if (selectedRank < playerTargetSeedPosition && selectedRank >= rankOfPlayerInDistribution)
                                {
                                    targetSlotIndex++;
                                }
                            }
                            selectedParticipants[j] = lstParticipantsByRankOrder[targetSlotIndex];
                        }
                        // Seeded picks are removed too, which matters only when the same index is
                        // still in the pool.
                        lstNonSeededParticipants.Remove(selectedParticipants[j]);
                    }

                    PlayerProfileId id1 = participants[selectedParticipants[0]].id;
                    PlayerProfileId id2 = participants[selectedParticipants[1]].id;
                    for (int participantIndex = 0; participantIndex < selectedParticipants.Length; participantIndex++)
                    {
                        match.AddParticipant(participants[selectedParticipants[participantIndex]].id, participantIndex, selectedParticipantsDistributedRank[participantIndex], selectedParticipantsRank[participantIndex]);
                    }
                }
                catch (Exception ex)
                {
                    // Any exception while filling a match, such as drawing from an empty pool,
                    // skips that match entirely.
                    continue;
                }

                outMatches.Add(match);
            }
            ListPool<int>.Release(lstNonSeededParticipants);
            ListPool<int>.Release(lstParticipantsByRankOrder);
            ListPool<int>.Release(lstOrderedSeeds);
        }

        /// <summary>
        /// Uses the participant count only; the rank values themselves do not affect the slot
        /// order.
        /// </summary>
        private static void FillSeedDistribution(List<RankingEntry> participantRanks, List<int> rankDistribution)
        {
            FillSeedDistribution(participantRanks.Count, rankDistribution);
        }

        /// <summary>
        /// Produces bracket slot numbers. Pairs are built by repeated doubling, then the second
        /// half is reversed pairwise. The length is the largest power of two not above
        /// nbParticipants, but never below 2.
        /// </summary>
        public static void FillSeedDistribution(int nbParticipants, List<int> rankDistribution)
        {
            // Fill seeds with the same principle as tennis tournament schedules (ex: 8 participants -> seeds : 1, 8, 5, 4, 3, 6, 7, 2)
            rankDistribution.Add(1);
            rankDistribution.Add(2);
            // Example for 8: [1,2] becomes [1,4,2,3], then [1,8,4,5,2,7,3,6].
            while ((rankDistribution.Count * 2) <= nbParticipants)
            {
                CalculateMatchPositions(rankDistribution);
            }

            // Flat all second match seed of each match (North vs North -> North vs South)
            int halfNbParticipants = rankDistribution.Count / 4;
            for (int i = 0; i < halfNbParticipants; i++)
            {
                int firstSwapIndex = (rankDistribution.Count / 2) + i;
                int lastSwapIndex = (rankDistribution.Count) - i - 1;

                if (firstSwapIndex < 0 || firstSwapIndex > rankDistribution.Count - 1 || lastSwapIndex < 0 || lastSwapIndex > rankDistribution.Count - 1)
                {
                    Debug.LogError("Error invert seeds " + firstSwapIndex + " " + lastSwapIndex + string.Empty + rankDistribution.Count);
                    continue;
                }

                int tmp = rankDistribution[firstSwapIndex];
                rankDistribution[firstSwapIndex] = rankDistribution[lastSwapIndex];
                rankDistribution[lastSwapIndex] = tmp;
            }
        }

        /// <summary>
        /// Appends participant indices sorted by ascending rank number. Example: ranks [30, 5, 12]
        /// give [1, 2, 0]. The target list is not cleared first, and ties may come out in any
        /// order.
        /// </summary>
        private static void FillParticipantsRankOrder(List<RankingEntry> participantRanks, List<int> rankOrder)
        {
            for (int i = 0; i < participantRanks.Count; i++)
            {
                rankOrder.Add(i);
            }

            rankOrder.Sort((l, r) => participantRanks[l].rank - participantRanks[r].rank);
        }

        /// <summary>
        /// Index of the first PLAYABLE profile, or -1 when there is none.
        /// </summary>
        private static int GetFirstPlayableIndex(List<PlayerProfile> participants)
        {
            int playerIndex = -1;
            for (int i = 0; i < participants.Count; i++)
            {
                if (participants[i].id.type == ProfileType.PLAYABLE)
                {
                    playerIndex = i;
                    break;
                }
            }
            return playerIndex;
        }

        /// <summary>
        /// Returns the winning participant's profile id and seed values, chosen through
        /// matchLog.winningPlayerIndex. A missing match or log, or fewer than two participants,
        /// gives null with both outputs at -1.
        /// </summary>
        private static PlayerProfileId GetWinnerProfileId(TournamentMatch match, out int seedSlot, out int distributedSeedSlot)
        {
            if (!match || !match.matchLog || match.participants.Count < 2)
            {
                seedSlot = -1;
                distributedSeedSlot = -1;
                return null;
            }
            seedSlot = match.participants[match.matchLog.winningPlayerIndex].seed;
            distributedSeedSlot = match.participants[match.matchLog.winningPlayerIndex].distributedSeed;
            return match.participants[match.matchLog.winningPlayerIndex].profileId;
        }

        private static List<PlayerProfileId> GetGroupQualifiedProfileID(Tournament tournament, int numberOfMatches)
        {
            // Qualifiers per group. Example: 4 matches and 2 groups give 4 per group. Integer
            // division takes fewer when the total does not divide evenly.
            int maxPlayersPerGroup = numberOfMatches * 2 / tournament.definition.groupCount;
            var lst = new List<PlayerProfileId>();
            // Uses the stored standings, recomputed first if the group day has changed, and takes
            // the top rows of each group in group order.
            var groupResults = GetGroupsPlayersResults(tournament);

            for (int i = 0; i < tournament.definition.groupCount; i++)
            {
                for (int j = 0; j < maxPlayersPerGroup; j++)
                {
                    lst.Add(groupResults[i].results[j].playerId);
                }
            }

            return lst;
        }

        /// <summary>
        /// Draws a group name id that no group already in the list uses. Draws are repeated until
        /// the id is new.
        /// </summary>
        private static string PickGroupName(List<GroupPlayerResults> groups, int groupNamesSeed = -1)
        {
            bool foundGroupNameId = false;
            string id = string.Empty;

            // A positive seed resets Unity's global random state, which also affects later Random
            // calls elsewhere.
            if (groupNamesSeed > 0)
            {
                UnityEngine.Random.InitState(groupNamesSeed);
            }

            while (foundGroupNameId == false)
            {
                // A float between 1 and maxIndex of the first names definition, truncated to int
                // and appended to the id prefix.
                id = "ID_TOURNAMENT_GROUP_NAME_" + (int)UnityEngine.Random.Range(1, (float)GameConfiguration.groupNamesConfigurationObject.definitions[0].maxIndex);
                foundGroupNameId = true;

                for (int i = 0; i < groups.Count; i++)
                {
                    if (groups[i].groupNameId == id)
                    {
                        foundGroupNameId = false;
                        break;
                    }
                }
            }
            return id;
        }

        /// <summary>
        /// Recomputes group standings only when groupDayCount has moved since the last computation
        /// or none exist yet; otherwise the stored results are returned as they are.
        /// </summary>
        private static List<GroupPlayerResults> GetGroupsPlayersResults(Tournament tournament, int groupNamesSeed = -1)
        {
            if (tournament.savedGroupDay != tournament.groupDayCount || tournament.groupPhaseResults.Count == 0)
            {
                int nbParticipantsPerGroup = (tournament.definition.totalGroupParticipants / tournament.definition.groupCount);
                int nbMatchesPerGroup = nbParticipantsPerGroup - 1;
                // The first turn's match count is used for every group, so groups must be of equal
                // size.
                int nbMatchesPerDay = tournament.turns[0].matches.Count / nbMatchesPerGroup;

                for (int groupTournamentIndex = 0; groupTournamentIndex < tournament.definition.groupCount; groupTournamentIndex++)
                {
                    TournamentTurn groupTurn = tournament.turns[groupTournamentIndex];
                    // A missing group row set is created with a freshly picked name; existing rows
                    // are reused and keep their totals.
                    GroupPlayerResults groupResults = groupTournamentIndex >= tournament.groupPhaseResults.Count ?
                        new GroupPlayerResults() { groupNameId = PickGroupName(tournament.groupPhaseResults, groupNamesSeed) } :
                        tournament.groupPhaseResults[groupTournamentIndex];

                    List<PlayerProfileId> participants = new List<PlayerProfileId>();
                    foreach (var result in groupResults.results)
                    {
                        participants.Add(result.playerId);
                    }

                    // Reading starts at the first match of the current day. Example with 2 matches
                    // per day: on day 2 reading starts at index 2. Totals accumulate in the stored
                    // rows, so earlier days are not read again.
                    int lastIndex = tournament.groupDayCount == 0 ? 0 : tournament.groupDayCount - 1;
                    for (int matchTournIndex = lastIndex * nbMatchesPerDay; matchTournIndex < groupTurn.matches.Count; matchTournIndex++)
                    {
                        int participantIndexP1 = participants.FindIndex(x => x.id == groupTurn.matches[matchTournIndex].participants[0].profileId.id);
                        int participantIndexP2 = participants.FindIndex(x => x.id == groupTurn.matches[matchTournIndex].participants[1].profileId.id);

                        // A player seen for the first time gets a zero row. On the day-0 call
                        // every match is read, so every group member gets a row.
                        if (participantIndexP1 == -1)
                        {
                            participants.Add(groupTurn.matches[matchTournIndex].participants[0].profileId);
                            participantIndexP1 = participants.Count - 1;
                            groupResults.results.Add(new GroupPlayerResult());
                            groupResults.results[participantIndexP1].playerId = participants[participantIndexP1];
                        }
                        if (participantIndexP2 == -1)
                        {
                            participants.Add(groupTurn.matches[matchTournIndex].participants[1].profileId);
                            participantIndexP2 = participants.Count - 1;
                            groupResults.results.Add(new GroupPlayerResult());
                            groupResults.results[participantIndexP2].playerId = participants[participantIndexP2];
                        }
                        // Maps a team number (0 or 1, the participant slot) to the player's row in
                        // the results.
                        var participantIndex = new int[2] { participantIndexP1, participantIndexP2 };

                        // Matches without a log add nothing, but their players still received rows
                        // above.
                        if (groupTurn.matches[matchTournIndex].matchLog == null)
                        {
                            continue;
                        }
                        // 1. Matchs

                        TeamScores match = groupTurn.matches[matchTournIndex].matchLog.teamMatchScores; // Scores des matches
                        // Entry 0's team gains its set score and a win when it equals
                        // setsGagnants. Example: setsGagnants 2 and scores [2, 1] give one player
                        // 2 sets won, 1 lost and a win, and the other 1 won, 2 lost and a loss.
                        groupResults.results[participantIndex[match.scoreEntries[0].teamNumber]].setsWon += match.scoreEntries[0].score;
                        if (match.scoreEntries[0].score == tournament.definition.setsGagnants)
                        {
                            groupResults.results[participantIndex[match.scoreEntries[0].teamNumber]].matchesWon++;
                        }
                        else
                        {
                            groupResults.results[participantIndex[match.scoreEntries[0].teamNumber]].matchesLost++;
                        }
                        if (match.scoreEntries.Count > 1)
                        {
                            groupResults.results[participantIndex[match.scoreEntries[1].teamNumber]].setsLost += match.scoreEntries[0].score;
                            groupResults.results[participantIndex[match.scoreEntries[1].teamNumber]].setsWon += match.scoreEntries[1].score;
                            if (match.scoreEntries[1].score == tournament.definition.setsGagnants)
                            {
                                groupResults.results[participantIndex[match.scoreEntries[1].teamNumber]].matchesWon++;
                            }
                            else
                            {
                                groupResults.results[participantIndex[match.scoreEntries[1].teamNumber]].matchesLost++;
                            }
                            groupResults.results[participantIndex[match.scoreEntries[0].teamNumber]].setsLost += match.scoreEntries[1].score;
                        }
                        else//Player lost the match but did not play it entirely because of the tournament configuration
                        {
                            int id;
                            if (match.scoreEntries[0].teamNumber == 0)
                            {
                                id = 1;
                            }
                            else
                            {
                                id = 0;
                            }
                            groupResults.results[participantIndex[id]].setsLost += match.scoreEntries[0].score;
                        }

                        // 2. Sets
                        MatchLog matchLog = groupTurn.matches[matchTournIndex].matchLog;

                        // Game totals are summed per set with the same pairing. In a single-entry
                        // set the opponent is found from the match-level team number.
                        foreach (SetLog log in matchLog.setLogs)// log sets
                        {
                            groupResults.results[participantIndex[log.teamSetScores.scoreEntries[0].teamNumber]].gamesWon += log.teamSetScores.scoreEntries[0].score;
                            if (log.teamSetScores.scoreEntries.Count > 1)
                            {
                                groupResults.results[participantIndex[log.teamSetScores.scoreEntries[1].teamNumber]].gamesLost += log.teamSetScores.scoreEntries[0].score;
                                groupResults.results[participantIndex[log.teamSetScores.scoreEntries[1].teamNumber]].gamesWon += log.teamSetScores.scoreEntries[1].score;
                                groupResults.results[participantIndex[log.teamSetScores.scoreEntries[0].teamNumber]].gamesLost += log.teamSetScores.scoreEntries[1].score;
                            }
                            else
                            {
                                int id;
                                if (match.scoreEntries[0].teamNumber == 0)
                                {
                                    id = 1;
                                }
                                else
                                {
                                    id = 0;
                                }
                                groupResults.results[participantIndex[id]].gamesLost += log.teamSetScores.scoreEntries[0].score;
                            }
                        }
                    }
                    // Adjusts losses so that won plus lost equals groupDayCount. Example: on day 2
                    // a player with 1 win and no loss gets 1 loss; a surplus lowers matchesLost
                    // instead.
                    foreach (GroupPlayerResult result in groupResults.results)
                    {
                        int diffNbMatches = tournament.groupDayCount - result.matchesWon - result.matchesLost;
                        if (diffNbMatches != 0)
                        {
                            result.matchesLost += diffNbMatches; // case that match should be simulated to add match but did not
                        }
                    }
                    // Ranks by matches won, then set ratio, then game ratio. A player with no sets
                    // gives 0/0, which is NaN, and NaN compares neither higher nor lower, so the
                    // next criterion decides. List.Sort is unstable for full ties.
                    groupResults.results.Sort((GroupPlayerResult x, GroupPlayerResult y) =>
                    {
                        // Gagnants
                        // Primarily sort by matches won
                        if (x.matchesWon > y.matchesWon)
                        {
                            return -1;
                        }
                        else if (x.matchesWon < y.matchesWon)
                        {
                            return 1;
                        }

                        // Then by number of sets won
                        float i = (float)x.setsWon / ((float)x.setsWon + (float)x.setsLost);
                        float j = (float)y.setsWon / ((float)y.setsWon + (float)y.setsLost);

                        if (i > j)
                        {
                            return -1;
                        }
                        else if (i < j)
                        {
                            return 1;
                        }


                        // Then by number games won
                        float k = (float)x.gamesWon / ((float)x.gamesWon + (float)x.gamesLost);
                        float l = (float)y.gamesWon / ((float)y.gamesWon + (float)y.gamesLost);

                        if (k > l)
                        {
                            return -1;
                        }
                        else if (k < l)
                        {
                            return 1;
                        }

                        return 0;
                    });

                    // Stores the sorted rows at this group's index, appending the first time a
                    // group is computed.
                    if (tournament.groupPhaseResults.Count <= groupTournamentIndex)
                    {
                        tournament.groupPhaseResults.Add(groupResults);
                    }
                    else
                    {
                        tournament.groupPhaseResults[groupTournamentIndex] = groupResults;
                    }
                }
                // Marks this day as computed, so calls before the next day return the stored
                // standings.
                tournament.savedGroupDay = tournament.groupDayCount;
            }

            return tournament.groupPhaseResults;
        }

        /// <summary>
        /// Maps a category id to a tournament type; every other id, including the normal save key
        /// and null, gives Normal.
        /// </summary>
        public Tournament.TournamentType GetTournamentType(string tournamentCategoryID)
        {
            switch (tournamentCategoryID)
            {
                case m_TournamentFinalsNormalId:
                    return Tournament.TournamentType.FinalsNormal;
                case m_TournamentFinalsNextGenId:
                    return Tournament.TournamentType.FinalsNextGen;
                case m_TournamentEventId:
                    return Tournament.TournamentType.EventTournament;
                default:
                    return Tournament.TournamentType.Normal;
            }
        }

        /// <summary>
        /// Normal and both finals types map to the single normal save key, and the event type maps
        /// to the event key.
        /// </summary>
        public string GetSavedTournamentType(Tournament.TournamentType tournamentType)
        {
            switch (tournamentType)
            {
                case Tournament.TournamentType.Normal:
                case Tournament.TournamentType.FinalsNormal:
                case Tournament.TournamentType.FinalsNextGen:
                    return m_TournamentNormalId;
                case Tournament.TournamentType.EventTournament:
                    return m_TournamentEventId;
                default:
                    return m_TournamentNormalId;
            }
        }

        /// <summary>
        /// Returns a new list each call with the two keys InitializeSavedData makes sure exist in
        /// the save.
        /// </summary>
        public List<string> GetSavedTournamentTypes()
        {
            return new List<string>
            {
                m_TournamentNormalId,
                m_TournamentEventId,
            };
        }

        /// <summary>
        /// Doubles the list in place: each rank r is followed by 2 * oldCount - r + 1, its
        /// first-round opponent. Walking from the end keeps earlier indices valid while inserting.
        /// Example: [1,4,2,3] becomes [1,8,4,5,2,7,3,6].
        /// </summary>
        static private void CalculateMatchPositions(List<int> ranks)
        {
            int furthestEastPosition = ranks.Count * 2;

            for (int i = ranks.Count - 1; i >= 0; --i)
            {
                var position = ranks[i];
                ranks.Insert(i + 1, furthestEastPosition - position + 1);
            }
        }

        /// <summary>
        /// Pick NPC avatar candidates for the tournament. Returned values are made to be used as participant of a tournament.
        /// </summary>
        public static void PickNPCParticipants(RankingModel ranking, PlayerProfileDB playerProfileDB, TournamentDefinition tournamentDefinition, int participationCount, List<PlayerProfile> outParticipants, List<RankingEntry> outParticipantRanks, bool isUnplayedTournament = false, TournamentCategorySpecificRulesObject tournamentCategorySpecificRulesObject = null)
        {
            // A definition without distribution ranges gets them from the dynamic difficulty
            // object, based on the player's current rank.
            if(tournamentDefinition.participantDistributionRanges.Length == 0 && GameConfiguration.dynamicDifficultyParticipantDistributionObject != null)
            {
                GameConfiguration.dynamicDifficultyParticipantDistributionObject.UpdateDistributionRanges(tournamentDefinition, playerProfileDB.player.gameplay.rank);
            }
            var participantDistributionRanges = tournamentDefinition.participantDistributionRanges;
            int minimumRankRequired = tournamentDefinition.minimumRankRequired;

            HashSet<int> takenRanks = new HashSet<int>();
            // Raises the age-limited target by one, so an unplayed tournament gets one more NPC
            // instead of a slot kept for the player.
            int nbProfiles = isUnplayedTournament ? 1 : 0;

            TournamentCategorySpecificRules rules = null;
            if (tournamentCategorySpecificRulesObject != null)
            {
                rules = tournamentCategorySpecificRulesObject.GetDefinition(tournamentDefinition.categoryId);
            }
            else
            {
                Debug.LogError("TournamentImpl: GameConfiguration.tournamentCategorySpecificRulesObject is null, are you missing a link?");
            }

            // In the rules branch participationCount is not used, and rules whose bestPlayersCount
            // is -1 add no participant at all.
            if (rules != null)
            {
                if (rules.bestPlayersCount != -1)
                {
                    int playerRank = playerProfileDB.player.gameplay.rank;
                    if (rules.ageLimitForBestPlayers == -1)
                    {
                        // Takes ranks 1 to bestPlayersCount, skipping the player's own rank so
                        // InsertPlayerInParticipants can place the player there.
                        for (int i = 1; i < rules.bestPlayersCount + 1; i++)
                        {
                            // Don't insert player at that point
                            if (i == playerRank)
                            {
                                continue;
                            }
                            InsertNPCParticipantAt(ranking, playerProfileDB, takenRanks, i, outParticipants, outParticipantRanks);
                        }
                    }
                    else
                    {
                        // Starts below the overall top players when excludeOverallTopPlayers is
                        // set, and stops at the target count or after rank 1000.
                        int j = rules.excludeOverallTopPlayers ? rules.bestPlayersCount + 1 : 1;
                        for (; outParticipants.Count < rules.bestPlayersCount - 1 + nbProfiles && j <= 1000; j++)
                        {
                            // Don't insert player at that point
                            if (j == playerRank)
                            {
                                continue;
                            }
                            var entry = ranking.GetRank(j);
                            if(entry != null)
                            {
                                var profile = playerProfileDB.GetPlayerProfile(entry.profileId);
                                // Only NPCs whose age is at or under the limit are added, walking
                                // down the ranking in order.
                                if (profile != null && profile.personal.age <= rules.ageLimitForBestPlayers)
                                {
                                    InsertNPCParticipantAt(entry, profile, takenRanks, j, outParticipants, outParticipantRanks);
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                int maxRank = ranking.GetMaxRank();
                // Up to 100 passes over all ranges; each pass gives skipped ranks another chance,
                // and takenRanks keeps a rank from being used twice.
                for (int i = 0; i < 100; i++)
                {
                    if (outParticipants.Count >= participationCount)
                    {
                        break;
                    }

                    for (int j = 0; j < participantDistributionRanges.Length; j++)
                    {
                        if (outParticipants.Count >= participationCount)
                        {
                            break;
                        }

                        var range = participantDistributionRanges[j];
                        // A single-rank range targets minimumRankRequired - minRank, accepted with
                        // a minPercent chance out of 100.
                        if (range.maxRank == range.minRank)
                        {
                            int participantRank = minimumRankRequired - range.minRank;
                            if (participantRank <= 0 || takenRanks.Contains(participantRank))
                            {
                                continue; // illegal rank or taken.
                            }

                            float minPercent = range.minPercent;

                            float percentRange = UnityEngine.Random.Range(0f, 100f);
                            if (percentRange > minPercent)
                            {
                                continue;
                            }
                            InsertNPCParticipantAt(ranking, playerProfileDB, takenRanks, participantRank, outParticipants, outParticipantRanks);
                        }
                        else
                        {
                            // Chance grows linearly across the range. Example: minPercent 20,
                            // maxPercent 70 over 10 ranks gives 5 per step, so step 4 is accepted
                            // 40% of the time.
                            float percentPerSlot = (range.maxPercent - range.minPercent) / (range.maxRank - range.minRank);
                            int count = range.maxRank - range.minRank;
                            // A range whose maxRank is below its minRank is walked downward, with
                            // count made positive.
                            int dir = 1;
                            if (count < 0)
                            {
                                dir = -1;
                                count *= -1;
                            }

                            for (int k = 0, count2 = count; k <= count2; k++)
                            {
                                if (outParticipants.Count >= participationCount)
                                {
                                    break;
                                }

                                int rank = range.minRank + dir * k;
                                // Ranks are offsets from minimumRankRequired. Example:
                                // minimumRankRequired 100 and offsets 10 to 20 target ranks 90
                                // down to 80; ranks at or below 0, above the ranking's maximum, or
                                // already taken are skipped.
                                int participantRank = minimumRankRequired - rank;
                                if (participantRank <= 0 || participantRank > maxRank || takenRanks.Contains(participantRank))
                                {
                                    continue; // illegal rank or taken.
                                }

                                float rankMaxPercentRange = k * percentPerSlot + range.minPercent;
                                float percentRange = UnityEngine.Random.Range(0f, 100f);
                                if (percentRange > rankMaxPercentRange)
                                {
                                    continue; // range check failed
                                }

                                InsertNPCParticipantAt(ranking, playerProfileDB, takenRanks, participantRank, outParticipants, outParticipantRanks);
                            }
                        }
                    }
                }
                // Any places still open are filled by walking from minimumRankRequired toward rank
                // 1 and taking every free rank that holds an NPC.
                if (outParticipants.Count < participationCount)
                {
                    // Filling participants to the top ranked player
                    for (int i = minimumRankRequired; i > 0; i--)
                    {
                        if (outParticipants.Count >= participationCount)
                        {
                            break;
                        }

                        if (takenRanks.Contains(i))
                        {
                            continue; // is taken
                        }
                        InsertNPCParticipantAt(ranking, playerProfileDB, takenRanks, i, outParticipants, outParticipantRanks);
                    }
                }
            }
        }

        /// <summary>
        /// Adds the NPC at a rank. A rank is marked taken only when a profile is actually added,
        /// and both lists grow together so index i refers to the same participant in each.
        /// </summary>
        private static void InsertNPCParticipantAt(RankingModel ranking, PlayerProfileDB playerProfileDB, HashSet<int> takenRanks, int rank, List<PlayerProfile> outParticipants, List<RankingEntry> outParticipantRanks)
        {
            var entry = ranking.GetRank(rank);
            if (!entry)
            {
                return;
            }

            PlayerProfile profile = playerProfileDB.GetPlayerProfile(entry.profileId);
            // Only NONPLAYABLE profiles are taken, so the human player and other ranks are skipped
            // without being marked as taken.
            if (!profile || profile.id.type != ProfileType.NONPLAYABLE)
            {
                return;
            }
            takenRanks.Add(rank);

            outParticipants.Add(profile);
            outParticipantRanks.Add(entry);
        }

        /// <summary>
        /// Same as the rank-based overload, for an entry and profile the caller has already
        /// fetched; the rank is used only to mark it taken.
        /// </summary>
        private static void InsertNPCParticipantAt(RankingEntry entry, PlayerProfile profile, HashSet<int> takenRanks, int rank, List<PlayerProfile> outParticipants, List<RankingEntry> outParticipantRanks)
        {
            if (!entry)
            {
                return;
            }

            if (!profile || profile.id.type != ProfileType.NONPLAYABLE)
            {
                return;
            }
            takenRanks.Add(rank);

            outParticipants.Add(profile);
            outParticipantRanks.Add(entry);
        }

        /// <summary>
        /// Returns the cached season array itself, or null when no season asset or array is loaded.
        /// </summary>
        public TournamentDefinitionObject[] GetAllTournaments()
        {
            return defaultTournamentSeasons;
        }

        /// <summary>
        /// Counts the distinct week numbers among definitions whose weekPlayable is not 0. Example:
        /// playable weeks 1, 2, 2, 5 give 3. Returns -1 when the season has no definitions.
        /// </summary>
        public int GetSeasonMaxWeekNoHole(int seasonNumber)
        {
            TournamentDefinition[] tournamentDefs = GetSeasonTournaments(seasonNumber);
            if (tournamentDefs == null || tournamentDefs.Length == 0)
            {
                return -1;
            }

            var weekNumbers = tournamentDefs.Where(t => t.weekPlayable != 0)
               .GroupBy(t => t.weekNumber)
               .Select(group => group.First());

            if (weekNumbers is ICollection<TournamentDefinition> c) return c.Count;
            int count = 0;
            foreach (var item in weekNumbers) ++count;
            return count;
        }

        /// <summary>
        /// Resolves the in-progress tournament through the current save key in the game state; null
        /// when there is no state or no key, and an error is logged for a key InitializeSavedData
        /// did not register.
        /// </summary>
        public Tournament GetActiveTournament(GameState gameState = null)
        {
            gameState = gameState ?? Game.currentGameState;
            if (gameState == null) return null;
            string tournamentType = gameState.currentTournamentInProgressTypeKey;
            if (string.IsNullOrEmpty(tournamentType))
            {
                return null;
            }
            if (!m_DictionaryTournamentInProgress.ContainsKey(tournamentType))
            {
                Debug.LogError("Tournaments> Problem with save initialization, this tournament type is not handled by the system");
                return null;
            }
            return m_DictionaryTournamentInProgress[tournamentType].tournamentInProgress;
        }

        /// <summary>
        /// Same lookup by type; finals types resolve to the normal slot through
        /// GetSavedTournamentType.
        /// </summary>
        public Tournament GetActiveTournament(Tournament.TournamentType tournamentType, GameState gameState = null)
        {
            gameState = gameState ?? Game.currentGameState;
            if (gameState == null) return null;
            string tournamentTypeKey = GetSavedTournamentType(tournamentType);
            if (!m_DictionaryTournamentInProgress.ContainsKey(tournamentTypeKey))
            {
                Debug.LogError($"Tournaments> Problem with save initialization, this tournament type is not handled by the system {tournamentTypeKey} {m_DictionaryTournamentInProgress.Count}");
                return null;
            }
            return m_DictionaryTournamentInProgress[tournamentTypeKey].tournamentInProgress;
        }

        /// <summary>
        /// gameState only gates the call. The write goes through the dictionary entry, which is the
        /// same object held in the saved list built by InitializeSavedData, so the save sees the
        /// change.
        /// </summary>
        public void SetActiveTournament(Tournament tournament, Tournament.TournamentType tournamentType, GameState gameState = null)
        {
            gameState = gameState ?? Game.currentGameState;
            if (gameState == null) return;
            string tournamentTypeKey = GetSavedTournamentType(tournamentType);
            if (!m_DictionaryTournamentInProgress.ContainsKey(tournamentTypeKey))
            {
                Debug.LogError("Tournaments> Problem with save initialization, this tournament type is not handled by the system");
                return;
            }

            m_DictionaryTournamentInProgress[tournamentTypeKey].tournamentInProgress = tournament;
        }

        /// <summary>
        /// Returns a cached wrapper for the current in-progress tournament, creating a new one when
        /// none exists or when the cached one wraps another tournament; null when no tournament is
        /// in progress.
        /// </summary>
        public TournamentInstance GetActiveTournamentInstance(GameState gameState = null)
        {
            gameState = gameState ?? Game.currentGameState;
            if (gameState == null)
            {
                return null;
            }
            string tournamentTypeKey = gameState.currentTournamentInProgressTypeKey;
            if (string.IsNullOrEmpty(tournamentTypeKey))
            {
                return null;
            }
            Tournament tournament = GetActiveTournament(gameState);
            if(!m_DictionaryTournamentInstanceInProgress.ContainsKey(tournamentTypeKey))
            {
                m_DictionaryTournamentInstanceInProgress.Add(tournamentTypeKey, null);
            }
            if (m_DictionaryTournamentInstanceInProgress[tournamentTypeKey] == null || m_DictionaryTournamentInstanceInProgress[tournamentTypeKey]._source != tournament)
            {
                if (tournament != null)
                {
                    m_DictionaryTournamentInstanceInProgress[tournamentTypeKey] = new TournamentInstance(tournament);
                }
                else
                {
                    m_DictionaryTournamentInstanceInProgress[tournamentTypeKey] = null;
                }
            }
            return m_DictionaryTournamentInstanceInProgress[tournamentTypeKey];
        }

        /// <summary>
        /// Same caching as the key-based overload, resolving the key from the type, so finals and
        /// normal share one cached wrapper.
        /// </summary>
        public TournamentInstance GetActiveTournamentInstance(Tournament.TournamentType tournamentType, GameState gameState = null)
        {
            gameState = gameState ?? Game.currentGameState;
            if (gameState == null)
            {
                return null;
            }
            string tournamentTypeKey = GetSavedTournamentType(tournamentType);
            Tournament tournament = GetActiveTournament(tournamentType, gameState);
            if (!m_DictionaryTournamentInstanceInProgress.ContainsKey(tournamentTypeKey))
            {
                m_DictionaryTournamentInstanceInProgress.Add(tournamentTypeKey, null);
            }
            if (m_DictionaryTournamentInstanceInProgress[tournamentTypeKey] == null || m_DictionaryTournamentInstanceInProgress[tournamentTypeKey]._source != tournament)
            {
                if (tournament != null)
                {
                    m_DictionaryTournamentInstanceInProgress[tournamentTypeKey] = new TournamentInstance(tournament);
                }
                else
                {
                    m_DictionaryTournamentInstanceInProgress[tournamentTypeKey] = null;
                }
            }
            return m_DictionaryTournamentInstanceInProgress[tournamentTypeKey];
        }

        /// <summary>
        /// Stores the save key for the type in the game state, where GetActiveTournament and
        /// GetActiveTournamentInstance read it; Game.currentGameState must not be null.
        /// </summary>
        public void SetCurrentActiveTournamentType(Tournament.TournamentType tournamentType)
        {
            Game.currentGameState.currentTournamentInProgressTypeKey = LorriTra.Tournaments.GetSavedTournamentType(tournamentType);
        }

        /// <summary>
        /// Passes the stored save key through GetTournamentType: a stored ID_TOURNAMENT_EVENT maps
        /// back to EventTournament, and ID_TOURNAMENT_NORMAL falls to Normal, so finals types are
        /// not recovered from the key.
        /// </summary>
        public Tournament.TournamentType GetCurrentActiveTournamentType()
        {
            return GetTournamentType(Game.currentGameState.currentTournamentInProgressTypeKey);
        }

        /// <summary>
        /// Compares the stored key with the event save key; Game.currentGameState must not be null.
        /// </summary>
        public bool IsEventTournament()
        {
            return Game.currentGameState.currentTournamentInProgressTypeKey == LorriTra.Tournaments.GetSavedTournamentType(Tournament.TournamentType.EventTournament);
        }

        public bool IsNormalTournament()
        {
            return Game.currentGameState.currentTournamentInProgressTypeKey ==LorriTra.Tournaments.GetSavedTournamentType(Tournament.TournamentType.Normal); 
        }

        /// <summary>
        /// Loads the same two assets by names without the .asset suffix and, unlike LoadBundle,
        /// keeps the cached arrays, so data already read through the lazy getters stays in use.
        /// </summary>
        public void LoadTournaments(AssetBundle bundle)
        {
            bool result = global::Util.LoadAssetFromBundle<TournamentCareerObject>(bundle, "Default.tournamentCareer", ref m_DefaultTournamentSeasonsObject);
            result &= global::Util.LoadAssetFromBundle<TournamentCategoryObject>(bundle, "Default.tournamentCategory", ref m_TournamentCategoriesObject);
        }
    }
}
