/*
 * Wraps a stored tournament and works out each participant's chest reward at the end. Earnings
 * wrappers are built from the stored records at construction and kept in m_Earnings beside the
 * underlying list. GetOrCalculateEarningsForPlayer returns an existing entry, or derives a chest
 * from the player's last turn, adjusts it for event chests and rank, stores the new record in both
 * lists and sends a finish analytics event. Each nested Earnings holds one player's chest, whether
 * it was consumed, and the chest instance generated for it.
 */
using System.Collections.Generic;
using UnityEngine;
using LorriTra.DataModel;

namespace LorriTra.DataModelView
{
    public class TournamentInstance : DataModelViewBase<TournamentInstance, LorriTra.DataModel.Tournament>
    {
        public bool hasConsumedChest;
        /// <summary>
        /// Holds wrappers over m_Source.earnings in the same order. New entries go into both lists
        /// so lookups stay in step with the stored data.
        /// </summary>
        private List<Earnings> m_Earnings = new List<Earnings>();

        internal TournamentInstance(LorriTra.DataModel.Tournament source) : base(source)
        {
            if (IsValid())
            {
                InitializeEarnings();
            }
        }

        public TournamentClass tournamentClass
        {
            get { return IsValid() ? TournamentClass.GetById(seasonStart, m_Source.definition) : null; }
        }

        public int seasonStart
        {
            get { return IsValid() ? m_Source.season : 0; }
        }

        /// <summary>
        /// Scans turns from last to first and returns the index of the latest turn in which id
        /// appears among any match's participants. With turns 0 to 3 and the player present only in
        /// 0, 1 and 2, the result is 2. Returns -1 if the player is absent or the record is
        /// invalid.
        /// </summary>
        public int GetLastTurnIndexOf(PlayerProfile.Id id)
        {
            if (!IsValid())
            {
                Debug.LogWarning("Invalid state");
                return -1;
            }

            for (int i = m_Source.turns.Count - 1; i >= 0; --i)
            {
                var turn = m_Source.turns[i];
                for (int j = 0; j < turn.matches.Count; ++j)
                {
                    var match = turn.matches[j];
                    for (int k = 0; k < match.participants.Count; ++k)
                    {
                        PlayerProfileId profileId = match.participants[k].profileId;
                        if (profileId == id)
                        {
                            return i;
                        }
                    }
                }
            }

            return -1;
        }

        public Earnings GetOrCalculateEarningsForPlayer(PlayerProfile.Id id)
        {
            if (!IsValid())
            {
                Debug.LogWarning("Invalid state");
                return null;
            }

            if (id == null)
            {
                Debug.LogWarning("Invalid arguments");
                return null;
            }

            // A player already paid out gets the same stored entry, so the chest is computed and
            // the analytics sent only once per player.
            Earnings earnings = GetEarningsOfPlayer(id);
            if (earnings != null)
            {
                return earnings;
            }

            if (tournamentClass == null)
            {
                Debug.LogWarning("Invalid or missing tournament class");
                return null;
            }

            if (tournamentClass.tournamentCategory == null)
            {
                Debug.LogWarning("Invalid or missing tournament category");
                return null;
            }

            if (!isOver)
            {
                Debug.LogWarning("GetOrCalculateEarningsForPlayer> error tournament is over");
            }

            int lastTurn = GetLastTurnIndexOf(id);

            if (lastTurn == -1)
            {
                Debug.LogWarningFormat("Player {0} has not participated in tournament", id);
                return null;
            }

            // The chest depends on how far the player got, the number of turns played and whether
            // the player is the tournament winner.
            string chestId = tournamentClass.tournamentCategory.GetChestRewardForTurnResult(lastTurn, _source.turns.Count, _source.GetWinner() == id);

            // Test mode replaces the result. It sets the player's rank from the test list, picks
            // the chest for the test round and winner flag, then advances the rank index. After
            // the last rank it moves to the next round, and once rounds pass the turn count it
            // toggles the winner flag.
            if (PersistentData.Instance.TournamentChestTestMode)
            {
                Debug.Log("PersistentData.Instance.TournamentChestTestModeRankIndex " + PersistentData.Instance.TournamentChestTestModeRankIndex);
                Debug.Log("PersistentData.Instance.RankToTest.Length " + PersistentData.Instance.RankToTest.Length);
                Game.currentGameState.playerProfileDB.player.gameplay.rank = PersistentData.Instance.RankToTest[PersistentData.Instance.TournamentChestTestModeRankIndex];
                chestId = tournamentClass.tournamentCategory.GetChestRewardForTurnResult(PersistentData.Instance.TournamentChestTestModeRound, _source.turns.Count, PersistentData.Instance.TournamentChestTestModeRoundWinner);
                Debug.Log("*** Chest for Rank " + Game.currentGameState.playerProfileDB.player.gameplay.rank + " Turn : " + PersistentData.Instance.TournamentChestTestModeRound + "(IsWinner:" + PersistentData.Instance.TournamentChestTestModeRoundWinner + ")");
                PersistentData.Instance.TournamentChestTestModeRankIndex++;
                if (PersistentData.Instance.TournamentChestTestModeRankIndex >= PersistentData.Instance.RankToTest.Length)
                {
                    PersistentData.Instance.TournamentChestTestModeRankIndex = 0;
                    PersistentData.Instance.TournamentChestTestModeRound++;
                    if (PersistentData.Instance.TournamentChestTestModeRound > _source.turns.Count)
                    {
                        if (!PersistentData.Instance.TournamentChestTestModeRoundWinner)
                        {
                            PersistentData.Instance.TournamentChestTestModeRoundWinner = true;
                            PersistentData.Instance.TournamentChestTestModeRound = PersistentData.Instance.TournamentChestTestModeRound;
                        }
                        else
                        {
                            PersistentData.Instance.TournamentChestTestModeRoundWinner = false;
                            PersistentData.Instance.TournamentChestTestModeRound = 0;
                        }
                    }
                }
            }



            string eventChestId = null;

            // For event tournaments the chest id names an event chest; if none exists, a
            // rank-adjusted id is tried. A match swaps chestId for the embedded regular chest, and
            // eventChestId is kept for the override icon.
            if (Tournaments.IsEventTournament() && GameConfiguration.inGameEventsChestsObject != null)
            {
                eventChestId = chestId;
                var eventChestClass = GameConfiguration.inGameEventsChestsObject.GetById(eventChestId);
                if (eventChestClass == null)
                {
                    eventChestId = GameConfiguration.economicsConfigurationObject.GetChestIDAfterRank(eventChestId, Game.currentGameState.playerProfileDB.player.gameplay.rank);
                    eventChestClass = GameConfiguration.inGameEventsChestsObject.GetById(eventChestId);
                }
                if (eventChestClass != null)
                {
                    chestId = eventChestClass.embeddedChestId;
                }
            }

            var chestClass = ChestClass.GetById(chestId);
            // If the id has no chest class, the economics configuration maps it to the variant for
            // the player's current rank.
            if (chestClass == null)
            {
                string chestIdAfterRank = GameConfiguration.economicsConfigurationObject.GetChestIDAfterRank(chestId, Game.currentGameState.playerProfileDB.player.gameplay.rank);
                chestClass = ChestClass.GetById(chestIdAfterRank);

            }

            if (PersistentData.Instance.TournamentChestTestMode)
            {
                Debug.Log("*** Chest : " + chestClass.chestClassId);
            }


            // The new entry is added to both the stored list and the wrapper list, so the next
            // call returns it from GetEarningsOfPlayer.
            earnings = new Earnings(id, chestClass, eventChestId);
            m_Source.earnings.Add(earnings._source);
            m_Earnings.Add(earnings);
            //8586  : ADD ANALYTIC EVENT "Ended Tournament"
            PlayerProfile player = PlayerHelpers.GetManagedPlayerProfile();
            int rank = Game.gameState.ranking.GetRankOf(player.id);
            float tennisLevel = Players.CalculateTennisLevel(player._source, new LorriTra.Tennis.PlayerContext(player), null, null);
            string result = string.Empty;
            int matchs = _source.turns.Count;
            int isLastPlayed = _source.GetLastTurnOf(player._source.id);
            // This counts the turns not reached. With 5 turns and a last turn of 3 from
            // GetLastTurnOf, diff is 2 and the result reads 1/4 Finals; a diff of 0 gives Finals.
            int diff = matchs - isLastPlayed;
            if (diff != 0)
            {
                result = "1/" + Mathf.Pow(2, (float)diff).ToString() + " Finals";
            }
            else
            {
                result = " Finals";
            }

            // Placeholders keep the analytics call supplied when the class or its source data is
            // missing.
            string tournamentDefinitionId = "<unknown>";
            string nameId = "<unknown>";
            if(tournamentClass!=null && tournamentClass._source != null)
            {
                tournamentDefinitionId = tournamentClass._source.tournamentDefinitionId;
                nameId = tournamentClass._source.nameId;
            }
            
            AppAnalytics.TournamentFinished(Game.gameState.time.seasonNb,Game.gameState.time.weekNb,tournamentDefinitionId,LorriTra.I18N.GetFormat(nameId, false), result, player.inventory.experienceLevel, rank, tennisLevel, PlayerHelpers.GetTotalTimePlayedInHours(), PlayerHelpers.GetCalendarTimePlayedInDays());
            // END 8586


            return earnings;
        }

        /// <summary>
        /// The tournament is over once the stored turn count equals the class's turnCount; this is
        /// false with no class or an invalid record.
        /// </summary>
        public bool isOver
        {
            get { return IsValid() && tournamentClass != null ? m_Source.turns.Count == tournamentClass.turnCount : false; }
        }

        /// <summary>
        /// Linear search returning the first wrapper for id, or null.
        /// </summary>
        public Earnings GetEarningsOfPlayer(PlayerProfile.Id id)
        {
            for (int i = 0; i < m_Earnings.Count; ++i)
            {
                if (m_Earnings[i].playerProfileId == id)
                {
                    return m_Earnings[i];
                }
            }
            return null;
        }

        private void InitializeEarnings()
        {
            for (int i = 0; i < m_Source.earnings.Count; ++i)
            {
                Earnings earning = new Earnings(m_Source.earnings[i]);
                m_Earnings.Add(earning);
            }
        }

        /// <summary>
        /// One player's reward record: the chest class id, an optional event chest id, when it was
        /// created and consumed, and the chest instance made from it.
        /// </summary>
        public class Earnings : DataModelViewBase<Earnings, LorriTra.DataModel.Tournament.Earnings>
        {
            internal Earnings(LorriTra.DataModel.Tournament.Earnings source) : base(source)
            {
            }

            /// <summary>
            /// Null or empty arguments leave their fields unset; the creation time is always
            /// stamped.
            /// </summary>
            internal Earnings(PlayerProfile.Id id, ChestClass chestClass, string eventChestId) : base(new LorriTra.DataModel.Tournament.Earnings())
            {
                if (id != null)
                {
                    m_Source.playerProfileId = id._source;
                }

                if (chestClass != null)
                {
                    m_Source.chestClassId = chestClass.chestClassId;
                }

                if (!string.IsNullOrEmpty(eventChestId))
                {
                    m_Source.eventChestId = eventChestId;
                }

                m_Source.creationTimestamp = Timestamp.Now;

            }

            public PlayerProfile.Id playerProfileId
            {
                get { return IsValid() ? (PlayerProfile.Id)m_Source.playerProfileId : null; }
            }

            public ChestClass chestClass
            {
                get { return IsValid() ? ChestClass.GetById(m_Source.chestClassId) : null; }
            }

            public bool canConsume
            {
                get { return IsValid() ? !m_Source.isConsumed : false; }
            }

            public void MarkAsConsumed()
            {
                if (!IsValid())
                {
                    Debug.LogWarning("Invalid state");
                    return;
                }
                m_Source.isConsumed = true;
                m_Source.consumedTimestamp = Timestamp.Now;
            }

            /// <summary>
            /// While the reward is unconsumed, or no instance id is stored, a new chest instance is
            /// made and its id replaces the stored one, so repeated calls before consumption each
            /// produce a new instance. After consumption the stored id is looked up in the
            /// inventory, which may return null.
            /// </summary>
            public ChestInstance GetOrGenerateChestInstanceFor(PlayerProfile.Inventory inventory)
            {
                if (!IsValid())
                {
                    Debug.LogWarning("Invalid state");
                    return null;
                }

                ChestInstance chestInstance = null;
                if (canConsume || string.IsNullOrEmpty(m_Source.chestInstanceId))
                {
                    chestInstance = new ChestInstance(chestClass, false, null);
                    m_Source.chestInstanceId = chestInstance.chestInstanceId;
                }

                if (chestInstance == null)
                {
                    chestInstance = inventory.GetAvailableChestInstance(m_Source.chestInstanceId);
                }

                return chestInstance;
            }

            /// <summary>
            /// Returns the sprite id of the event chest, or null when there is no event chest id,
            /// no event chest configuration or no matching entry.
            /// </summary>
            public string GetEventChestOverrideIcon()
            {
                if (!string.IsNullOrEmpty(m_Source.eventChestId) && GameConfiguration.inGameEventsChestsObject != null)
                {
                    var eventChestClass = GameConfiguration.inGameEventsChestsObject.GetById(m_Source.eventChestId);
                    if (eventChestClass != null)
                    {
                        return eventChestClass.spriteIconId;
                    }
                }
                return null;
            }

            public string GetEventChestId()
            {
                return m_Source.eventChestId;
            }
        }
    }
}
