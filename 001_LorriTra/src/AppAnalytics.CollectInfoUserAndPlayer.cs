/*
 * Builds and sends analytics events about the device, user and player, each as a list of named
 * EventParam values handed to DorrobexEvent under a fixed EventName. Most public methods fill the
 * list from their arguments and from values read from PlayerHelpers, LeaderBoardManager,
 * PersistentData or Game.gameState at call time. Several methods then pass the same list to shared
 * helpers, which append more entries in call order. The tournament, training and staff helpers
 * catch and log their own exceptions, so a failure inside them never stops the event from being
 * sent. The list is built fresh on each call and holds no state between calls.
 */
namespace LorriTra
{
	using System;
	using System.Collections.Generic;
	using UnityEngine;
	using static LorriTra.DataModel.Tournament;

	/// <summary>
	/// Used for logging analytics.
	/// </summary>
	public partial class AppAnalytics
	{
		/// <summary>
		/// App opened from local notification event.
		/// </summary>
		public static void AppOpenedFromPushNotif
		(
			int localTime,
			int timeElapsedSinceSent,
			string pushNotifId,
			string pushNotifType,
			int playerXPLevel,
			int playerRank,
			float playerTL,
			int playerEnergy,
			int playerSC,
			int playerHC,
			int totalTimePlayed,
			int calendarTimePlayed,
			bool appWasRunning = false
		)
		{
			// Every value here comes from the caller; appWasRunning is false unless the caller
			// passes true.
			List<EventParam> eventParams = new List<EventParam>() {
				new EventParam(ParamName.localTime, localTime),
				new EventParam(ParamName.timeElapsedSinceSent, timeElapsedSinceSent),
				new EventParam(ParamName.pushNotifId, pushNotifId),
				new EventParam(ParamName.pushNotifType, pushNotifType),
				new EventParam(ParamName.playerXPLevel, playerXPLevel),
				new EventParam(ParamName.playerRank, playerRank),
				new EventParam(ParamName.playerTL, playerTL),
				new EventParam(ParamName.playerEnergy, playerEnergy),
				new EventParam(ParamName.playerSC, playerSC),
				new EventParam(ParamName.playerHC, playerHC),
				new EventParam(ParamName.totalTimePlayed, totalTimePlayed),
				new EventParam(ParamName.calendarTimePlayed, calendarTimePlayed),
				new EventParam(ParamName.appWasRunning, appWasRunning),
			};

			// The list order above is the order the parameters are handed to DorrobexEvent.
			DorrobexEvent(EventName.appOpenedFromPushNotif, eventParams);
		}

		/// <summary>
		/// Collect infos about user only
		/// </summary>
		public static void CollectInfoUser
		(
			string userLanguageSystem,
			string userDevice,
			string userOperatingSystem,
			string userAppVersion,
			string userConfigVersion,
			int localTime,
			string userDeviceId,
			string advertisingId,
			string advertisingIdModified,
			string segmentId,
			string userCountryCode,
			string pushNotifEnabled,
			string segmentTags,
			string gameLanguage,
			float amountPaidInApp,
			string fbLoggedIn,
			string fbAutoSave
		)
		{
			// The first seventeen entries come from the arguments, while the Game Center sign-in,
			// the audio flags and the two consent flags are read from PlayerHelpers when the event
			// is built.
			List<EventParam> eventParams = new List<EventParam>() {
				new EventParam(ParamName.userLanguageSystem, userLanguageSystem),
				new EventParam(ParamName.userDevice, userDevice),
				new EventParam(ParamName.userOperatingSystem, userOperatingSystem),
				new EventParam(ParamName.userAppVersion, userAppVersion),
				new EventParam(ParamName.userConfigVersion, userConfigVersion),
				new EventParam(ParamName.localTime, localTime),
				new EventParam(ParamName.userDeviceId, userDeviceId),
				new EventParam(ParamName.advertisingId, advertisingId),
				new EventParam(ParamName.advertisingIdModified, advertisingIdModified),
				new EventParam(ParamName.segmentId, segmentId),
				new EventParam(ParamName.userCountryCode, userCountryCode),
				new EventParam(ParamName.pushNotifEnabled, pushNotifEnabled),
				new EventParam(ParamName.segmentTags, segmentTags),
				new EventParam(ParamName.gameLanguage, gameLanguage),
				new EventParam(ParamName.amountPaidInApp, amountPaidInApp),
				new EventParam(ParamName.fbLoggedIn, fbLoggedIn),
				new EventParam(ParamName.fbAutoSave, fbAutoSave),
				new EventParam(ParamName.gameCenterLoggedIn, PlayerHelpers.IsSignedInToGameCenter()),
				new EventParam(ParamName.audioMusicEnabled, PlayerHelpers.AudioMusicEnabled()),
				new EventParam(ParamName.audioSoundsEnabled, PlayerHelpers.AudioSoundsEnabled()),
				new EventParam(ParamName.facebookGDPRconsent, PlayerHelpers.FacebookGDPRConsent()),
				new EventParam(ParamName.helpshiftGDPRconsent, PlayerHelpers.HelpshiftGDPRConsent())
			};

			// The values reflect the moment of this call, so a setting changed afterwards is only
			// seen by the next event.
			DorrobexEvent(EventName.collectInfoUser, eventParams);
		}

		/// <summary>
		/// Collect infos about player only
		/// </summary>
		public static void CollectInfoPlayer
		(
			string currentTournamentId,
			string previousTournamentId,
			string previousTournamentRound,
			int slotNb,
			int playerTacticsInDeck,
			int playerTacticsInInventory,
			string playerFirstName,
			string playerLastName,
			string unitSpeed,
			string gameSimulationSpeed
		)
		{
			// The two leaderboard scores are read from the LeaderBoardManager singleton at build
			// time; one uses a cached sum over all careers and the other the best career.
			List<EventParam> eventParams = new List<EventParam>() {
				new EventParam(ParamName.currentTournamentId, currentTournamentId),
				new EventParam(ParamName.previousTournamentId, previousTournamentId),
				new EventParam(ParamName.previousTournamentRound, previousTournamentRound),
				new EventParam(ParamName.slotNb, slotNb),
				new EventParam(ParamName.playerTacticsInDeck, playerTacticsInDeck),
				new EventParam(ParamName.playerTacticsInInventory, playerTacticsInInventory),
				new EventParam(ParamName.playerFirstName, playerFirstName),
				new EventParam(ParamName.playerLastName, playerLastName),
				new EventParam(ParamName.unitSpeed, unitSpeed),
				new EventParam(ParamName.gameSimulationSpeed, gameSimulationSpeed),
				new EventParam(ParamName.gameCenterLBScoreAllCareers, LeaderBoardManager.Instance.GetCachedSumAllCareersTopSeedPoints()),
				new EventParam(ParamName.gameCenterLBScoreBestCareer, LeaderBoardManager.Instance.GetBestCareerTopSeedPoints())
			};

			// These helpers append to the same list in this order, so tournament entries come
			// before the common and social ones; an exception inside AddPlayerTournamentsParams is
			// logged there and the event is still sent.
			AddPlayerTournamentsParams(eventParams);
			AddPlayerCommonParams(eventParams);
			AddCommonSocialParams(eventParams);

			DorrobexEvent(EventName.collectInfoPlayer, eventParams);
		}

		/// <summary>
		/// Collect infos about general part only
		/// </summary>
		public static void CollectInfoGeneral
		(
			string userLanguageSystem,
			string userDevice,
			string userOperatingSystem,
			string userAppVersion,
			string userConfigVersion,
			int localTime,
			string userDeviceId,
			string advertisingId,
			string advertisingIdModified,
			string segmentId,
			string userCountryCode,
			string pushNotifEnabled,
			string segmentTags,
			string gameLanguage,
			float amountPaidInApp,
			string fbLoggedIn,
			string fbAutoSave,
			string currentTournamentId,
			string previousTournamentId,
			string previousTournamentRound,
			int slotNb,
			int playerTacticsInDeck,
			int playerTacticsInInventory,
			string playerFirstName,
			string playerLastName,
			string unitSpeed,
			string gameSimulationSpeed,
			string playerCurrentECId,
			int playerCurrentEC
		)
		{
			// Repeats the user entries of CollectInfoUser and the player entries of
			// CollectInfoPlayer in one event, then adds the four attribution values that
			// PersistentData holds for network, campaign, tracker token and device id.
			List<EventParam> eventParams = new List<EventParam>() {
				new EventParam(ParamName.userLanguageSystem, userLanguageSystem),
				new EventParam(ParamName.userDevice, userDevice),
				new EventParam(ParamName.userOperatingSystem, userOperatingSystem),
				new EventParam(ParamName.userAppVersion, userAppVersion),
				new EventParam(ParamName.userConfigVersion, userConfigVersion),
				new EventParam(ParamName.localTime, localTime),
				new EventParam(ParamName.userDeviceId, userDeviceId),
				new EventParam(ParamName.advertisingId, advertisingId),
				new EventParam(ParamName.advertisingIdModified, advertisingIdModified),
				new EventParam(ParamName.segmentId, segmentId),
				new EventParam(ParamName.userCountryCode, userCountryCode),
				new EventParam(ParamName.pushNotifEnabled, pushNotifEnabled),
				new EventParam(ParamName.segmentTags, segmentTags),
				new EventParam(ParamName.gameLanguage, gameLanguage),
				new EventParam(ParamName.amountPaidInApp, amountPaidInApp),
				new EventParam(ParamName.fbLoggedIn, fbLoggedIn),
				new EventParam(ParamName.fbAutoSave, fbAutoSave),
				new EventParam(ParamName.gameCenterLoggedIn, PlayerHelpers.IsSignedInToGameCenter()),
				new EventParam(ParamName.audioMusicEnabled, PlayerHelpers.AudioMusicEnabled()),
				new EventParam(ParamName.audioSoundsEnabled, PlayerHelpers.AudioSoundsEnabled()),
				new EventParam(ParamName.facebookGDPRconsent, PlayerHelpers.FacebookGDPRConsent()),
				new EventParam(ParamName.helpshiftGDPRconsent, PlayerHelpers.HelpshiftGDPRConsent()),
				new EventParam(ParamName.currentTournamentId, currentTournamentId),
				new EventParam(ParamName.previousTournamentId, previousTournamentId),
				new EventParam(ParamName.previousTournamentRound, previousTournamentRound),
				new EventParam(ParamName.slotNb, slotNb),
				new EventParam(ParamName.playerTacticsInDeck, playerTacticsInDeck),
				new EventParam(ParamName.playerTacticsInInventory, playerTacticsInInventory),
				new EventParam(ParamName.playerFirstName, playerFirstName),
				new EventParam(ParamName.playerLastName, playerLastName),
				new EventParam(ParamName.unitSpeed, unitSpeed),
				new EventParam(ParamName.gameSimulationSpeed, gameSimulationSpeed),
				new EventParam(ParamName.gameCenterLBScoreAllCareers, LeaderBoardManager.Instance.GetCachedSumAllCareersTopSeedPoints()),
				new EventParam(ParamName.gameCenterLBScoreBestCareer, LeaderBoardManager.Instance.GetBestCareerTopSeedPoints()),
				new EventParam(ParamName.adjNetwork, PersistentData.Instance.GetAttributionData(PersistentData.AttributionData.Network)),
				new EventParam(ParamName.adjCampaign, PersistentData.Instance.GetAttributionData(PersistentData.AttributionData.Campaign)),
				new EventParam(ParamName.adjTrackerToken, PersistentData.Instance.GetAttributionData(PersistentData.AttributionData.Token)),
				new EventParam(ParamName.adjId, PersistentData.Instance.GetAttributionData(PersistentData.AttributionData.DeviceId)),
			};

			// The staff, training and tournament helpers each catch their own exceptions, so if
			// one of them throws, the event is still sent with whatever that helper had added
			// before the throw.
			AddPlayerStaffInfos(eventParams);
			AddPlayerTrainingsInfos(eventParams);
			AddPlayerCustomizationIDs(eventParams);
			AddPlayerTournamentsParams(eventParams);
			AddPlayerCommonParams(eventParams);
			AddCommonSocialParams(eventParams);

			DorrobexEvent(EventName.collectInfoGeneral, eventParams);
		}

		/// <summary>
		/// Appends the career statistics in a fixed order; any exception from a PlayerHelpers call
		/// is logged and the remaining entries are skipped.
		/// </summary>
		private static void AddPlayerTournamentsParams(List<EventParam> eventParams)
		{
			// Entries added before a throw stay in the list, so a failing call partway through
			// leaves a partial set rather than none.
			try
			{
				eventParams.Add(new EventParam(ParamName.userBestRank, PlayerHelpers.GetUserBestRank()));
				eventParams.Add(new EventParam(ParamName.userNbCareers, PlayerHelpers.GetCareerNb()));
				// The named argument rank: 1 and the plain argument 10 go to the same method,
				// giving the counts for a top rank of 1 and of 10.
				eventParams.Add(new EventParam(ParamName.userNbNumberOnes, PlayerHelpers.GetUserNbTop(rank: 1)));
				eventParams.Add(new EventParam(ParamName.userNbTop10, PlayerHelpers.GetUserNbTop(10)));
				// With onlyVictory false this is the match count, and with onlyVictory true below it is the
				// victory count.
				eventParams.Add(new EventParam(ParamName.userNbMatches, PlayerHelpers.GetUserNbMatches(onlyVictory: false)));
				eventParams.Add(new EventParam(ParamName.userNbVictories, PlayerHelpers.GetUserNbMatches(onlyVictory:true)));
				eventParams.Add(new EventParam(ParamName.userNbCareerTitles, PlayerHelpers.GetUserAllCareerTitles()));
				// Seven calls ask for Normal tournament titles with the second argument running
				// from 1 to 7, giving one entry per star count.
				eventParams.Add(new EventParam(ParamName.userNb1StarTitles, PlayerHelpers.GetUserNbCareerTitles(TournamentType.Normal, 1)));
				eventParams.Add(new EventParam(ParamName.userNb2StarsTitles, PlayerHelpers.GetUserNbCareerTitles(TournamentType.Normal, 2)));
				eventParams.Add(new EventParam(ParamName.userNb3StarsTitles, PlayerHelpers.GetUserNbCareerTitles(TournamentType.Normal, 3)));
				eventParams.Add(new EventParam(ParamName.userNb4StarsTitles, PlayerHelpers.GetUserNbCareerTitles(TournamentType.Normal, 4)));
				eventParams.Add(new EventParam(ParamName.userNb5StarsTitles, PlayerHelpers.GetUserNbCareerTitles(TournamentType.Normal, 5)));
				eventParams.Add(new EventParam(ParamName.userNb6StarsTitles, PlayerHelpers.GetUserNbCareerTitles(TournamentType.Normal, 6)));
				eventParams.Add(new EventParam(ParamName.userNb7StarsTitles, PlayerHelpers.GetUserNbCareerTitles(TournamentType.Normal, 7)));
				// The two finals counts use TournamentType.FinalsNormal and FinalsNextGen with 0
				// as the second argument, unlike the star-count calls above.
				eventParams.Add(new EventParam(ParamName.userNbMTFFinalsMasters, PlayerHelpers.GetUserNbCareerTitles(TournamentType.FinalsNormal, 0)));
				eventParams.Add(new EventParam(ParamName.userNbMTFFinalsNextGen, PlayerHelpers.GetUserNbCareerTitles(TournamentType.FinalsNextGen, 0)));
			}
			catch( Exception exception ) {
				// The exception is logged through Unity and not rethrown, so the calling method
				// goes on to its next helper.
				Debug.LogException(exception);
			}
		}

		/// <summary>
		/// Reads a level for each training by its string identifier through GetTrainingLevel; each
		/// parameter name is paired with the identifier written beside it.
		/// </summary>
		private static void AddPlayerTrainingsInfos(List<EventParam> eventParams)
		{
			// As with the tournament helper, a throw stops the remaining training entries but
			// keeps those already added.
			try{
				eventParams.Add(new EventParam(ParamName.infoTrainingServeLevel, GetTrainingLevel("ID_TRAINING_SERVE")));
				eventParams.Add(new EventParam(ParamName.infoTrainingReturnLevel, GetTrainingLevel("ID_TRAINING_RETURN")));
				eventParams.Add(new EventParam(ParamName.infoTrainingForehandLevel, GetTrainingLevel("ID_TRAINING_FOREHAND")));
				eventParams.Add(new EventParam(ParamName.infoTrainingBackhandLevel, GetTrainingLevel("ID_TRAINING_BACKHAND")));
				eventParams.Add(new EventParam(ParamName.infoTrainingTechniqueLevel, GetTrainingLevel("ID_TRAINING_TECHNIQUE")));
				eventParams.Add(new EventParam(ParamName.infoTrainingVolleyLevel, GetTrainingLevel("ID_TRAINING_VOLLEY")));
				eventParams.Add(new EventParam(ParamName.infoTrainingPowerLevel, GetTrainingLevel("ID_TRAINING_POWER")));
				eventParams.Add(new EventParam(ParamName.infoTrainingSpeedLevel, GetTrainingLevel("ID_TRAINING_SPEED")));
				eventParams.Add(new EventParam(ParamName.infoTrainingEnduranceLevel, GetTrainingLevel("ID_TRAINING_ENDURANCE")));
				eventParams.Add(new EventParam(ParamName.infoTrainingFootworkLevel, GetTrainingLevel("ID_TRAINING_FOOTWORK")));
				eventParams.Add(new EventParam(ParamName.infoTrainingRecoveryLevel, GetTrainingLevel("ID_TRAINING_RECOVERY")));
				eventParams.Add(new EventParam(ParamName.infoTrainingExplosivenessLevel, GetTrainingLevel("ID_TRAINING_EXPLOSIVENESS")));
				eventParams.Add(new EventParam(ParamName.infoTrainingFocusLevel, GetTrainingLevel("ID_TRAINING_FOCUS")));
				eventParams.Add(new EventParam(ParamName.infoTrainingFightingSpiritLevel, GetTrainingLevel("ID_TRAINING_FIGHTINGSPIRIT")));
				eventParams.Add(new EventParam(ParamName.infoTrainingMomentumLevel, GetTrainingLevel("ID_TRAINING_MOMENTUM")));
				eventParams.Add(new EventParam(ParamName.infoTrainingPressureControlLevel, GetTrainingLevel("ID_TRAINING_PRESSURECONTROL")));
				eventParams.Add(new EventParam(ParamName.infoTrainingTacticalAwarenessLevel, GetTrainingLevel("ID_TRAINING_EAGERFORPLAYING")));
				eventParams.Add(new EventParam(ParamName.infoTrainingHardWorkerLevel, GetTrainingLevel("ID_TRAINING_HARDWORKER")));
			}
			catch( Exception exception ) {
				Debug.LogException(exception);
			}
		}

		/// <summary>
		/// Counts the managed player's staff by category, averages their class levels, and adds the
		/// highest unlocked level per category, giving three entries for each of five categories.
		/// </summary>
		public static void AddPlayerStaffInfos(List<EventParam> eventParams){

			try
			{
				var playerProfile = PlayerHelpers.GetManagedPlayerProfile();

				// With no profile, source or inventory the method returns before adding anything,
				// so the event carries no staff entries at all.
				if(playerProfile == null || playerProfile._source == null || playerProfile._source.inventory == null)
				{
					return;
				}

				// Slot 0 is the tennis coach, then fitness trainer, masseur, psychologist and
				// doctor in slots 1 to 4; the three arrays share these slots.
				int[] staffTotal = new int[5];
				float[] staffAverageLvl = new float[5];
				int[] staffMaxLvl = new int[5];

				for(int index = 0; index < playerProfile._source.inventory.inventoryStaff.Count; index++)
				{
					// Any category not matched below stays at slot 0, so tennis coaches and any
					// other category are counted as coach staff.
					int staffIndex = 0;
					var itemStaff = playerProfile._source.inventory.inventoryStaff[index];
					// StaffInstance wraps the inventory item so its staffClass level can be read.
					var staff = new LorriTra.DataModelView.StaffInstance(itemStaff);

					if(itemStaff.category == DataModel.StaffCategory.FITNESS_TRAINER)
					{
						staffIndex = 1;
					}
					else if(itemStaff.category == DataModel.StaffCategory.MASSEUR)
					{
						staffIndex = 2;
					}
					else if(itemStaff.category == DataModel.StaffCategory.PSYCHOLOGIST)
					{
						staffIndex = 3;
					}
					else if(itemStaff.category == DataModel.StaffCategory.DOCTOR)
					{
						staffIndex = 4;
					}

					// The level sum is kept in staffAverageLvl and only turned into an average
					// when the entries are added.
					staffTotal[staffIndex] ++;
					staffAverageLvl[staffIndex] += staff.staffClass.level;
				}

				// Maximum levels come from PlayerHelpers per category and not from the inventory,
				// so they are filled even for a category with no staff.
				staffMaxLvl[0] = PlayerHelpers.GetStaffMaxUnlockedLevel(DataModel.StaffCategory.TENNIS_COACH);
				staffMaxLvl[1] = PlayerHelpers.GetStaffMaxUnlockedLevel(DataModel.StaffCategory.FITNESS_TRAINER);
				staffMaxLvl[2] = PlayerHelpers.GetStaffMaxUnlockedLevel(DataModel.StaffCategory.MASSEUR);
				staffMaxLvl[3] = PlayerHelpers.GetStaffMaxUnlockedLevel(DataModel.StaffCategory.PSYCHOLOGIST);
				staffMaxLvl[4] = PlayerHelpers.GetStaffMaxUnlockedLevel(DataModel.StaffCategory.DOCTOR);

				eventParams.Add(new EventParam(ParamName.infoStaffCoachTotal, staffTotal[0]));
				// The average is the float level sum divided by the count, or 0 when there is
				// none; two coaches of levels 3 and 6 give a sum of 9 and an average of 4.5.
				eventParams.Add(new EventParam(ParamName.infoStaffCoachAvgLevel, staffTotal[0] != 0 ? staffAverageLvl[0] / staffTotal[0] : 0));
				eventParams.Add(new EventParam(ParamName.infoStaffCoachMaxLevel, staffMaxLvl[0]));

				eventParams.Add(new EventParam(ParamName.infoStaffFitnessTotal, staffTotal[1]));
				eventParams.Add(new EventParam(ParamName.infoStaffFitnessAvgLevel, staffTotal[1] != 0 ? staffAverageLvl[1] / staffTotal[1] : 0));
				eventParams.Add(new EventParam(ParamName.infoStaffFitnessMaxLevel, staffMaxLvl[1]));

				eventParams.Add(new EventParam(ParamName.infoStaffMasseurTotal, staffTotal[2]));
				eventParams.Add(new EventParam(ParamName.infoStaffMasseurAvgLevel, staffTotal[2] != 0 ? staffAverageLvl[2] / staffTotal[2] : 0));
				eventParams.Add(new EventParam(ParamName.infoStaffMasseurMaxLevel, staffMaxLvl[2]));

				eventParams.Add(new EventParam(ParamName.infoStaffPsychologistTotal, staffTotal[3]));
				eventParams.Add(new EventParam(ParamName.infoStaffPsychologistAvgLevel, staffTotal[3] != 0 ? staffAverageLvl[3] / staffTotal[3] : 0));
				eventParams.Add(new EventParam(ParamName.infoStaffPsychologistMaxLevel, staffMaxLvl[3]));

				eventParams.Add(new EventParam(ParamName.infoStaffDoctorTotal, staffTotal[4]));
				eventParams.Add(new EventParam(ParamName.infoStaffDoctorAvgLevel, staffTotal[4] != 0 ? staffAverageLvl[4] / staffTotal[4] : 0));
				eventParams.Add(new EventParam(ParamName.infoStaffDoctorMaxLevel, staffMaxLvl[4]));
			}
			catch ( Exception exception ) {
				Debug.LogException(exception);
			}
		}

		/// <summary>
		/// Sends the app-opened event with device and user values from the caller and a player
		/// snapshot read from Game.gameState.
		/// </summary>
		public static void afAppOpened
		(
			string userLanguageSystem,
			string userConfigVersion,
			int localTime,
			string userDeviceId,
			string advertisingId,
			string advertisingIdModified,
			string segmentId,
			string userCountryCode,
			string pushNotifEnabled,
			string segmentTags,
			string gameLanguage
		)
		{
			List<EventParam> eventParams = new List<EventParam>() {
				new EventParam(ParamName.userLanguageSystem, userLanguageSystem),
				new EventParam(ParamName.userConfigVersion, userConfigVersion),
				new EventParam(ParamName.localTime, localTime),
				new EventParam(ParamName.userDeviceId, userDeviceId),
				new EventParam(ParamName.advertisingId, advertisingId),
				new EventParam(ParamName.advertisingIdModified, advertisingIdModified),
				new EventParam(ParamName.segmentId, segmentId),
				new EventParam(ParamName.userCountryCode, userCountryCode),
				new EventParam(ParamName.pushNotifEnabled, pushNotifEnabled),
				new EventParam(ParamName.segmentTags, segmentTags),
				new EventParam(ParamName.gameLanguage, gameLanguage)
			};

			// These placeholders, "<unknown>" for names and -1 for numbers, are sent whenever the
			// game state, player, profile, ranking or time below is missing.
			string firstName = "<unknown>";
			string lastName = "<unknown>";
			int playerXPLevel = -1;
			int playerRank = -1;
			int playerEnergy = -1;
			int playerSC = -1;
			int playerHC = -1;
			int seasonNb = -1;
			int weekNb = -1;

			// Each part of the game-state chain is checked for null before the first player is
			// read.
			if (Game.gameState != null && Game.gameState.players != null && Game.gameState.players.firstPlayer != null)
			{
				LorriTra.DataModelView.PlayerProfile player = Game.gameState.players.firstPlayer;

				playerXPLevel = player.inventory.experienceLevel;
				// Energy is rounded to an int through Util.Round before it is logged.
				playerEnergy = global::Util.Round(player.inventory.energy);
				playerHC = player.inventory.hardCurrency;
				playerSC = player.inventory.softCurrency;

				// The name falls back to "<unknown>" on its own when the source or personal data
				// is absent, even if the other player values were read.
				if (player._source != null && player._source.personal != null)
				{
					firstName = player._source.personal.firstName;
					lastName = player._source.personal.lastName;
				}

				if (Game.gameState.ranking != null)
				{
					// The rank is looked up by player id in the ranking, so it stays -1 when there
					// is no ranking.
					playerRank = Game.gameState.ranking.GetRankOf(player.id);
				}

				if (Game.gameState.time != null)
				{
					// Season and week come from the game-state time together, so both stay -1 when
					// it is missing.
					seasonNb = Game.gameState.time.seasonNb;
					weekNb = Game.gameState.time.weekNb;
				}
			}

			eventParams.Add(new EventParam(ParamName.playerFirstName, firstName));
			eventParams.Add(new EventParam(ParamName.playerLastName, lastName));
			eventParams.Add(new EventParam(ParamName.playerXPLevel, playerXPLevel));
			eventParams.Add(new EventParam(ParamName.playerRank, playerRank));
			// The tennis level, play times, career count, age and Game Center flag are read
			// outside the null check above, so they are added even without a game state.
			eventParams.Add(new EventParam(ParamName.playerTL, GetTennisLevelAnalytics()));
			eventParams.Add(new EventParam(ParamName.playerEnergy, playerEnergy));
			eventParams.Add(new EventParam(ParamName.playerSC, playerSC));
			eventParams.Add(new EventParam(ParamName.playerHC, playerHC));
			eventParams.Add(new EventParam(ParamName.seasonNb, seasonNb));
			eventParams.Add(new EventParam(ParamName.weekNb, weekNb));
			eventParams.Add(new EventParam(ParamName.totalTimePlayed, PlayerHelpers.GetTotalTimePlayedInHours()));
			eventParams.Add(new EventParam(ParamName.calendarTimePlayed, PlayerHelpers.GetCalendarTimePlayedInDays()));
			eventParams.Add(new EventParam(ParamName.careerNb, PlayerHelpers.GetCareerNb()));
			eventParams.Add(new EventParam(ParamName.playerAge, PlayerHelpers.GetPlayerAge()));
			eventParams.Add(new EventParam(ParamName.gameCenterLoggedIn, PlayerHelpers.IsSignedInToGameCenter()));

			// The social entries are appended last, after all the player values.
			AddCommonSocialParams(eventParams);

			// This is the only call in this class that passes a third argument, 20, to
			// DorrobexEvent.
			DorrobexEvent(EventName.af_appOpened, eventParams, 20);
		}

		/// <summary>
		/// Collect info about player customization part
		/// </summary>
		public static void CollectInfoPlayerCusto()
		{
			// Starts from an empty list, so the event holds only what AddPlayerCustomizationIDs
			// appends.
			List<EventParam> eventParams = new List<EventParam>();

			AddPlayerCustomizationIDs(eventParams);

			DorrobexEvent(EventName.collectInfoPlayerCusto, eventParams);
		}
	}
}
