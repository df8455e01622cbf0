/*
 * Declares the game service, which holds the current game state, its read-only view and its logs.
 * It flags an active tournament and an official active tournament, each with its own check for
 * being over. Save games are addressed by a string id for create, load, delete and direct set.
 * LoadGameState and DeleteGameState report success as a bool, and __SetGameState takes the state
 * and its logs together.
 */
using LorriTra;
using LorriTra._EnergyRecovery;
using LorriTra._Economics;
using LorriTra.DataModel;
using LorriTra.DataModelView;
using UnityEngine;

namespace LorriTra._Game
{
    public interface IGame
    {
        DataModel.GameState currentGameState { get; }
        IGameState gameState { get; }
        IGameLogs gameLogs { get; }

        bool hasActiveTournament { get; }
        bool isActiveTournamentOver { get; }
        bool hasOfficialActiveTournament { get; }
        bool isOfficialActiveTournamentOver { get; }

        void __SetGameState(string saveGameId, DataModel.GameState gameState, DataModel.GameStateLogs gameStateLogs);
        void NewGameState(string saveGameId, DataModel.PlayerProfile player);
        void ForceImmediatelySavePushNotifs();
        void PrepareNewGameState();
        bool LoadGameState(string saveGameId);
        bool DeleteGameState(string saveGameId);
        void UpdateGameState();
        void SaveGameState();
        void ResetGameState();
        void CreateNewCareer();

        /// <summary>
        /// Made to be used only in the context of import export of saves
        /// </summary>
        void SaveGameStateNoFeedback();
    }
}
