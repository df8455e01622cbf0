/*
 * Keeps the persistent ranking table: one RankingEntry per player profile, per-week score
 * snapshots and per-tournament ranking logs, all serialized with protobuf-net.
 * CalculateScoreFromTournament adds a player's tournament log score to their entry and snapshots
 * it through LogRankingWeekScore. UpdateRanking then sorts entries by score, renumbers ranks from
 * 1 and copies rank and score into the matching PlayerProfile. Lookups by rank number use list
 * position, so they match rank only after that sort. Week logs are found through a lazily built,
 * unserialized array of dictionaries indexed by season and week, filled once from weekLogs and
 * kept current by AddWeekLog.
 */
using ProtoBuf;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace LorriTra.DataModel
{
    [System.Serializable, ProtoContract(Name = @"RankingModel")]
    public class RankingModel : IExtensible
    {
        private IExtension extensionObject;

        /// <summary>
        /// These two limits size the week-log cache at 32 * 25 = 800 slots; a log sits at index
        /// seasonNumber * 25 + weekNumber, so season 2 week 3 maps to slot 53.
        /// </summary>
        const int RANKING_MAX_WEEK_PER_SEASON = 25;
        const int RANKING_MAX_SEASON = 32;

        #region Members
        /// <summary>
        /// Holds one entry per profile; SetScore appends new ones at the end with rank -1, and
        /// UpdateRanking reorders the list so that index i holds rank i + 1.
        /// </summary>
        [SerializeField] List<RankingEntry> _entries = new List<RankingEntry>();
        [SerializeField] List<RankingWeekLog> _weekLogs = new List<RankingWeekLog>();
        [SerializeField] List<TournamentRanking> _tournamentRankingLogs = new List<TournamentRanking>();
        #endregion

        public static implicit operator bool(RankingModel exists) { return exists != null; }

        #region Properties
        /// <summary>
        /// The list properties have no setter, so protobuf-net adds read items to the lists created
        /// by the field initializers, and a fresh model never exposes a null list.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"entries", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<RankingEntry> entries
        { get { return this._entries; } }

        [ProtoMember(2, IsRequired = false, Name = @"weekLogs", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<RankingWeekLog> weekLogs
        { get { return _weekLogs; } }

        [ProtoMember(3, IsRequired = false, Name = @"tournamentRankingLogs", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<TournamentRanking> tournamentRankingLogs
        { get { return _tournamentRankingLogs; } }
        #endregion

        #region Implementation of IExtensible
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
        #endregion

        #region Ranking Retrieval
        /// <summary>
        /// Equals the largest rank number once UpdateRanking has numbered every entry.
        /// </summary>
        public int GetMaxRank()
        {
            return entries.Count;
        }

        /// <summary>
        /// Searches the list linearly; returns null after a warning when the id tests false, and
        /// null when no entry matches.
        /// </summary>
        public RankingEntry GetRank(PlayerProfileId profileId)
        {
            if(!profileId)
            {
                Debug.LogWarningFormat("Invalid Argument GetRank({0})", profileId);
                return null;
            }
            return entries.FirstOrDefault(r => r.profileId == profileId);
        }

        /// <summary>
        /// Returns the first maxRank entries in list order. Example: with 10 entries, GetRanks(25)
        /// clamps to 10 and returns ranks 1 to 10; with no entries the clamp to the range 1 to 0
        /// yields 0 and an empty array.
        /// </summary>
        public RankingEntry[] GetRanks(int maxRank)
        {
            if(maxRank < 1) {
                return new RankingEntry[0];
            }
            maxRank = Mathf.Clamp(maxRank, 1, GetMaxRank());
            // This local array hides the entries property, but GetRank(i+1) still reads the
            // property's list.
            RankingEntry[] entries = new RankingEntry[maxRank];
            for(int i = 0; i < maxRank; ++i)
            {
                entries[i] = GetRank(i+1);
            }
            return entries;
        }

        /// <summary>
        /// Treats rank as a 1-based list position, so rank 1 reads index 0; a rank outside 1 to the
        /// entry count logs a warning and returns null.
        /// </summary>
        public RankingEntry GetRank(int rank)
        {
            int index = rank - 1;
            if(index < 0 || index >= entries.Count) {
                Debug.LogWarningFormat("Invalid Argument GetRank({0})", rank);
                return null;
            }
            return entries[index];
        }
        #endregion

        #region Ranking Logging
        /// <summary>
        /// Needs a TournamentRanking already logged for this tournament definition, season and
        /// profile; without it nothing changes. The log's score is added to the running total, so
        /// each call adds it once more. Example: entry score 120 and log score 15 give 135, which
        /// is written to the week log with the entry's current rank. That rank is -1 for an entry
        /// created here, until UpdateRanking runs.
        /// </summary>
        public void CalculateScoreFromTournament(PlayerProfileId profileId, Tournament tournament, int seasonNumber, int weekNumber)
        {
            if(!profileId || !tournament)
            {
                Debug.LogWarningFormat("Invalid Argument CalculateScoreFromTournament({0}, {1}, {2}, {3})", profileId, tournament, seasonNumber, weekNumber);
                return;
            }

            TournamentRanking currentLog = GetTournamentLogOfPlayer(tournament.definition.tournamentDefinitionId, seasonNumber, profileId);
            if(!currentLog) {
                Debug.LogWarningFormat("Missing tournament ranking log for {0}", profileId.id);
                return;
            }

            int globalScoreDiff = currentLog.score;
            RankingEntry rankData = GetRank(profileId);
            // A profile with no entry yet gets one at score 0, so the addition below starts from
            // zero.
            if(!rankData) {
                SetScore(profileId, 0);
                rankData = GetRank(profileId);
            }
            rankData.score += globalScoreDiff;
            LogRankingWeekScore(profileId, seasonNumber, weekNumber, rankData.score, rankData.rank);
        }

        // Ranking are expected to be updated after match result (so only player affected can change of rank so far... but maybe NPC as well in the future)
        // Ranking is also expected to be updated with latest score updated based on current Tournament
        public void UpdateRanking(PlayerProfileDB playerProfileDB)
        {
            // Orders by score, highest first; for equal scores, the profile id that string.Compare
            // places later comes first. Example: x=30, a=80 and b=80 sort to b, a, x and get ranks
            // 1, 2, 3.
            entries.Sort((l, r) =>
            {
                if(r.score == l.score) {
                    return -string.Compare(l.profileId.id, r.profileId.id);
                }
                return -(l.score - r.score);
            }); // NOTE The Profile order is kind of a bonus...

            for(int i = 0; i < entries.Count; ++i) {
                // Every entry's rank is rewritten from its list position, replacing whatever rank
                // it held before.
                entries[i].rank = i + 1; // To be properly synchronized as it's defined on ranking model

                // Update gameplay rank in profiles for easier filtering later on
                PlayerProfile profile = playerProfileDB.GetPlayerProfile(entries[i].profileId);
                if(profile != null && profile.gameplay != null) {
                    profile.gameplay.rank = i + 1;
                    profile.gameplay.score = entries[i].score;

                    // Smaller numbers are better ranks, so maxRankAttained only moves down, toward
                    // the best rank reached.
                    if(profile.maxRankAttained > profile.gameplay.rank) {
                        profile.maxRankAttained = profile.gameplay.rank;
                    }
                }
            }
        }

        #region Score Management

        /// <summary>
        /// Overwrites the score of an existing entry or appends a new one with rank -1. The list is
        /// not resorted here, so call UpdateRanking before reading ranks or calling GetRank by
        /// number.
        /// </summary>
        public void SetScore(PlayerProfileId profileId, int score)
        {
            if(!profileId) {
                Debug.Assert(false, "Invalid ProfileId during score setting");
                return;
            }

            RankingEntry rankData = GetRank(profileId);
            if(!rankData) {
                rankData = new RankingEntry { profileId = profileId, score = score, rank = -1 };
                entries.Add(rankData);
            }
            rankData.score = score;
        }
        #endregion
        #endregion

        #region WeekLog & TournamentLogs
        /// <summary>
        /// Not serialized. Each slot, at index seasonNumber * 25 + weekNumber, is a dictionary
        /// mapping a profile id string to its RankingWeekLog.
        /// </summary>
        Dictionary<string, RankingWeekLog>[] m_WeekLogCache = null;
        public Dictionary<string, RankingWeekLog>[] WeekLogCache
        {
            get {
                // Creates all 800 empty dictionaries on first access; InitializeWeekLogCache and
                // AddToWeekLogCache fill them.
                if(m_WeekLogCache == null) {
                    m_WeekLogCache = new Dictionary<string, RankingWeekLog>[(int)(RANKING_MAX_SEASON * RANKING_MAX_WEEK_PER_SEASON)];
                    for(int i = 0; i < (int)(RANKING_MAX_SEASON * RANKING_MAX_WEEK_PER_SEASON); ++i)
                    {
                        m_WeekLogCache[i] = new Dictionary<string, RankingWeekLog>();
                    }
                }
                return m_WeekLogCache;
            }
        }

        bool m_WeekLogCacheInitialized = false;
        void InitializeWeekLogCache()
        {
            // Runs once per cache lifetime, so logs put straight into weekLogs afterwards are not
            // seen until ResetWeekLogCached rebuilds the cache.
            if(m_WeekLogCacheInitialized)
                return;

            for(int i = 0; i < weekLogs.Count; ++i)
            {
                RankingWeekLog currentWeekLog = weekLogs[i];
                AddToWeekLogCache(currentWeekLog);
            }

            m_WeekLogCacheInitialized = true;
        }

        void AddToWeekLogCache(RankingWeekLog currentWeekLog)
        {
            // A season of 32 or more, a week that pushes the index past 799, or a negative value
            // has no slot, so that log stays in weekLogs but is not cached.
            int index = (int)(currentWeekLog.seasonNumber * RANKING_MAX_WEEK_PER_SEASON + currentWeekLog.weekNumber);
            if(index < 0 || index >= WeekLogCache.Length) {
                Debug.LogErrorFormat("Can't cache ranking week log {0}/{1}", currentWeekLog.seasonNumber, currentWeekLog.weekNumber);
                return;
            }
            Dictionary<string, RankingWeekLog> weekLogCached = WeekLogCache[index];
            // A second log for the same profile, season and week replaces the cached one, so
            // lookups return the last one added while both stay in weekLogs.
            if(!weekLogCached.ContainsKey(currentWeekLog.profileId.id)) {
                weekLogCached.Add(currentWeekLog.profileId.id, currentWeekLog);
            } else {
                weekLogCached[currentWeekLog.profileId.id] = currentWeekLog;
            }
        }

        /// <summary>
        /// Appends to the serialized list and to the cache together without looking for an existing
        /// log; LogRankingWeekScore does that check before calling here.
        /// </summary>
        public void AddWeekLog(PlayerProfileId profileId, int score, int seasonNumber, int weekNumber, int rank)
        {
            RankingWeekLog newWeekLog = new RankingWeekLog { profileId = profileId, score = score, seasonNumber = seasonNumber, weekNumber = weekNumber, rank = rank };
            weekLogs.Add(newWeekLog);
            AddToWeekLogCache(newWeekLog);
        }

        RankingWeekLog GetWeekLogCached(int seasonNumber, int weekNumber, string profileId)
        {
            // An index at or past the cache length logs an error and returns null; a profile with
            // no log in its slot also yields null.
            if((seasonNumber * RANKING_MAX_WEEK_PER_SEASON + weekNumber) < WeekLogCache.Length) {
                Dictionary<string, RankingWeekLog> weekLogsCached = WeekLogCache[(int)(seasonNumber * RANKING_MAX_WEEK_PER_SEASON + weekNumber)];
                if(weekLogsCached.ContainsKey(profileId)) {
                    return weekLogsCached[profileId];
                }
            } else Debug.LogError("Can't find ranking " + seasonNumber + " nb max = " + RANKING_MAX_SEASON);
            return null;
        }

        public void ResetWeekLogCached()
        {
            // Does nothing if the cache was never built; otherwise it discards the cache and
            // rebuilds it from weekLogs right away.
            if(m_WeekLogCache != null)
            {
                m_WeekLogCache = null;
                m_WeekLogCacheInitialized = false;

                InitializeWeekLogCache();
            }
        }

        public RankingWeekLog GetRankingWeekLogFor(PlayerProfileId profileId, int seasonNumber, int weekNumber)
        {
            // Fills the cache from weekLogs on first use, so lookups made after loading see the
            // stored logs.
            InitializeWeekLogCache();
            return GetWeekLogCached(seasonNumber, weekNumber, profileId.id);
        }

        /// <summary>
        /// Match are played with team but we care about the logging by PlayerProfile for progression
        /// </summary>
        public TournamentRanking GetTournamentLogOfPlayer(string tournamentDefinitionId, int seasonNumber, PlayerProfileId profileId)
        {
            // A null or empty definition id logs a warning and returns null; otherwise the logs
            // are scanned linearly for the first one matching definition, season and profile.
            if(string.IsNullOrEmpty(tournamentDefinitionId))
            {
                Debug.LogWarningFormat("Invalid Arguments GetTournamentLog({0}, {1})", tournamentDefinitionId, seasonNumber);
                return null;
            }

            return tournamentRankingLogs.FirstOrDefault(l => l.tournamentDefinitionId == tournamentDefinitionId && l.seasonNumber == seasonNumber && l.profileId == profileId);
        }

        /// <summary>
        /// To log the final week state for the season (to show later)
        /// </summary>
        public void LogRankingWeekScore(PlayerProfileId profileId, int seasonNumber, int weekNumber, int score, int rank)
        {
            // Updates an existing snapshot in place or creates one, so repeated calls for the same
            // profile, season and week keep a single log with the latest score and rank.
            RankingWeekLog weekLog = GetRankingWeekLogFor(profileId, seasonNumber, weekNumber);
            if(!weekLog) {
                AddWeekLog(profileId, score, seasonNumber, weekNumber, rank);
            } else {
                weekLog.score = score;
                weekLog.rank = rank;
            }
        }
        #endregion
    }
}
