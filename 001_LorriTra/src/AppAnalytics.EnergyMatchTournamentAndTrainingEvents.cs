/*
 * Sends analytics events named for energy reloads, unlimited energy, matches, tactics,
 * tournaments, week changes, chests and training. A method takes plain values from its caller,
 * pairs each with an AppAnalytics.ParamName key inside an EventParam, and passes the list, an
 * EventName and an EventTarget to DorrobexEvent. Most methods build the list inline and send it at
 * once. MatchStarted, TournamentStarted and TournamentFinished instead keep the list in a local
 * and extend it with AddEventCurrencyParams and then AddInGameEventStatistics before sending it.
 * Nothing here reads or writes a field, so what is sent depends only on the arguments and on those
 * two helpers.
 */
using System.Collections.Generic;

namespace LorriTra
{
    public partial class AppAnalytics
    {

        #region Other events



        /// <summary>
        /// A user is using an energy reload
        /// </summary>
        public static void EnergyReloadUsed2(
            string matchType,
            string energyReloadUseSource,
            int playerXPLevel,
            int playerRank,
            float playerTL,
            int playerEnergy,
            int playerSC,
            int playerHC,
            int score_currentSet,
            string score_isLeading,
            int seasonNb,
            int weekNb,
            int totalTimePlayed,
            int calendarTimePlayed
            )
        {
            // Sends fourteen parameters under EventName.energyReloadUsed2 with
            // EventTarget.Default. The score_currentSet and score_isLeading arguments go out under
            // the keys scoreCurrentSet and scoreIsLeading. score_isLeading is a string, not a
            // bool, so the caller's text is sent exactly as given. The list holds only the
            // caller's values: unlike MatchStarted, nothing appends currency parameters or in-game
            // statistics.
            DorrobexEvent(AppAnalytics.EventName.energyReloadUsed2, new List<EventParam>()
            {
                new EventParam(AppAnalytics.ParamName.matchType, matchType),
                new EventParam(AppAnalytics.ParamName.energyReloadUseSource, energyReloadUseSource),
                new EventParam(AppAnalytics.ParamName.playerXPLevel, playerXPLevel),
                new EventParam(AppAnalytics.ParamName.playerRank, playerRank),
                new EventParam(AppAnalytics.ParamName.playerTL, playerTL),
                new EventParam(AppAnalytics.ParamName.playerEnergy, playerEnergy),
                new EventParam(AppAnalytics.ParamName.playerSC, playerSC),
                new EventParam(AppAnalytics.ParamName.playerHC, playerHC),
                new EventParam(AppAnalytics.ParamName.scoreCurrentSet, score_currentSet),
                new EventParam(AppAnalytics.ParamName.scoreIsLeading, score_isLeading),
                new EventParam(AppAnalytics.ParamName.seasonNb, seasonNb),
                new EventParam(AppAnalytics.ParamName.weekNb, weekNb),
                new EventParam(AppAnalytics.ParamName.totalTimePlayed, totalTimePlayed),
                new EventParam(AppAnalytics.ParamName.calendarTimePlayed, calendarTimePlayed)
            }, AppAnalytics.EventTarget.Default);
        }

        /// <summary>
        /// Takes fifteen values that map one to one onto EventParams in the same order: the trigger
        /// source, the remaining match count and the three energy item fields come first, followed
        /// by the shared player, season and time fields. Because the parameter order mirrors the
        /// list order, a reader can check one against the other line by line.
        /// </summary>
        public static void UnlimitedEnergyStarted(
            string unlimitedEnergyTriggerSource,
            int unlimitedEnergyNbMatchsRemaining,
            string energyItemId,
            string energyItemName,
            int energyItemLevel,
            int playerXPLevel,
            int playerRank,
            float playerTL,
            int playerEnergy,
            int playerSC,
            int playerHC,
            int seasonNb,
            int weekNb,
            int totalTimePlayed,
            int calendarTimePlayed
            )
        {
            // Sent with EventTarget.Default. unlimitedEnergyNbMatchsRemaining is passed through
            // unchecked, so zero or a negative count reaches the event unchanged. The ParamName
            // key keeps the spelling "Matchs" exactly as it is declared.
            DorrobexEvent(AppAnalytics.EventName.unlimitedEnergyStarted, new List<EventParam>()
            {
                new EventParam(AppAnalytics.ParamName.unlimitedEnergyTriggerSource, unlimitedEnergyTriggerSource),
                new EventParam(AppAnalytics.ParamName.unlimitedEnergyNbMatchsRemaining, unlimitedEnergyNbMatchsRemaining),
                new EventParam(AppAnalytics.ParamName.energyItemId, energyItemId),
                new EventParam(AppAnalytics.ParamName.energyItemName, energyItemName),
                new EventParam(AppAnalytics.ParamName.energyItemLevel, energyItemLevel),
                new EventParam(AppAnalytics.ParamName.playerXPLevel, playerXPLevel),
                new EventParam(AppAnalytics.ParamName.playerRank, playerRank),
                new EventParam(AppAnalytics.ParamName.playerTL, playerTL),
                new EventParam(AppAnalytics.ParamName.playerEnergy, playerEnergy),
                new EventParam(AppAnalytics.ParamName.playerSC, playerSC),
                new EventParam(AppAnalytics.ParamName.playerHC, playerHC),
                new EventParam(AppAnalytics.ParamName.seasonNb, seasonNb),
                new EventParam(AppAnalytics.ParamName.weekNb, weekNb),
                new EventParam(AppAnalytics.ParamName.totalTimePlayed, totalTimePlayed),
                new EventParam(AppAnalytics.ParamName.calendarTimePlayed, calendarTimePlayed)
            }, AppAnalytics.EventTarget.Default);
        }

        /// <summary>
        /// Takes only the ten shared player, season and time values. Neither the energy item nor
        /// the trigger source is repeated here, so the event carries no field that names which
        /// unlimited energy start it closes.
        /// </summary>
        public static void UnlimitedEnergyFinished(
            int playerXPLevel,
            int playerRank,
            float playerTL,
            int playerEnergy,
            int playerSC,
            int playerHC,
            int seasonNb,
            int weekNb,
            int totalTimePlayed,
            int calendarTimePlayed
            )
        {
            // The ten EventParams follow the parameter order one to one and are sent with
            // EventTarget.Default, with no helper adding fields.
            DorrobexEvent(AppAnalytics.EventName.unlimitedEnergyFinished, new List<EventParam>()
            {
                new EventParam(AppAnalytics.ParamName.playerXPLevel, playerXPLevel),
                new EventParam(AppAnalytics.ParamName.playerRank, playerRank),
                new EventParam(AppAnalytics.ParamName.playerTL, playerTL),
                new EventParam(AppAnalytics.ParamName.playerEnergy, playerEnergy),
                new EventParam(AppAnalytics.ParamName.playerSC, playerSC),
                new EventParam(AppAnalytics.ParamName.playerHC, playerHC),
                new EventParam(AppAnalytics.ParamName.seasonNb, seasonNb),
                new EventParam(AppAnalytics.ParamName.weekNb, weekNb),
                new EventParam(AppAnalytics.ParamName.totalTimePlayed, totalTimePlayed),
                new EventParam(AppAnalytics.ParamName.calendarTimePlayed, calendarTimePlayed)
            }, AppAnalytics.EventTarget.Default);
        }

        #endregion

        #region Matches


        /// <summary>
        /// The parameters are grouped as the inline comments show: match, player, opponent and time
        /// fields, then the tactic counts and the two trailing values. Several neighbours share a
        /// type (playerXPLevel, playerRank, playerEnergy, playerSC and playerHC are all int). A
        /// caller who swaps two of them by position still compiles but sends each value under the
        /// wrong key, and named arguments at the call site prevent that.
        /// </summary>
        public static void MatchStarted(
            
            //Match Parameters
            string matchType,
            int seasonNb,
            int weekNb,
            string tournamentId,
            string currentTournamentRound,
            
            //Player Parameters
            int playerXPLevel,
            int playerRank,
            float playerTL,
            int playerEnergy,
            int playerSC,
            int playerHC,
            
            //Opponent Info
            string opponentId,
            string opponentName,
            float opponentTennisLevel,
            int opponentEnergy,
            int opponentRank,
            
            //Information about TimeManager
            int totalTimePlayed,
            int calendarTimePlayed,

            int playerTacticsIndeck,
            int playerTacticsInInventory,

            bool isAntiCheat,
            string score_isLeading
            
            )
        {
            // The list is kept in a local rather than built inline because the two helpers below
            // must extend it before it is sent. Some argument names differ from their keys:
            // currentTournamentRound goes under tournamentCurrentRound, opponentTennisLevel under
            // opponentTL, and playerTacticsIndeck under playerTacticsInDeck. isAntiCheat is the
            // only bool sent in this file, while score_isLeading remains a string.
            List<AppAnalytics.EventParam> eventParams = new List<AppAnalytics.EventParam>() {
                
                //Match Parameters
                new EventParam(AppAnalytics.ParamName.matchType, matchType),
                new EventParam(AppAnalytics.ParamName.seasonNb, seasonNb),
                new EventParam(AppAnalytics.ParamName.weekNb, weekNb),
                new EventParam(AppAnalytics.ParamName.tournamentId, tournamentId),
                new EventParam(AppAnalytics.ParamName.tournamentCurrentRound, currentTournamentRound),
                
                //Player Properties
                new EventParam(AppAnalytics.ParamName.playerXPLevel, playerXPLevel),
                new EventParam(AppAnalytics.ParamName.playerRank, playerRank),
                new EventParam(AppAnalytics.ParamName.playerTL, playerTL),
                new EventParam(AppAnalytics.ParamName.playerEnergy, playerEnergy),
                new EventParam(AppAnalytics.ParamName.playerSC, playerSC),
                new EventParam(AppAnalytics.ParamName.playerHC, playerHC),
                
                //Opponent Info
                new EventParam(AppAnalytics.ParamName.opponentId, opponentId),
                new EventParam(AppAnalytics.ParamName.opponentName, opponentName),
                new EventParam(AppAnalytics.ParamName.opponentTL, opponentTennisLevel),
                new EventParam(AppAnalytics.ParamName.opponentEnergy, opponentEnergy),
                new EventParam(AppAnalytics.ParamName.opponentRank, opponentRank),
                
                //Information about TimeManager
                new EventParam(AppAnalytics.ParamName.totalTimePlayed, totalTimePlayed),
                new EventParam(AppAnalytics.ParamName.calendarTimePlayed, calendarTimePlayed),


                new EventParam(AppAnalytics.ParamName.playerTacticsInDeck, playerTacticsIndeck),
                new EventParam(AppAnalytics.ParamName.playerTacticsInInventory, playerTacticsInInventory),

                new EventParam(AppAnalytics.ParamName.isAntiCheat, isAntiCheat),
                new EventParam(AppAnalytics.ParamName.scoreIsLeading, score_isLeading)

            };
            
            // The currency parameters are appended only after the explicit list is built, so they
            // follow the player and match fields in the payload. They are added to this same list
            // instance rather than to a copy, so anything added here is part of what DorrobexEvent
            // receives.
            AddEventCurrencyParams(eventParams);
            // Added after the currency parameters, which keeps the order fixed: explicit fields,
            // then currencies, then in-game statistics. The withEventId flag is passed by name, so a
            // reader sees that the event id is added without looking up the signature.
            AddInGameEventStatistics(eventParams, withEventId: true);

            // The event name is matchStartedGA rather than a plain matchStarted. The target is
            // EventTarget.All, which MatchFinished, TacticUsed and TournamentStarted also use,
            // while the other senders here use EventTarget.Default. Changing the target here
            // changes it for every caller of MatchStarted at once.
            DorrobexEvent(AppAnalytics.EventName.matchStartedGA, eventParams, AppAnalytics.EventTarget.All);
        }

        /// <summary>
        /// Carries fewer fields than MatchStarted: no weekNb, playerSC or playerHC, and no tactic
        /// counts or anti-cheat flag. Its player parameters run XP level, energy, TL, rank, which
        /// differs from MatchStarted's XP level, rank, TL, energy. A positional call copied from
        /// there would pass the int rank and energy in each other's places without a compile error.
        /// </summary>
        public static void MatchFinished(
            
            //Match Parameters
            string matchType,
            int seasonNb,
            string tournamentId,
            string currentTournamentRound,
            
            //Player Parameters
            int playerXPLevel,
            int playerEnergy,
            float playerTL,
            int playerRank,
            
            //Opponent Info
            string opponentId,
            string opponentName,
            float opponentTennisLevel,
            int opponentEnergy,
            int opponentRank,

            //Result
            string matchResult,
            
            //Information about TimeManager
            int totalTimePlayed,
            int calendarTimePlayed
            
            )
        {
            // Built inline and sent straight away, so unlike MatchStarted it gets no currency
            // parameters and no in-game statistics. matchResult is a free string placed between
            // the opponent fields and the time fields. The target is EventTarget.All.
            DorrobexEvent(AppAnalytics.EventName.matchFinished, new List<EventParam>() {
                
                //Match Parameters
                new EventParam(AppAnalytics.ParamName.matchType, matchType),
                new EventParam(AppAnalytics.ParamName.seasonNb, seasonNb),
                new EventParam(AppAnalytics.ParamName.tournamentId, tournamentId),
                new EventParam(AppAnalytics.ParamName.tournamentCurrentRound, currentTournamentRound),

                new EventParam(AppAnalytics.ParamName.playerXPLevel, playerXPLevel),
                new EventParam(AppAnalytics.ParamName.playerEnergy, playerEnergy),
                new EventParam(AppAnalytics.ParamName.playerTL, playerTL),
                new EventParam(AppAnalytics.ParamName.playerRank, playerRank),

                //Opponent Info
                new EventParam(AppAnalytics.ParamName.opponentId, opponentId),
                new EventParam(AppAnalytics.ParamName.opponentName, opponentName),
                new EventParam(AppAnalytics.ParamName.opponentTL, opponentTennisLevel),
                new EventParam(AppAnalytics.ParamName.opponentEnergy, opponentEnergy),
                new EventParam(AppAnalytics.ParamName.opponentRank, opponentRank),

                //Result
                new EventParam(AppAnalytics.ParamName.matchResult, matchResult),
                
                //Information about TimeManager
                new EventParam(AppAnalytics.ParamName.totalTimePlayed, totalTimePlayed),
                new EventParam(AppAnalytics.ParamName.calendarTimePlayed, calendarTimePlayed)
            }, AppAnalytics.EventTarget.All);
        }

        #endregion

        #region Tactics

        /// <summary>
        /// The four trailing impact parameters pair up as float for the two TL impacts and int for
        /// the two energy impacts, matching the types of playerTL and playerEnergy.
        /// contextWhenUsed, score_currentSet and score_isLeading describe the moment of use and are
        /// sent alongside the player fields.
        /// </summary>
        public static void TacticUsed(

            //Match Parameters
            string matchType,
            
            string tacticId,
            string tacticName,
            
            //Player Parameters
            int playerXPLevel,
            int playerRank,
            float playerTL,
            int playerEnergy,
            int playerSC,
            int playerHC,
            int playerTacticsInDeck,

            string contextWhenUsed,
            int score_currentSet,
            string score_isLeading,

            //Opponent Info
            string opponentId,
            string opponentName,
            float opponentTennisLevel,
            int opponentEnergy,
            int opponentRank,

            //Information about TimeManager
            int totalTimePlayed,
            int calendarTimePlayed,

            float playerTLImpact,
            int playerEnergyImpact,
            float opponentTLImpact,
            int opponentEnergyImpact
            )
        {
            // All twenty-four arguments are sent, in parameter order, under EventName.tacticUsed
            // with EventTarget.All. The comma after the last EventParam is permitted by C#
            // collection initializers and adds no element.
            DorrobexEvent(AppAnalytics.EventName.tacticUsed, new List<EventParam>() {
                
                //Match Parameters
                new EventParam(AppAnalytics.ParamName.matchType, matchType),

                new EventParam(AppAnalytics.ParamName.tacticId, tacticId),
                new EventParam(AppAnalytics.ParamName.tacticName, tacticName),
                
                new EventParam(AppAnalytics.ParamName.playerXPLevel, playerXPLevel),
                new EventParam(AppAnalytics.ParamName.playerRank, playerRank),
                new EventParam(AppAnalytics.ParamName.playerTL, playerTL),
                new EventParam(AppAnalytics.ParamName.playerEnergy, playerEnergy),
                new EventParam(AppAnalytics.ParamName.playerSC, playerSC),
                new EventParam(AppAnalytics.ParamName.playerHC, playerHC),
                new EventParam(AppAnalytics.ParamName.playerTacticsInDeck, playerTacticsInDeck),

                new EventParam(AppAnalytics.ParamName.contextWhenUsed, contextWhenUsed),
                new EventParam(AppAnalytics.ParamName.scoreCurrentSet, score_currentSet),
                new EventParam(AppAnalytics.ParamName.scoreIsLeading, score_isLeading),

                //Opponent Info
                new EventParam(AppAnalytics.ParamName.opponentId, opponentId),
                new EventParam(AppAnalytics.ParamName.opponentName, opponentName),
                new EventParam(AppAnalytics.ParamName.opponentTL, opponentTennisLevel),
                new EventParam(AppAnalytics.ParamName.opponentEnergy, opponentEnergy),
                new EventParam(AppAnalytics.ParamName.opponentRank, opponentRank),

                //Information about TimeManager
                new EventParam(AppAnalytics.ParamName.totalTimePlayed, totalTimePlayed),
                new EventParam(AppAnalytics.ParamName.calendarTimePlayed, calendarTimePlayed),

                new EventParam(AppAnalytics.ParamName.playerTLImpact, playerTLImpact),
                new EventParam(AppAnalytics.ParamName.playerEnergyImpact, playerEnergyImpact),
                new EventParam(AppAnalytics.ParamName.opponentTLImpact, opponentTLImpact),
                new EventParam(AppAnalytics.ParamName.opponentEnergyImpact, opponentEnergyImpact),

            }, AppAnalytics.EventTarget.All);
        }

        public static void TacticFinished(
            string tacticId,
            string tacticName,
            
            //Player Parameters
            int playerXPLevel,
            int playerRank,
            float playerTL,
            int playerEnergy,
            int playerSC,
            int playerHC,

            string contextWhenUsed,
            int score_currentSet,
            string score_isLeading,

            //Opponent Info
            string opponentId,
            string opponentName,
            float opponentTennisLevel,
            int opponentEnergy,
            int opponentRank,

            //Information about TimeManager
            int totalTimePlayed,
            int calendarTimePlayed,

            float playerTLImpact,
            int playerEnergyImpact,
            float opponentTLImpact,
            int opponentEnergyImpact
            )
        {

        }

        #endregion

        #region Tournament

        /// <summary>
        /// Shares its first seven parameters with TournamentAdvanced, which adds
        /// tournamentCurrentRound. totalTimePlayed is a float here, whereas the energy, match,
        /// tactic, chest and training methods take an int. An int argument converts implicitly, and
        /// every whole number up to 16,777,216 converts exactly.
        /// </summary>
        public static void TournamentStarted(
            int seasonNb,
            int weekNb,
            string tournamentId,
            string tournamentName,
            string tournamentCity,
            string tournamentCategory,
            string tournamentSurface,
            int playerXPLevel,
            int playerRank,
            float playerTL,
            int playerEnergy,
            int playerSC,
            int playerHC,
            float totalTimePlayed,
            int calendarTimePlayed)
        {
            // Holds fifteen caller values: season and week, the five tournament descriptors, the
            // six player values and the two time values. It is kept in a local so that the helpers
            // below can extend it before it is sent.
            List<AppAnalytics.EventParam> eventParams = new List<AppAnalytics.EventParam>() {
                
                new AppAnalytics.EventParam(AppAnalytics.ParamName.seasonNb, seasonNb),
                new AppAnalytics.EventParam(AppAnalytics.ParamName.weekNb, weekNb),
                
                new EventParam(AppAnalytics.ParamName.tournamentId, tournamentId),
                new EventParam(AppAnalytics.ParamName.tournamentName, tournamentName),
                new EventParam(AppAnalytics.ParamName.tournamentCity, tournamentCity),
                new EventParam(AppAnalytics.ParamName.tournamentCategory, tournamentCategory),
                new EventParam(AppAnalytics.ParamName.tournamentSurface, tournamentSurface),
                
                new EventParam(AppAnalytics.ParamName.playerXPLevel, playerXPLevel),
                new EventParam(AppAnalytics.ParamName.playerRank, playerRank),
                new EventParam(AppAnalytics.ParamName.playerTL, playerTL),
                new EventParam(AppAnalytics.ParamName.playerEnergy, playerEnergy),
                new EventParam(AppAnalytics.ParamName.playerSC, playerSC),
                new EventParam(AppAnalytics.ParamName.playerHC, playerHC),
                
                new EventParam(AppAnalytics.ParamName.totalTimePlayed, totalTimePlayed),
                new EventParam(AppAnalytics.ParamName.calendarTimePlayed, calendarTimePlayed)
            };
            
            // Uses the same two-step extension as MatchStarted and TournamentFinished: currency
            // parameters first, then in-game statistics. Keeping the calls in this order gives the
            // three events that use both helpers the same layout after their explicit fields.
            AddEventCurrencyParams(eventParams);
            // The in-game statistics are requested with withEventId set to true, as the fields above
            // carry no event id.
            AddInGameEventStatistics(eventParams, withEventId: true);

            // Sent with EventTarget.All, whereas TournamentAdvanced and TournamentFinished use
            // EventTarget.Default, so of the three tournament events only the start uses the All
            // target.
            DorrobexEvent(AppAnalytics.EventName.tournamentStarted, eventParams, AppAnalytics.EventTarget.All);
        }
        
        /// <summary>
        /// Takes sixteen values, the tournament descriptors of TournamentStarted plus
        /// tournamentCurrentRound. Six strings sit side by side, from tournamentId to
        /// tournamentCurrentRound. Swapping two of them by position compiles but mislabels both,
        /// which named arguments avoid.
        /// </summary>
        public static void TournamentAdvanced(
            int seasonNb,
            int weekNb,
            string tournamentId,
            string tournamentName,
            string tournamentCity,
            string tournamentCategory,
            string tournamentSurface,
            string tournamentCurrentRound,
            int playerXPLevel,
            int playerRank,
            float playerTL,
            int playerEnergy,
            int playerSC,
            int playerHC,
            float totalTimePlayed,
            int calendarTimePlayed)
        {
            // Built inline, so unlike the start and finish of a tournament it gets no currency
            // parameters or in-game statistics. tournamentCurrentRound follows tournamentSurface
            // under the same key that MatchStarted uses for its currentTournamentRound argument.
            DorrobexEvent(AppAnalytics.EventName.tournamentAdvanced, new List<EventParam>() {
                
                new AppAnalytics.EventParam(AppAnalytics.ParamName.seasonNb, seasonNb),
                new AppAnalytics.EventParam(AppAnalytics.ParamName.weekNb, weekNb),
                
                new EventParam(AppAnalytics.ParamName.tournamentId, tournamentId),
                new EventParam(AppAnalytics.ParamName.tournamentName, tournamentName),
                new EventParam(AppAnalytics.ParamName.tournamentCity, tournamentCity),
                new EventParam(AppAnalytics.ParamName.tournamentCategory, tournamentCategory),
                new EventParam(AppAnalytics.ParamName.tournamentSurface, tournamentSurface),
                new EventParam(AppAnalytics.ParamName.tournamentCurrentRound, tournamentCurrentRound),
                
                new EventParam(AppAnalytics.ParamName.playerXPLevel, playerXPLevel),
                new EventParam(AppAnalytics.ParamName.playerRank, playerRank),
                new EventParam(AppAnalytics.ParamName.playerTL, playerTL),
                new EventParam(AppAnalytics.ParamName.playerEnergy, playerEnergy),
                new EventParam(AppAnalytics.ParamName.playerSC, playerSC),
                new EventParam(AppAnalytics.ParamName.playerHC, playerHC),
                
                new EventParam(AppAnalytics.ParamName.totalTimePlayed, totalTimePlayed),
                new EventParam(AppAnalytics.ParamName.calendarTimePlayed, calendarTimePlayed)
            }, AppAnalytics.EventTarget.Default);
        }
        
        /// <summary>
        /// A user has finished a tournament
        /// </summary>
        public static void TournamentFinished(
            int seasonNb,
            int weekNb,
            string tournamentId,
            string tournamentName,
            string tournamentResult, //what is the end result, e.g. no points, semifinal, final, Won the Tournament
            int playerXPLevel,
            int playerRank,
            float playerTL,
            float totalTimePlayed,
            int calendarTimePlayed)
        {
            // Holds ten caller values. Compared with TournamentStarted it drops city, category,
            // surface, playerEnergy, playerSC and playerHC, and adds tournamentResult after
            // tournamentName. The result string is sent unchanged, so whatever spelling the caller
            // uses for a result reaches the event as is.
            List<AppAnalytics.EventParam> eventParams = new List<AppAnalytics.EventParam>() {
                
                new AppAnalytics.EventParam(AppAnalytics.ParamName.seasonNb, seasonNb),
                new AppAnalytics.EventParam(AppAnalytics.ParamName.weekNb, weekNb),
                
                new EventParam(AppAnalytics.ParamName.tournamentId, tournamentId),
                new EventParam(AppAnalytics.ParamName.tournamentName, tournamentName),
                new EventParam(AppAnalytics.ParamName.tournamentResult, tournamentResult),
                
                new EventParam(AppAnalytics.ParamName.playerXPLevel, playerXPLevel),
                new EventParam(AppAnalytics.ParamName.playerRank, playerRank),
                new EventParam(AppAnalytics.ParamName.playerTL, playerTL),
                
                new EventParam(AppAnalytics.ParamName.totalTimePlayed, totalTimePlayed),
                new EventParam(AppAnalytics.ParamName.calendarTimePlayed, calendarTimePlayed)
            };
            
            // Called in the same order as in MatchStarted and TournamentStarted, currency
            // parameters before statistics. The explicit list here is shorter than in those two,
            // so the appended fields make up a larger share of this payload.
            AddEventCurrencyParams(eventParams);
            // Adds the event id with the in-game statistics, the same flag as for a tournament
            // start.
            AddInGameEventStatistics(eventParams, withEventId: true);

            // Sent with EventTarget.Default, unlike TournamentStarted, even though both lists
            // receive the same helper fields. Changing the target of one tournament event does not
            // carry over to the other.
            DorrobexEvent(AppAnalytics.EventName.tournamentFinished, eventParams, AppAnalytics.EventTarget.Default);
        }
        

        
        #endregion

        #region New Week Started
        
        /// <summary>
        /// The only method here that takes careerNb, placed before seasonNb and weekNb, and
        /// firstRankScore, placed last. As in the tournament methods, totalTimePlayed is a float
        /// here.
        /// </summary>
        public static void NewWeekStarted(
            int careerNb,
            int seasonNb,
            int weekNb,
            int playerXPLevel,
            int playerRank,
            float playerTL,
            int playerEnergy,
            int playerSC,
            int playerHC,
            float totalTimePlayed,
            int calendarTimePlayed,
            int firstRankScore)
        {
            // Sends twelve values inline with EventTarget.Default, in parameter order. No helper
            // adds currency parameters or statistics, so the week event carries only what the
            // caller passes.
            DorrobexEvent(AppAnalytics.EventName.newWeekStarted, new List<EventParam>() {
                
                new AppAnalytics.EventParam(AppAnalytics.ParamName.careerNb, careerNb),
                new AppAnalytics.EventParam(AppAnalytics.ParamName.seasonNb, seasonNb),
                new AppAnalytics.EventParam(AppAnalytics.ParamName.weekNb, weekNb),
                
                new EventParam(AppAnalytics.ParamName.playerXPLevel, playerXPLevel),
                new EventParam(AppAnalytics.ParamName.playerRank, playerRank),
                new EventParam(AppAnalytics.ParamName.playerTL, playerTL),
                new EventParam(AppAnalytics.ParamName.playerEnergy, playerEnergy),
                new EventParam(AppAnalytics.ParamName.playerSC, playerSC),
                new EventParam(AppAnalytics.ParamName.playerHC, playerHC),
                new EventParam(AppAnalytics.ParamName.totalTimePlayed, totalTimePlayed),
                new EventParam(AppAnalytics.ParamName.calendarTimePlayed, calendarTimePlayed),
                
                new EventParam(AppAnalytics.ParamName.firstRankScore, firstRankScore)
            }, AppAnalytics.EventTarget.Default);
        }

        #endregion

        #region Chests

        /// <summary>
        /// Takes sixteen values: the trigger source, the chest level and three chest amounts, then
        /// the shared player and time fields, then itemId, ecId and ecAmount at the end.
        /// chestAmountSC, chestAmountHC and ecAmount are separate int arguments and nothing is
        /// summed, so a chest given 50 and 10 sends 50 and 10 under their own keys.
        /// </summary>
        public static void ChestOpened(
            string chestOpenedTriggerSource,
            int chestLevel,
            int chestAmountTactics,
            int chestAmountSC,
            int chestAmountHC,
            int playerXPLevel,
            int playerRank,
            float playerTL,
            int playerEnergy,
            int playerSC,
            int playerHC,
            int totalTimePlayed,
            int calendarTimePlayed,
            string itemId,
            string ecId,
            int ecAmount)
        {
            // Sent with EventTarget.Default. No entry is conditional, so the list always holds
            // sixteen EventParams in parameter order, with itemId, ecId and ecAmount last.
            DorrobexEvent(AppAnalytics.EventName.chestOpened, new List<EventParam>() {
                
                new EventParam(AppAnalytics.ParamName.chestOpenedTriggerSource, chestOpenedTriggerSource),
                new EventParam(AppAnalytics.ParamName.chestLevel, chestLevel),
                new EventParam(AppAnalytics.ParamName.chestAmountTactics, chestAmountTactics),
                new EventParam(AppAnalytics.ParamName.chestAmountSC, chestAmountSC),
                new EventParam(AppAnalytics.ParamName.chestAmountHC, chestAmountHC),
                
                new EventParam(AppAnalytics.ParamName.playerXPLevel, playerXPLevel),
                new EventParam(AppAnalytics.ParamName.playerRank, playerRank),
                new EventParam(AppAnalytics.ParamName.playerTL, playerTL),
                new EventParam(AppAnalytics.ParamName.playerEnergy, playerEnergy),
                new EventParam(AppAnalytics.ParamName.playerSC, playerSC),
                new EventParam(AppAnalytics.ParamName.playerHC, playerHC),
                
                new EventParam(AppAnalytics.ParamName.totalTimePlayed, totalTimePlayed),
                new EventParam(AppAnalytics.ParamName.calendarTimePlayed, calendarTimePlayed),
                
                new EventParam(AppAnalytics.ParamName.itemId, itemId),
                new EventParam(AppAnalytics.ParamName.ecId, ecId),
                new EventParam(AppAnalytics.ParamName.ecAmount, ecAmount)
            }, AppAnalytics.EventTarget.Default);
        }
        
        #endregion
        

        #region Training

        /// <summary>
        /// Takes a shorter parameter set than the match and tournament methods: training identity
        /// and level, then player rank, TL and XP level in that order, the two time values, and the
        /// two discounts. communityDiscount and totalDiscount are separate ints and neither is
        /// derived from the other, so a caller passing 5 and 15 sends exactly 5 and 15.
        /// </summary>
        public static void TrainingStarted(string trainingId, string trainingName, string trainingCategory, int trainingLevel,
            int playerRank, float playerTL, int playerXPLevel, int totalTimePlayed, int calendarTimePlayed, int communityDiscount, int totalDiscount)
        {
            // Sent inline with EventTarget.Default. The two discounts come last, and they are the
            // only fields that TrainingCompleted does not also send.
            DorrobexEvent(AppAnalytics.EventName.trainingStarted, new List<EventParam>() {
                
                new EventParam(AppAnalytics.ParamName.trainingId, trainingId),
                new EventParam(AppAnalytics.ParamName.trainingName, trainingName),
                new EventParam(AppAnalytics.ParamName.trainingCategory, trainingCategory),
                new EventParam(AppAnalytics.ParamName.trainingLevel, trainingLevel),
                
                new EventParam(AppAnalytics.ParamName.playerRank, playerRank),
                new EventParam(AppAnalytics.ParamName.playerTL, playerTL),
                new EventParam(AppAnalytics.ParamName.playerXPLevel, playerXPLevel),
                
                new EventParam(AppAnalytics.ParamName.totalTimePlayed, totalTimePlayed),
                new EventParam(AppAnalytics.ParamName.calendarTimePlayed, calendarTimePlayed),
                
                new EventParam(AppAnalytics.ParamName.communityDiscount, communityDiscount),
                new EventParam(AppAnalytics.ParamName.totalDiscount, totalDiscount)
            }, AppAnalytics.EventTarget.Default);
        }

        /// <summary>
        /// Takes the same nine leading values as TrainingStarted, in the same order, without the
        /// two discounts. A call to one can therefore be adapted to the other by adding or dropping
        /// the final pair.
        /// </summary>
        public static void TrainingCompleted(string trainingId, string trainingName, string trainingCategory, int trainingLevel,
            int playerRank, float playerTL, int playerXPLevel, int totalTimePlayed, int calendarTimePlayed)
        {
            // Sent under EventName.trainingCompleted with EventTarget.Default. No completion
            // context or cost is attached here; those travel as separate events through
            // TrainingCompletedWithTime and TrainingCompletedWithHC.
            DorrobexEvent(AppAnalytics.EventName.trainingCompleted, new List<EventParam>() {
                
                new EventParam(AppAnalytics.ParamName.trainingId, trainingId),
                new EventParam(AppAnalytics.ParamName.trainingName, trainingName),
                new EventParam(AppAnalytics.ParamName.trainingCategory, trainingCategory),
                new EventParam(AppAnalytics.ParamName.trainingLevel, trainingLevel),
                
                new EventParam(AppAnalytics.ParamName.playerRank, playerRank),
                new EventParam(AppAnalytics.ParamName.playerTL, playerTL),
                new EventParam(AppAnalytics.ParamName.playerXPLevel, playerXPLevel),
                
                new EventParam(AppAnalytics.ParamName.totalTimePlayed, totalTimePlayed),
                new EventParam(AppAnalytics.ParamName.calendarTimePlayed, calendarTimePlayed)
            }, AppAnalytics.EventTarget.Default);
        }
        
        /// <summary>
        /// Event that contains the context in which the training was completed
        /// </summary>
        public static void TrainingCompletedWithTime(string completionContext, string trainingId, string trainingName, string trainingCategory, int trainingLevel,
            int playerRank, float playerTL, int playerXPLevel, int totalTimePlayed, int calendarTimePlayed)
        {
            // completionContext comes first in both the parameter list and the EventParam list,
            // and the remaining nine fields match TrainingCompleted exactly. The context is a free
            // string and is sent as given.
            DorrobexEvent(AppAnalytics.EventName.trainingCompletedWithTime, new List<EventParam>() {
                
                new EventParam(AppAnalytics.ParamName.completionContext, completionContext),
                
                new EventParam(AppAnalytics.ParamName.trainingId, trainingId),
                new EventParam(AppAnalytics.ParamName.trainingName, trainingName),
                new EventParam(AppAnalytics.ParamName.trainingCategory, trainingCategory),
                new EventParam(AppAnalytics.ParamName.trainingLevel, trainingLevel),
                
                new EventParam(AppAnalytics.ParamName.playerRank, playerRank),
                new EventParam(AppAnalytics.ParamName.playerTL, playerTL),
                new EventParam(AppAnalytics.ParamName.playerXPLevel, playerXPLevel),
                
                new EventParam(AppAnalytics.ParamName.totalTimePlayed, totalTimePlayed),
                new EventParam(AppAnalytics.ParamName.calendarTimePlayed, calendarTimePlayed)
            }, AppAnalytics.EventTarget.Default);
        }
        
        /// <summary>
        /// Event that contains time remaining when the training was completed + an indication on how much EC were paid to speed this up
        /// </summary>
        public static void TrainingCompletedWithHC(string trainingId, string trainingName, int trainingDuration, int trainingDurationRemaining, int costSC, int costHC, string trainingCategory, int trainingLevel,
            int playerRank, float playerTL, int playerXPLevel, int totalTimePlayed, int calendarTimePlayed)
        {
            // Sends trainingDuration and trainingDurationRemaining as two raw values and derives
            // nothing from them. With 3600 and 900 the event gets 3600 and 900, and any elapsed
            // figure such as 2700 is left to whoever reads the event. costSC and costHC go out as
            // given, under their own keys, ahead of the training category and level, so this
            // event's field order differs from the other training events.
            DorrobexEvent(AppAnalytics.EventName.trainingCompletedWithHC, new List<EventParam>() {
                
                new EventParam(AppAnalytics.ParamName.trainingId, trainingId),
                new EventParam(AppAnalytics.ParamName.trainingName, trainingName),
                new EventParam(AppAnalytics.ParamName.trainingDuration, trainingDuration),
                new EventParam(AppAnalytics.ParamName.trainingDurationRemaining, trainingDurationRemaining),
                new EventParam(AppAnalytics.ParamName.costSC, costSC),
                new EventParam(AppAnalytics.ParamName.costHC, costHC),

                new EventParam(AppAnalytics.ParamName.trainingCategory, trainingCategory),
                new EventParam(AppAnalytics.ParamName.trainingLevel, trainingLevel),
                
                new EventParam(AppAnalytics.ParamName.playerRank, playerRank),
                new EventParam(AppAnalytics.ParamName.playerTL, playerTL),
                new EventParam(AppAnalytics.ParamName.playerXPLevel, playerXPLevel),
                
                new EventParam(AppAnalytics.ParamName.totalTimePlayed, totalTimePlayed),
                new EventParam(AppAnalytics.ParamName.calendarTimePlayed, calendarTimePlayed)
            }, AppAnalytics.EventTarget.Default);
        }

        #endregion
        

    }
}
