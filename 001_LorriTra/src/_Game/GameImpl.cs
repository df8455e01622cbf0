namespace LorriTra._Game
{
    using System;
    using UnityEngine;
    using LorriTra.DataModelView;

    /// <summary>
    /// Keeps the loaded save in memory with its view and its logs, and reads and writes it through
    /// UserData. A new career's state is built by GameStateGenerator from the configuration.
    /// </summary>
    [Serializable]
    public class GameImpl : IGame
    {
        private string m_SaveGameId = string.Empty;
        private DataModel.GameState m_CurrentGameState;
        private DataModelView.GameState m_GameState;
        private GameLogs m_GameLogs;

        /// <summary>
        /// Built by PrepareNewGameState and consumed by NewGameState.
        /// </summary>
        private GameStateGenerator m_Generator;

        public DataModel.GameState currentGameState
        {
            get { return m_CurrentGameState; }
        }

        public IGameState gameState
        {
            get { return m_GameState; }
        }

        public IGameLogs gameLogs
        {
            get { return m_GameLogs; }
        }

        public bool hasActiveTournament
        {
            get { return m_CurrentGameState != null && Tournaments.GetActiveTournament(m_CurrentGameState) != null; }
        }

        public bool isActiveTournamentOver
        {
            get
            {
                var tournament = m_CurrentGameState != null ? Tournaments.GetActiveTournament(m_CurrentGameState) : null;
                return tournament != null && tournament.isOver;
            }
        }

        /// <summary>
        /// The official tournament is the career one, kept in the Normal slot.
        /// </summary>
        public bool hasOfficialActiveTournament
        {
            get { return m_CurrentGameState != null && Tournaments.GetActiveTournament(DataModel.Tournament.TournamentType.Normal, m_CurrentGameState) != null; }
        }

        public bool isOfficialActiveTournamentOver
        {
            get
            {
                var tournament = m_CurrentGameState != null ? Tournaments.GetActiveTournament(DataModel.Tournament.TournamentType.Normal, m_CurrentGameState) : null;
                return tournament != null && tournament.isOver;
            }
        }

        public void __SetGameState(string saveGameId, DataModel.GameState gameState, DataModel.GameStateLogs gameStateLogs)
        {
            m_SaveGameId = saveGameId;
            m_CurrentGameState = gameState;
            m_GameState = gameState != null ? new DataModelView.GameState(gameState) : null;
            m_GameLogs = gameState != null ? new GameLogs(gameStateLogs, saveGameId) : null;
        }

        /// <summary>
        /// Runs every generation step for a fresh career, with the configured player template.
        /// </summary>
        public void PrepareNewGameState()
        {
            var template = GameConfiguration.initialPlayerBuilder;
            m_Generator = new GameStateGenerator.Builder()
                .SetNPCs(GameConfiguration.startingPlayers)
                .SetPlayerBuilder(template != null ? new GameStateGenerator.Builder.PlayerBuilder(template) : null)
                .SetEconomicsConfiguration(GameConfiguration.economicsConfigurationObject)
                .SetSkillsGeneration(GameConfiguration.skillInterpolation)
                .SetTournamentPreviousWinners(GameConfiguration.firstSeasonPreviousWinners)
                .Build();

            while (m_Generator.hasNext)
            {
                m_Generator.Next();
            }
        }

        /// <summary>
        /// Puts the created player into the prepared state, makes it the current one and saves it.
        /// When CreateNewCareer ran before, the new state carries on the previous careers.
        /// </summary>
        public void NewGameState(string saveGameId, DataModel.PlayerProfile player)
        {
            if (m_Generator == null)
            {
                PrepareNewGameState();
            }

            var template = GameConfiguration.initialPlayerBuilder;
            if (template != null)
            {
                m_Generator.ResetToUpdatePlayer(new GameStateGenerator.Builder.PlayerBuilder(template).SetPlayer(player));
                while (m_Generator.hasNext)
                {
                    m_Generator.Next();
                }
            }
            else if (player != null && player.personal != null)
            {
                // Without a template only the personal data is taken, as SetPlayer does; the
                // generated age is kept.
                var generatedPlayer = m_Generator.result.playerProfileDB.player;
                player.personal.age = generatedPlayer.personal.age;
                generatedPlayer.personal = player.personal;
            }

            var newGameState = m_Generator.result;
            m_Generator = null;

            if (m_CurrentGameState != null && m_CurrentGameState.startOfNewCareer)
            {
                ContinueCareer(m_CurrentGameState, newGameState);
            }

            __SetGameState(saveGameId, newGameState, null);
            SaveGameState();
        }

        /// <summary>
        /// Returns false, leaving the current state as it was, when the save is missing or
        /// unreadable.
        /// </summary>
        public bool LoadGameState(string saveGameId)
        {
            var gameState = UserData.LoadSavegame(saveGameId);
            if (gameState == null)
            {
                return false;
            }

            __SetGameState(saveGameId, gameState, UserData.LoadGameLogs(saveGameId));
            return true;
        }

        public bool DeleteGameState(string saveGameId)
        {
            bool deleted = UserData.DeleteSavegameAt(saveGameId);
            if (saveGameId == m_SaveGameId)
            {
                ResetGameState();
            }
            return deleted;
        }

        /// <summary>
        /// Rebuilds the view after profiles were replaced in the current state.
        /// </summary>
        public void UpdateGameState()
        {
            var previousView = m_GameState;
            m_GameState = m_CurrentGameState != null ? new DataModelView.GameState(m_CurrentGameState) : null;
            if (previousView != null && m_GameState != null)
            {
                m_GameState.screenName = previousView.screenName;
                m_GameState.pendingLog = previousView.pendingLog;
            }
        }

        public void SaveGameState()
        {
            UserData.SaveSavegame(m_SaveGameId, m_CurrentGameState, m_GameLogs);
            if (m_GameLogs != null)
            {
                m_GameLogs.SaveFile();
            }
        }

        public void SaveGameStateNoFeedback()
        {
            UserData.SaveSavegameNoFeedback(m_SaveGameId, m_CurrentGameState, m_GameLogs);
            if (m_GameLogs != null)
            {
                m_GameLogs.SaveFile();
            }
        }

        public void ForceImmediatelySavePushNotifs()
        {
            UserData.SavePushNotifData(m_CurrentGameState);
        }

        public void ResetGameState()
        {
            m_Generator = null;
            __SetGameState(m_SaveGameId, null, null);
        }

        /// <summary>
        /// Ends the current career: backs it up, records it in the career history as the profile
        /// screen shows it, and moves to the next career number. NewGameState then starts it.
        /// </summary>
        public void CreateNewCareer()
        {
            var state = m_CurrentGameState;
            if (state == null)
            {
                Debug.LogWarning("Invalid state");
                return;
            }

            UserData.BackupOldCareer(state);

            var history = new DataModel.GameState.CareerHistory();
            history.oldPlayer = state.playerProfileDB.player;
            history.calendarTournaments.AddRange(state.calendarTournaments);
            history.matchFactsCareer.AddRange(state.matchFactsCareer);
            history.mostFacedOpponents.AddRange(PlayerHelpers.GetMostFacedOpponents(state.calendarTournaments, Tournaments.GetActiveTournament(state), state.playerProfileDB, state.ranking));
            history.lastSeason = state.currentSeason;
            history.lastWeek = state.currentWeek;
            history.restartDateTicks = DateTime.Now.Ticks;
            // Reading the tennis level first also records it as the best one if it is.
            history.endTennisLevel = PlayerHelpers.GetTennisLevel();
            history.bestTennisLevel = state.bestTennisLevel;
            history.rankHistory.AddRange(PlayerHelpers.GetRankEvolution());
            history.bestRank = state.playerProfileDB.player.maxRankAttained;
            state.careerHistory.Add(history);

            state.currentCareer++;
            state.startOfNewCareer = true;
            SaveGameState();
        }

        /// <summary>
        /// Carries what outlives a career into the next one, and hands the configured share of the
        /// retired player's currencies to the new player.
        /// </summary>
        private static void ContinueCareer(DataModel.GameState previous, DataModel.GameState next)
        {
            next.currentCareer = previous.currentCareer;
            next.careerHistory.AddRange(previous.careerHistory);
            next.CareerStartOver = previous.CareerStartOver;
            next.appStatistics = previous.appStatistics;
            next.settings = previous.settings;

            var retiredPlayer = previous.playerProfileDB.player;
            var newPlayer = next.playerProfileDB.player;
            if (GameConfiguration.endOfCareerParameters != null && retiredPlayer != null && newPlayer != null)
            {
                float hcPercent = GameConfiguration.endOfCareerParameters.GetByIdSimpleValue("ID_HC_TRANSFERT_PERCENT") / 100f;
                float scPercent = GameConfiguration.endOfCareerParameters.GetByIdSimpleValue("ID_SC_TRANSFERT_PERCENT") / 100f;
                newPlayer.currency.hardCurrency += (int)Math.Round(hcPercent * retiredPlayer.currency.hardCurrency);
                newPlayer.currency.softCurrency += (int)Math.Round(scPercent * retiredPlayer.currency.softCurrency);
            }
        }
    }
}
