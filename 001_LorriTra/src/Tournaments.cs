/*
 * Static facade over one registered ITournaments service: Register stores the service, and every
 * static member forwards its arguments to it unchanged. While nothing is registered, most calls
 * that return a result log a warning and return null, 0, false or TournamentType.Normal, and void
 * calls do nothing. Callers must therefore handle these fallbacks. TournamentDefinitionObject
 * checks isAvailable before it reads category data, and TournamentSimulator falls back to instance
 * when no service is injected.
 */
namespace LorriTra
{
	using UnityEngine;
	using LorriTra.DataModel;
	using LorriTra._Tournaments;
	using DataModelView;
	using ITournaments = LorriTra._Tournaments.ITournaments;
	using Tennis;
	using GameState = LorriTra.DataModel.GameState;
	using TournamentCategory = LorriTra.DataModel.TournamentCategory;

	public class Tournaments
	{
		/// <summary>
		/// The setter is private, so Register and Unregister are the only places that change the
		/// service.
		/// </summary>
		public static ITournaments instance { get; private set; }

		public static bool isAvailable { get { return !(instance == null); } }
		/// <summary>
		/// Returns 0 with a warning when no service is registered, so a season loop bounded by this
		/// value runs zero times.
		/// </summary>
		public static int maxSeason { get { if(isAvailable) { return instance.maxSeason; } Debug.LogWarning("Access to unavailable service: "); return 0; } }

		/// <summary>
		/// These three lifecycle calls do nothing without a service, and nothing is queued to run
		/// after Register.
		/// </summary>
		public static void Initialize() { if (instance != null) { instance.Initialize(); } }
		public static void InitializeSavedData(bool clearData = false) { if (instance != null) { instance.InitializeSavedData(clearData); } }
		public static void LoadBundle(AssetBundle bundle) { if (instance != null) { instance.LoadBundle(bundle); } }

		/// <summary>
		/// A zero can come from the service or from the missing-service fallback; only the logged
		/// warning tells the two apart.
		/// </summary>
		public static int GetSeasonMaxWeek(int seasonNumber)
        {
			if(instance != null)
            {
				return instance.GetSeasonMaxWeek(seasonNumber);
            }
			else
            {
				Debug.LogWarning("Access to unavailable service: Tournaments");
				return 0;
            }
        }

		public static int GetSeasonMaxWeekNoHole(int seasonNumber)
		{
			if(instance != null)
            {
				return instance.GetSeasonMaxWeekNoHole(seasonNumber);
            }
			else
            {
				Debug.LogWarning("Access to unavailable service: Tournaments");
				return 0;
            }
		}

		/// <summary>
		/// Callers that omit the optional arguments get nonPlayableOnly true, no builder and turn
		/// index 0; TournamentSimulator passes false for nonPlayableOnly explicitly. Without a
		/// service, this call does nothing and logs nothing.
		/// </summary>
		public static void SimulateMatches(PlayerProfileDB playerProfileDB, TournamentTurn tournamentTurn, LorriTra.Tennis.TennisRules tennisRules, Tournament tournament, bool nonPlayableOnly = true, MatchSimulator.Builder builder = null, int turnIndex = 0, bool forceSimulationPlayer = false)
		{
			if(instance != null)
            {
				instance.SimulateMatches(playerProfileDB, tournamentTurn, tennisRules, tournament, nonPlayableOnly, builder, turnIndex, forceSimulationPlayer);
            }
		}

		/// <summary>
		/// Array lookups return null rather than an empty array when no service is registered, so
		/// callers that iterate the result must check for null first.
		/// </summary>
		public static TournamentDefinitionObject[] GetAllTournaments()
		{
			if(instance != null)
			{
				return instance.GetAllTournaments();
			}
			Debug.LogWarning("Access to unavailable service: Tournaments");
			return null;
		}
		public static TournamentCategory[] GetAllTournamentsCategory()
		{
			if(instance != null)
			{
				return instance.GetAllTournamentsCategory();
			}
			Debug.LogWarning("Access to unavailable service: Tournaments");
			return null;
		}
		public static TournamentCategory[] GetAllBasicTournamentsCategory()
		{
			if(instance != null)
			{
				return instance.GetAllBasicTournamentsCategory();
			}
			Debug.LogWarning("Access to unavailable service: Tournaments");
			return null;
		}
		/// <summary>
		/// TournamentDefinitionObject calls this only after checking isAvailable, and treats a null
		/// result as a missing category.
		/// </summary>
		public static TournamentCategory GetTournamentCategoryConfiguration(TournamentDefinition tournamentDefinition)
		{
			if(instance != null)
			{
				return instance.GetTournamentCategoryConfiguration(tournamentDefinition);
			}
			Debug.LogWarning("Access to unavailable service: Tournaments");
			return null;
		}
		public static TournamentCategory GetTournamentCategory(string categoryId)
		{
			if(instance != null)
			{
				return instance.GetTournamentCategory(categoryId);
			}
			Debug.LogWarning("Access to unavailable service: Tournaments");
			return null;
		}
		public static TournamentDefinition[] GetTournaments(int season, int week)
		{
			if(instance != null)
			{
				return instance.GetTournaments(season, week);
			}
			Debug.LogWarning("Access to unavailable service: Tournaments");
			return null;
		}
		public static TournamentDefinition GetTournament(int season, string id)
		{
			if(instance != null)
			{
				return instance.GetTournament(season, id);
			}
			Debug.LogWarning("Access to unavailable service: Tournaments");
			return null;
		}
		public static TournamentCalendarSave GetTournamentSave (int season, int week)
		{
			if(instance != null)
			{
				return instance.GetTournamentSave(season, week);
			}
			Debug.LogWarning("Access to unavailable service: Tournaments");
			return null;
		}
		/// <summary>
		/// A false result ends TournamentSimulator's run, so without a service a simulation stops
		/// after one Next call.
		/// </summary>
		public static bool CreateNextTurn(Tournament tournament)
		{
			if(instance != null)
			{
				return instance.CreateNextTurn(tournament);
			}
			Debug.LogWarning("Access to unavailable service: Tournaments");
			return false;
		}
		/// <summary>
		/// A null return means no service is registered. TournamentSimulator.Builder.Build calls
		/// CreateTournamentFrom on the service interface directly rather than through this wrapper.
		/// </summary>
		public static Tournament CreateTournamentFrom(TournamentDefinition tournamentDefinition, RankingModel ranking, PlayerProfileDB playerProfileDB, int season, int startWeek, TournamentCategorySpecificRulesObject tournamentCategorySpecificRulesObject, int groupNamesSeed = -1)
		{
			if (instance != null)
			{
				return instance.CreateTournamentFrom(tournamentDefinition, ranking, playerProfileDB, season, startWeek, tournamentCategorySpecificRulesObject, groupNamesSeed);
			}
			Debug.LogWarning("Access to unavailable service: Tournaments");
			return null;
		}
        /// <summary>
        /// Zero is also what a missing service yields here and in the star count below, so a zero
        /// is not a configured value unless isAvailable is true.
        /// </summary>
        public static int GetRankToUnlockTournamentCategory(string tournamentCategoryID)
        {
			if (instance != null)
			{
				return instance.GetRankToUnlockTournamentCategory(tournamentCategoryID);
			}
			Debug.LogWarning("Access to unavailable service: Tournaments");
			return 0;
		}
		public static int GetNumberStarsOfTournamentCategory(string tournamentCategoryID)
		{
			if(instance != null)
            {
				return instance.GetNumberStarsOfTournamentCategory(tournamentCategoryID);
            }
			Debug.LogWarning("Access to unavailable service: Tournaments");
			return 0;
        }
		/// <summary>
		/// Falls back to TournamentType.Normal, a valid enum value, so a missing service is visible
		/// only through the logged warning.
		/// </summary>
		public static Tournament.TournamentType GetTournamentType(string tournamentCategoryID)
        {
			if (instance != null)
			{
				return instance.GetTournamentType(tournamentCategoryID);
			}
			Debug.LogWarning("Access to unavailable service: Tournaments");
			return Tournament.TournamentType.Normal;
		}
		/// <summary>
		/// These overloads forward to the service's own overloads without choosing a tournament
		/// type here, and gameState is passed through even when it is null.
		/// </summary>
		public static Tournament GetActiveTournament(GameState gameState = null)
        {
			if(instance != null)
            {
				return instance.GetActiveTournament(gameState);
            }
			Debug.LogWarning("Access to unavailable service: Tournaments");
			return null;
        }

		public static Tournament GetActiveTournament(Tournament.TournamentType tournamentType, GameState gameState = null)
		{
			if(instance != null)
			{
				return instance.GetActiveTournament(tournamentType, gameState);
			}
			Debug.LogWarning("Access to unavailable service: Tournaments");
			return null;
		}
		/// <summary>
		/// Without a service, this setter and the current-type setter below do nothing, whereas the
		/// getters log a warning.
		/// </summary>
		public static void SetActiveTournament(Tournament tournament, Tournament.TournamentType tournamentType, GameState gameState = null)
		{
			if(instance != null)
            {
				instance.SetActiveTournament(tournament, tournamentType, gameState);
            }
		}
		public static TournamentInstance GetActiveTournamentInstance(GameState gameState = null)
        {
			if (instance != null)
			{
				return instance.GetActiveTournamentInstance(gameState);
			}
			Debug.LogWarning("Access to unavailable service: Tournaments");
			return null;
		}
		public static TournamentInstance GetActiveTournamentInstance(Tournament.TournamentType tournamentType, GameState gameState = null)
        {
			if (instance != null)
			{
				return instance.GetActiveTournamentInstance(tournamentType, gameState);
			}
			Debug.LogWarning("Access to unavailable service: Tournaments");
			return null;
		}
		/// <summary>
		/// Returns null rather than an empty string when no service is registered.
		/// </summary>
		public static string GetSavedTournamentType(Tournament.TournamentType tournamentType)
        {
			if(instance != null)
            {
				return instance.GetSavedTournamentType(tournamentType);
            }
			Debug.LogWarning("Access to unavailable service: Tournaments");
			return null;
		}
		/// <summary>
		/// Both checks return false without a service, so neither the event type nor the normal
		/// type is reported, and callers must not infer one from the other.
		/// </summary>
		public static bool IsEventTournament()
        {
			if(instance != null)
            {
				return instance.IsEventTournament();
            }
			Debug.LogWarning("Access to unavailable service: Tournaments");
			return false;
        }
		public static bool IsNormalTournament()
        {
			if (instance != null)
			{
				return instance.IsNormalTournament();
			}
			Debug.LogWarning("Access to unavailable service: Tournaments");
			return false;
		}
		public static void SetCurrentActiveTournamentType(Tournament.TournamentType tournamentType)
        {
			if(instance != null)
            {
				instance.SetCurrentActiveTournamentType(tournamentType);
            }
        }
		/// <summary>
		/// Falls back to Normal because the setter above does nothing without a service, so a type
		/// set before Register is not kept.
		/// </summary>
		public static Tournament.TournamentType GetCurrentActiveTournamentType()
        {
			if (instance != null)
			{
				return instance.GetCurrentActiveTournamentType();
			}
			Debug.LogWarning("Access to unavailable service: Tournaments");
			return Tournament.TournamentType.Normal;
		}
		/// <summary>
		/// Like LoadBundle, this is skipped without a warning when no service is registered.
		/// </summary>
		public static void LoadTournaments(AssetBundle bundle)
        {
			if (instance != null)
            {
				instance.LoadTournaments(bundle);
            }
        }
		/// <summary>
		/// Unlike most members, this returns default(MatchLog) without logging a warning when no
		/// service exists.
		/// </summary>
		public static MatchLog SimulateMatch(PlayerProfileDB playerProfileDB, TournamentMatch match, TennisRules tennisRules, MatchSimulator.Builder matchSimulationBuilder = null, TournamentDefinition definition = null, MatchLog MatchLog = null)
        { 
			if(instance != null)
            {
				return instance.SimulateMatch(playerProfileDB, match, tennisRules, matchSimulationBuilder, definition, MatchLog); 
            }
			return default(MatchLog);
		}


		/// <summary>
		/// Replaces any service that is already registered; the facade holds one service at a time.
		/// </summary>
		internal static void Register(ITournaments value)
		{
			instance = value;
		}

		/// <summary>
		/// Clears the registered service, after which every facade call falls back to its default
		/// until Register runs again.
		/// </summary>
		internal static void Unregister(ITournaments value)
		{
			instance = null;
		}

	}
}
