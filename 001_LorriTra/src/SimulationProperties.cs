/*
 * Shared string and array constants for the tennis simulation: tags placed in each player's tag
 * set, context-tag arrays keyed by simulation step, prefixes for NumberTable report keys, event
 * type names and the skills tied to tennis level. The Step enum and StepToString name the phases
 * of a point. PointSimulator reads TAG_SERVER, TAG_CURRENT, TAG_OTHER, TAG_SERVICE_MODIFIER,
 * TAG_TRAINING_IMPACT_ONLY and CONTEXT_TAGS_SIMULATED_RALLY, and ServiceSimulator passes
 * CONTEXT_TAGS_SIMULATED_SERVE to each skill weight it computes.
 */
using LorriTra.DataModel;

namespace LorriTra
{
	public static class SimulationProperties
	{
	    #region Service Context Tags

	    /// <summary>
	    /// PointSimulator.SimulateRally checks each player's tag set for this value to label that
	    /// player's report entries OnServe or OnReturn.
	    /// </summary>
	    public const string TAG_SERVER = "Server";
	    public const string TAG_RECEIVER = "Receiver";
		/// <summary>
		/// Step names are also used as tag strings through ToString(), so renaming a member changes
		/// the tags built from it, such as the Rally tag on the service modifier created in
		/// PointSimulator.
		/// </summary>
		public enum Step
		{
			Serve,
			ServiceImpact,
			Rally
		};

        /// <summary>
        /// Returns text equal to each member's name: "ServiceImpact" directly, "Serve" and "Rally"
        /// through the report prefix constants.
        /// </summary>
        public static string StepToString(Step step)
		{
			switch(step)
			{
				case Step.ServiceImpact:
					return "ServiceImpact";
				// A value outside the enum falls through to the Serve case, so a cast integer such
				// as 7 yields "Serve".
				default:
				case Step.Serve:
					return REPORT_PREFIX_SERVE;
				case Step.Rally:
					return REPORT_PREFIX_RALLY;
			}
		}

		/// <summary>
		/// Built from Step.ToString(), these hold "Serve", "Rally", and "Rally" plus
		/// "ServiceImpact"; static readonly fixes only the array reference, so an element written
		/// by any code changes it for every reader.
		/// </summary>
		public static readonly string[] CONTEXT_TAGS_SIMULATED_SERVE = new string[] { Step.Serve.ToString() };
	    public static readonly string[] CONTEXT_TAGS_SIMULATED_RALLY = new string[] { Step.Rally.ToString() };
	    public static readonly string[] CONTEXT_TAGS_MATCH_STATES = new string[] { Step.Rally.ToString(), Step.ServiceImpact.ToString() };
	    /// <summary>
	    /// Same array instance as CONTEXT_TAGS_SIMULATED_RALLY, not a copy; it must stay below that
	    /// field because static initializers run in text order and it would otherwise read null.
	    /// </summary>
	    public static readonly string[] CONTEXT_TAGS_DISPLAYED_INC_TENNISLEVEL = CONTEXT_TAGS_SIMULATED_RALLY;
	    /// <summary>
	    /// CONTEXT_TAG_RALLYWEIGHTBURST is a const and is substituted at compile time, so using it
	    /// above its declaration is fine.
	    /// </summary>
	    public static readonly string[] CONTEXT_TAGS_DISPLAYED_EXC_TENNISLEVEL = new string[] { CONTEXT_TAG_RALLYWEIGHTBURST };

	    /// <summary>
	    /// CalculateContextualWeight puts Current into the tag set of the player whose weight is
	    /// being computed and Other into every other set, then removes both when done.
	    /// </summary>
	    public const string TAG_CURRENT = "Current";
	    public const string TAG_OTHER = "Other";

		// Skill impact on meta state of players
		public const string TAG_SERVICE_MODIFIER = "Service";
		public const string TAG_ENERGY_MODIFIER = "Energy";
	    /// <summary>
	    /// CalculateContextualWeight passes this as the only context tag when useContext is false,
	    /// in place of CONTEXT_TAGS_SIMULATED_RALLY.
	    /// </summary>
	    public const string TAG_TRAINING_IMPACT_ONLY = "TrainingImpactOnly";

		#endregion

		#region Tags for Debug Purposes

		// Point simulation report
		// NumberTable reportNode prefix, used to separate each service iteration
		public const string REPORT_PREFIX_SERVE = "Serve";
		/// <summary>
		/// PointSimulator pushes matching literal strings such as "Serve", "1stServeImpact" and
		/// "Rally1stServe" rather than these constants, so editing a value here does not change
		/// those report keys.
		/// </summary>
		public const string REPORT_PREFIX_1STSERVEIMPACT = "1stServeImpact";
		public const string REPORT_PREFIX_2NDSERVEIMPACT = "2ndServeImpact";
		public const string REPORT_PREFIX_RALLY_AFTER_1STSERVE = "Rally1stServe";
		public const string REPORT_PREFIX_RALLY_AFTER_2NDSERVE = "Rally2ndServe";
		public const string REPORT_PREFIX_RALLYCONTEXTUALWEIGHT = "ContextualWeight";
		public const string REPORT_PREFIX_ONSERVE = "OnServe";
		public const string REPORT_PREFIX_ONRETURN = "OnReturn";
		public const string REPORT_PREFIX_TLRULE_CONSTANT = "TLRuleConstant";
		public const string REPORT_PREFIX_RALLYRAWWEIGHT = "RawWeight";
		public const string REPORT_PREFIX_RALLYRANDOMWEIGHT = "RandomWeight";
		public const string REPORT_PREFIX_ACE = "Ace";
		public const string REPORT_PREFIX_DOUBLEFAULT = "DoubleFault";
		public const string REPORT_PREFIX_NORMAL = "Normal";
		public const string REPORT_PREFIX_FIRSTSERVE = "FirstServe";
		public const string REPORT_PREFIX_SECONDSERVE = "SecondServe";
		public const string REPORT_PREFIX_RALLY = "Rally";


		/// <summary>
		/// Same text as MODIFIERID_BEST_PLAYER_BONUS, so a lookup by either string matches the same
		/// key.
		/// </summary>
		public const string REPORT_PREFIX_BESTPLAYERBONUS = "BestPlayerBonus";

		public const string CONTEXT_TAG_RALLYWEIGHTBURST = "RallyWeightBurst";

		#endregion

		#region Winner and Loser tags

		public const string TAG_WINNER = "Winner";
		public const string TAG_LOSER = "Loser";

		#endregion

		#region Modifier IDs
		public const string MODIFIERID_BEST_PLAYER_BONUS = "BestPlayerBonus";
		public const string REPORT_PREFIX_BEST_PLAYER_INDEX = "BestPlayerIndex";
		#endregion

		/// <summary>
		/// Fifteen skill types; as with the tag arrays, only the reference is fixed and the entries
		/// can still be overwritten.
		/// </summary>
		public static readonly SkillType[] TennisLevelImpactSkills = new SkillType[] { SkillType.Endurance, SkillType.Technique, SkillType.Footwork, SkillType.Forehand, SkillType.Backhand, SkillType.Serve, SkillType.Explosiveness, SkillType.Return, SkillType.Momentum, SkillType.Power, SkillType.FightingSpirit, SkillType.Focus, SkillType.Speed, SkillType.PressureControl, SkillType.Volley };

		public const string EVENT_TYPE_ACE = "Ace";
	    public const string EVENT_TYPE_DOUBLEFAULT = "DoubleFault";

		public const string EVENT_TYPE_MATCHPOINT = "MatchPoint";
		public const string EVENT_TYPE_MATCHPOINT_DOUBLE = "DoubleMatchPoint";
		public const string EVENT_TYPE_MATCHPOINT_TRIPLE = "TripleMatchPoint";
		public const string EVENT_TYPE_MATCHPOINTWON = "MatchPointWon";
		public const string EVENT_TYPE_MATCHPOINTWON_DOUBLE = "DoubleMatchPointWon";
		public const string EVENT_TYPE_MATCHPOINTWON_TRIPLE = "TripleMatchPointWon";

		/// <summary>
		/// SetRulesSimulator.ApplySetRules flags a set point Double when the game gap is at least 2
		/// and Triple when it is at least 3, using PointLog flags of the same names.
		/// </summary>
		public const string EVENT_TYPE_SETPOINT = "SetPoint";
		public const string EVENT_TYPE_SETPOINT_DOUBLE = "DoubleSetPoint";
		public const string EVENT_TYPE_SETPOINT_TRIPLE = "TripleSetPoint";

		public const string EVENT_TYPE_SETPOINTWON = "SetPointWon";
		public const string EVENT_TYPE_SETPOINTWON_DOUBLE = "DoubleSetPointWon";
		public const string EVENT_TYPE_SETPOINTWON_TRIPLE = "TripleSetPointWon";

		public const string EVENT_TYPE_GAMEPOINT = "GamePoint";
		public const string EVENT_TYPE_GAMEPOINT_DOUBLE = "DoubleGamePoint";
		public const string EVENT_TYPE_GAMEPOINT_TRIPLE = "TripleGamePoint";

		public const string EVENT_TYPE_GAMEPOINTWON = "GamePointWon";
		public const string EVENT_TYPE_GAMEPOINTWON_DOUBLE = "DoubleGamePointWon";
		public const string EVENT_TYPE_GAMEPOINTWON_TRIPLE = "TripleGamePointWon";

		public const string EVENT_TYPE_BREAKPOINT = "BreakPoint";
		public const string EVENT_TYPE_BREAKPOINT_DOUBLE = "DoubleBreakPoint";
		public const string EVENT_TYPE_BREAKPOINT_TRIPLE = "TripleBreakPoint";

		public const string EVENT_TYPE_BREAKPOINTWON = "BreakPointWon";
		public const string EVENT_TYPE_BREAKPOINTWON_DOUBLE = "DoubleBreakPointWon";
		public const string EVENT_TYPE_BREAKPOINTWON_TRIPLE = "TripleBreakPointWon";

	    #region Skill State Modifier

		// Set of special states for skill condition that might non always be available
		// Negative states are generally specificly describing the state of a player in negative context
        public const string SpecialState_NegativeStates = "_NEGATIVE_STATES";
		// Positive states are generally specificly describing the state of a player in positive context
		public const string SpecialState_PositiveStates = "_POSITIVE_STATES";
		// If any state is allowed
		public const string SpecialState_AnyStates = "_ANY";
		#endregion
	}
}
