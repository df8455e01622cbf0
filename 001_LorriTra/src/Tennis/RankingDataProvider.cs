/*
 * Feeds the ranking ladder screen. It builds one row per ranked player from the current game state
 * and serves those rows to a pooled UI list, which asks for the row count and has each recycled
 * item filled by index. RetrieveAllData must run before the list shows anything, since rows only
 * exist after it; OnEnable only initializes the pooled list at startIndex.
 */
using System.Collections.Generic;
using LorriTra.DataModel;
using LorriTra.UI;
using UnityEngine;
using static LorriTra.RankingAppFlow;

namespace LorriTra.Tennis {
    public class RankingDataProvider : MonoBehaviour, IDataListProvider {
        [SerializeField] private UIPoolingList m_PoolingList;
        public int startIndex;
        /// <summary>
        /// Caps how many rows the pooled list shows, even when more ranks were loaded.
        /// </summary>
        [SerializeField] private int m_LadderSize = 1000;
        private int m_PlayerRank = -1;

        private List<RankingListData> m_Data = new List<RankingListData>();

        public int playerRank { get { return m_PlayerRank; } }

        public void OnEnable() {
            m_PoolingList.Initialize(Vector2.zero, startIndex);
        }

        /// <summary>
        /// Row i of m_Data is replaced by a new row for rank i + 1, so a second call rebuilds the
        /// ladder in place.
        /// </summary>
        public void RetrieveAllData(bool centerOnPlayer = true, bool updateItems = true) {
            int _rankingSize = Game.currentGameState.ranking.GetMaxRank();
            RankingEntry _entry = null;
            PlayerProfile _player = null;
            RankingWeekLog _prevWeekLog = null;
            int _rank;
            int _rankDelta;

            int _score;
            int _scoreDelta;

            // Read once before the loop, since in week 1 every player is compared with the last
            // week of the previous season.
            int _seasonMaxWeek = Tournaments.GetSeasonMaxWeek(Game.currentGameState.currentSeason - 1);

            for (int i = 0; i < _rankingSize; i++) {
                int _currentRank = i + 1;
                _entry = Game.currentGameState.ranking.GetRank(_currentRank); //highest score at index 0
                _player = Game.currentGameState.playerProfileDB.GetPlayerProfile(_entry.profileId);
                if (Game.currentGameState.currentWeek == 1) {
                    _prevWeekLog = Game.currentGameState.ranking.GetRankingWeekLogFor(_entry.profileId, Game.currentGameState.currentSeason - 1, _seasonMaxWeek);
                } else {
                    // Other weeks compare with the week that PlayerHelpers.GetPrevWeekJumpHole
                    // returns for the current season.
                    int _prevWeek = PlayerHelpers.GetPrevWeekJumpHole(Game.currentGameState.currentSeason, Game.currentGameState.currentWeek);
                    _prevWeekLog = Game.currentGameState.ranking.GetRankingWeekLogFor(_entry.profileId, Game.currentGameState.currentSeason, _prevWeek);
                }
                // With no previous log, the current rank and score are reused, so both deltas are
                // 0. Otherwise a player now 12th who was 15th gets a rankDelta of -3, and a score
                // going from 1000 to 1200 gives a scoreDelta of 200.
                _rank = _prevWeekLog ? _prevWeekLog.rank : _entry.rank;
                _rankDelta = _entry.rank - _rank;
                _score = _prevWeekLog ? _prevWeekLog.score : _entry.score;
                _scoreDelta = _entry.score - _score;

                InsertDataAt(i, new RankingListData());
                // The second argument is true only for non-playable profiles; the playable profile
                // is the highlighted row.
                m_Data[i].playerName = PlayerHelpers.GetFullName(_player.personal, _player.id.type == ProfileType.NONPLAYABLE);
                m_Data[i].flagIcon = Sprites.GetSprite(_player.personal.countryCode);
                m_Data[i].age = _player.personal.age;
                m_Data[i].isHighlighted = _player.id.type == ProfileType.PLAYABLE;
                m_Data[i].rank = _entry.rank;
                m_Data[i].rankDelta = _rankDelta;
                m_Data[i].score = _entry.score;
                m_Data[i].playerId = _player.id.id;
                m_Data[i].playerType = _player.id.type;
                m_Data[i].currentPotentialRank = _player.currentPotentialRank;
                m_Data[i].potentialRank = _player.potentialRank;
                m_Data[i].scoreDelta = _scoreDelta;
                m_Data[i].potentialTemplate = _player.potentialRankTemplate;
            }
        }

        public void InsertDataAt(int dataIndex, RankingListData data) {
            // Negative indexes are ignored. A larger index first pads the list with null rows:
            // with Count 3 and index 5, three entries are added, so Count becomes 6 and index 5
            // exists.
            if (dataIndex < 0) { return; }

            if (dataIndex >= m_Data.Count) {
                m_Data.AddRange(new RankingListData[dataIndex - m_Data.Count + 1]);
            }

            m_Data[dataIndex] = data;
        }

        public int GetDataCount() {
            return Mathf.Min(m_Data.Count, m_LadderSize);
        }

        public void UpdateItem(GameObject item, int dataIndex) {
            // Indexes with no row hide the recycled item, so it shows no stale data.
            if (dataIndex >= 0 && dataIndex < m_Data.Count) {
                item.SetActive(true);
                RankingItemView _rankingView = item.GetComponent<RankingItemView>();
                _rankingView.data = m_Data[dataIndex];
            } else {
                item.SetActive(false);
            }
        }

        public void ResetItem(GameObject item) {
        }
    }
}
