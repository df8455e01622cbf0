/*
 * Wraps a DataModel.GameState and exposes it through several narrow interfaces. Each facet
 * property of IGameState returns this same object, so all facets read and write the one wrapped
 * model and share its caches. Accessors guard against a missing model or sub-object, log a warning
 * and fall back to -1, false or 0. Player profiles are turned into PlayerProfile views lazily on
 * first use and cached in separate NPC and PC dictionaries until ResetPlayerProfileDBView asks for
 * a rebuild.
 */
using System.Collections.Generic;
using UnityEngine;
using LorriTra.DataModel;

namespace LorriTra.DataModelView
{
    internal sealed class GameState : IAppStatistics, IFlow, IPlayerProfileDB, IRanking, ITime, ITournaments, IGameState
    {
        internal GameState(DataModel.GameState source)
        {
            m_Source = source;
        }

        #region IAppStatistics

        public double totalUpTime
        {
            get
            {
                if (m_Source == null || m_Source.appStatistics == null)
                {
                    UnityEngine.Debug.LogWarning("Invalid state");
                    return -1;
                }

                return m_Source.appStatistics.totalUpTime;
            }
        }

        public int totalTournamentCompleted
        {
            get
            {
                if (m_Source == null || m_Source.appStatistics == null)
                {
                    UnityEngine.Debug.LogWarning("Invalid state");
                    return -1;
                }

                return m_Source.appStatistics.totalTournamentCompleted;
            }

            set
            {
                if (m_Source == null || m_Source.appStatistics == null)
                {
                    UnityEngine.Debug.LogWarning("Invalid state");
                    return;
                }

                m_Source.appStatistics.totalTournamentCompleted = value;
            }
        }

        #endregion

        #region IFlow

        /// <summary>
        /// True when the stored season/week is the same as or later than the one given, comparing
        /// season first and then week. Example: stored (2,5) gives true for (2,3) and for (1,9),
        /// but false for (2,6) and for (3,1).
        /// </summary>
        public bool HasSendNewWeekEventFor(int seasonNb, int weekNb)
        {
            if (m_Source == null || m_Source.flow == null)
            {
                UnityEngine.Debug.LogWarning("Invalid state");
                return false;
            }

            return (m_Source.flow.lastNewWeekStartEventSeasonNb > seasonNb)
                || ((m_Source.flow.lastNewWeekStartEventSeasonNb == seasonNb) && m_Source.flow.lastNewWeekStartEventWeekNb >= weekNb);
        }

        /// <summary>
        /// Only moves the stored pair forward. A later season replaces both numbers, the same
        /// season with a later week replaces only the week, and an equal or earlier pair is
        /// ignored.
        /// </summary>
        public void SetNewWeekEventSent(int seasonNb, int weekNb)
        {
            if (m_Source == null || m_Source.flow == null)
            {
                UnityEngine.Debug.LogWarning("Invalid state");
                return;
            }

            if (m_Source.flow.lastNewWeekStartEventSeasonNb < seasonNb)
            {
                m_Source.flow.lastNewWeekStartEventSeasonNb = seasonNb;
                m_Source.flow.lastNewWeekStartEventWeekNb = weekNb;
            }
            else if ((m_Source.flow.lastNewWeekStartEventSeasonNb == seasonNb) && (m_Source.flow.lastNewWeekStartEventWeekNb < weekNb))
            {
                m_Source.flow.lastNewWeekStartEventWeekNb = weekNb;
            }
        }

        #endregion

        #region IPlayerProfileDB

        /// <summary>
        /// Triggers the lazy build and stays null unless the PC at index 0 of the source list was
        /// added.
        /// </summary>
        PlayerProfile IPlayerProfileDB.firstPlayer
        {
            get { InitializePlayerProfileDBIfRequired(); return m_FirstPlayer; }
        }

        /// <summary>
        /// Returns null when the type is NONE or the id is unknown for that type.
        /// </summary>
        PlayerProfile IPlayerProfileDB.GetById(string profileId, ProfileType type)
        {
            InitializePlayerProfileDBIfRequired();

            var container = (Dictionary<string, PlayerProfile>)null;

            switch (type)
            {
                case ProfileType.PLAYABLE:
                    container = m_PCs;
                    break;

                case ProfileType.NONPLAYABLE:
                    container = m_NPCs;
                    break;

                case ProfileType.NONE:
                default:
                    break;
            }

            if (container != null && container.ContainsKey(profileId))
            {
                return container[profileId];
            }

            return null;
        }

        PlayerProfile IPlayerProfileDB.GetById(PlayerProfile.Id id)
        {
            if (id == null)
            {
                return null;
            }

            // Delegates to the string overload, using the id's own type to pick the dictionary.
            return ((IPlayerProfileDB)this).GetById(id.id, id.type);
        }

        /// <summary>
        /// Builds the views once. If the model or its profile DB is missing, the flag stays false
        /// and the build is retried on the next access. Within each list the first profile with a
        /// given id wins and later duplicates are skipped; the index passed to PlayerProfile is
        /// that profile's position in the source list.
        /// </summary>
        void InitializePlayerProfileDBIfRequired()
        {
            if (!m_IsPlayerProfileDBInitialized)
            {
                if (m_Source && m_Source.playerProfileDB)
                {
                    m_IsPlayerProfileDBInitialized = true;

                    for (var i = 0; i < m_Source.playerProfileDB.npcs.Count; ++i)
                    {
                        var playerProfile = new PlayerProfile(m_Source.playerProfileDB.npcs[i], i);
                        if (!m_NPCs.ContainsKey(playerProfile.id.id))
                        {
                            m_NPCs.Add(playerProfile.id.id, playerProfile);
                        }
                    }

                    for (var i = 0; i < m_Source.playerProfileDB.pcs.Count; ++i)
                    {
                        var playerProfile = new PlayerProfile(m_Source.playerProfileDB.pcs[i], i);
                        if (!m_PCs.ContainsKey(playerProfile.id.id))
                        {
                            // firstPlayer is set only from the PC at index 0 of the source list,
                            // and only when its id was not already cached.
                            if (i == 0) { m_FirstPlayer = playerProfile; }
                            m_PCs.Add(playerProfile.id.id, playerProfile);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Only clears the flag. The dictionaries keep their entries, so on the next build existing
        /// ids keep their current PlayerProfile objects and only new ids are added.
        /// </summary>
        public void ResetPlayerProfileDBView()
        {
            m_IsPlayerProfileDBInitialized = false;
        }

        #endregion

        #region IRanking

        /// <summary>
        /// Returns -1 for a null id, for a missing model or ranking, and for a player with no rank
        /// entry.
        /// </summary>
        public int GetRankOf(PlayerProfile.Id id)
        {
            if (id == null)
            {
                UnityEngine.Debug.LogWarning("Invalid arguments");
                return -1;
            }

            if (m_Source == null || m_Source.ranking == null)
            {
                UnityEngine.Debug.LogWarning("Invalid state");
                return -1;
            }

            var rank = m_Source.ranking.GetRank(id._source);

            return rank != null ? rank.rank : -1;
        }

        #endregion

        #region ITime

        /// <summary>
        /// Both season and week fall back to 0 when there is no model.
        /// </summary>
        public int seasonNb
        {
            get { return m_Source != null ? m_Source.currentSeason : 0; }
        }

        public int weekNb
        {
            get { return m_Source != null ? m_Source.currentWeek : 0; }
        }

        #endregion

        private bool m_IsPlayerProfileDBInitialized = false;
        private PlayerProfile m_FirstPlayer = null;

        private readonly Dictionary<string, PlayerProfile> m_NPCs = new Dictionary<string, PlayerProfile>();
        private readonly Dictionary<string, PlayerProfile> m_PCs = new Dictionary<string, PlayerProfile>();

        private DataModel.GameState m_Source = null;

        #region IGameState

        public IPlayerProfileDB players
        {
            get { return this; }
        }

        public ITournaments tournaments
        {
            get { return this; }
        }

        public ITime time
        {
            get { return this; }
        }

        public IRanking ranking
        {
            get { return this; }
        }

        public IAppStatistics appStatistics
        {
            get { return this; }
        }

        public IFlow flow
        {
            get { return this; }
        }

        public AppAnalytics.ScreenName screenName { get; set; }

        /// <summary>
        /// Held only on this wrapper as an auto-property and not written into the wrapped model,
        /// like screenName.
        /// </summary>
        public DataModel.GameStateLogs.Log pendingLog { get; set; }

        #endregion IGameState
    }
}
