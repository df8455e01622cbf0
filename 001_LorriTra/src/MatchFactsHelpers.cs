/*
 * Builds a post-match statistics summary for a tennis match, filling a MatchFactsStats with aces,
 * double faults, serve percentages, points won on serve, winners, unforced errors, break points
 * and serve speeds for the player and the opponent. Tuning constants come from
 * GameConfiguration.matchFactsFactors, and the player's skill values come from the current
 * profile; both are cached in fields by InitClass. Each CreateMatchFacts call then reloads
 * per-match state (games won, break points, serve speeds, opponent skills) into fields before the
 * stat methods read them. Most stats map the share of games won linearly onto a configured base
 * range, add a skill difference scaled by a factor, multiply by games played, and apply a random
 * percentage. The finished record is appended to a career or training list on the current game
 * state.
 */
using UnityEngine;
using LorriTra.DataModel;
using LorriTra.Tennis;
using LorriTra.UI;

namespace LorriTra { 
/// <summary>
/// Holds tuning factors and per-match figures as fields so the stat methods can share them without
/// passing arguments. Those methods depend on InitClass, InitGameStats and InitOpponentTrainings
/// having run first. Reusing one instance overwrites the per-match fields on each CreateMatchFacts
/// call.
/// </summary>
public class MatchFactsHelpers{

	/// <summary>
	/// Bounds of the share of games won, in percent, that most stats interpolate between. A share
	/// outside these bounds is not clamped, so the interpolated base values extrapolate past their
	/// configured range.
	/// </summary>
	private float m_PercentGameWonMin;
	private float m_PercentGameWonMax;
	
	/// <summary>
	/// Percentage read from the factor table under the opponent's play-style ID, refreshed per
	/// match. It scales the player's winners and unforced errors by (1 + value/100).
	/// </summary>
	private float m_OpponentPlayStyle;
	
	//SPEED SERVE
	private float m_FastestServePlayer;
	/// <summary>
	/// Fastest serve figures copied from PersistentData for the current match; the speed-serve
	/// stats derive their averages from them.
	/// </summary>
	private float m_FastestServeOpponent;
	
	//ACES	
	private float m_AcesSkillsFactor;
	/// <summary>
	/// Base aces per game, mapped from the share of games won; the random range min/max pair is
	/// interpolated from games played between the GamePlayed min/max bounds.
	/// </summary>
	private float m_BaseAcesGameMin;
	private float m_BaseAcesGameMax;
	private float m_AcesRandomRangeMin;
	private float m_AcesRandomRangeMax;
	private float m_AcesGamePlayedMin;
	private float m_AcesGamePlayedMax;
	
	//DOUBLE FAULTS
	private float m_BaseDoubleFaultsGameMin;
	/// <summary>
	/// Base double faults per game. Unlike aces, the mapping runs the other way, so a higher share
	/// of games won gives a value nearer the minimum.
	/// </summary>
	private float m_BaseDoubleFaultsGameMax;
	private float m_DoubleFaultsSkillsFactor;
	private float m_DoubleFaultsRandomRangeMin;
	private float m_DoubleFaultsRandomRangeMax;
	private float m_DoubleFaultsGamePlayedMin;
	private float m_DoubleFaultsGamePlayedMax;
	
	//FIRST SERVE %
	private float m_FirstServePercentBreakPointsOpponentSetMin;
	/// <summary>
	/// The OpponentSet bounds are the break-points-played range, and the Factor bounds give the
	/// percentage taken off the first-serve base. The same pair of bounds is used for both sides.
	/// </summary>
	private float m_FirstServePercentBreakPointsOpponentSetMax;
	private float m_FirstServePercentBreakPointsFactorMin;
	private float m_FirstServePercentBreakPointsFactorMax;
	private float m_BaseFirstServePercentMin;
	private float m_BaseFirstServePercentMax;
	private float m_FirstServeSkillsFactor;
	/// <summary>
	/// Half-width of a uniform random offset, in percentage points, added directly to the
	/// first-serve percentage.
	/// </summary>
	private float m_FirstServeRandomRange;
	
	//FIRST SERVE POINTS %
	private float m_FirstServePointsWonSkillsFactor;
	/// <summary>
	/// Random range here is a percentage applied multiplicatively. It is also reused for
	/// second-serve points won, which has no random range field of its own.
	/// </summary>
	private float m_FirstServePointsWonRandomRange;
	private float m_BaseFirstServePointsWonMin;
	private float m_BaseFirstServePointsWonMax;
	
	//SECOND SERVE POINTS
	private float m_SecondServePointsWonSkillsFactor;
	/// <summary>
	/// Base second-serve points won, mapped from the share of games won like the first-serve
	/// version.
	/// </summary>
	private float m_BaseSecondServePointsWonMin;
	private float m_BaseSecondServePointsWonMax;
	
	//WINNERS
	private float m_BaseWinnersGameMin;
	/// <summary>
	/// Winners random range is a percentage; the skills factor scales the mean of power,
	/// explosiveness and momentum.
	/// </summary>
	private float m_BaseWinnersGameMax;
	private float m_WinnersRandomRange;
	private float m_WinnersSkillsFactor;
	
	//UNFORCED ERRORS
	private float m_UnforcedErrorsRandomRange;
	/// <summary>
	/// Unforced errors use the reversed games-won mapping, and the mean of technique, footwork and
	/// focus is subtracted from the base.
	/// </summary>
	private float m_UnforcedErrorsSkillsFactor;
	private float m_BaseUnforcedErrorsGameMin;
	private float m_BaseUnforcedErrorsGameMax;
		
	//SPEED SERVE
	private float m_SpeedServeFastestServeMin;
	/// <summary>
	/// Fastest-serve bounds used to interpolate the factors that turn the fastest serve into
	/// average first and second serve speeds. A faster top serve moves each factor toward its Min
	/// value.
	/// </summary>
	private float m_SpeedServeFastestServeMax;
	private float m_SpeedServeAverageFirstServeFactorMin;
	private float m_SpeedServeAverageFirstServeFactorMax;
	private float m_SpeedServeAverageSecondServeFactorMin;
	private float m_SpeedServeAverageSecondServeFactorMax;
	private float m_SpeedServeRandom;
		
	//PLAYER TRAINING
	private float m_PlayerTrainingServe;
	/// <summary>
	/// Player skill values after passing through PlayerContext.GetSkillValue, filled once in
	/// InitClass and reused for every match this instance reports.
	/// </summary>
	private float m_PlayerTrainingReturn;
	private float m_PlayerTrainingTechnique;
	private float m_PlayerTrainingFocus;
	private float m_PlayerTrainingPressureControl;
	private float m_PlayerTrainingForehand;
	private float m_PlayerTrainingBackhand;
	private float m_PlayerTrainingPower;
	private float m_PlayerTrainingSpeed;
	private float m_PlayerTrainingFootwork;
	private float m_PlayerTrainingFightingSpirit;
	private float m_PlayerTrainingEagerForPlaying;
	private float m_PlayerTrainingExplosiveness;
	private float m_PlayerTrainingMomentum;
	
	//OPPONENT TRAINING
	private float m_OpponentTrainingReturn;
	/// <summary>
	/// Opponent skill values read per match by InitOpponentTrainings. A skill absent from the list
	/// is stored as -1.
	/// </summary>
	private float m_OpponentTrainingServe;
	private float m_OpponentTrainingTechnique;
	private float m_OpponentTrainingFocus;
	private float m_OpponentTrainingPressureControl;
	private float m_OpponentTrainingForehand;
	private float m_OpponentTrainingBackhand;
	private float m_OpponentTrainingPower;
	private float m_OpponentTrainingSpeed;
	private float m_OpponentTrainingFootwork;
	private float m_OpponentTrainingFightingSpirit;
	private float m_OpponentTrainingEagerForPlaying;
	private float m_OpponentTrainingExplosiveness;
	private float m_OpponentTrainingMomentum;
	
	//GAME STATS
	private float m_SurfacePercent;
	/// <summary>
	/// Per-match counts from the match log, clamped at zero because a missing statistic comes back
	/// as -1.
	/// </summary>
	private float m_GameWonPlayer;
	private float m_GameWonOpponent;
	private float m_BreakPointsPlayedPlayer;
	private float m_BreakPointsPlayedOpponent;
	private float m_BreakPointsWonPlayer;
	private float m_BreakPointsWonOpponent;
	/// <summary>
	/// Total games, the sum of both sides' games won; per-game rates are multiplied by this to get
	/// match totals.
	/// </summary>
	private float m_GamePlayed;
	/// <summary>
	/// Each side's share of games played in percent; the two shares add up to 100 when any game was
	/// played.
	/// </summary>
	private float m_GameWonPlayerPercent;
	private float m_GameWonOpponentPercent;
	
	/// <summary>
	/// Records whether the constructor managed to load factors and skills. When false,
	/// CreateMatchFacts calls InitClass itself before computing.
	/// </summary>
	private bool m_InitClass;

	
	public MatchFactsHelpers()
	{
        // If any required global is missing, the constructor returns early with m_InitClass left
        // false, so loading is deferred to the first CreateMatchFacts call.
        if (GameConfiguration.matchFactsFactors == null || Game.gameState == null || 
            Game.gameState.players == null || Game.gameState.players.firstPlayer == null || 
            Game.gameState.players.firstPlayer.inventory == null)
            return;
		
		InitClass();												//STANDING INIT BASED ON MatchFactsFactorsObject
		
		m_InitClass = true;
	}
	
	//STANDING INIT BASED ON MatchFactsFactorsObject
	private void InitClass()
	{
        // Reads every tuning factor by string ID. The IDs must match entries in the factor table;
        // what a missing ID returns is decided by MatchFactsFactorsObject.
        MatchFactsFactorsObject matchFactsFactorsObject = GameConfiguration.matchFactsFactors;
		
		m_PercentGameWonMin = matchFactsFactorsObject.GetFactorValueByFactorID("PERCENT_GAMES_WON_MIN");
		m_PercentGameWonMax = matchFactsFactorsObject.GetFactorValueByFactorID("PERCENT_GAMES_WON_MAX");
		
		m_AcesSkillsFactor = matchFactsFactorsObject.GetFactorValueByFactorID("ACES_SKILLS_FACTOR");
		m_BaseAcesGameMin = matchFactsFactorsObject.GetFactorValueByFactorID("BASE_ACES_GAME_MIN");
		m_BaseAcesGameMax = matchFactsFactorsObject.GetFactorValueByFactorID("BASE_ACES_GAME_MAX");
		m_AcesRandomRangeMin = matchFactsFactorsObject.GetFactorValueByFactorID("ACES_RANDOM_RANGE_MIN");
		m_AcesRandomRangeMax = matchFactsFactorsObject.GetFactorValueByFactorID("ACES_RANDOM_RANGE_MAX");
		m_AcesGamePlayedMin = matchFactsFactorsObject.GetFactorValueByFactorID("ACES_GAME_PLAYED_MIN");
		m_AcesGamePlayedMax = matchFactsFactorsObject.GetFactorValueByFactorID("ACES_GAME_PLAYED_MAX");
		
		m_BaseDoubleFaultsGameMin = matchFactsFactorsObject.GetFactorValueByFactorID("BASE_DOUBLE_FAULTS_GAME_MIN");
		m_BaseDoubleFaultsGameMax = matchFactsFactorsObject.GetFactorValueByFactorID("BASE_DOUBLE_FAULTS_GAME_MAX");
		m_DoubleFaultsSkillsFactor = matchFactsFactorsObject.GetFactorValueByFactorID("DOUBLE_FAULTS_SKILLS_FACTOR");
		m_DoubleFaultsRandomRangeMin = matchFactsFactorsObject.GetFactorValueByFactorID("DOUBLE_FAULTS_RANDOM_RANGE_MIN");
		m_DoubleFaultsRandomRangeMax = matchFactsFactorsObject.GetFactorValueByFactorID("DOUBLE_FAULTS_RANDOM_RANGE_MAX");
		m_DoubleFaultsGamePlayedMin = matchFactsFactorsObject.GetFactorValueByFactorID("DOUBLE_FAULTS_GAME_PLAYED_MIN");
		m_DoubleFaultsGamePlayedMax = matchFactsFactorsObject.GetFactorValueByFactorID("DOUBLE_FAULTS_GAME_PLAYED_MAX");
		
		m_FirstServePercentBreakPointsOpponentSetMin 	= matchFactsFactorsObject.GetFactorValueByFactorID("FIRST_SERVE_PERCENT_BREAK_POINTS_OPPONENT_SET_MIN");
		m_FirstServePercentBreakPointsOpponentSetMax 	= matchFactsFactorsObject.GetFactorValueByFactorID("FIRST_SERVE_PERCENT_BREAK_POINTS_OPPONENT_SET_MAX");
		m_FirstServePercentBreakPointsFactorMin 		= matchFactsFactorsObject.GetFactorValueByFactorID("FIRST_SERVE_PERCENT_BREAK_POINTS_FACTOR_MIN");
		m_FirstServePercentBreakPointsFactorMax 		= matchFactsFactorsObject.GetFactorValueByFactorID("FIRST_SERVE_PERCENT_BREAK_POINTS_FACTOR_MAX");
		m_BaseFirstServePercentMin 			= matchFactsFactorsObject.GetFactorValueByFactorID("BASE_FIRST_SERVE_PERCENT_MIN");
		m_BaseFirstServePercentMax 			= matchFactsFactorsObject.GetFactorValueByFactorID("BASE_FIRST_SERVE_PERCENT_MAX");
		m_FirstServeSkillsFactor 			= matchFactsFactorsObject.GetFactorValueByFactorID("FIRST_SERVE_SKILLS_FACTOR");
		m_FirstServeRandomRange 			= matchFactsFactorsObject.GetFactorValueByFactorID("FIRST_SERVE_RANDOM_RANGE");
		
		m_FirstServePointsWonSkillsFactor 	= matchFactsFactorsObject.GetFactorValueByFactorID("FIRST_SERVE_POINTS_WON_SKILLS_FACTOR");
		m_FirstServePointsWonRandomRange 	= matchFactsFactorsObject.GetFactorValueByFactorID("FIRST_SERVE_POINTS_WON_RANDOM_RANGE");
		m_BaseFirstServePointsWonMin 		= matchFactsFactorsObject.GetFactorValueByFactorID("BASE_FIRST_SERVE_POINTS_WON_MIN");
		m_BaseFirstServePointsWonMax 		= matchFactsFactorsObject.GetFactorValueByFactorID("BASE_FIRST_SERVE_POINTS_WON_MAX");
		
		m_SecondServePointsWonSkillsFactor 	= matchFactsFactorsObject.GetFactorValueByFactorID("SECOND_SERVE_POINTS_WON_SKILLS_FACTOR");
		m_BaseSecondServePointsWonMin 		= matchFactsFactorsObject.GetFactorValueByFactorID("BASE_SECOND_SERVE_POINTS_WON_MIN");
		m_BaseSecondServePointsWonMax 		= matchFactsFactorsObject.GetFactorValueByFactorID("BASE_SECOND_SERVE_POINTS_WON_MAX");
		
		m_BaseWinnersGameMin 				= matchFactsFactorsObject.GetFactorValueByFactorID("BASE_WINNERS_GAME_MIN");
		m_BaseWinnersGameMax 				= matchFactsFactorsObject.GetFactorValueByFactorID("BASE_WINNERS_GAME_MAX");
		m_WinnersRandomRange 				= matchFactsFactorsObject.GetFactorValueByFactorID("WINNERS_RANDOM_RANGE");
		m_WinnersSkillsFactor 				= matchFactsFactorsObject.GetFactorValueByFactorID("WINNERS_SKILLS_FACTOR");
		
		m_UnforcedErrorsRandomRange 		= matchFactsFactorsObject.GetFactorValueByFactorID("UNFORCED_ERRORS_RANDOM_RANGE");
		m_UnforcedErrorsSkillsFactor 		= matchFactsFactorsObject.GetFactorValueByFactorID("UNFORCED_ERRORS_SKILLS_FACTOR");
		m_BaseUnforcedErrorsGameMin 		= matchFactsFactorsObject.GetFactorValueByFactorID("BASE_UNFORCED_ERRORS_GAME_MIN");
		m_BaseUnforcedErrorsGameMax 		= matchFactsFactorsObject.GetFactorValueByFactorID("BASE_UNFORCED_ERRORS_GAME_MAX");
		
		m_SpeedServeFastestServeMin 				= matchFactsFactorsObject.GetFactorValueByFactorID("SPEED_SERVE_FASTEST_SERVE_MIN");
		m_SpeedServeFastestServeMax 				= matchFactsFactorsObject.GetFactorValueByFactorID("SPEED_SERVE_FASTEST_SERVE_MAX");
		m_SpeedServeAverageFirstServeFactorMin 		= matchFactsFactorsObject.GetFactorValueByFactorID("SPEED_SERVE_AVERAGE_FIRST_SERVE_FACTOR_MIN");
		m_SpeedServeAverageFirstServeFactorMax 		= matchFactsFactorsObject.GetFactorValueByFactorID("SPEED_SERVE_AVERAGE_FIRST_SERVE_FACTOR_MAX");
		m_SpeedServeAverageSecondServeFactorMin 	= matchFactsFactorsObject.GetFactorValueByFactorID("SPEED_SERVE_AVERAGE_SECOND_SERVE_FACTOR_MIN");
		m_SpeedServeAverageSecondServeFactorMax 	= matchFactsFactorsObject.GetFactorValueByFactorID("SPEED_SERVE_AVERAGE_SECOND_SERVE_FACTOR_MAX");
		m_SpeedServeRandom 							= matchFactsFactorsObject.GetFactorValueByFactorID("SPEED_SERVE_RANDOM");
		
		// Player skills come from the current profile at load time, so later changes to the
		// profile are not seen by an instance that already loaded.
		Skills playerSkills = Game.currentGameState.playerProfileDB.player.skills;
		PlayerContext profileContext = new PlayerContext(Game.currentGameState.playerProfileDB.player);
		
		// Each raw skill value is passed with its type to PlayerContext, and the value it returns
		// is stored as the training figure used in every formula below.
		m_PlayerTrainingReturn = 			FindSkillByIDPlayer(profileContext, playerSkills[SkillType.Return], SkillType.Return);
		m_PlayerTrainingServe = 			FindSkillByIDPlayer(profileContext, playerSkills[SkillType.Serve], SkillType.Serve);
		m_PlayerTrainingTechnique = 		FindSkillByIDPlayer(profileContext, playerSkills[SkillType.Technique], SkillType.Technique);
		m_PlayerTrainingFocus = 			FindSkillByIDPlayer(profileContext, playerSkills[SkillType.Focus], SkillType.Focus);
		m_PlayerTrainingPressureControl = 	FindSkillByIDPlayer(profileContext, playerSkills[SkillType.PressureControl], SkillType.PressureControl);
		m_PlayerTrainingForehand = 			FindSkillByIDPlayer(profileContext, playerSkills[SkillType.Forehand], SkillType.Forehand);
		m_PlayerTrainingBackhand = 			FindSkillByIDPlayer(profileContext, playerSkills[SkillType.Backhand], SkillType.Backhand);
		m_PlayerTrainingPower = 			FindSkillByIDPlayer(profileContext, playerSkills[SkillType.Power], SkillType.Power);
		m_PlayerTrainingSpeed = 			FindSkillByIDPlayer(profileContext, playerSkills[SkillType.Speed], SkillType.Speed);
		m_PlayerTrainingFootwork = 			FindSkillByIDPlayer(profileContext, playerSkills[SkillType.Footwork], SkillType.Footwork);
		m_PlayerTrainingFightingSpirit = 	FindSkillByIDPlayer(profileContext, playerSkills[SkillType.FightingSpirit], SkillType.FightingSpirit);
		m_PlayerTrainingEagerForPlaying = 	FindSkillByIDPlayer(profileContext, playerSkills[SkillType.EagerForPlaying], SkillType.EagerForPlaying);
		m_PlayerTrainingExplosiveness = 	FindSkillByIDPlayer(profileContext, playerSkills[SkillType.Explosiveness], SkillType.Explosiveness);
		m_PlayerTrainingMomentum = 			FindSkillByIDPlayer(profileContext, playerSkills[SkillType.Momentum], SkillType.Momentum);
	}

	/// <summary>
	/// Loads everything that changes per match. The surface and play-style arguments are factor IDs
	/// looked up in the same table as the tuning constants, not names used directly.
	/// </summary>
	private void InitGameStats(string surfaceID, MatchLog matchLog, string opponentPlayStyle, 
                                                                int playerIndex, int opponentIndex)
	{
		m_OpponentPlayStyle = GameConfiguration.matchFactsFactors.GetFactorValueByFactorID(opponentPlayStyle);
		m_SurfacePercent = GameConfiguration.matchFactsFactors.GetFactorValueByFactorID(surfaceID);
		
		m_FastestServePlayer = PersistentData.Instance.FastestServePlayer;
		
		// Reports the player's rounded fastest serve to the serve-speed achievement group each
		// time match facts are built.
		AchievementsManager.Instance.RefreshProgress(TopSeedAchievement.AchievementValidationGroup.ServeSpeed, Mathf.RoundToInt(m_FastestServePlayer));
		
		m_FastestServeOpponent = PersistentData.Instance.FastestServeOpponent;
		
		m_GameWonPlayer = 	GetMatchStatisticByID(matchLog, PlayerStatistic.StatisticType.GameWon, playerIndex);
		m_GameWonOpponent = GetMatchStatisticByID(matchLog, PlayerStatistic.StatisticType.GameWon, opponentIndex);
		// GetMatchStatisticByID returns -1 when no entry matches, so values of zero or below are
		// forced to zero before they feed the sums and percentages.
		m_GameWonPlayer = 			(m_GameWonPlayer <= 0) ? 0 : m_GameWonPlayer;
		m_GameWonOpponent =			(m_GameWonOpponent <= 0) ? 0 : m_GameWonOpponent;
		
		m_BreakPointsWonPlayer = 	GetMatchStatisticByID(matchLog, PlayerStatistic.StatisticType.BreakPointWon, playerIndex);
		m_BreakPointsWonPlayer = 	(m_BreakPointsWonPlayer < 0) ? 0 : m_BreakPointsWonPlayer;
		
		m_BreakPointsWonOpponent = 	GetMatchStatisticByID(matchLog, PlayerStatistic.StatisticType.BreakPointWon, opponentIndex);
		m_BreakPointsWonOpponent = 	(m_BreakPointsWonOpponent < 0) ? 0 : m_BreakPointsWonOpponent;
		
		m_BreakPointsPlayedPlayer = 	GetMatchStatisticByID(matchLog, PlayerStatistic.StatisticType.BreakPointPlayed, playerIndex);
		m_BreakPointsPlayedOpponent = 	GetMatchStatisticByID(matchLog, PlayerStatistic.StatisticType.BreakPointPlayed, opponentIndex);
		m_BreakPointsPlayedOpponent = 	(m_BreakPointsPlayedOpponent <= 0) ? 0 : m_BreakPointsPlayedOpponent;
		m_BreakPointsPlayedPlayer = 	(m_BreakPointsPlayedPlayer <= 0) ? 0 : m_BreakPointsPlayedPlayer;
		
		// Example: 12 games won by the player and 8 by the opponent give 20 games played, 60
		// percent for the player and 40 percent for the opponent.
		m_GamePlayed = m_GameWonPlayer + m_GameWonOpponent;
		
		m_GameWonPlayerPercent = m_GameWonPlayer*100 / m_GamePlayed;
		m_GameWonOpponentPercent = m_GameWonOpponent*100 / m_GamePlayed;
	}
	
	private void InitOpponentTrainings(Skills opponentSkills)
	{
		m_OpponentTrainingReturn = 			FindSkillByID(opponentSkills, SkillType.Return);
		m_OpponentTrainingServe = 			FindSkillByID(opponentSkills, SkillType.Serve);
		m_OpponentTrainingTechnique = 		FindSkillByID(opponentSkills, SkillType.Technique);
		m_OpponentTrainingFocus = 			FindSkillByID(opponentSkills, SkillType.Focus);
		m_OpponentTrainingPressureControl = FindSkillByID(opponentSkills, SkillType.PressureControl);
		m_OpponentTrainingForehand = 		FindSkillByID(opponentSkills, SkillType.Forehand);
		m_OpponentTrainingBackhand = 		FindSkillByID(opponentSkills, SkillType.Backhand);
		m_OpponentTrainingPower = 			FindSkillByID(opponentSkills, SkillType.Power);
		m_OpponentTrainingSpeed = 			FindSkillByID(opponentSkills, SkillType.Speed);
		m_OpponentTrainingFootwork = 		FindSkillByID(opponentSkills, SkillType.Footwork);
		m_OpponentTrainingFightingSpirit = 	FindSkillByID(opponentSkills, SkillType.FightingSpirit);
		m_OpponentTrainingEagerForPlaying = FindSkillByID(opponentSkills, SkillType.EagerForPlaying);
		m_OpponentTrainingExplosiveness = 	FindSkillByID(opponentSkills, SkillType.Explosiveness);
		m_OpponentTrainingMomentum = 		FindSkillByID(opponentSkills, SkillType.Momentum);
	}
	
	/// <summary>
	/// Main entry point. It makes sure the class factors are loaded, refreshes per-match and
	/// opponent state, stamps week, season and round, runs each stat calculation in turn, and
	/// appends the record to the training list when isGrindingMatch is true or to the career list
	/// otherwise. The same object is also returned to the caller.
	/// </summary>
	public MatchFactsStats CreateMatchFacts(string surfaceID, MatchLog matchLog, Skills opponentSkills, string opponentPlayStyle, 
                                                int weekNumber, int seasonNumber, int roundNumber, bool isGrindingMatch, 
                                                int playerIndex, int opponentIndex)
	{
		MatchFactsStats matchFactsStats = new MatchFactsStats();
		
		if(m_InitClass == false)
		{
			InitClass();
		}
		
		// Must run before the stat methods, which read the games-won percentages, break points and
		// serve speeds set here.
		InitGameStats(surfaceID, matchLog, opponentPlayStyle, playerIndex, opponentIndex);
		
		InitOpponentTrainings(opponentSkills);
		
		matchFactsStats.weekNumber = weekNumber;
		matchFactsStats.seasonNumber = seasonNumber;
		matchFactsStats.roundNumber = roundNumber;
		
		// Each stat method writes its own fields on the record and reads only shared fields, so
		// their order only changes which random draws each stat receives.
		MatchFactsAcesStats(matchFactsStats);
		MatchFactsDoubleFaultsStats(matchFactsStats);
		MatchFactsFirstServePercentStats(matchFactsStats);
		MatchFactsFirstServePointsWonStats(matchFactsStats);
		MatchFactsSecondServePointsWonStats(matchFactsStats);
		MatchFactsWinnersStats(matchFactsStats);
		MatchFactsUnforcedErrorsStats(matchFactsStats);
		MatchFactsBreakPointsBallsStats(matchFactsStats);
		MatchFactsSpeedServeStats(matchFactsStats);
		
		if(isGrindingMatch)
			Game.currentGameState.matchFactsTraining.Add(matchFactsStats);
		else
			Game.currentGameState.matchFactsCareer.Add(matchFactsStats);
		
		return matchFactsStats;
	}
	
	/// <summary>
	/// Turns a per-game ace rate into a match total. The rate is multiplied by games played and
	/// jittered by a random percentage whose width shrinks from RandomRangeMax toward
	/// RandomRangeMin as games played rise from GamePlayedMin toward GamePlayedMax. The result is
	/// rounded, then scaled by the surface percentage and rounded again.
	/// </summary>
	private int CalculateAcesStat(float acesGameSkill)
	{
		
		float acesStat = m_GamePlayed * acesGameSkill;
		
		float randomRange = 0;
		
		// Example: range min 10, max 30, games-played bounds 12 and 36, and 24 games played give
		// -20*12/24+30 = 20, a jitter of up to 20 percent either way.
		randomRange = (m_AcesRandomRangeMin - m_AcesRandomRangeMax) * (m_GamePlayed - m_AcesGamePlayedMin) / (m_AcesGamePlayedMax - m_AcesGamePlayedMin) + m_AcesRandomRangeMax;

		
		int acesGameWithRandomAndPlayer = Mathf.RoundToInt(acesStat * (1 + Random.Range(-randomRange, randomRange)/100.0f) );
		
		// Example: 24 games at 0.3 aces per game give 7.2; a +10 percent draw gives 7.92, which
		// rounds to 8; a surface value of 25 then gives 10.
		return Mathf.RoundToInt(acesGameWithRandomAndPlayer * (1 + m_SurfacePercent/100.0f));
		
	}

	/// <summary>
	/// Maps each side's share of games won onto the base aces-per-game range, then adds half of the
	/// gap between that side's serve and the other side's return, times the skills factor, so a
	/// stronger server against a weaker returner yields more aces.
	/// </summary>
	private void MatchFactsAcesStats(MatchFactsStats matchStats)
	{
		
		// Example: base 0.1 to 0.5 and percent bounds 30 to 70 with a 50 percent share give
		// 0.4*20/40+0.1 = 0.3 aces per game.
		float acesGamePerSetPlayer = (m_BaseAcesGameMax - m_BaseAcesGameMin) * (m_GameWonPlayerPercent - m_PercentGameWonMin) / (m_PercentGameWonMax - m_PercentGameWonMin) + m_BaseAcesGameMin;
		float acesGamePerSetOpponent = (m_BaseAcesGameMax - m_BaseAcesGameMin) * (m_GameWonOpponentPercent - m_PercentGameWonMin) / (m_PercentGameWonMax - m_PercentGameWonMin) + m_BaseAcesGameMin;

		float acesGameSkillPlayer = acesGamePerSetPlayer + (m_PlayerTrainingServe - m_OpponentTrainingReturn)/2 * m_AcesSkillsFactor;
		float acesGameSkillOpponent = acesGamePerSetOpponent + (m_OpponentTrainingServe - m_PlayerTrainingReturn)/2 * m_AcesSkillsFactor;

		matchStats.acesPlayer = CalculateAcesStat(acesGameSkillPlayer);
		matchStats.acesOpponent = CalculateAcesStat(acesGameSkillOpponent);

		// Strong returns can push the per-game rate below zero, so negative totals are raised to
		// zero.
		matchStats.acesPlayer = 	(matchStats.acesPlayer < 0) ? 0 : matchStats.acesPlayer;
		matchStats.acesOpponent = 	(matchStats.acesOpponent 	< 0) ? 0 : matchStats.acesOpponent;
		

	}
	
	/// <summary>
	/// Double faults fall as the share of games won rises, and drop further with the mean of serve,
	/// technique, focus and pressure control. Each side gets its own random draw, but both share
	/// one range interpolated from games played as for aces.
	/// </summary>
	private void MatchFactsDoubleFaultsStats(MatchFactsStats matchStats)
	{
		
		// Reversed mapping: a share equal to PercentGameWonMax gives the base minimum and a share
		// equal to PercentGameWonMin gives the base maximum.
		float doubleFaultPerSetPlayer = (m_BaseDoubleFaultsGameMax - m_BaseDoubleFaultsGameMin) * (m_GameWonPlayerPercent - m_PercentGameWonMax) / (m_PercentGameWonMin - m_PercentGameWonMax) + m_BaseDoubleFaultsGameMin;
		float doubleFaultPerSetOpponent = (m_BaseDoubleFaultsGameMax - m_BaseDoubleFaultsGameMin) * (m_GameWonOpponentPercent - m_PercentGameWonMax) / (m_PercentGameWonMin - m_PercentGameWonMax) + m_BaseDoubleFaultsGameMin;
		
		float averageTrainingForPlayer = (m_PlayerTrainingServe +  m_PlayerTrainingTechnique + m_PlayerTrainingFocus + m_PlayerTrainingPressureControl) / 4.0f;
		float averageTrainingForOpponent = (m_OpponentTrainingServe + m_OpponentTrainingTechnique + m_OpponentTrainingFocus + m_OpponentTrainingPressureControl) / 4.0f;
		
		float doubleFaultGameSkillPlayer = doubleFaultPerSetPlayer - averageTrainingForPlayer * m_DoubleFaultsSkillsFactor;
		float doubleFaultGameSkillOpponent = doubleFaultPerSetOpponent - averageTrainingForOpponent * m_DoubleFaultsSkillsFactor;
		
		float doubleFaultsStatPlayer = doubleFaultGameSkillPlayer * m_GamePlayed;
		float doubleFaultsStatOpponent = doubleFaultGameSkillOpponent * m_GamePlayed;
		
		
		float randomRange = 0;
		
		randomRange = (m_DoubleFaultsRandomRangeMin - m_DoubleFaultsRandomRangeMax) * (m_GamePlayed - m_DoubleFaultsGamePlayedMin) / (m_DoubleFaultsGamePlayedMax - m_DoubleFaultsGamePlayedMin) + m_DoubleFaultsRandomRangeMax;

		
		// Mathf.Round keeps the value as a float, so the record holds whole numbers stored as
		// float.
		matchStats.doubleFaultsPlayer = 	Mathf.Round(doubleFaultsStatPlayer * (1 + Random.Range(-randomRange, randomRange)/100.0f) );
		matchStats.doubleFaultsOpponent = 	Mathf.Round(doubleFaultsStatOpponent * (1 + Random.Range(-randomRange, randomRange)/100.0f) );

		matchStats.doubleFaultsPlayer = 		(matchStats.doubleFaultsPlayer < 0) ? 0 : matchStats.doubleFaultsPlayer;
		matchStats.doubleFaultsOpponent = 	(matchStats.doubleFaultsOpponent < 0) ? 0 : matchStats.doubleFaultsOpponent;

	}
	
	/// <summary>
	/// First-serve percentage starts from a base mapped from the share of games won, is cut by a
	/// percentage that grows with the break points the other side played, then gains the mean of
	/// four serve-related skills times the skills factor. The result is stored unrounded with no
	/// clamp to 0 to 100.
	/// </summary>
	private void MatchFactsFirstServePercentStats(MatchFactsStats matchStats)
	{
		// The player's first serve is reduced by the opponent's break points played, and the
		// opponent's by the player's, so each side is penalised by the count recorded for the
		// other.
		float breakPointsPlayedOpponentFactor = (m_FirstServePercentBreakPointsFactorMax - m_FirstServePercentBreakPointsFactorMin)  * 
												(m_BreakPointsPlayedOpponent - m_FirstServePercentBreakPointsOpponentSetMin) / 
												(m_FirstServePercentBreakPointsOpponentSetMax - m_FirstServePercentBreakPointsOpponentSetMin)+ 
												m_FirstServePercentBreakPointsFactorMin;
		
		float breakPointsPlayedPlayerFactor = (m_FirstServePercentBreakPointsFactorMax  - m_FirstServePercentBreakPointsFactorMin)  * 
											  (m_BreakPointsPlayedPlayer - m_FirstServePercentBreakPointsOpponentSetMin) / 
											  (m_FirstServePercentBreakPointsOpponentSetMax - m_FirstServePercentBreakPointsOpponentSetMin)+ 
											  m_FirstServePercentBreakPointsFactorMin;
		
		float maxStatRangePlayer = (m_BaseFirstServePercentMax - m_BaseFirstServePercentMin) * 
									(m_GameWonPlayerPercent - m_PercentGameWonMin) / 
									(m_PercentGameWonMax - m_PercentGameWonMin) + 
									m_BaseFirstServePercentMin;
		
		// Example: a base of 65 with a factor of 10 gives 65*(1-0.1) = 58.5 before skills and
		// randomness.
		float maxStatPlayer = maxStatRangePlayer * (1 - breakPointsPlayedOpponentFactor/100);
		
		float maxStatRangeOpponent = (m_BaseFirstServePercentMax - m_BaseFirstServePercentMin) * 
										(m_GameWonOpponentPercent - m_PercentGameWonMin) / 
										(m_PercentGameWonMax - m_PercentGameWonMin) + 
										m_BaseFirstServePercentMin;
		
		float maxStatOpponent = maxStatRangeOpponent * (1 - breakPointsPlayedPlayerFactor/100);
		
		
		float firstServeGameSkillPlayer = maxStatPlayer + 
											(m_PlayerTrainingServe + 
											m_PlayerTrainingTechnique + 
											m_PlayerTrainingFocus +
											m_PlayerTrainingPressureControl) / 4 * 
											m_FirstServeSkillsFactor;
		
		float firstServeGameSkillOpponent = maxStatOpponent + 
											(m_OpponentTrainingServe + 
											m_OpponentTrainingTechnique + 
											m_OpponentTrainingFocus + 
											m_OpponentTrainingPressureControl ) / 4 * 
											m_FirstServeSkillsFactor;
		
		// Adds a symmetric offset within plus or minus FirstServeRandomRange and a further draw
		// between 0 and 1, so the expected shift is about +0.5.
		firstServeGameSkillPlayer =  firstServeGameSkillPlayer + Random.Range(-m_FirstServeRandomRange, m_FirstServeRandomRange) + Random.Range (0f,1f);
		firstServeGameSkillOpponent = firstServeGameSkillOpponent + Random.Range(-m_FirstServeRandomRange, m_FirstServeRandomRange) + Random.Range (0f,1f);
		
		
		matchStats.firstServePercentPlayer = firstServeGameSkillPlayer;
		matchStats.firstServePercentOpponent = firstServeGameSkillOpponent;
		
	}
	
	/// <summary>
	/// Points won on first serve rise with the share of games won and with the sum of seven rally
	/// skills times the skills factor, then a random percentage is applied.
	/// </summary>
	private void MatchFactsFirstServePointsWonStats(MatchFactsStats matchStats)
	{
		
		float firstServePointsWonPerSetPlayer = (m_BaseFirstServePointsWonMax - m_BaseFirstServePointsWonMin) * (m_GameWonPlayerPercent - m_PercentGameWonMin) / (m_PercentGameWonMax - m_PercentGameWonMin)+ m_BaseFirstServePointsWonMin;
		float firstServePointsWonPerSetOpponent = (m_BaseFirstServePointsWonMax - m_BaseFirstServePointsWonMin) * (m_GameWonOpponentPercent - m_PercentGameWonMin) / (m_PercentGameWonMax - m_PercentGameWonMin)+ m_BaseFirstServePointsWonMin;
		
		// Despite the variable name, the seven skills are summed without dividing, so the skills
		// factor is tuned against the total.
		float averageTrainingPlayer = 	m_PlayerTrainingForehand + 
										m_PlayerTrainingBackhand + 
										m_PlayerTrainingPower + 
										m_PlayerTrainingSpeed + 
										m_PlayerTrainingFootwork + 
										m_PlayerTrainingFightingSpirit + 
										m_PlayerTrainingEagerForPlaying;
		
		float averageTrainingOpponent = m_OpponentTrainingForehand +
										m_OpponentTrainingBackhand +
										m_OpponentTrainingPower +
										m_OpponentTrainingSpeed +
										m_OpponentTrainingFootwork +
										m_OpponentTrainingFightingSpirit +
										m_OpponentTrainingEagerForPlaying;
		
		float firstServePointsWonGameSkillPlayer = firstServePointsWonPerSetPlayer + averageTrainingPlayer * m_FirstServePointsWonSkillsFactor;
		float firstServePointsWonGameSkillOpponent = firstServePointsWonPerSetOpponent + averageTrainingOpponent * m_FirstServePointsWonSkillsFactor;
		
		// Multiplies by (1 + r/100) with r drawn within plus or minus the first-serve random
		// range; the value is stored unrounded.
		firstServePointsWonGameSkillPlayer *= 1 + Random.Range(-m_FirstServePointsWonRandomRange,m_FirstServePointsWonRandomRange)/100.0f;
		firstServePointsWonGameSkillOpponent *= 1 + Random.Range(-m_FirstServePointsWonRandomRange,m_FirstServePointsWonRandomRange)/100.0f;
		
		matchStats.firstServePointsWonPlayer = firstServePointsWonGameSkillPlayer;
		matchStats.firstServePointsWonOpponent = firstServePointsWonGameSkillOpponent;
	}
	
	/// <summary>
	/// Same shape as the first-serve points method but uses the second-serve base range and skills
	/// factor. The random spread is taken from the first-serve range.
	/// </summary>
	private void MatchFactsSecondServePointsWonStats(MatchFactsStats matchStats)
	{
		float secondServePointsWonPerSetPlayer = (m_BaseSecondServePointsWonMax - m_BaseSecondServePointsWonMin) * (m_GameWonPlayerPercent - m_PercentGameWonMin) / (m_PercentGameWonMax - m_PercentGameWonMin)+ m_BaseSecondServePointsWonMin;
		float secondServePointsWonPerSetOpponent = (m_BaseSecondServePointsWonMax - m_BaseSecondServePointsWonMin) * (m_GameWonOpponentPercent - m_PercentGameWonMin) / (m_PercentGameWonMax - m_PercentGameWonMin)+ m_BaseSecondServePointsWonMin;
		
		// Summed, not averaged, matching the first-serve calculation, so
		// SecondServePointsWonSkillsFactor is scaled against the total of seven skills.
		float averageTrainingPlayer = m_PlayerTrainingForehand + 
										m_PlayerTrainingBackhand + 
										m_PlayerTrainingPower + 
										m_PlayerTrainingSpeed + 
										m_PlayerTrainingFootwork + 
										m_PlayerTrainingFightingSpirit + 
										m_PlayerTrainingEagerForPlaying;
		
		float averageTrainingOpponent = m_OpponentTrainingForehand +
										m_OpponentTrainingBackhand + 
										m_OpponentTrainingPower + 
										m_OpponentTrainingSpeed + 
										m_OpponentTrainingFootwork + 
										m_OpponentTrainingFightingSpirit + 
										m_OpponentTrainingEagerForPlaying;
		
		float secondServePointsWonGameSkillPlayer = secondServePointsWonPerSetPlayer + averageTrainingPlayer * m_SecondServePointsWonSkillsFactor;
		float secondServePointsWonGameSkillOpponent = secondServePointsWonPerSetOpponent + averageTrainingOpponent * m_SecondServePointsWonSkillsFactor;
		
		secondServePointsWonGameSkillPlayer *= 1 + Random.Range(-m_FirstServePointsWonRandomRange,m_FirstServePointsWonRandomRange)/100.0f;
		secondServePointsWonGameSkillOpponent *= 1 + Random.Range(-m_FirstServePointsWonRandomRange,m_FirstServePointsWonRandomRange)/100.0f;
		
		matchStats.secondServePointsWonPlayer = secondServePointsWonGameSkillPlayer;
		matchStats.secondServePointsWonOpponent = secondServePointsWonGameSkillOpponent;
	}
	
	/// <summary>
	/// Winners come from a per-game base mapped from the share of games won plus the mean of power,
	/// explosiveness and momentum times the skills factor, multiplied by games played and jittered.
	/// Only the player's total is then scaled by the opponent play-style percentage.
	/// </summary>
	private void MatchFactsWinnersStats(MatchFactsStats matchStats)
	{
		float winnersPerSetPlayer = (m_BaseWinnersGameMax - m_BaseWinnersGameMin) * 
									(m_GameWonPlayerPercent - m_PercentGameWonMin) / 
									(m_PercentGameWonMax - m_PercentGameWonMin) + 
									m_BaseWinnersGameMin;
		
		float winnersGameSkillPlayer = winnersPerSetPlayer + 
										(m_PlayerTrainingPower + 
										m_PlayerTrainingExplosiveness + 
										m_PlayerTrainingMomentum) / 3 * 
										m_WinnersSkillsFactor;

		float winnersStatWithRandomPlayer = winnersGameSkillPlayer * m_GamePlayed;
		// Rounded once after the random jitter and again after the play-style scaling, so the
		// play-style step works on a whole number.
		float winnersStatWithSkillsPlayer = Mathf.Round(winnersStatWithRandomPlayer * (1 + Random.Range(-m_WinnersRandomRange,m_WinnersRandomRange)/100.0f) );
		float winnersStatWithPlayPlayer = Mathf.Round(winnersStatWithSkillsPlayer * (1 + m_OpponentPlayStyle/100.0f) );
		
		float winnersPerSetOpponent = 	(m_BaseWinnersGameMax - m_BaseWinnersGameMin) *
										(m_GameWonOpponentPercent - m_PercentGameWonMin) / 
										(m_PercentGameWonMax - m_PercentGameWonMin) + 
										m_BaseWinnersGameMin;
		
		float winnersGameSkillOpponent = winnersPerSetOpponent + 
										(m_OpponentTrainingPower + 
										m_OpponentTrainingExplosiveness + 
										m_OpponentTrainingMomentum) / 3 * 
										m_WinnersSkillsFactor;

		float winnersStatWithRandomOpponent = winnersGameSkillOpponent * m_GamePlayed;
		float winnersStatWithSkillsOpponent = Mathf.Round(winnersStatWithRandomOpponent * (1 + Random.Range(-m_WinnersRandomRange,m_WinnersRandomRange)/100.0f));
		// Multiplying by 1 leaves the value unchanged; the opponent's winners are not adjusted for
		// play style.
		float winnersStatWithPlayOpponent = Mathf.Round(winnersStatWithSkillsOpponent*1);
		
		matchStats.winnersPlayer = 		winnersStatWithPlayPlayer;
		matchStats.winnersOpponent = 	winnersStatWithPlayOpponent;
	}
	
	/// <summary>
	/// Unforced errors use the reversed games-won mapping, so a lower share of games won gives a
	/// higher base, and subtract the mean of technique, footwork and focus times the skills factor.
	/// No zero clamp is applied, so a large skill term can leave a negative count.
	/// </summary>
	private void MatchFactsUnforcedErrorsStats(MatchFactsStats matchStats)
	{
		float unforcedErrorsPerSetPlayer = (m_BaseUnforcedErrorsGameMax - m_BaseUnforcedErrorsGameMin) * (m_GameWonPlayerPercent - m_PercentGameWonMax) / (m_PercentGameWonMin - m_PercentGameWonMax) + m_BaseUnforcedErrorsGameMin;
		float unforcedErrorsGameSkillPlayer = unforcedErrorsPerSetPlayer - (m_PlayerTrainingTechnique + m_PlayerTrainingFootwork + m_PlayerTrainingFocus) / 3 *m_UnforcedErrorsSkillsFactor;
		
		float unforcedErrorsStatWithRandomPlayer = m_GamePlayed * unforcedErrorsGameSkillPlayer;
		float unforcedErrorsStatWithSkillsPlayer = Mathf.Round(unforcedErrorsStatWithRandomPlayer * (1 + Random.Range(-m_UnforcedErrorsRandomRange,m_UnforcedErrorsRandomRange)/100.0f) );
		// Only the player's count takes the opponent play-style adjustment, rounded to an int
		// after the earlier float rounding.
		int unforcedErrorsStatWithPlayPlayer = Mathf.RoundToInt(unforcedErrorsStatWithSkillsPlayer * (1 + m_OpponentPlayStyle/100.0f) );
		
		float unforcedErrorsPerSetOpponent = (m_BaseUnforcedErrorsGameMax - m_BaseUnforcedErrorsGameMin) * (m_GameWonOpponentPercent - m_PercentGameWonMax) / (m_PercentGameWonMin - m_PercentGameWonMax) + m_BaseUnforcedErrorsGameMin;
		float unforcedErrorsGameSkillOpponent = unforcedErrorsPerSetOpponent - (m_OpponentTrainingTechnique + m_OpponentTrainingFootwork + m_OpponentTrainingFocus) / 3 *m_UnforcedErrorsSkillsFactor;

		float unforcedErrorsStatWithRandomOpponent = m_GamePlayed * unforcedErrorsGameSkillOpponent;
		float unforcedErrorsStatWithSkillsOpponent = Mathf.Round(unforcedErrorsStatWithRandomOpponent * (1 + Random.Range(-m_UnforcedErrorsRandomRange,m_UnforcedErrorsRandomRange)/100.0f) );
		int unforcedErrorsStatWithPlayOpponent = Mathf.RoundToInt(unforcedErrorsStatWithSkillsOpponent*1);
		
		matchStats.unforcedErrorsPlayer = 		unforcedErrorsStatWithPlayPlayer;
		matchStats.unforcedErrorsOpponent = 	unforcedErrorsStatWithPlayOpponent;
	}
	
	/// <summary>
	/// Break points are copied from the match log rather than simulated; the values were clamped at
	/// zero in InitGameStats and are truncated to int here.
	/// </summary>
	private void MatchFactsBreakPointsBallsStats(MatchFactsStats matchStats)
	{
		matchStats.breakPointsBallsWonPlayer = 		(int)m_BreakPointsWonPlayer;
		matchStats.breakPointsBallsTotalPlayer = 	(int)m_BreakPointsPlayedPlayer;
		
		matchStats.breakPointsBallsWonOpponent = 	(int)m_BreakPointsWonOpponent;
		matchStats.breakPointsBallsTotalOpponent = 	(int)m_BreakPointsPlayedOpponent;
	}
	
	/// <summary>
	/// Reports each side's fastest serve rounded, and derives average first and second serve speeds
	/// as the fastest serve times an interpolated factor with a random percentage applied. A faster
	/// top serve moves the factor from its Max toward its Min value.
	/// </summary>
	private void MatchFactsSpeedServeStats(MatchFactsStats matchStats)
	{
		matchStats.fastestServePlayer = Mathf.RoundToInt(m_FastestServePlayer);
		
		// Example: first-serve factor min 0.8 and max 0.9 with fastest-serve bounds 150 to 250 and
		// a 200 fastest serve give -0.1*50/100+0.9 = 0.85, an average near 170 before randomness.
		float averageFirstServePlayerFactor = (m_SpeedServeAverageFirstServeFactorMin - m_SpeedServeAverageFirstServeFactorMax) * 
												(m_FastestServePlayer - m_SpeedServeFastestServeMin) / 
												(m_SpeedServeFastestServeMax - m_SpeedServeFastestServeMin) + 
												m_SpeedServeAverageFirstServeFactorMax;
		
		float averageSecondServePlayerFactor = (m_SpeedServeAverageSecondServeFactorMin - m_SpeedServeAverageSecondServeFactorMax) * 
												(m_FastestServePlayer - m_SpeedServeFastestServeMin) / 
												(m_SpeedServeFastestServeMax - m_SpeedServeFastestServeMin) + 
												m_SpeedServeAverageSecondServeFactorMax;
		
		// Each of the four speeds takes a separate random draw within plus or minus
		// SpeedServeRandom percent.
		matchStats.averageFirstServePlayer = 	Mathf.RoundToInt(m_FastestServePlayer * averageFirstServePlayerFactor * 
												(1 + Random.Range(-m_SpeedServeRandom,m_SpeedServeRandom)/100.0f));
		
		matchStats.averageSecondServePlayer = 	Mathf.RoundToInt(m_FastestServePlayer * averageSecondServePlayerFactor * 
												(1 + Random.Range(-m_SpeedServeRandom,m_SpeedServeRandom)/100.0f));
		
		matchStats.fastestServeOpponent = Mathf.RoundToInt(m_FastestServeOpponent);
		
		float averageFirstServeOpponentFactor = (m_SpeedServeAverageFirstServeFactorMin - m_SpeedServeAverageFirstServeFactorMax) * 
												(m_FastestServeOpponent - m_SpeedServeFastestServeMin) /
												(m_SpeedServeFastestServeMax - m_SpeedServeFastestServeMin) + 
												m_SpeedServeAverageFirstServeFactorMax;
		
		float averageSecondServeOpponentFactor = (m_SpeedServeAverageSecondServeFactorMin - m_SpeedServeAverageSecondServeFactorMax) * 
												(m_FastestServeOpponent - m_SpeedServeFastestServeMin) / 
												(m_SpeedServeFastestServeMax - m_SpeedServeFastestServeMin) + 
												m_SpeedServeAverageSecondServeFactorMax;
		
		matchStats.averageFirstServeOpponent = 			Mathf.RoundToInt(m_FastestServeOpponent * averageFirstServeOpponentFactor * 
														(1 + Random.Range(-m_SpeedServeRandom,m_SpeedServeRandom)/100.0f) );
		
		matchStats.averageSecondServeOpponent = 		Mathf.RoundToInt(m_FastestServeOpponent * averageSecondServeOpponentFactor * 
														(1 + Random.Range(-m_SpeedServeRandom,m_SpeedServeRandom) / 100.0f));
	}
	
	
	/// <summary>
	/// Thin wrapper that passes the raw skill value and its type to PlayerContext.GetSkillValue
	/// with both remaining arguments null, and returns its result unchanged.
	/// </summary>
	private float FindSkillByIDPlayer(PlayerContext s, float value, SkillType skillType)
	{
		return s.GetSkillValue(value, skillType, null, null);
	}
	
	/// <summary>
	/// Linear scan for the first skill whose name equals the requested type. It returns -1 when
	/// none matches, and that -1 then enters the formulas as a skill value.
	/// </summary>
	private float FindSkillByID(Skills playerSkills, SkillType skillID)
	{
		for(int i=0; i < playerSkills.skills.Count; i++)
			if(playerSkills.skills[i].name == skillID)
				return playerSkills.skills[i].value;
		
		return -1;
	}
	
	/// <summary>
	/// Returns the first log entry that matches both the player index and the statistic type. When
	/// nothing matches it returns -1, which InitGameStats clamps to zero.
	/// </summary>
	private float GetMatchStatisticByID(MatchLog matchLog, PlayerStatistic.StatisticType statsID, int playerID)
	{
		for(int i=0;i<matchLog.playerStatistics.statistics.Count;i++)
		{
			if(matchLog.playerStatistics.statistics[i].playerIndex == playerID && matchLog.playerStatistics.statistics[i].type == statsID)
			{
				return matchLog.playerStatistics.statistics[i].value;
			}
		}
		
		return -1;
	}
}	
}
