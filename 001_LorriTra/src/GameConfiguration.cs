/*
 * Gives the rest of the game static, global access to one registered IGameConfiguration. Register
 * stores the implementation, every property and Get method reads through it, and Unregister clears
 * it again. When nothing is registered, getters and lookup methods log a warning and return null,
 * or default for two members, so callers get a value back from this layer rather than an
 * exception. The Load methods hand AssetBundles to the implementation and the Add methods push
 * single definitions into it; both do nothing, without logging, when nothing is registered. The
 * order the code needs is therefore: Register first, then the Load and Add calls that fill the
 * configuration, then reads, with Unregister returning everything to the unavailable state.
 */
namespace LorriTra
{
	using UnityEngine;
	using LorriTra.DataModel;
	using LorriTra.Tennis;
	using static LorriTra.Tennis.EnergySimulator;
	using static LorriTra.Tennis.GameRulesSimulator;
	using static LorriTra.Tennis.GameEventSimulator;
	using LorriTra._Players;
	using LorriTra._GameConfiguration;
	
	/// <summary>
	/// Every member is static and works on the one instance property. Every caller in the process
	/// therefore sees the same configuration, and a new Register call changes what all getters
	/// return from the next call onward.
	/// </summary>
	public class GameConfiguration
	{
		/// <summary>
		/// Every member is static, so an object made with this constructor carries no state. It
		/// reaches the same shared configuration as the class name does, and constructing it
		/// registers nothing.
		/// </summary>
		public GameConfiguration()
		{
		}

		/// <summary>
		/// Null until Register stores an implementation, and null again after Unregister. The
		/// setter is private, so only Register and Unregister change it. Both of those are
		/// internal, so only code compiled into this assembly can swap the configuration. Code that
		/// reads this property directly, to reach members the facade does not wrap, must do its own
		/// null check.
		/// </summary>
		public static IGameConfiguration instance { get; private set; }

		/// <summary>
		/// Gives the same answer as the instance != null test used by the static methods further
		/// down. Startup code that may run before Register can test this once and take its own
		/// path, instead of collecting a logged warning and a null from each getter it touches.
		/// </summary>
		public static bool isAvailable
		{
			get { return instance != null; }
		}


		/// <summary>
		/// Every property getter in this class follows this shape. With a registered configuration,
		/// it returns that object's member as it is, with no copy and no validation; without one,
		/// it logs a warning and returns null. A null result can mean either that nothing is
		/// registered or that the registered configuration's own member is null, and only
		/// isAvailable tells the two apart.
		/// </summary>
		public static ContextualBehaviour[] contextualBehaviours
		{
			get
			{
				if (isAvailable)
				{
					return instance.contextualBehaviours; 
				}
				else
				{
					// This message text is the same in every property getter and does not name the
					// property. To find which read happened before registration, look at where the
					// warning was raised, not at its text.
					Debug.LogWarning("Access to unavailable service: ");
					// Returning null instead of throwing keeps this getter from failing. A caller
					// that dereferences the result without checking will throw
					// NullReferenceException at its own line instead, away from the warning that
					// explains it.
					return null;
				}
			}
		}
		
		/// <summary>
		/// Array-typed getters such as this one yield null, not an empty array, when nothing is
		/// registered. A foreach over the result throws unless the caller checks for null or tests
		/// isAvailable first.
		/// </summary>
		public static AIBehaviour[] aiBehaviours
		{
			get
			{
				if (isAvailable)
				{
					return instance.aiBehaviours; 
				}
				else
				{
					Debug.LogWarning("Access to unavailable service: ");
					return null;
				}
			}
		}
		
		/// <summary>
		/// The array reference handed back is whatever the implementation returns, and this getter
		/// makes no copy of its own. If the implementation returns the same array each time,
		/// changing elements through it changes what the next caller of this property sees.
		/// </summary>
		public static AIDeck[] aiDecks
		{
			get
			{
				if (isAvailable)
				{
					return instance.aiDecks; 
				}
				else
				{
					Debug.LogWarning("Access to unavailable service: ");
					return null;
				}
			}
		}
		
		/// <summary>
		/// Nothing is cached in this class. Each read goes to the current instance, so after a new
		/// Register the same property returns the new configuration's value.
		/// </summary>
		public static NPCDefinition[] startingPlayers
		{
			get
			{
				if (isAvailable)
				{
					return instance.startingPlayers; 
				}
				else
				{
					Debug.LogWarning("Access to unavailable service: ");
					return null;
				}
			}
		}
		
		public static SkillInterpolationObject skillInterpolation
		{
			get
			{
				if (isAvailable)
				{
					return instance.skillInterpolation; 
				}
				else
				{
					Debug.LogWarning("Access to unavailable service: ");
					return null;
				}
			}
		}
		
		public static PlayerProfileConfiguration playerProfileConfiguration
		{
			get
			{
				if (isAvailable)
				{
					return instance.playerProfileConfiguration; 
				}
				else
				{
					Debug.LogWarning("Access to unavailable service: ");
					return null;
				}
			}
		}
		
		/// <summary>
		/// This is one of two getters whose fallback is default(T) rather than a literal null. If
		/// TennisRules is a struct, the caller gets a zero-filled value that looks like real rules
		/// apart from the logged warning, so isAvailable is the dependable test. If it is a class,
		/// default is null and the behaviour matches the other getters.
		/// </summary>
		public static TennisRules tennisRules
		{
			get
			{
				if (isAvailable)
				{
					return instance.tennisRules; 
				}
				else
				{
					Debug.LogWarning("Access to unavailable service: ");
					return default(TennisRules);
				}
			}
		}
		
		public static PointSimulationConfiguration pointSimulationConfiguration
		{
			get
			{
				if (isAvailable)
				{
					return instance.pointSimulationConfiguration; 
				}
				else
				{
					Debug.LogWarning("Access to unavailable service: ");
					return null;
				}
			}
		}
		
		public static TimeSimulationConfiguration timeSimulationConfiguration
		{
			get
			{
				if (isAvailable)
				{
					return instance.timeSimulationConfiguration; 
				}
				else
				{
					Debug.LogWarning("Access to unavailable service: ");
					return null;
				}
			}
		}
		
		/// <summary>
		/// Uses the same default(T) fallback as tennisRules, so the same caution applies: with a
		/// value type, the result on failure has all-zero fields rather than being null.
		/// </summary>
		public static EventDefinitions gameEventDefinitions
		{
			get
			{
				if (isAvailable)
				{
					return instance.gameEventDefinitions; 
				}
				else
				{
					Debug.LogWarning("Access to unavailable service: ");
					return default(EventDefinitions);
				}
			}
		}
		
		public static GameSimulationConfiguration gameSimulationConfiguration
		{
			get
			{
				if (isAvailable)
				{
					return instance.gameSimulationConfiguration; 
				}
				else
				{
					Debug.LogWarning("Access to unavailable service: ");
					return null;
				}
			}
		}
		
		public static EnergySimulationConfiguration energyConfiguration
		{
			get
			{
				if (isAvailable)
				{
					return instance.energyConfiguration; 
				}
				else
				{
					Debug.LogWarning("Access to unavailable service: ");
					return null;
				}
			}
		}
		
		/// <summary>
		/// Despite the name, this returns an array of RankingSimulationConfiguration.Step entries,
		/// not one configuration object. Callers walk it as a list and must handle null when
		/// nothing is registered.
		/// </summary>
		public static RankingSimulationConfiguration.Step[] rankingSimulationConfiguration
		{
			get
			{
				if (isAvailable)
				{
					return instance.rankingSimulationConfiguration; 
				}
				else
				{
					Debug.LogWarning("Access to unavailable service: ");
					return null;
				}
			}
		}
		
		/// <summary>
		/// Typed RankingConfiguration and read separately from rankingGeneralConfiguration and
		/// rankingCorrectionConfigurationDefinitions below. Each of the three is its own member on
		/// the implementation, and any of them can be null independently.
		/// </summary>
		public static RankingConfiguration rankingPointsConfiguration
		{
			get
			{
				if (isAvailable)
				{
					return instance.rankingPointsConfiguration; 
				}
				else
				{
					Debug.LogWarning("Access to unavailable service: ");
					return null;
				}
			}
		}
		
		public static RankingGeneralConfiguration rankingGeneralConfiguration
		{
			get
			{
				if (isAvailable)
				{
					return instance.rankingGeneralConfiguration; 
				}
				else
				{
					Debug.LogWarning("Access to unavailable service: ");
					return null;
				}
			}
		}
		
		public static RankingCorrectionConfiguration[] rankingCorrectionConfigurationDefinitions
		{
			get
			{
				if (isAvailable)
				{
					return instance.rankingCorrectionConfigurationDefinitions; 
				}
				else
				{
					Debug.LogWarning("Access to unavailable service: ");
					return null;
				}
			}
		}
		
		public static NPCConfigurationObject npcConfiguration
		{
			get
			{
				if (isAvailable)
				{
					return instance.npcConfiguration; 
				}
				else
				{
					Debug.LogWarning("Access to unavailable service: ");
					return null;
				}
			}
		}
		
		public static EventDecisions pointWonDecisionConfiguration
		{
			get
			{
				if (isAvailable)
				{
					return instance.pointWonDecisionConfiguration; 
				}
				else
				{
					Debug.LogWarning("Access to unavailable service: ");
					return null;
				}
			}
		}
		
		public static EnergyRecoveryConfiguration energyRecoveryConfiguration
		{
			get
			{
				if (isAvailable)
				{
					return instance.energyRecoveryConfiguration; 
				}
				else
				{
					Debug.LogWarning("Access to unavailable service: ");
					return null;
				}
			}
		}
		
		/// <summary>
		/// Exposes the whole country array. GetCountry(key) and GetCountryOfCity further down ask
		/// the same registered instance for a single entry, so both views come from one source.
		/// </summary>
		public static CountryDefinition[] countryDefinitions
		{
			get
			{
				if (isAvailable)
				{
					return instance.countryDefinitions; 
				}
				else
				{
					Debug.LogWarning("Access to unavailable service: ");
					return null;
				}
			}
		}
		
		public static TournamentFirstSeasonPreviousWinner[] firstSeasonPreviousWinners
		{
			get
			{
				if (isAvailable)
				{
					return instance.firstSeasonPreviousWinners; 
				}
				else
				{
					Debug.LogWarning("Access to unavailable service: ");
					return null;
				}
			}
		}
		
		public static StaffClass[] staffClasses
		{
			get
			{
				if (isAvailable)
				{
					return instance.staffClasses; 
				}
				else
				{
					Debug.LogWarning("Access to unavailable service: ");
					return null;
				}
			}
		}
		
		public static TrainingClass[] trainingClasses
		{
			get
			{
				if (isAvailable)
				{
					return instance.trainingClasses; 
				}
				else
				{
					Debug.LogWarning("Access to unavailable service: ");
					return null;
				}
			}
		}
		
		public static MatchMentalSkillLevel[] mentalSkillLevels
		{
			get
			{
				if (isAvailable)
				{
					return instance.mentalSkillLevels; 
				}
				else
				{
					Debug.LogWarning("Access to unavailable service: ");
					return null;
				}
			}
		}
		
		public static MatchTacticCardClass[] matchTacticCardClasses
		{
			get
			{
				if (isAvailable)
				{
					return instance.matchTacticCardClasses; 
				}
				else
				{
					Debug.LogWarning("Access to unavailable service: ");
					return null;
				}
			}
		}
		
		public static MatchTacticCardDeckConfigurationObject tacticCardDeckConfiguration
		{
			get
			{
				if (isAvailable)
				{
					return instance.tacticCardDeckConfiguration; 
				}
				else
				{
					Debug.LogWarning("Access to unavailable service: ");
					return null;
				}
			}
		}
		
		public static MatchSimulationDifficultyConfigurationObject matchSimulationDifficultyConfiguration
		{
			get
			{
				if (isAvailable)
				{
					return instance.matchSimulationDifficultyConfiguration; 
				}
				else
				{
					Debug.LogWarning("Access to unavailable service: ");
					return null;
				}
			}
		}
		
		public static MatchTacticCardSkinsObject matchTacticCardSkin
		{
			get
			{
				if (isAvailable)
				{
					return instance.matchTacticCardSkin; 
				}
				else
				{
					Debug.LogWarning("Access to unavailable service: ");
					return null;
				}
			}
		}
		
		public static MatchGameplayConfigurationObject matchGameplayConfigurationObject
		{
			get
			{
				if (isAvailable)
				{
					return instance.matchGameplayConfigurationObject; 
				}
				else
				{
					Debug.LogWarning("Access to unavailable service: ");
					return null;
				}
			}
		}
		
		/// <summary>
		/// Returns the builder held by the configuration, not a player built from it. This getter
		/// neither creates a fresh builder nor resets one, so any state a caller leaves on the
		/// returned builder stays on it if the implementation hands back the same object.
		/// </summary>
		public static GameStateGenerator.Builder.PlayerBuilder initialPlayerBuilder
		{
			get
			{
				if (isAvailable)
				{
					return instance.initialPlayerBuilder; 
				}
				else
				{
					Debug.LogWarning("Access to unavailable service: ");
					return null;
				}
			}
		}
		
		public static EconomicsConfigurationObject economicsConfigurationObject
		{
			get
			{
				if (isAvailable)
				{
					return instance.economicsConfigurationObject; 
				}
				else
				{
					Debug.LogWarning("Access to unavailable service: ");
					return null;
				}
			}
		}

		public static MatchTacticCardClassObject matchTacticCardClassObject
		{
			get
			{
				if (isAvailable)
				{
					return instance.matchTacticCardClassObject; 
				}
				else
				{
					Debug.LogWarning("Access to unavailable service: ");
					return null;
				}
			}
		}
		
		/// <summary>
		/// The name is singular but the value is an array of ConfigurationVersion entries, and it
		/// is null when nothing is registered.
		/// </summary>
		public static ConfigurationVersion[] configurationVersion
		{
			get
			{
				if (isAvailable)
				{
					return instance.configurationVersion; 
				}
				else
				{
					Debug.LogWarning("Access to unavailable service: ");
					return null;
				}
			}
		}
		
		public static LocalPushNotificationDefinition[] localPushNotificationDefinitions
		{
			get
			{
				if (isAvailable)
				{
					return instance.localPushNotificationDefinitions; 
				}
				else
				{
					Debug.LogWarning("Access to unavailable service: ");
					return null;
				}
			}
		}
		
		public static PushNotifReminderLoop[] pushNotifReminderLoops
		{
			get
			{
				if (isAvailable)
				{
					return instance.pushNotifReminderLoops; 
				}
				else
				{
					Debug.LogWarning("Access to unavailable service: ");
					return null;
				}
			}
		}
		
		public static LocalPushNotification[] localPushNotifications
		{
			get
			{
				if (isAvailable)
				{
					return instance.localPushNotifications; 
				}
				else
				{
					Debug.LogWarning("Access to unavailable service: ");
					return null;
				}
			}
		}
		
		public static AuthorizeLocalPushNotificationSpam[] authorizeLocalPushNotificationSpam
		{
			get
			{
				if (isAvailable)
				{
					return instance.authorizeLocalPushNotificationSpam; 
				}
				else
				{
					Debug.LogWarning("Access to unavailable service: ");
					return null;
				}
			}
		}
		
		public static EnergyThreshold[] energyThresholds
		{
			get
			{
				if (isAvailable)
				{
					return instance.energyThresholds; 
				}
				else
				{
					Debug.LogWarning("Access to unavailable service: ");
					return null;
				}
			}
		}
		
		public static OpponentEnergyRange[] opponentEnergyRanges
		{
			get
			{
				if (isAvailable)
				{
					return instance.opponentEnergyRanges; 
				}
				else
				{
					Debug.LogWarning("Access to unavailable service: ");
					return null;
				}
			}
		}
		
		public static BankPurchasesDefinition[] bankPurchases
		{
			get
			{
				if (isAvailable)
				{
					return instance.bankPurchases; 
				}
				else
				{
					Debug.LogWarning("Access to unavailable service: ");
					return null;
				}
			}
		}
		
		public static EnergyPopupLayout[] energyPopupLayouts
		{
			get
			{
				if (isAvailable)
				{
					return instance.energyPopupLayouts; 
				}
				else
				{
					Debug.LogWarning("Access to unavailable service: ");
					return null;
				}
			}
		}
		
		public static BankCategoryOrderDefinition[] bankCategoryOrder
		{
			get
			{
				if (isAvailable)
				{
					return instance.bankCategoryOrder; 
				}
				else
				{
					Debug.LogWarning("Access to unavailable service: ");
					return null;
				}
			}
		}
		
		public static EnergyEconomics[] energyEconomics
		{
			get
			{
				if (isAvailable)
				{
					return instance.energyEconomics; 
				}
				else
				{
					Debug.LogWarning("Access to unavailable service: ");
					return null;
				}
			}
		}
		
		public static LoadingQuote[] loadingQuotes
		{
			get
			{
				if (isAvailable)
				{
					return instance.loadingQuotes; 
				}
				else
				{
					Debug.LogWarning("Access to unavailable service: ");
					return null;
				}
			}
		}
		
		/// <summary>
		/// Also an array despite its singular name. Picking one opponent from it is left to the
		/// caller, which must handle null first.
		/// </summary>
		public static FirstOpponent[] firstOpponent
		{
			get
			{
				if (isAvailable)
				{
					return instance.firstOpponent; 
				}
				else
				{
					Debug.LogWarning("Access to unavailable service: ");
					return null;
				}
			}
		}
		
		public static LocalPopupNotification[] localPopupNotification
		{
			get
			{
				if (isAvailable)
				{
					return instance.localPopupNotification; 
				}
				else
				{
					Debug.LogWarning("Access to unavailable service: ");
					return null;
				}
			}
		}
		
		public static TacticCardClassAudio[] tacticsAudio
		{
			get
			{
				if (isAvailable)
				{
					return instance.tacticsAudio; 
				}
				else
				{
					Debug.LogWarning("Access to unavailable service: ");
					return null;
				}
			}
		}
		
		public static MatchStatSerializeObject matchStatsObject
		{
			get
			{
				if (isAvailable)
				{
					return instance.matchStatsObject; 
				}
				else
				{
					Debug.LogWarning("Access to unavailable service: ");
					return null;
				}
			}
		}
		
		public static GrindingOpponentsRandomDefinition[] grindingOpponentsRandom
		{
			get
			{
				if (isAvailable)
				{
					return instance.grindingOpponentsRandom; 
				}
				else
				{
					Debug.LogWarning("Access to unavailable service: ");
					return null;
				}
			}
		}
		
		public static GrindingEnergyUsageDefinition[] grindingEnergyUsage
		{
			get
			{
				if (isAvailable)
				{
					return instance.grindingEnergyUsage; 
				}
				else
				{
					Debug.LogWarning("Access to unavailable service: ");
					return null;
				}
			}
		}
		
		public static AppRatingObject appRatingObject
		{
			get
			{
				if (isAvailable)
				{
					return instance.appRatingObject; 
				}
				else
				{
					Debug.LogWarning("Access to unavailable service: ");
					return null;
				}
			}
		}
		
		public static SectionUnlockPlaythroughObject sectionUnlockPlaythrough
		{
			get
			{
				if (isAvailable)
				{
					return instance.sectionUnlockPlaythrough; 
				}
				else
				{
					Debug.LogWarning("Access to unavailable service: ");
					return null;
				}
			}
		}
		
		/// <summary>
		/// Qualified with global:: so the type resolves from the global namespace, not from any
		/// LorriTra namespace imported above.
		/// </summary>
		public static global::BetaOnOffObject betaOnOffObject
		{
			get
			{
				if (isAvailable)
				{
					return instance.betaOnOffObject; 
				}
				else
				{
					Debug.LogWarning("Access to unavailable service: ");
					return null;
				}
			}
		}
		
		public static EmojiObject emojiObject
		{
			get
			{
				if (isAvailable)
				{
					return instance.emojiObject; 
				}
				else
				{
					Debug.LogWarning("Access to unavailable service: ");
					return null;
				}
			}
		}
		
		public static AutoBalancingAITennisLevelObject autoBalancingAITennisLevelObject
		{
			get
			{
				if (isAvailable)
				{
					return instance.autoBalancingAITennisLevelObject; 
				}
				else
				{
					Debug.LogWarning("Access to unavailable service: ");
					return null;
				}
			}
		}

		public static DailyRewardsClassObject dailyRewardsObject
		{
			get
			{
				if (isAvailable)
				{
					return instance.dailyRewardsObject; 
				}
				else
				{
					Debug.LogWarning("Access to unavailable service: ");
					return null;
				}
			}
		}
		
		public static TwisterObject twisterObject
		{
			get
			{
				if (isAvailable)
				{
					return instance.twisterObject; 
				}
				else
				{
					Debug.LogWarning("Access to unavailable service: ");
					return null;
				}
			}
		}
		
		public static PlayerPortraitObject playerPortraitObject
		{
			get
			{
				if (isAvailable)
				{
					return instance.playerPortraitObject; 
				}
				else
				{
					Debug.LogWarning("Access to unavailable service: ");
					return null;
				}
			}
		}
		
		public static PlayerPortraitNotificationObject playerPortraitNotificationObject
		{
			get
			{
				if (isAvailable)
				{
					return instance.playerPortraitNotificationObject; 
				}
				else
				{
					Debug.LogWarning("Access to unavailable service: ");
					return null;
				}
			}
		}
		
		public static PlayerPortraitButtonObject playerPortraitButtonObject
		{
			get
			{
				if (isAvailable)
				{
					return instance.playerPortraitButtonObject; 
				}
				else
				{
					Debug.LogWarning("Access to unavailable service: ");
					return null;
				}
			}
		}
		
		public static PlayerPortraitSlotInformationsObject playerPortraitSlotInformationsObject
		{
			get
			{
				if (isAvailable)
				{
					return instance.playerPortraitSlotInformationsObject; 
				}
				else
				{
					Debug.LogWarning("Access to unavailable service: ");
					return null;
				}
			}
		}
		
		public static AudioConfigurationObject audioConfObj
		{
			get
			{
				if (isAvailable)
				{
					return instance.audioConfObj; 
				}
				else
				{
					Debug.LogWarning("Access to unavailable service: ");
					return null;
				}
			}
		}

		public static GrindingTacticsObject grindingTactics
		{
			get
			{
				if (isAvailable)
				{
					return instance.grindingTactics; 
				}
				else
				{
					Debug.LogWarning("Access to unavailable service: ");
					return null;
				}
			}
		}
		
		public static SocialConfigurationObject socialConfigurationObject
		{
			get
			{
				if (isAvailable)
				{
					return instance.socialConfigurationObject; 
				}
				else
				{
					Debug.LogWarning("Access to unavailable service: ");
					return null;
				}
			}
		}
		
		public static SocialRewardsObject socialRewardsObject
		{
			get
			{
				if (isAvailable)
				{
					return instance.socialRewardsObject; 
				}
				else
				{
					Debug.LogWarning("Access to unavailable service: ");
					return null;
				}
			}
		}
		
		public static EnergyPerRankObject energyPerRankObject
		{
			get
			{
				if (isAvailable)
				{
					return instance.energyPerRankObject; 
				}
				else
				{
					Debug.LogWarning("Access to unavailable service: ");
					return null;
				}
			}
		}
		
		public static AdRewardedVideoObject adRewardedVideoObject
		{
			get
			{
				if (isAvailable)
				{
					return instance.adRewardedVideoObject; 
				}
				else
				{
					Debug.LogWarning("Access to unavailable service: ");
					return null;
				}
			}
		}
		
		public static SpecialOfferObject specialOfferObject
		{
			get
			{
				if (isAvailable)
				{
					return instance.specialOfferObject; 
				}
				else
				{
					Debug.LogWarning("Access to unavailable service: ");
					return null;
				}
			}
		}

		public static TacticsCraftingDefinition[] tacticsCraftingDefinitions
		{
			get
			{
				if (isAvailable)
				{
					return instance.tacticsCraftingDefinitions; 
				}
				else
				{
					Debug.LogWarning("Access to unavailable service: ");
					return null;
				}
			}
		}

		public static ReminderConditionObject reminderConditionObject
		{
			get
			{
				if (isAvailable)
				{
					return instance.reminderConditionObject; 
				}
				else
				{
					Debug.LogWarning("Access to unavailable service: ");
					return null;
				}
			}
		}

		public static MatchFactsFactorsObject matchFactsFactors
		{
			get
			{
				if (isAvailable)
				{
					return instance.matchFactsFactors; 
				}
				else
				{
					Debug.LogWarning("Access to unavailable service: ");
					return null;
				}
			}
		}
		
		public static PlayerProfileParametersObject playerProfileParametersObject
		{
			get
			{
				if (isAvailable)
				{
					return instance.playerProfileParametersObject; 
				}
				else
				{
					Debug.LogWarning("Access to unavailable service: ");
					return null;
				}
			}
		}
		
		public static TournamentBracketGUIParametersObject tournamentBracketGUIParametersObject
		{
			get
			{
				if (isAvailable)
				{
					return instance.tournamentBracketGUIParametersObject; 
				}
				else
				{
					Debug.LogWarning("Access to unavailable service: ");
					return null;
				}
			}
		}
		
		public static EndOfCareerParametersObject endOfCareerParameters
		{
			get
			{
				if (isAvailable)
				{
					return instance.endOfCareerParameters; 
				}
				else
				{
					Debug.LogWarning("Access to unavailable service: ");
					return null;
				}
			}
		}
		
		public static ShareImageObject shareImageObject
		{
			get
			{
				if (isAvailable)
				{
					return instance.shareImageObject; 
				}
				else
				{
					Debug.LogWarning("Access to unavailable service: ");
					return null;
				}
			}
		}
		
		public static TrainingLimitsObject trainingLimitsObject
		{
			get
			{
				if (isAvailable)
				{
					return instance.trainingLimitsObject; 
				}
				else
				{
					Debug.LogWarning("Access to unavailable service: ");
					return null;
				}
			}
		}
		
		public static TrainingDisplayDecimalsObject trainingDisplayDecimalsObject
		{
			get
			{
				if (isAvailable)
				{
					return instance.trainingDisplayDecimalsObject; 
				}
				else
				{
					Debug.LogWarning("Access to unavailable service: ");
					return null;
				}
			}
		}

		public static SettingsConfigObject settingsConfigObject
		{
			get
			{
				if (isAvailable)
				{
					return instance.settingsConfigObject; 
				}
				else
				{
					Debug.LogWarning("Access to unavailable service: ");
					return null;
				}
			}
		}
		
		public static FacebookLikePopupObject facebookLikePopupObject
		{
			get
			{
				if (isAvailable)
				{
					return instance.facebookLikePopupObject; 
				}
				else
				{
					Debug.LogWarning("Access to unavailable service: ");
					return null;
				}
			}
		}
		
		public static BaseFUOIPopupProbabilitiesObject baseFUOIPopupProbabilitiesObject
		{
			get
			{
				if (isAvailable)
				{
					return instance.baseFUOIPopupProbabilitiesObject; 
				}
				else
				{
					Debug.LogWarning("Access to unavailable service: ");
					return null;
				}
			}
		}
		
		public static FUOILayoutObject fuoiLayoutObject
		{
			get
			{
				if (isAvailable)
				{
					return instance.fuoiLayoutObject; 
				}
				else
				{
					Debug.LogWarning("Access to unavailable service: ");
					return null;
				}
			}
		}
		
		public static AdsUnitObject adsUnitObject
		{
			get
			{
				if (isAvailable)
				{
					return instance.adsUnitObject; 
				}
				else
				{
					Debug.LogWarning("Access to unavailable service: ");
					return null;
				}
			}
		}

		public static MatchSimulationSpeedChoiceObject matchSimulationSpeedChoiceObject
		{
			get
			{
				if (isAvailable)
				{
					return instance.matchSimulationSpeedChoiceObject; 
				}
				else
				{
					Debug.LogWarning("Access to unavailable service: ");
					return null;
				}
			}
		}
		
		public static SettingsSendSaveConfigObject settingsSendSaveConfigObject
		{
			get
			{
				if (isAvailable)
				{
					return instance.settingsSendSaveConfigObject; 
				}
				else
				{
					Debug.LogWarning("Access to unavailable service: ");
					return null;
				}
			}
		}
		
		public static CommunityGiftObject communityGiftObject
		{
			get
			{
				if (isAvailable)
				{
					return instance.communityGiftObject; 
				}
				else
				{
					Debug.LogWarning("Access to unavailable service: ");
					return null;
				}
			}
		}
		
		public static SocialFriendsLimitationObject socialFriendsLimitationObject
		{
			get
			{
				if (isAvailable)
				{
					return instance.socialFriendsLimitationObject; 
				}
				else
				{
					Debug.LogWarning("Access to unavailable service: ");
					return null;
				}
			}
		}
		
		public static CodeContentObject codeContentObject
		{
			get
			{
				if (isAvailable)
				{
					return instance.codeContentObject; 
				}
				else
				{
					Debug.LogWarning("Access to unavailable service: ");
					return null;
				}
			}
		}
		
		public static global::CodeConfigurationObject codeConfigurationObject
		{
			get
			{
				if (isAvailable)
				{
					return instance.codeConfigurationObject; 
				}
				else
				{
					Debug.LogWarning("Access to unavailable service: ");
					return null;
				}
			}
		}
		
		/// <summary>
		/// The property shares its name with its type. The global:: prefix makes the declared
		/// return type the class in the global namespace.
		/// </summary>
		public static global::NPCResultsEstimObject NPCResultsEstimObject
		{
			get
			{
				if (isAvailable)
				{
					return instance.NPCResultsEstimObject; 
				}
				else
				{
					Debug.LogWarning("Access to unavailable service: ");
					return null;
				}
			}
		}
		
		public static SpecialOfferLayoutObject specialOfferLayoutObject
		{
			get
			{
				if (isAvailable)
				{
					return instance.specialOfferLayoutObject; 
				}
				else
				{
					Debug.LogWarning("Access to unavailable service: ");
					return null;
				}
			}
		}
		
		public static RankTopSeedPointsObject rankTopSeedPointsObject
		{
			get
			{
				if (isAvailable)
				{
					return instance.rankTopSeedPointsObject; 
				}
				else
				{
					Debug.LogWarning("Access to unavailable service: ");
					return null;
				}
			}
		}
		
		public static InGameNotificationConfigurationObject inGameNotificationConfigurationObject
		{
			get
			{
				if (isAvailable)
				{
					return instance.inGameNotificationConfigurationObject; 
				}
				else
				{
					Debug.LogWarning("Access to unavailable service: ");
					return null;
				}
			}
		}
		
		public static PushNotifDelayObject pushNotifDelayObject
		{
			get
			{
				if (isAvailable)
				{
					return instance.pushNotifDelayObject; 
				}
				else
				{
					Debug.LogWarning("Access to unavailable service: ");
					return null;
				}
			}
		}
		
		public static BackupSaveObject backupSaveObject
		{
			get
			{
				if (isAvailable)
				{
					return instance.backupSaveObject; 
				}
				else
				{
					Debug.LogWarning("Access to unavailable service: ");
					return null;
				}
			}
		}
		
		public static BankExtraItemInformations bankExtraItemInformations
		{
			get
			{
				if (isAvailable)
				{
					return instance.bankExtraItemInformations; 
				}
				else
				{
					Debug.LogWarning("Access to unavailable service: ");
					return null;
				}
			}
		}
		
		public static StaffClassLocalizedObject staffClassLocalizedObject
		{
			get
			{
				if (isAvailable)
				{
					return instance.staffClassLocalizedObject; 
				}
				else
				{
					Debug.LogWarning("Access to unavailable service: ");
					return null;
				}
			}
		}
		
		public static TournamentCategorySpecificRulesObject tournamentCategorySpecificRulesObject
		{
			get
			{
				if (isAvailable)
				{
					return instance.tournamentCategorySpecificRulesObject; 
				}
				else
				{
					Debug.LogWarning("Access to unavailable service: ");
					return null;
				}
			}
		}
		
		public static SaveParametersObject saveParametersObject
		{
			get
			{
				if (isAvailable)
				{
					return instance.saveParametersObject; 
				}
				else
				{
					Debug.LogWarning("Access to unavailable service: ");
					return null;
				}
			}
		}
		
		public static GroupNamesConfigurationObject groupNamesConfigurationObject
		{
			get
			{
				if (isAvailable)
				{
					return instance.groupNamesConfigurationObject; 
				}
				else
				{
					Debug.LogWarning("Access to unavailable service: ");
					return null;
				}
			}
		}
		
		public static TopSeedAchievementObject topSeedAchievementObject
		{
			get
			{
				if (isAvailable)
				{
					return instance.topSeedAchievementObject; 
				}
				else
				{
					Debug.LogWarning("Access to unavailable service: ");
					return null;
				}
			}
		}
		
		public static AchievementInformationsObject achievementInformationsObject
		{
			get
			{
				if (isAvailable)
				{
					return instance.achievementInformationsObject; 
				}
				else
				{
					Debug.LogWarning("Access to unavailable service: ");
					return null;
				}
			}
		}
		
		public static ChestInBankObject chestInBankObject
		{
			get
			{
				if (isAvailable)
				{
					return instance.chestInBankObject; 
				}
				else
				{
					Debug.LogWarning("Access to unavailable service: ");
					return null;
				}
			}
		}
		
		public static ChestPerPurchaseAndRankObject chestPerPurchaseAndRankObject
		{
			get
			{
				if (isAvailable)
				{
					return instance.chestPerPurchaseAndRankObject; 
				}
				else
				{
					Debug.LogWarning("Access to unavailable service: ");
					return null;
				}
			}
		}
		
		public static ChestInBankPremiumCampaignObject chestInBankPremiumCampaignObject
		{
			get
			{
				if (isAvailable)
				{
					return instance.chestInBankPremiumCampaignObject; 
				}
				else
				{
					Debug.LogWarning("Access to unavailable service: ");
					return null;
				}
			}
		}
		
		public static ChestRemainingScoreObject chestRemainingScoreObject
		{
			get
			{
				if (isAvailable)
				{
					return instance.chestRemainingScoreObject; 
				}
				else
				{
					Debug.LogWarning("Access to unavailable service: ");
					return null;
				}
			}
		}
		
		public static InGameEventConfigurationObject inGameEventConfigurationObject
		{
			get
			{
				if (isAvailable)
				{
					return instance.inGameEventConfigurationObject; 
				}
				else
				{
					Debug.LogWarning("Access to unavailable service: ");
					return null;
				}
			}
		}
		
		public static InGameEventLayoutConfigurationObject inGameEventLayoutConfigurationObject
		{
			get
			{
				if (isAvailable)
				{
					return instance.inGameEventLayoutConfigurationObject; 
				}
				else
				{
					Debug.LogWarning("Access to unavailable service: ");
					return null;
				}
			}
		}
		
		public static InGameEventTextConfigurationObject inGameEventTextConfigurationObject
		{
			get
			{
				if (isAvailable)
				{
					return instance.inGameEventTextConfigurationObject; 
				}
				else
				{
					Debug.LogWarning("Access to unavailable service: ");
					return null;
				}
			}
		}
		
		public static InGameEventContentConfigurationObject inGameEventContentConfigurationObject
		{
			get
			{
				if (isAvailable)
				{
					return instance.inGameEventContentConfigurationObject; 
				}
				else
				{
					Debug.LogWarning("Access to unavailable service: ");
					return null;
				}
			}
		}
		
		public static LootPiecesConfigurationObject lootPiecesConfigurationObject
		{
			get
			{
				if (isAvailable)
				{
					return instance.lootPiecesConfigurationObject; 
				}
				else
				{
					Debug.LogWarning("Access to unavailable service: ");
					return null;
				}
			}
		}
		
		public static InGameEventsChestsObject inGameEventsChestsObject
		{
			get
			{
				if (isAvailable)
				{
					return instance.inGameEventsChestsObject; 
				}
				else
				{
					Debug.LogWarning("Access to unavailable service: ");
					return null;
				}
			}
		}
		
		public static InGameEventReputationConfigurationObject inGameEventReputationConfigurationObject
		{
			get
			{
				if (isAvailable)
				{
					return instance.inGameEventReputationConfigurationObject; 
				}
				else
				{
					Debug.LogWarning("Access to unavailable service: ");
					return null;
				}
			}
		}
		
		public static InGameEventCurrencyConfigurationObject inGameEventCurrencyConfigurationObject
		{
			get
			{
				if (isAvailable)
				{
					return instance.inGameEventCurrencyConfigurationObject; 
				}
				else
				{
					Debug.LogWarning("Access to unavailable service: ");
					return null;
				}
			}
		}
		
		public static NPCEventPortraitObject NPCEventPortraitObject
		{
			get
			{
				if (isAvailable)
				{
					return instance.NPCEventPortraitObject; 
				}
				else
				{
					Debug.LogWarning("Access to unavailable service: ");
					return null;
				}
			}
		}
		
		public static NPCEventObject NPCEventObject
		{
			get
			{
				if (isAvailable)
				{
					return instance.NPCEventObject; 
				}
				else
				{
					Debug.LogWarning("Access to unavailable service: ");
					return null;
				}
			}
		}
		
		public static NPCEventTennisLevelObject NPCEventTennisLevelObject
		{
			get
			{
				if (isAvailable)
				{
					return instance.NPCEventTennisLevelObject; 
				}
				else
				{
					Debug.LogWarning("Access to unavailable service: ");
					return null;
				}
			}
		}
		
		public static TournamentDefinitionObject EventTournamentsDefinitionsObject
		{
			get
			{
				if (isAvailable)
				{
					return instance.EventTournamentsDefinitionsObject; 
				}
				else
				{
					Debug.LogWarning("Access to unavailable service: ");
					return null;
				}
			}
		}
		
		public static DuplicateTacticSellingObject DuplicateTacticSellingObject
		{
			get
			{
				if (isAvailable)
				{
					return instance.DuplicateTacticSellingObject; 
				}
				else
				{
					Debug.LogWarning("Access to unavailable service: ");
					return null;
				}
			}
		}

		public static DynamicDifficultyParticipantDistributionObject dynamicDifficultyParticipantDistributionObject
		{
			get
			{
				if (isAvailable)
				{
					return instance.dynamicDifficultyParticipantDistributionObject; 
				}
				else
				{
					Debug.LogWarning("Access to unavailable service: ");
					return null;
				}
			}
		}

		public static MultipleTacticsSellingObject multipleTacticSelling
		{
			get
			{
				if (isAvailable)
				{
					return instance.multipleTacticSelling; 
				}
				else
				{
					Debug.LogWarning("Access to unavailable service: ");
					return null;
				}
			}
		}

		public static OfferwallCampaignObject offerwallCampaignObject
		{
			get
			{
				if (isAvailable)
				{
					return instance.offerwallCampaignObject; 
				}
				else
				{
					Debug.LogWarning("Access to unavailable service: ");
					return null;
				}
			}
		}
		
		public static TacticFinalSetObject TacticFinalSetObject
		{
			get
			{
				if (isAvailable)
				{
					return instance.TacticFinalSetObject; 
				}
				else
				{
					Debug.LogWarning("Access to unavailable service: ");
					return null;
				}
			}
		}
		
		public static ToolsConfigObject ToolsConfigObject
		{
			get
			{
				if (isAvailable)
				{
					return instance.ToolsConfigObject; 
				}
				else
				{
					Debug.LogWarning("Access to unavailable service: ");
					return null;
				}
			}
		}
		
		public static FTUEMatchScriptObject FTUEMatchScriptObject
		{
			get
			{
				if (isAvailable)
				{
					return instance.FTUEMatchScriptObject; 
				}
				else
				{
					Debug.LogWarning("Access to unavailable service: ");
					return null;
				}
			}
		}
		
		public static RecommendationEligibilityTacticsObject RecommendationEligibilityTacticsObject
		{
			get
			{
				if (isAvailable)
				{
					return instance.RecommendationEligibilityTacticsObject; 
				}
				else
				{
					Debug.LogWarning("Access to unavailable service: ");
					return null;
				}
			}
		}
		
		public static RecommendationEligibilityScoreObject RecommendationEligibilityScoreObject
		{
			get
			{
				if (isAvailable)
				{
					return instance.RecommendationEligibilityScoreObject; 
				}
				else
				{
					Debug.LogWarning("Access to unavailable service: ");
					return null;
				}
			}
		}
		
		public static RecommendationEligibilityDisplayParamsObject RecommendationEligibilityDisplayParamsObject
		{
			get
			{
				if (isAvailable)
				{
					return instance.RecommendationEligibilityDisplayParamsObject; 
				}
				else
				{
					Debug.LogWarning("Access to unavailable service: ");
					return null;
				}
			}
		}
		
		public static DiscountHCObject DiscountHCObject
		{
			get
			{
				if (isAvailable)
				{
					return instance.DiscountHCObject; 
				}
				else
				{
					Debug.LogWarning("Access to unavailable service: ");
					return null;
				}
			}
		}

		public static GDPRPopupsObject GDPRPopupsObject
		{
			get
			{
				if (isAvailable)
				{
					return instance.GDPRPopupsObject; 
				}
				else
				{
					Debug.LogWarning("Access to unavailable service: ");
					return null;
				}
			}
		}
		
		public static SettingsBlocksMailingListObject SettingsBlocksMailingListObject
		{
			get
			{
				if (isAvailable)
				{
					return instance.SettingsBlocksMailingListObject; 
				}
				else
				{
					Debug.LogWarning("Access to unavailable service: ");
					return null;
				}
			}
		}
		
		public static SettingsBlocksObject SettingsBlocksObject
		{
			get
			{
				if (isAvailable)
				{
					return instance.SettingsBlocksObject; 
				}
				else
				{
					Debug.LogWarning("Access to unavailable service: ");
					return null;
				}
			}
		}
		
		public static TournamentLayoutObject TournamentLayoutObject
		{
			get
			{
				if (isAvailable)
				{
					return instance.TournamentLayoutObject; 
				}
				else
				{
					Debug.LogWarning("Access to unavailable service: ");
					return null;
				}
			}
		}
		
		/// <summary>
		/// The static methods from here on test instance directly, which is the same check as
		/// isAvailable, and their warning ends with the class name, unlike the property getters'.
		/// GetAllSurfaces returns null, not an empty array, when nothing is registered.
		/// </summary>
		public static TournamentSurfaceSkin[] GetAllSurfaces()
		{
			if (instance != null) { return instance.GetAllSurfaces(); }
			else
			{
				Debug.LogWarning("Access to unavailable service: GameConfiguration");
				return null;
			}
		}
		
		/// <summary>
		/// key is passed through untouched. What comes back for a null or unknown key is decided by
		/// the registered implementation, not here.
		/// </summary>
		public static TournamentSurfaceSkin GetSurfaceSkin(string key)
		{
			if (instance != null) { return instance.GetSurfaceSkin(key); }
			else
			{
				Debug.LogWarning("Access to unavailable service: GameConfiguration");
				return null;
			}
		}
		public static CountryDefinition GetCountry(string key)
		{
			if (instance != null) { return instance.GetCountry(key); }
			else
			{
				Debug.LogWarning("Access to unavailable service: GameConfiguration");
				return null;
			}
		}
		
		/// <summary>
		/// city is forwarded as given, including null. The null returned here when nothing is
		/// registered looks the same as a null from the implementation, so callers that must tell
		/// the two apart test isAvailable.
		/// </summary>
		public static CountryDefinition GetCountryOfCity(CityDefinition city)
		{
			if (instance != null) { return instance.GetCountryOfCity(city); }
			else
			{
				Debug.LogWarning("Access to unavailable service: GameConfiguration");
				return null;
			}
		}
		public static CityDefinition GetCity(string key)
		{
			if (instance != null) { return instance.GetCity(key); }
			else
			{
				Debug.LogWarning("Access to unavailable service: GameConfiguration");
				return null;
			}
		}
		
		/// <summary>
		/// matchPlayedCount reaches the implementation with no range check here. A count of 0, a
		/// negative value or a very large number is handled, or not, by the implementation.
		/// </summary>
		public static MatchDifficultyConfiguration GetMatchDifficultyConfiguration(int matchPlayedCount)
		{
			if (instance != null) { return instance.GetMatchDifficultyConfiguration(matchPlayedCount); }
			else
			{
				Debug.LogWarning("Access to unavailable service: GameConfiguration");
				return null;
			}
		}

		/// <summary>
		/// Load methods return nothing and, unlike the getters, log nothing when no configuration
		/// is registered: the bundle is simply not read. Register must therefore run before any
		/// Load call. Otherwise the data from that bundle never reaches the configuration, and
		/// later getters return whatever the implementation held without it.
		/// </summary>
		public static void LoadDatasourcesBundle(AssetBundle bundle)
		{
			if (instance != null) { instance.LoadDatasourcesBundle(bundle); }
		}
		
		/// <summary>
		/// Each Load method passes the caller's AssetBundle reference straight on. This class
		/// neither checks nor unloads it, so the caller keeps ownership and decides when to unload
		/// it.
		/// </summary>
		public static void LoadEconomicsBundle(AssetBundle bundle)
		{
			if (instance != null) { instance.LoadEconomicsBundle(bundle); }
		}
		
		/// <summary>
		/// This facade imposes no order among the Load calls. Any dependency between bundles must
		/// be kept by the implementation and by the code that drives the loading.
		/// </summary>
		public static void LoadBankBundle(AssetBundle bundle)
		{
			if (instance != null) { instance.LoadBankBundle(bundle); }
		}
		
		public static void LoadVersionBundle(AssetBundle bundle)
		{
			if (instance != null) { instance.LoadVersionBundle(bundle); }
		}
		
		public static void LoadAdRewardedVideo(AssetBundle bundle)
		{
			if (instance != null) { instance.LoadAdRewardedVideo(bundle); }
		}
		
		public static void LoadAdsUnit(AssetBundle bundle)
		{
			if (instance != null) { instance.LoadAdsUnit(bundle); }
		}
		
		public static void LoadAppRating(AssetBundle bundle)
		{
			if (instance != null) { instance.LoadAppRating(bundle); }
		}
		
		public static void LoadAudio(AssetBundle bundle)
		{
			if (instance != null) { instance.LoadAudio(bundle); }
		}
		
		public static void LoadDailyReward(AssetBundle bundle)
		{
			if (instance != null) { instance.LoadDailyReward(bundle); }
		}
		
		public static void LoadEmoji(AssetBundle bundle)
		{
			if (instance != null) { instance.LoadEmoji(bundle); }
		}
		
		public static void LoadEndOfCareer(AssetBundle bundle)
		{
			if (instance != null) { instance.LoadEndOfCareer(bundle); }
		}
		
		public static void LoadFacebookLikePopup(AssetBundle bundle)
		{
			if (instance != null) { instance.LoadFacebookLikePopup(bundle); }
		}
		
		public static void LoadCodeContent(AssetBundle bundle)
		{
			if (instance != null) { instance.LoadCodeContent(bundle); }
		}
		
		public static void LoadNotificationConfiguration(AssetBundle bundle)
		{
			if (instance != null) { instance.LoadNotificationConfiguration(bundle); }
		}
		
		public static void LoadGrinding(AssetBundle bundle)
		{
			if (instance != null) { instance.LoadGrinding(bundle); }
		}
		
		public static void LoadLoadingQuotes(AssetBundle bundle)
		{
			if (instance != null) { instance.LoadLoadingQuotes(bundle); }
		}
		
		public static void LoadLocations(AssetBundle bundle)
		{
			if (instance != null) { instance.LoadLocations(bundle); }
		}
		
		public static void LoadMatchSimulation(AssetBundle bundle)
		{
			if (instance != null) { instance.LoadMatchSimulation(bundle); }
		}
		
		public static void LoadMatchStats(AssetBundle bundle)
		{
			if (instance != null) { instance.LoadMatchStats(bundle); }
		}
		
		public static void LoadMatchFacts(AssetBundle bundle)
		{
			if (instance != null) { instance.LoadMatchFacts(bundle); }
		}

		public static void LoadPlayerPortrait(AssetBundle bundle)
		{
			if (instance != null) { instance.LoadPlayerPortrait(bundle); }
		}
		
		public static void LoadPlayerProfile(AssetBundle bundle)
		{
			if (instance != null) { instance.LoadPlayerProfile(bundle); }
		}
		
		public static void LoadPlayers(AssetBundle bundle)
		{
			if (instance != null) { instance.LoadPlayers(bundle); }
		}
		
		public static void LoadPushNotifications(AssetBundle bundle)
		{
			if (instance != null) { instance.LoadPushNotifications(bundle); }
		}
		
		public static void LoadReminderSystem(AssetBundle bundle)
		{
			if (instance != null) { instance.LoadReminderSystem(bundle); }
		}
		
		public static void LoadSettings(AssetBundle bundle)
		{
			if (instance != null) { instance.LoadSettings(bundle); }
		}
		
		public static void LoadShareImage(AssetBundle bundle)
		{
			if (instance != null) { instance.LoadShareImage(bundle); }
		}
		
		public static void LoadSocialFacebook(AssetBundle bundle)
		{
			if (instance != null) { instance.LoadSocialFacebook(bundle); }
		}
		
		public static void LoadStaff(AssetBundle bundle)
		{
			if (instance != null) { instance.LoadStaff(bundle); }
		}
		
		public static void LoadTactics(AssetBundle bundle)
		{
			if (instance != null) { instance.LoadTactics(bundle); }
		}
		
		public static void LoadTournament(AssetBundle bundle)
		{
			if (instance != null) { instance.LoadTournament(bundle); }
		}
		
		public static void LoadTournamentBracketGuiParameters(AssetBundle bundle)
		{
			if (instance != null) { instance.LoadTournamentBracketGuiParameters(bundle); }
		}
		
		public static void LoadTrainings(AssetBundle bundle)
		{
			if (instance != null) { instance.LoadTrainings(bundle); }
		}
		
		public static void LoadTwister(AssetBundle bundle)
		{
			if (instance != null) { instance.LoadTwister(bundle); }
		}
		
		public static void LoadUnlockPlaythrough(AssetBundle bundle)
		{
			if (instance != null) { instance.LoadUnlockPlaythrough(bundle); }
		}
		
		public static void LoadCommunityGifts(AssetBundle bundle)
		{
			if (instance != null) { instance.LoadCommunityGifts(bundle); }
		}
		
		public static void LoadBackup(AssetBundle bundle)
		{
			if (instance != null) { instance.LoadBackup(bundle); }
		}

		public static void LoadGameCenter(AssetBundle bundle)
		{
			if (instance != null) { instance.LoadGameCenter(bundle); }
		}
		
		public static void LoadOfferwall(AssetBundle bundle)
		{
			if (instance != null) { instance.LoadOfferwall(bundle); }
		}

		public static void LoadSaveParameters(AssetBundle bundle)
		{
			if (instance != null) { instance.LoadSaveParameters(bundle); }
		}

		/// <summary>
		/// Returns false when nothing is registered, which is the same value as a registered
		/// configuration whose loading quotes are not yet initialized. A caller polling this during
		/// startup cannot tell the two apart without isAvailable. Unlike the Load methods, this one
		/// logs a warning in that case.
		/// </summary>
		public static bool IsLoadingQuoteObjectInitialized()
		{
			if (instance != null) { return instance.IsLoadingQuoteObjectInitialized(); }
			else
			{
				Debug.LogWarning("Access to unavailable service: GameConfiguration");
				return false;
			}
		}
		
		/// <summary>
		/// Add methods, like the Load methods, drop their argument without logging when no
		/// configuration is registered. Null or duplicate entries are passed straight to the
		/// implementation, which decides how to store them.
		/// </summary>
		public static void AddBankPurchasesDefinition(BankPurchasesDefinition bankPurchase)
		{
			if (instance != null) { instance.AddBankPurchasesDefinition(bankPurchase); }
		}
		
		/// <summary>
		/// The facade keeps no queue of pending items. A special offer added before Register is
		/// lost rather than replayed once an implementation arrives.
		/// </summary>
		public static void AddSpecialOffer(SpecialOffer specialOffer)
		{
			if (instance != null) { instance.AddSpecialOffer(specialOffer); }
		}
		
		public static void AddSpecialOfferLayout(SpecialOfferLayoutConfig specialOfferLayout)
		{
			if (instance != null) { instance.AddSpecialOfferLayout(specialOfferLayout); }
		}

		public static void LoadInGameEvents(AssetBundle bundle)
		{
			if (instance != null) { instance.LoadInGameEvents(bundle); }
		}

		public static void LoadFTUEConfiguration(AssetBundle bundle)
		{
			if (instance != null) { instance.LoadFTUEConfiguration(bundle); }
		}
		
		public static void LoadGDPRBundle(AssetBundle bundle)
		{
			if (instance != null) { instance.LoadGDPRBundle(bundle); }
		}
		
		public static void LoadFUOIProbabilitesConfiguration(AssetBundle bundle)
		{
			if (instance != null) { instance.LoadFUOIProbabilitesConfiguration(bundle); }
		}
		
		public static void AddDiscountHC(DiscountHC discountHC)
		{
			if (instance != null) { instance.AddDiscountHC(discountHC); }
		}
		
		public static void AddCommunityGift(CommunityGift communityGift)
		{
			if (instance != null) { instance.AddCommunityGift(communityGift); }
		}
		
		public static void AddInGameEvent(InGameEventConfiguration inGameEvent)
		{
			if (instance != null) { instance.AddInGameEvent(inGameEvent); }
		}

		/// <summary>
		/// Replaces any configuration already registered without warning, and accepts null, which
		/// leaves isAvailable false. It must run before any Load or Add call for those calls to
		/// take effect.
		/// </summary>
		internal static void Register(IGameConfiguration value)
		{
			instance = value;
		}
		
		/// <summary>
		/// Afterwards, getters warn and return null or default, and Load and Add calls are ignored,
		/// until Register runs again.
		/// </summary>
		internal static void Unregister(IGameConfiguration value)
		{
			instance = null;
		}
	}
}
