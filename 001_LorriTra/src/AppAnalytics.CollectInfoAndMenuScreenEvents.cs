/*
 * Builds analytics events for the game. Each public method that has a body packs its arguments
 * into a list of EventParam key-value pairs under fixed ParamName keys. It then passes the list,
 * with an EventName and a trailing integer, to DorrobexEvent. Many screen events first extend the
 * list with shared player fields through AddPlayerCommonParams, and the portrait events also add
 * avatar part IDs through AddPlayerCustomizationIDs. Every helper that extends the list must
 * therefore run before DorrobexEvent is called. GetTrainingLevel is a separate lookup that
 * resolves a training class level from the managed player profile and returns 0 when none is
 * found.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace LorriTra
{
	public partial class AppAnalytics
	{
        /// <summary>
        /// Takes five staff roles in a fixed order: coach, fitness, masseur, psychologist and
        /// doctor. For each role it takes a head count, a float average level and an int maximum
        /// level, and sends all 15 values as one event. The caller computes the averages. For
        /// example, two coaches at levels 3 and 4 arrive as total 2, average 3.5 and maximum 4. No
        /// shared player fields are appended, so the event holds only these values.
        /// </summary>
        public static void CollectInfoStaff(int coachTotal, float coachAvgLevel, int coachMaxLevel,
											int fitnessTotal, float fitnessAvgLevel, int fitnessMaxLevel,
											int masseurTotal, float masseurAvgLevel, int masseurMaxLevel,
											int psychologistTotal, float psychologistAvgLevel, int psychologistMaxLevel,
											int doctorTotal, float doctorAvgLevel, int doctorMaxLevel)
        {
			// The trailing 11 is the value passed by most events in this file, while
			// AttributionChanged passes 1. Keep it matched to the sibling events unless its
			// meaning inside DorrobexEvent has been checked.
			DorrobexEvent(EventName.collectInfoStaff,
				new List<EventParam> 
				{ 
					new EventParam(ParamName.infoStaffCoachTotal, coachTotal),
					new EventParam(ParamName.infoStaffCoachAvgLevel, coachAvgLevel),
					new EventParam(ParamName.infoStaffCoachMaxLevel, coachMaxLevel),

					new EventParam(ParamName.infoStaffFitnessTotal, fitnessTotal),
					new EventParam(ParamName.infoStaffFitnessAvgLevel, fitnessAvgLevel),
					new EventParam(ParamName.infoStaffFitnessMaxLevel, fitnessMaxLevel),

					new EventParam(ParamName.infoStaffMasseurTotal, masseurTotal),
					new EventParam(ParamName.infoStaffMasseurAvgLevel, masseurAvgLevel),
					new EventParam(ParamName.infoStaffMasseurMaxLevel, masseurMaxLevel),

					new EventParam(ParamName.infoStaffPsychologistTotal, psychologistTotal),
					new EventParam(ParamName.infoStaffPsychologistAvgLevel, psychologistAvgLevel),
					new EventParam(ParamName.infoStaffPsychologistMaxLevel, psychologistMaxLevel),

					new EventParam(ParamName.infoStaffDoctorTotal, doctorTotal),
					new EventParam(ParamName.infoStaffDoctorAvgLevel, doctorAvgLevel),
					new EventParam(ParamName.infoStaffDoctorMaxLevel, doctorMaxLevel),
				}, 11);
        }
        /// <summary>
        /// Reports eighteen skill levels as plain ints, one parameter each, in the same order as
        /// the arguments. The caller supplies every level. GetTrainingLevel below is one way to
        /// obtain a level for a single training type string.
        /// </summary>
        public static void CollectInfoTraining_L(int serveLevel, int returnLevel, int forehandLevel, int backhandLevel,
											int techniqueLevel, int volleyLevel, int powerLevel, int speedLevel,
											int enduranceLevel, int footworkLevel, int recoveryLevel, int explosivenessLevel,
											int focusLevel, int fightingSpiritLevel, int momentumLevel, int pressureControlLevel,
											int tacticalAwarenessLevel, int hardWorkerLevel)
        {
			// The list follows the argument order one to one. No AddPlayerCommonParams call
			// follows, so the event carries only the eighteen levels.
			DorrobexEvent(EventName.collectInfoTraining_L,
				new List<EventParam> 
				{ 
					new EventParam(ParamName.infoTrainingServeLevel, serveLevel),
					new EventParam(ParamName.infoTrainingReturnLevel, returnLevel),
					new EventParam(ParamName.infoTrainingForehandLevel, forehandLevel),
					new EventParam(ParamName.infoTrainingBackhandLevel, backhandLevel),
					new EventParam(ParamName.infoTrainingTechniqueLevel, techniqueLevel),
					new EventParam(ParamName.infoTrainingVolleyLevel, volleyLevel),
					new EventParam(ParamName.infoTrainingPowerLevel, powerLevel),
					new EventParam(ParamName.infoTrainingSpeedLevel, speedLevel),
					new EventParam(ParamName.infoTrainingEnduranceLevel, enduranceLevel),
					new EventParam(ParamName.infoTrainingFootworkLevel, footworkLevel),
					new EventParam(ParamName.infoTrainingRecoveryLevel, recoveryLevel),
					new EventParam(ParamName.infoTrainingExplosivenessLevel, explosivenessLevel),
					new EventParam(ParamName.infoTrainingFocusLevel, focusLevel),
					new EventParam(ParamName.infoTrainingFightingSpiritLevel, fightingSpiritLevel),
					new EventParam(ParamName.infoTrainingMomentumLevel, momentumLevel),
					new EventParam(ParamName.infoTrainingPressureControlLevel, pressureControlLevel),
					new EventParam(ParamName.infoTrainingTacticalAwarenessLevel, tacticalAwarenessLevel),
					new EventParam(ParamName.infoTrainingHardWorkerLevel, hardWorkerLevel),
				}, 11);
        }
		/// <summary>
		/// Resolves the level of the training class that TrainingHelper picks for the given type on
		/// the managed player's profile. It returns that level, or 0 when no class is found.
		/// </summary>
		public static int GetTrainingLevel(string trainingType)
		{
			// Starts at 0 and stays 0 when no class is resolved, so callers cannot tell "level 0"
			// apart from "no class for this type".
			int trainingClassLevel = 0;
			LorriTra.DataModelView.TrainingClass trainingClass;
            LorriTra.DataModelView.TrainingInstance trainingInstance;
			// The profile is fetched again on each call; nothing is cached between calls.
			LorriTra.DataModelView.PlayerProfile playerProfile = LorriTra.PlayerHelpers.GetManagedPlayerProfile();
			bool isVirtualTrainingInstance;
			LorriTra.DataModelView.CanStartTrainingResult canStartTrainingResult;
			// CalculateTrainingClassAndInstance fills four out values. Only the class is read
			// here; the instance, the start result and the virtual-instance flag are discarded.
			LorriTra._Training.TrainingHelper.CalculateTrainingClassAndInstance(playerProfile, trainingType, out trainingClass, out trainingInstance, out canStartTrainingResult, out isVirtualTrainingInstance);
			// This null guard is what turns an unknown or unresolved training type into the
			// default 0 instead of a null dereference.
			if(trainingClass != null)
			{
				trainingClassLevel = trainingClass.level;
			}
			return trainingClassLevel;
        }
        /// <summary>
        /// Describes one tactic: its id, its display name, a count and an availability flag. Each
        /// value goes under its own key, with no shared player fields added.
        /// </summary>
        public static void CollectInfoTactics_S(string tacticId, string tacticName, int tacticNb, bool tacticAvaibility)
        {
			DorrobexEvent(EventName.collectInfoTactics_S,
				new List<EventParam>
				{
					new EventParam(ParamName.tacticId, tacticId),
					new EventParam(ParamName.tacticName, tacticName),
					new EventParam(ParamName.tacticNb, tacticNb),
					new EventParam(ParamName.tacticAvaibility, tacticAvaibility),
				}, 11);
        }
        /// <summary>
        /// Sends, for one tactic family, how many tactics sit at each of levels 1 to 8. Supporting
        /// a ninth level needs a new argument and a new ParamName key, because the level slots are
        /// fixed in the signature.
        /// </summary>
        public static void CollectInfoTactics(string tacticFamily, int nbTacticLvl1, int nbTacticLvl2, int nbTacticLvl3, int nbTacticLvl4, int nbTacticLvl5, int nbTacticLvl6, int nbTacticLvl7, int nbTacticLvl8)
        {
			DorrobexEvent(EventName.collectInfoTactics,
				new List<EventParam>
				{
					new EventParam(ParamName.tacticFamily, tacticFamily),
					new EventParam(ParamName.nbTacticLvl1, nbTacticLvl1),
					new EventParam(ParamName.nbTacticLvl2, nbTacticLvl2),
					new EventParam(ParamName.nbTacticLvl3, nbTacticLvl3),
					new EventParam(ParamName.nbTacticLvl4, nbTacticLvl4),
					new EventParam(ParamName.nbTacticLvl5, nbTacticLvl5),
					new EventParam(ParamName.nbTacticLvl6, nbTacticLvl6),
					new EventParam(ParamName.nbTacticLvl7, nbTacticLvl7),
					new EventParam(ParamName.nbTacticLvl8, nbTacticLvl8),
				}, 11);
        }
        /// <summary>
        /// Sends a single ranking row. careerNb and seasonNb are the same keys that
        /// CollectInfoRankingAll uses, so both events can be grouped by those keys.
        /// </summary>
        public static void CollectInfoRanking(string playerId, int rank, int score, int career, int season, int week)
        {
			DorrobexEvent(EventName.collectInfoRanking,
				new List<EventParam>
				{
					new EventParam(ParamName.rankingPlayerId, playerId),
					new EventParam(ParamName.rankingRank, rank),
					new EventParam(ParamName.rankingScore, score),
					new EventParam(ParamName.careerNb, career),
					new EventParam(ParamName.seasonNb, season),
					new EventParam(ParamName.weekNb, week),
				}, 11);
        }
        /// <summary>
        /// Sends the top ten as score and player-ID pairs, interleaved rank by rank from 1 to 10.
        /// The career and season numbers are placed ahead of the pairs.
        /// </summary>
        public static void CollectInfoRankingAll(int career, int season, int week, int rank1Score, string rank1PlayerId, int rank2Score, string rank2PlayerId, int rank3Score, string rank3PlayerId, int rank4Score, string rank4PlayerId, int rank5Score, string rank5PlayerId, int rank6Score, string rank6PlayerId, int rank7Score, string rank7PlayerId, int rank8Score, string rank8PlayerId, int rank9Score, string rank9PlayerId, int rank10Score, string rank10PlayerId)
        {
			DorrobexEvent(EventName.collectInfoRankingAll,
				new List<EventParam>
				{
					new EventParam(ParamName.careerNb, career),
					new EventParam(ParamName.seasonNb, season),
					new EventParam(ParamName.rank1Score, rank1Score),
					new EventParam(ParamName.rank1PlayerId, rank1PlayerId),
					new EventParam(ParamName.rank2Score, rank2Score),
					new EventParam(ParamName.rank2PlayerId, rank2PlayerId),
					new EventParam(ParamName.rank3Score, rank3Score),
					new EventParam(ParamName.rank3PlayerId, rank3PlayerId),
					new EventParam(ParamName.rank4Score, rank4Score),
					new EventParam(ParamName.rank4PlayerId, rank4PlayerId),
					new EventParam(ParamName.rank5Score, rank5Score),
					new EventParam(ParamName.rank5PlayerId, rank5PlayerId),
					new EventParam(ParamName.rank6Score, rank6Score),
					new EventParam(ParamName.rank6PlayerId, rank6PlayerId),
					new EventParam(ParamName.rank7Score, rank7Score),
					new EventParam(ParamName.rank7PlayerId, rank7PlayerId),
					new EventParam(ParamName.rank8Score, rank8Score),
					new EventParam(ParamName.rank8PlayerId, rank8PlayerId),
					new EventParam(ParamName.rank9Score, rank9Score),
					new EventParam(ParamName.rank9PlayerId, rank9PlayerId),
					new EventParam(ParamName.rank10Score, rank10Score),
					new EventParam(ParamName.rank10PlayerId, rank10PlayerId),
				}, 11);
        }

        /// <summary>
        /// Sends attribution details under keys prefixed adj. The list puts campaign, tracker
        /// token, network and id in that order, which differs from the argument order. Each value
        /// is bound to its key by name, not by position.
        /// </summary>
        public static void AttributionChanged(string network, string campaign, string trackerToken, string adId)
        {
			// The trailing argument here is 1, while the other events in this file pass 11.
			DorrobexEvent(EventName.adjAttributionChanged,
				new List<EventParam>
				{
					new EventParam(ParamName.adjCampaign, campaign),
					new EventParam(ParamName.adjTrackerToken, trackerToken),
					new EventParam(ParamName.adjNetwork, network),
					new EventParam(ParamName.adjId, adId),
				}, 1);
        }

        public static void HittingPartnersScreenDisplayed(string hittingPartnersTriggerSource, string tournamentId, string tournamentCurrentRound, int playerXPLevel, int playerRank, float playerTL, int playerEnergy, int playerSC, int playerHC, int seasonNb, int weekNb, float totalTimePlayed, int calendarTimePlayed)
        {
        }
        

        public static void HittingPartnersDetailScreenDisplayed(bool firstOpen, bool oneMatchDeal, string opponentId, string opponentName, float opponentTL, int opponentRank,string effortLevel, float energyEffortFactor, string matchSurface, int rewardXP, int rewardSCVictory, int rewardSCDefeat, string tournamentId, string tournamentCurrentRound, int playerXPLevel, int playerRank, float playerTL, int playerEnergy, int playerSC, int playerHC, int seasonNb, int weekNb, float totalTimePlayed, int calendarTimePlayed)
        {
        }
        /// <summary>
        /// Builds the eleven match-specific fields first and then appends the shared player fields
        /// before sending.
        /// </summary>
        public static void HittingPartnersValidated(bool oneMatchDeal, string opponentId, string opponentName, float opponentTL, int opponentRank,string effortLevel, float energyEffortFactor, string matchSurface, int rewardXP, int rewardSCVictory, int rewardSCDefeat)
        {
            // OComment: L’utilisateur valide le match de coup droit (quand l’utilisateur choisit un partenaire de coup droit)
			
			// OParam:
            //  bool oneMatchDeal //bool pour déterminer si l’utilisateur a choisi un match gratuit
            // string opponentId // ID de son adversaire pour le coup droit
            // string opponentName //   nom de son adversaire pour le coup droit
            // float opponentTL //  tennis level de son adversaire pour le coup droit
            // int opponentRank //  rank de son adversaire pour le coup droit
            // string effortLevel //    facile, normal, difficile   ( !!! En anglais !!!)
            // float energyEffortFactor //  valeur du coefficient calculé par l’effort (consommation énergie)
            // string matchSurface //   nom de la surface en anglais ( !!! En anglais !!!)
            // int rewardXP  // nombre de points d’xp gagnée si il gagne le coup droit
            // int rewardSCVictory //   SC gagnée si victoire au coup droit
            // int rewardSCDefeat // SC gagnée si défaite au coup droit

            List<AppAnalytics.EventParam> eventParams = new List<AppAnalytics.EventParam>
			{
				new AppAnalytics.EventParam(AppAnalytics.ParamName.oneMatchDeal, oneMatchDeal),
		        new AppAnalytics.EventParam(AppAnalytics.ParamName.opponentId, opponentId),
		        new AppAnalytics.EventParam(AppAnalytics.ParamName.opponentName, opponentName),
		        new AppAnalytics.EventParam(AppAnalytics.ParamName.opponentTL, opponentTL),
		        new AppAnalytics.EventParam(AppAnalytics.ParamName.opponentRank, opponentRank),
		        new AppAnalytics.EventParam(AppAnalytics.ParamName.effortLevel, effortLevel),
		        new AppAnalytics.EventParam(AppAnalytics.ParamName.energyEffortFactor, energyEffortFactor),
		        new AppAnalytics.EventParam(AppAnalytics.ParamName.matchSurface, matchSurface),
		        new AppAnalytics.EventParam(AppAnalytics.ParamName.rewardXP, rewardXP),
		        new AppAnalytics.EventParam(AppAnalytics.ParamName.rewardSCVictory, rewardSCVictory),
		        new AppAnalytics.EventParam(AppAnalytics.ParamName.rewardSCDefeat, rewardSCDefeat),
			};
			// Extends the same list in place. It must run before DorrobexEvent, or the event is
			// sent without the shared player fields.
			AddPlayerCommonParams(eventParams);
			DorrobexEvent(AppAnalytics.EventName.hittingPartnersValidated, eventParams, 11);


        }


        /// <summary>
        /// Carries the same four fields as DailyRewardsCollected; only the event name differs. The
        /// reward amounts are sent under rewardSC and rewardHC.
        /// </summary>
        public static void DailyRewardsScreenDisplayed(string dailyRewardsTriggerSource, int dailyRewardsCurrentDayNb, int rewardSC, int rewardHC)

        {
            //	  OComment:	Récompenses journalières affichée dans la vue
            //    OParam:
            //    string dailyRewardsTriggerSource	// automatic, tennis_home_button
            //    int dailyRewardsCurrentDayNb	// numéro du jour de récompenses journalières

            List<AppAnalytics.EventParam> eventParams = new List<AppAnalytics.EventParam>
			{
				new AppAnalytics.EventParam(AppAnalytics.ParamName.dailyRewardsTriggerSource, dailyRewardsTriggerSource),
		        new AppAnalytics.EventParam(AppAnalytics.ParamName.dailyRewardsCurrentDayNb, dailyRewardsCurrentDayNb),
		        new AppAnalytics.EventParam(AppAnalytics.ParamName.rewardSC, rewardSC),
		        new AppAnalytics.EventParam(AppAnalytics.ParamName.rewardHC, rewardHC),
			};
			// Shared player fields are appended after the four reward fields.
			AddPlayerCommonParams(eventParams);
			DorrobexEvent(AppAnalytics.EventName.dailyRewardsScreenDisplayed, eventParams, 11);
        }
        /// <summary>
        /// Fires when the rewards are granted. It has the same payload shape as the display event,
        /// so the two can be compared day by day through dailyRewardsCurrentDayNb.
        /// </summary>
        public static void DailyRewardsCollected(string dailyRewardsTriggerSource, int dailyRewardsCurrentDayNb, int rewardSC, int rewardHC)
        {
            //	  OCommet :	Quand l’utilisateur reçoit ses Récompenses journalières       
            //    OParam:
            //    string dailyRewardsTriggerSource	// automatic, tennis_home_button
            //    int dailyRewardsCurrentDayNb	// numéro du jour de récompenses journalières
            // 	  int rewardSC //	Somme de SC reçus 
            //	  int rewardHC	// Somme de HC reçus   

            List<AppAnalytics.EventParam> eventParams = new List<AppAnalytics.EventParam>
			{
				new AppAnalytics.EventParam(AppAnalytics.ParamName.dailyRewardsTriggerSource, dailyRewardsTriggerSource),
		        new AppAnalytics.EventParam(AppAnalytics.ParamName.dailyRewardsCurrentDayNb, dailyRewardsCurrentDayNb),
		        new AppAnalytics.EventParam(AppAnalytics.ParamName.rewardSC, rewardSC),
		        new AppAnalytics.EventParam(AppAnalytics.ParamName.rewardHC, rewardHC),
			};
			// Shared player fields are appended after the reward fields, in the same way as the
			// display event.
			AddPlayerCommonParams(eventParams);
			DorrobexEvent(AppAnalytics.EventName.dailyRewardsCollected, eventParams, 11);
        }
        public static void DailyRewardsScreenClosed(string dailyRewardsTriggerSource, int dailyRewardsCurrentDayNb, int rewardSC, int rewardHC)
        {
		}
        /// <summary>
        /// Appends 14 avatar part IDs to the caller's list. This mutates the list in place and
        /// returns nothing, so call it before the list is handed to DorrobexEvent.
        /// </summary>
        public static void AddPlayerCustomizationIDs(List<EventParam> eventParams)
        {
			// This all-or-nothing guard needs every link from Game down to bodyPartsIds to be
			// non-null. It also needs the list to be non-empty and its count to equal the number
			// of SlotPortrait names minus one. If any check fails, for example when
			// playerProfileDB is still null before a profile loads, the else branch writes "N/A"
			// under all 14 keys. Either way the event carries the same key set.
			if (Game.isAvailable && Game.currentGameState != null &&
				Game.currentGameState.playerProfileDB != null &&
				Game.currentGameState.playerProfileDB.player != null &&
				Game.currentGameState.playerProfileDB.player.personal != null &&
				Game.currentGameState.playerProfileDB.player.personal.bodyPartsIds != null &&
				Game.currentGameState.playerProfileDB.player.personal.bodyPartsIds.Count > 0 &&
				Game.currentGameState.playerProfileDB.player.personal.bodyPartsIds.Count == Enum.GetNames(typeof(LorriTra.DataModel.SlotPortrait)).Length - 1)
            {
				// The numbers are slot positions in bodyPartsIds, not key order. For example, skin
				// is 0, eyes 1, nose 2, mouth 3, facial hair 4, hair 6 and jersey 10. Reordering
				// these Add calls changes only the list order, while changing an index changes
				// which body part is reported.
				eventParams.Add(new AppAnalytics.EventParam(AppAnalytics.ParamName.skinId, Game.currentGameState.playerProfileDB.player.personal.bodyPartsIds[0]));
				// Hair is read from slot 6 even though it is the second key added, so the key
				// order does not match the slot order.
				eventParams.Add(new AppAnalytics.EventParam(AppAnalytics.ParamName.hairId, Game.currentGameState.playerProfileDB.player.personal.bodyPartsIds[6]));
				eventParams.Add(new AppAnalytics.EventParam(AppAnalytics.ParamName.eyebrowsId, Game.currentGameState.playerProfileDB.player.personal.bodyPartsIds[16]));
				eventParams.Add(new AppAnalytics.EventParam(AppAnalytics.ParamName.eyesId, Game.currentGameState.playerProfileDB.player.personal.bodyPartsIds[1]));
				eventParams.Add(new AppAnalytics.EventParam(AppAnalytics.ParamName.noseId, Game.currentGameState.playerProfileDB.player.personal.bodyPartsIds[2]));
				eventParams.Add(new AppAnalytics.EventParam(AppAnalytics.ParamName.mouthId, Game.currentGameState.playerProfileDB.player.personal.bodyPartsIds[3]));
				eventParams.Add(new AppAnalytics.EventParam(AppAnalytics.ParamName.facialHairId, Game.currentGameState.playerProfileDB.player.personal.bodyPartsIds[4]));
				// Jersey comes from slot 10, the first of the higher slots read here.
				eventParams.Add(new AppAnalytics.EventParam(AppAnalytics.ParamName.jerseyId, Game.currentGameState.playerProfileDB.player.personal.bodyPartsIds[10]));
				eventParams.Add(new AppAnalytics.EventParam(AppAnalytics.ParamName.headAccessoryId, Game.currentGameState.playerProfileDB.player.personal.bodyPartsIds[11]));
				eventParams.Add(new AppAnalytics.EventParam(AppAnalytics.ParamName.sunGlassesId, Game.currentGameState.playerProfileDB.player.personal.bodyPartsIds[11]));
				// Necklace is read from slot 13, and the tattoo keys further down read slots 15
				// and 14.
				eventParams.Add(new AppAnalytics.EventParam(AppAnalytics.ParamName.necklaceId, Game.currentGameState.playerProfileDB.player.personal.bodyPartsIds[13]));
				// Earrings use slot 18, the highest index read, so the list must hold at least 19
				// entries whenever this branch runs.
				eventParams.Add(new AppAnalytics.EventParam(AppAnalytics.ParamName.earringsId, Game.currentGameState.playerProfileDB.player.personal.bodyPartsIds[18]));
				eventParams.Add(new AppAnalytics.EventParam(AppAnalytics.ParamName.neckTatooId, Game.currentGameState.playerProfileDB.player.personal.bodyPartsIds[15]));
				eventParams.Add(new AppAnalytics.EventParam(AppAnalytics.ParamName.facialTatooId, Game.currentGameState.playerProfileDB.player.personal.bodyPartsIds[14]));
            }
			else
			{
				// The fallback writes one literal "N/A" per key, in the same key order as the
				// branch above. Downstream rows therefore keep identical columns whether or not
				// the profile was readable.
				eventParams.Add(new AppAnalytics.EventParam(AppAnalytics.ParamName.skinId, "N/A"));
				eventParams.Add(new AppAnalytics.EventParam(AppAnalytics.ParamName.hairId, "N/A"));
				eventParams.Add(new AppAnalytics.EventParam(AppAnalytics.ParamName.eyebrowsId, "N/A"));
				eventParams.Add(new AppAnalytics.EventParam(AppAnalytics.ParamName.eyesId, "N/A"));
				eventParams.Add(new AppAnalytics.EventParam(AppAnalytics.ParamName.noseId, "N/A"));
				eventParams.Add(new AppAnalytics.EventParam(AppAnalytics.ParamName.mouthId, "N/A"));
				eventParams.Add(new AppAnalytics.EventParam(AppAnalytics.ParamName.facialHairId, "N/A"));
				eventParams.Add(new AppAnalytics.EventParam(AppAnalytics.ParamName.jerseyId, "N/A"));
				eventParams.Add(new AppAnalytics.EventParam(AppAnalytics.ParamName.headAccessoryId, "N/A"));
				eventParams.Add(new AppAnalytics.EventParam(AppAnalytics.ParamName.sunGlassesId, "N/A"));
				eventParams.Add(new AppAnalytics.EventParam(AppAnalytics.ParamName.necklaceId, "N/A"));
				eventParams.Add(new AppAnalytics.EventParam(AppAnalytics.ParamName.earringsId, "N/A"));
				eventParams.Add(new AppAnalytics.EventParam(AppAnalytics.ParamName.neckTatooId, "N/A"));
				eventParams.Add(new AppAnalytics.EventParam(AppAnalytics.ParamName.facialTatooId, "N/A"));
			}
		}
        /// <summary>
        /// Records the portrait screen opening. The list holds the trigger source, then the 14
        /// avatar part IDs, then the shared player fields.
        /// </summary>
        public static void PlayerPortraitScreenDisplayed(string playerPortraitScreenTriggerSource)
        {
            //  OComment:   se produit au click bouton accès Player Portrait depuis l'accueil tennis ou menu principal
            //  OParam: playerPortraitScreenTriggerSource : ( open_player_menu, home_tennis)

			List<AppAnalytics.EventParam> eventParams = new List<AppAnalytics.EventParam>
			{
				new AppAnalytics.EventParam(AppAnalytics.ParamName.playerPortraitScreenTriggerSource, playerPortraitScreenTriggerSource),
			};
			// The avatar IDs come from live game state, not from the arguments, so they reflect
			// whatever profile is loaded at the moment of the call.
			AddPlayerCustomizationIDs(eventParams);
			// Shared fields are appended after the avatar IDs, so they end up last in the list.
			AddPlayerCommonParams(eventParams);
			// By this point the list holds the trigger source followed by everything both helpers
			// appended.
			DorrobexEvent(AppAnalytics.EventName.playerPortraitScreenDisplayed, eventParams, 11);
		}
        /// <summary>
        /// Sends a change count plus sixteen per-item flags. The count is not derived from the
        /// flags here; the caller supplies it. Flags for hair and jersey alone would pair naturally
        /// with a count of 2, but nothing checks that. Hat and mask have flags here but no ID key
        /// in AddPlayerCustomizationIDs.
        /// </summary>
        public static void PlayerPortraitCloseConfirmPopupDisplayed(int nbCustoItemChanged, bool skinChanged, bool hairChanged, bool eyebrowsChanged, bool eyesChanged, bool noseChanged, bool mouthChanged, bool facialHairChanged, bool jerseyChanged, bool headAccessoryChanged, bool sunGlassesChanged, bool necklaceChanged, bool earringsChanged, bool neckTatoosChanged, bool facialTatoosChanged, bool hatChanged, bool maskChanged)
        {
            //		OParam:
            //		int nbCustoItemChanged
            //		bool skinChanged
            //      bool hairChanged
            //      bool eyebrowsChanged
            //      bool eyesChanged
            //      bool noseChanged
            //      bool mouthChanged
            //      bool facialHairChanged
            //      bool jerseyChanged
            //      bool headAccessoryChanged
            //      bool sunGlassesChanged
            //      bool necklaceChanged
            //      bool earringsChanged
            //      bool neckTatoosChanged
            //      bool facialTatoosChanged
            //      bool hatChanged
            //      bool maskChanged

            List<AppAnalytics.EventParam> eventParams = new List<AppAnalytics.EventParam>
			{
				new AppAnalytics.EventParam(AppAnalytics.ParamName.nbCustoItemChanged, nbCustoItemChanged),
				new AppAnalytics.EventParam(AppAnalytics.ParamName.skinChanged, skinChanged),
				new AppAnalytics.EventParam(AppAnalytics.ParamName.hairChanged, hairChanged),
				new AppAnalytics.EventParam(AppAnalytics.ParamName.eyebrowsChanged, eyebrowsChanged),
				new AppAnalytics.EventParam(AppAnalytics.ParamName.eyesChanged, eyesChanged),
				new AppAnalytics.EventParam(AppAnalytics.ParamName.noseChanged, noseChanged),
				new AppAnalytics.EventParam(AppAnalytics.ParamName.mouthChanged, mouthChanged),
				new AppAnalytics.EventParam(AppAnalytics.ParamName.facialHairChanged, facialHairChanged),
				new AppAnalytics.EventParam(AppAnalytics.ParamName.jerseyChanged, jerseyChanged),
				new AppAnalytics.EventParam(AppAnalytics.ParamName.headAccessoryChanged, headAccessoryChanged),
				new AppAnalytics.EventParam(AppAnalytics.ParamName.sunGlassesChanged, sunGlassesChanged),
				new AppAnalytics.EventParam(AppAnalytics.ParamName.necklaceChanged, necklaceChanged),
				new AppAnalytics.EventParam(AppAnalytics.ParamName.earringsChanged, earringsChanged),
				new AppAnalytics.EventParam(AppAnalytics.ParamName.neckTatooChanged, neckTatoosChanged),
				new AppAnalytics.EventParam(AppAnalytics.ParamName.facialTatooChanged, facialTatoosChanged),
				new AppAnalytics.EventParam(AppAnalytics.ParamName.hatChanged, hatChanged),
				new AppAnalytics.EventParam(AppAnalytics.ParamName.maskChanged, maskChanged),
			};
			// Shared player fields follow the seventeen change fields.
			AddPlayerCommonParams(eventParams);
			DorrobexEvent(AppAnalytics.EventName.playerPortraitCloseConfirmPopupDisplayed, eventParams, 11);
        }
        public static void PlayerPortraitCloseConfirmPopupClosed(int nbCustoItemChanged, bool skinChanged, bool hairChanged, bool eyebrowsChanged, bool eyesChanged, bool noseChanged, bool mouthChanged, bool facialHairChanged, bool jerseyChanged, bool headAccessoryChanged, bool sunGlassesChanged, bool necklaceChanged, bool earringsChanged, bool neckTatoosChanged, bool facialTatoosChanged, bool hatChanged, bool maskChanged)
        {
        }
        public static void PlayerPortraitScreenClosed() 
        {
        }
        public static void PlayerPortraitSwitchItem(int nbAction, int nbActionPerCategory, string switchDirection, string previousItemId, string currentItemId) 
        {
        }
        public static void PlayerPortraitSwitchItemCategory(int nbAction, int nbActionPerCategory, string switchDirection, string previousCategoryId, string currentCategoryId, int categoriesGap) 
        {
        }
        
        /// <summary>
        /// Sends the number of actions since the screen opened under the nbAction key, the same key
        /// CalendarDetailPopupDisplayed uses. It then adds the avatar IDs as read from game state
        /// at this moment.
        /// </summary>
        public static void PlayerPortraitSaved(int nbActions)
        {
            //	  OComment:	validation player portraits                             
			//	  OParam:	nbActions: integer, the number of actions performed (switch item, item color and item category ) since the player portraits is displayed
			
			List<AppAnalytics.EventParam> eventParams = new List<AppAnalytics.EventParam>
			{
				new AppAnalytics.EventParam(AppAnalytics.ParamName.nbAction, nbActions),
			};
			// If the saved portrait has not yet been written into Game.currentGameState when this
			// runs, the IDs sent are the earlier ones. If the profile chain is incomplete, they
			// are all "N/A".
			AddPlayerCustomizationIDs(eventParams);
			// Shared player fields come after the avatar IDs, in the same order as
			// PlayerPortraitScreenDisplayed.
			AddPlayerCommonParams(eventParams);
			// The event goes out with the action count, 14 part IDs and the shared fields.
			DorrobexEvent(AppAnalytics.EventName.playerPortraitSaved, eventParams, 11);
		}
        public static void PlayerPortraitChangeItemColor(int nbAction, int nbActionPerItem, int nbActionPerCategory, string currentItemId, string currentCategoryId, string colorId)
        {
        }
        public static void QuitGameConfirmPopupDisplayed(int sessionTimePlayed, int nbActionLifeTime, int nbActionPerSession, bool trainingInProgress,bool staffNegoInProgress) 
        {
        }
        /// <summary>
        /// Sends the player's choice on the quit prompt together with session time, the lifetime
        /// and per-session action counts, and whether a training or a staff negotiation is in
        /// progress.
        /// </summary>
        public static void QuitGameConfirmButtonPressed(string quitGameConfirmResult, int sessionTimePlayed, int nbActionLifeTime, int nbActionPerSession, bool trainingInProgress, bool staffNegoInProgress)
        {
            //	  OComment :	quit le jeu 
            //    OParam  :	string quitGameConfirmResult: yes_quit_game,cancel_quit_game                 ; int sessionTimePlayed :  temps passé dans le jeu en secondes            ; 
            //    int nbActionLifeTime: nb maximum de clic                 ; int nbActionPerSession: nb de clics depuis le dernier clic sur play
            //    bool trainingInProgress :   en cas de training en cours                    ; bool staffNegoInProgress: nego staff en cours                     ;

            List<AppAnalytics.EventParam> eventParams = new List<AppAnalytics.EventParam>
			{
				new AppAnalytics.EventParam(AppAnalytics.ParamName.quitGameConfirmResult, quitGameConfirmResult),
				new AppAnalytics.EventParam(AppAnalytics.ParamName.sessionTimePlayed, sessionTimePlayed),
				new AppAnalytics.EventParam(AppAnalytics.ParamName.nbActionLifeTime, nbActionLifeTime),
				new AppAnalytics.EventParam(AppAnalytics.ParamName.nbActionPerSession, nbActionPerSession),
				new AppAnalytics.EventParam(AppAnalytics.ParamName.trainingInProgress, trainingInProgress),
				new AppAnalytics.EventParam(AppAnalytics.ParamName.staffNegoInProgress, staffNegoInProgress),
			};
			// Shared player fields are appended after the six quit-prompt fields.
			AddPlayerCommonParams(eventParams);
			DorrobexEvent(AppAnalytics.EventName.quitGameConfirmButtonPressed, eventParams, 11);
        }
        public static void AndroidBackButtonButtonPressed(ScreenName screenName, int nbActionLifeTime, int nbActionPerSession)
        {
        }

        /// <summary>
        /// Sends a single trigger-source field, followed by the shared player fields.
        /// </summary>
        public static void CalendarDisplayed(string calendarTriggerSource)
        {
            //	Description
            //		Se produit au click bouton accès calendar depuis l'accueil tennis//

            //	Params
            //		calendarTriggerSource String : home

            List<AppAnalytics.EventParam> eventParams = new List<AppAnalytics.EventParam>
			{
				new AppAnalytics.EventParam(AppAnalytics.ParamName.calendarTriggerSource, calendarTriggerSource),
			};
			// Extends the one-entry list before the send below.
			AddPlayerCommonParams(eventParams);
			DorrobexEvent(AppAnalytics.EventName.calendarDisplayed, eventParams, 11);
        }
        /// <summary>
        /// Sends the season and week the popup refers to, which tab is shown and an action count.
        /// The count goes under the same nbAction key that PlayerPortraitSaved uses.
        /// </summary>
        public static void CalendarDetailPopupDisplayed(int calendarSeasonNb, int calendarWeekNb, string calendarDetailTab, int nbAction)
        {
            //	Description
            //		Se produit a l'ouverture de la popup calendar, par exemple click des items du calendar , saison ou semaine station.

            //	Params
            //		int calendarSeasonNb :   numéro de la saison  
            //      int calendarWeekNb : numéro de la semaine                      
            //		calendarDetailTab string : prizes ou events
            //      nbAction int : nombre d'action 

            List<AppAnalytics.EventParam> eventParams = new List<AppAnalytics.EventParam>
			{
				new AppAnalytics.EventParam(AppAnalytics.ParamName.calendarSeasonNb, calendarSeasonNb),
				new AppAnalytics.EventParam(AppAnalytics.ParamName.calendarWeekNb, calendarWeekNb),
				new AppAnalytics.EventParam(AppAnalytics.ParamName.calendarDetailTab, calendarDetailTab),
				new AppAnalytics.EventParam(AppAnalytics.ParamName.nbAction, nbAction),
			};
			// Shared player fields are appended after the four popup fields.
			AddPlayerCommonParams(eventParams);
			DorrobexEvent(AppAnalytics.EventName.calendarDetailPopupDisplayed, eventParams, 11);
        }
        public static void CalendarDetailPopupClosed(int calendarSeasonNb, int calendarWeekNb)
        {
        }
        public static void CalendarSwitchSeason(int calendarCurrentSeasonNb, string swipeDirection, int nbAction)
        {
        }
        /// <summary>
        /// Records a login request with its source, the lifetime action count, the reward amounts,
        /// the number of friends already in game and the inviting friend's ID. The invitingFriendId
        /// argument is sent under the invitingFbFriendId key.
        /// </summary>
        public static void FbLoginStarted(string loginSource, int nbActionLifeTime, int rewardSC, int rewardHC, int nbFbFriendsInGame, string invitingFriendId)
        {
            //	Description
            // 		Se produit lorsque l'utilisateur demande de se connecter via son compte facebook.
            //	Params
            // 		loginSource
            //		type: String
            //		valeurs: facebook_icon, welcome_back_popup, leaderboard_popup, wallet_popup
            //		nbActionLifeTime : int
            //		rewardSC
            //		type:int
            //		rewardHC
            //		type: int
            //		nbFbFriendsInGame
            //		type: int
            //		valeurs: entier positif
            //		invitingFriendId
            //		type: String
            //		valeurs: Vide si aucun, sinon ID FB du joueur invitant le joueur

			List<AppAnalytics.EventParam> eventParams = new List<AppAnalytics.EventParam>
			{
				new AppAnalytics.EventParam(AppAnalytics.ParamName.loginSource, loginSource),
				new AppAnalytics.EventParam(AppAnalytics.ParamName.nbActionLifeTime, nbActionLifeTime),
				new AppAnalytics.EventParam(AppAnalytics.ParamName.rewardSC, rewardSC),
				new AppAnalytics.EventParam(AppAnalytics.ParamName.rewardHC, rewardHC),
				new AppAnalytics.EventParam(AppAnalytics.ParamName.nbFbFriendsInGame, nbFbFriendsInGame),
				new AppAnalytics.EventParam(AppAnalytics.ParamName.invitingFbFriendId, invitingFriendId),
			};
			// Shared player fields are appended after the six login fields.
			AddPlayerCommonParams(eventParams);
			// The payload is sent with the same trailing 11 as the other screen events.
			DorrobexEvent(AppAnalytics.EventName.fbLoginStarted, eventParams, 11);
		}
	}
}
