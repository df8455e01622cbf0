namespace LorriTra
{
    using UnityEngine;
    using LorriTra._Game;

    /// <summary>
    /// Static front for the IGame service, which owns the loaded save. Reads log a warning and
    /// return null or false, and commands do nothing, while no service is registered.
    /// </summary>
    public class Game
    {
        /// <summary>
        /// Set only by Register and Unregister.
        /// </summary>
        public static IGame instance { get; private set; }

        /// <summary>
        /// Test this first to avoid the warning that the reads below log when no service is
        /// registered.
        /// </summary>
        public static bool isAvailable
        {
            get { return instance != null; }
        }

        public static DataModel.GameState currentGameState
        {
            get
            {
                if (instance != null)
                {
                    return instance.currentGameState;
                }
                Debug.LogWarning("Access to unavailable service: Game");
                return null;
            }
        }

        public static DataModelView.IGameState gameState
        {
            get
            {
                if (instance != null)
                {
                    return instance.gameState;
                }
                Debug.LogWarning("Access to unavailable service: Game");
                return null;
            }
        }

        public static DataModelView.IGameLogs gameLogs
        {
            get
            {
                if (instance != null)
                {
                    return instance.gameLogs;
                }
                Debug.LogWarning("Access to unavailable service: Game");
                return null;
            }
        }

        /// <summary>
        /// These three flags read false without any warning when no service is registered, so false
        /// may also mean the service is absent.
        /// </summary>
        public static bool hasActiveTournament
        {
            get { return instance != null && instance.hasActiveTournament; }
        }

        public static bool hasOfficialActiveTournament
        {
            get { return instance != null && instance.hasOfficialActiveTournament; }
        }

        public static bool isOfficialActiveTournamentOver
        {
            get { return instance != null && instance.isOfficialActiveTournamentOver; }
        }

        /// <summary>
        /// Passes the id, state and logs to the service unchanged. With no service registered,
        /// nothing is set and nothing is logged.
        /// </summary>
        public static void __SetGameState(string saveGameId, DataModel.GameState gameState, DataModel.GameStateLogs gameStateLogs)
        {
            if (instance != null)
            {
                instance.__SetGameState(saveGameId, gameState, gameStateLogs);
            }
        }

        /// <summary>
        /// Like the other commands, this does nothing and logs nothing without a service, so
        /// callers cannot tell that no game was created.
        /// </summary>
        public static void NewGameState(string saveGameId, DataModel.PlayerProfile player)
        {
            if (instance != null)
            {
                instance.NewGameState(saveGameId, player);
            }
        }

        public static void PrepareNewGameState()
        {
            if (instance != null)
            {
                instance.PrepareNewGameState();
            }
        }

        /// <summary>
        /// Returns false when no service is registered or the save could not be read.
        /// </summary>
        public static bool LoadGameState(string saveGameId)
        {
            if (instance != null)
            {
                return instance.LoadGameState(saveGameId);
            }
            Debug.LogWarning("Access to unavailable service: Game");
            return false;
        }

        public static void UpdateGameState()
        {
            if (instance != null)
            {
                instance.UpdateGameState();
            }
        }

        public static void SaveGameState()
        {
            if (instance != null)
            {
                instance.SaveGameState();
            }
        }

        public static void SaveGameStateNoFeedback()
        {
            if (instance != null)
            {
                instance.SaveGameStateNoFeedback();
            }
        }

        public static void ForceImmediatelySavePushNotifs()
        {
            if (instance != null)
            {
                instance.ForceImmediatelySavePushNotifs();
            }
        }

        public static void CreateNewCareer()
        {
            if (instance != null)
            {
                instance.CreateNewCareer();
            }
        }

        internal static void Register(IGame value)
        {
            instance = value;
        }

        /// <summary>
        /// The argument is not compared, so any call clears the registered service.
        /// </summary>
        internal static void Unregister(IGame value)
        {
            instance = null;
        }
    }
}
