using LorriTra._GameConfiguration;
using LorriTra.DataModel;
using System;
using LorriTra.DataModelView;
using LorriTra.Tennis;
using System.Linq;
using UnityEngine;
using UnityEngine.Profiling;
using GameState = LorriTra.DataModel.GameState;
using TournamentCategory = LorriTra.DataModel.TournamentCategory;

namespace LorriTra._Tournaments
{
    /// <summary>
    /// Tournament service: loads definitions from bundles, creates and advances tournament runs,
    /// simulates matches and tracks which tournament is active for each type.
    /// </summary>
    public interface ITournaments
    {
        /// <summary>
        /// Run Initialize, and InitializeSavedData when saved state is used, before the getters;
        /// pass clearData as true to start from empty saved data.
        /// </summary>
        void Initialize();
        void InitializeSavedData(bool clearData = false);

        /// <summary>
        /// LoadBundle and LoadTournaments both take an AssetBundle; they are separate entry points
        /// for tournament data.
        /// </summary>
        void LoadBundle(AssetBundle bundle);

        /// <summary>
        /// Highest season number available; use it as the upper bound for the season arguments
        /// below.
        /// </summary>
        int maxSeason { get; }

        /// <summary>
        /// The NoHole variant is a separate count for the same season, so the two may differ.
        /// </summary>
        int GetSeasonMaxWeek(int seasonNumber);
        int GetSeasonMaxWeekNoHole(int seasonNumber);

        #region Simulation

        /// <summary>
        /// Simulate matches of a tournament turn. Input the playerProfileDb.
        /// </summary>
        void SimulateMatches(PlayerProfileDB playerProfileDB,
                            TournamentTurn tournamentTurn,
                            TennisRules tennisRules,
                            Tournament tournament,
                            bool nonPlayableOnly = true,
                            MatchSimulator.Builder builder = null,
                            int turnIndex = 0,
                            bool forceSimulationPlayer=false);

        #endregion

        #region Getters

        /// <summary>
        /// Returns every tournament definition object, not filtered by season or week.
        /// </summary>
        TournamentDefinitionObject[] GetAllTournaments();

        TournamentCategory[] GetAllTournamentsCategory();

        /// <summary>
        /// Returns a subset of GetAllTournamentsCategory.
        /// </summary>
        TournamentCategory[] GetAllBasicTournamentsCategory();

        /// <returns> the tournamenty category relative to the given tournament </returns>
        TournamentCategory GetTournamentCategoryConfiguration(TournamentDefinition tournamentDefinition);
        /// <returns> the tournamenty category id relative to the given tournament </returns>
        TournamentCategory GetTournamentCategory(string categoryId);


        /// <returns> All tournament definitions for a season and week </returns>
        TournamentDefinition[] GetTournaments(int season, int week);

        /// <returns> Tournament definition with a given name for a season </returns>
        TournamentDefinition GetTournament(int season, string id);

        /// <summary>
        /// Saved calendar state for one season and week.
        /// </summary>
        TournamentCalendarSave GetTournamentSave(int season, int week);

        /// <summary>
        /// Tries to create the next round of tournament.
        /// returns false when the current tournament run is over
        /// </summary>
        bool CreateNextTurn(Tournament tournament);

        /// <summary>
        /// Create tournament running instance, which starts from a definition given
        /// </summary>
        Tournament CreateTournamentFrom(TournamentDefinition tournamentDefinition, RankingModel ranking, PlayerProfileDB playerProfileDB, int season, int startWeek, TournamentCategorySpecificRulesObject tournamentCategorySpecificRulesObject, int groupNamesSeed = -1);

        /// <summary>
        /// return the rank required to unlock a tournament. 
        /// You can input whatever result should be there, since players at rank 0 will unlock everything
        /// </summary>
        int GetRankToUnlockTournamentCategory(string tournamentCategoryID);
        
        /// <returns>the number of stars a tournament category has in UI</returns>
        int GetNumberStarsOfTournamentCategory(string tournamentCategoryID);

        /// <summary>
        /// A category id maps to exactly one tournament type.
        /// </summary>
        Tournament.TournamentType GetTournamentType(string tournamentCategoryID);
        
        #endregion

        #region Current tournaments

        /// <returns> the currently active tournament. This is the main tournament of the game. Gets nothing if the </returns>
        Tournament GetActiveTournament(GameState gameState = null);

        /// <returns> the currently active tournament. This is the main tournament of the game. Gets nothing if the </returns>
        Tournament GetActiveTournament(Tournament.TournamentType tournamentType, GameState gameState = null);

        /// <summary>
        /// Sets the currently active tournament for the given tournamentType or for the current Tournament Type if not set. Sets nothing if the tournament type is not initialized yet.
        /// </summary>
        /// <param name="tournament">Tournament.</param>
        /// <param name="tournamentType">Tournament type.</param>
        /// <param name="gameState">Game state.</param>
        void SetActiveTournament(Tournament tournament, Tournament.TournamentType tournamentType, GameState gameState = null);

        /// <summary>
        /// Both overloads take an optional game state; the overload without a type uses the current
        /// active tournament type.
        /// </summary>
        TournamentInstance GetActiveTournamentInstance(GameState gameState = null);

        TournamentInstance GetActiveTournamentInstance(Tournament.TournamentType tournamentType, GameState gameState = null);

        
        /// <summary>
        /// Returns the saved form of a tournament type as a string.
        /// </summary>
        string GetSavedTournamentType(Tournament.TournamentType tournamentType);

        /// <summary>
        /// These two checks refer to the current active tournament type.
        /// </summary>
        bool IsEventTournament();

        bool IsNormalTournament();
        
        /// <summary>
        /// Changing the current type changes what the overloads without a type argument return.
        /// </summary>
        void SetCurrentActiveTournamentType(Tournament.TournamentType tournamentType);

        Tournament.TournamentType GetCurrentActiveTournamentType();


        #endregion

        /// <summary>
        /// Loads tournament definitions from an AssetBundle.
        /// </summary>
        void LoadTournaments(AssetBundle bundle);

        /// <summary>
        /// Simulates a single match and returns its log; an existing MatchLog can be passed in, and
        /// every optional argument defaults to null.
        /// </summary>
        MatchLog SimulateMatch(PlayerProfileDB playerProfileDB,
                    TournamentMatch match,
                    TennisRules tennisRules,
                    MatchSimulator.Builder matchSimulationBuilder = null,
                    TournamentDefinition definition = null,
                    MatchLog MatchLog = null);
    }
}
