/*
 * Reports analytics events for staff contract steps, deck slot purchases, tactic screens and the
 * notification permission popup, with one public static method of the partial AppAnalytics class
 * per event. Each method takes the values its event carries as plain arguments and wraps each one
 * in an EventParam keyed by a ParamName member. It then passes the list, together with an
 * EventName member, to DorrobexEvent. Most lists share a run of eight player values from
 * playerXPLevel through calendarTimePlayed, and the staff events put the five playerTotal counts
 * before that run. TacticsScreenDisplayed is the exception: it takes one argument and calls
 * AddPlayerCommonParams on its list before sending it. No method here keeps state or checks its
 * arguments, so calls need no particular order.
 */
using System.Collections.Generic;

namespace LorriTra {


    public partial class AppAnalytics {

        #region Static (calendar)
            
        /// <summary>
        /// Sends staffNegoStarted with 22 parameters. These are seven staff values, the five
        /// playerTotal counts, the eight shared player values, and then communityDiscount and
        /// totalDiscount. No other event in this file carries the two discount fields. Both
        /// discounts are declared int, so the signature accepts only whole numbers for them. Any
        /// scaling of a fractional discount has to happen at the call site.
        /// </summary>
        public static void StaffNegoStarted(
            string staffMemberId, string staffMemberName, string staffMemberCountry, string staffMemberCategory, int staffMemberLevel, float staffMemberSalary, int staffNegoDuration,
            int playerTotalCoach, int playerTotalFitnessTrainer, int playerTotalMasseur, int playerTotalPsychologist, int playerTotalDoctor, int playerXPLevel, int playerRank, float playerTL, float playerEnergy, int playerSC, int playerHC, int totalTimePlayed, int calendarTimePlayed,
            int communityDiscount, int totalDiscount){
            // Every event builds a fresh list on each call and hands it to DorrobexEvent together
            // with its EventName. The parameters are listed in the order of the method signature,
            // so keep the two in step when adding a field.
            DorrobexEvent(EventName.staffNegoStarted, new List<EventParam> {
                new EventParam(ParamName.staffMemberId, staffMemberId),
                new EventParam(ParamName.staffMemberName, staffMemberName),
                new EventParam(ParamName.staffMemberCountry, staffMemberCountry),
                new EventParam(ParamName.staffMemberCategory, staffMemberCategory),
                new EventParam(ParamName.staffMemberLevel, staffMemberLevel),
                new EventParam(ParamName.staffMemberSalary, staffMemberSalary),
                new EventParam(ParamName.staffNegoDuration, staffNegoDuration),
                new EventParam(ParamName.playerTotalCoach, playerTotalCoach),
                new EventParam(ParamName.playerTotalFitnessTrainer, playerTotalFitnessTrainer),
                new EventParam(ParamName.playerTotalMasseur, playerTotalMasseur),
                new EventParam(ParamName.playerTotalPsychologist, playerTotalPsychologist),
                new EventParam(ParamName.playerTotalDoctor, playerTotalDoctor),
                new EventParam(ParamName.playerXPLevel, playerXPLevel),
                new EventParam(ParamName.playerRank, playerRank),
                new EventParam(ParamName.playerTL, playerTL),
                new EventParam(ParamName.playerEnergy, playerEnergy),
                new EventParam(ParamName.playerSC, playerSC),
                new EventParam(ParamName.playerHC, playerHC),
                new EventParam(ParamName.totalTimePlayed, totalTimePlayed),
                new EventParam(ParamName.calendarTimePlayed, calendarTimePlayed),
                new EventParam(ParamName.communityDiscount, communityDiscount),
                new EventParam(ParamName.totalDiscount, totalDiscount)
            });
        }

        /// <summary>
        /// Sends staffNegoCompletedWithTime with 21 parameters. completionContext is the only value
        /// placed ahead of the staff block, first in both the signature and the list. Like
        /// StaffNegoStarted it carries staffMemberSalary, but it has no discount fields.
        /// </summary>
        public static void StaffNegoCompletedWithTime(
            string completionContext,
            string staffMemberId, string staffMemberName, string staffMemberCountry, string staffMemberCategory, int staffMemberLevel, float staffMemberSalary, int staffNegoDuration,
            int playerTotalCoach, int playerTotalFitnessTrainer, int playerTotalMasseur, int playerTotalPsychologist, int playerTotalDoctor, int playerXPLevel, int playerRank, float playerTL, float playerEnergy, int playerSC, int playerHC, int totalTimePlayed, int calendarTimePlayed){
            // No value is derived or transformed here; each argument goes straight into its own
            // EventParam. A wrong number in the sent event therefore has to be traced back to the
            // caller, not to this method.
            DorrobexEvent(EventName.staffNegoCompletedWithTime, new List<EventParam> {
                new EventParam(ParamName.completionContext, completionContext),
                new EventParam(ParamName.staffMemberId, staffMemberId),
                new EventParam(ParamName.staffMemberName, staffMemberName),
                new EventParam(ParamName.staffMemberCountry, staffMemberCountry),
                new EventParam(ParamName.staffMemberCategory, staffMemberCategory),
                new EventParam(ParamName.staffMemberLevel, staffMemberLevel),
                new EventParam(ParamName.staffMemberSalary, staffMemberSalary),
                new EventParam(ParamName.staffNegoDuration, staffNegoDuration),
                new EventParam(ParamName.playerTotalCoach, playerTotalCoach),
                new EventParam(ParamName.playerTotalFitnessTrainer, playerTotalFitnessTrainer),
                new EventParam(ParamName.playerTotalMasseur, playerTotalMasseur),
                new EventParam(ParamName.playerTotalPsychologist, playerTotalPsychologist),
                new EventParam(ParamName.playerTotalDoctor, playerTotalDoctor),
                new EventParam(ParamName.playerXPLevel, playerXPLevel),
                new EventParam(ParamName.playerRank, playerRank),
                new EventParam(ParamName.playerTL, playerTL),
                new EventParam(ParamName.playerEnergy, playerEnergy),
                new EventParam(ParamName.playerSC, playerSC),
                new EventParam(ParamName.playerHC, playerHC),
                new EventParam(ParamName.totalTimePlayed, totalTimePlayed),
                new EventParam(ParamName.calendarTimePlayed, calendarTimePlayed)
            });
        }

        /// <summary>
        /// Sends staffNegoCompletedWithHC with 23 parameters, the longest list in this file. After
        /// staffNegoDuration it adds staffNegoDurationRemaining and the pair costSC and costHC,
        /// then continues with the usual playerTotal counts and player values.
        /// </summary>
        public static void StaffNegoCompletedWithHC(
            string staffMemberId, string staffMemberName, string staffMemberCountry, string staffMemberCategory, int staffMemberLevel, float staffMemberSalary, int staffNegoDuration, int staffNegoDurationRemaining, int costSC, int costHC,
            int playerTotalCoach, int playerTotalFitnessTrainer, int playerTotalMasseur, int playerTotalPsychologist, int playerTotalDoctor, int playerXPLevel, int playerRank, float playerTL, float playerEnergy, int playerSC, int playerHC, int totalTimePlayed, int calendarTimePlayed){
            // costSC and costHC travel as separate parameters next to the balances playerSC and
            // playerHC. Nothing here subtracts one from the other, so whether the balances are
            // read before or after the cost is paid depends entirely on the values the caller
            // passes.
            DorrobexEvent(EventName.staffNegoCompletedWithHC, new List<EventParam> {
                new EventParam(ParamName.staffMemberId, staffMemberId),
                new EventParam(ParamName.staffMemberName, staffMemberName),
                new EventParam(ParamName.staffMemberCountry, staffMemberCountry),
                new EventParam(ParamName.staffMemberCategory, staffMemberCategory),
                new EventParam(ParamName.staffMemberLevel, staffMemberLevel),
                new EventParam(ParamName.staffMemberSalary, staffMemberSalary),
                new EventParam(ParamName.staffNegoDuration, staffNegoDuration),
                new EventParam(ParamName.staffNegoDurationRemaining, staffNegoDurationRemaining),
                new EventParam(ParamName.costSC, costSC),
                new EventParam(ParamName.costHC, costHC),
                new EventParam(ParamName.playerTotalCoach, playerTotalCoach),
                new EventParam(ParamName.playerTotalFitnessTrainer, playerTotalFitnessTrainer),
                new EventParam(ParamName.playerTotalMasseur, playerTotalMasseur),
                new EventParam(ParamName.playerTotalPsychologist, playerTotalPsychologist),
                new EventParam(ParamName.playerTotalDoctor, playerTotalDoctor),
                new EventParam(ParamName.playerXPLevel, playerXPLevel),
                new EventParam(ParamName.playerRank, playerRank),
                new EventParam(ParamName.playerTL, playerTL),
                new EventParam(ParamName.playerEnergy, playerEnergy),
                new EventParam(ParamName.playerSC, playerSC),
                new EventParam(ParamName.playerHC, playerHC),
                new EventParam(ParamName.totalTimePlayed, totalTimePlayed),
                new EventParam(ParamName.calendarTimePlayed, calendarTimePlayed)
            });
        }

        /// <summary>
        /// Sends staffNegoCompleted with 19 parameters. Its list matches StaffNegoCompletedWithTime
        /// without completionContext and without staffMemberSalary, so this event carries no salary
        /// even though the other completion variants do.
        /// </summary>
        public static void StaffNegoCompleted(
            string staffMemberId, string staffMemberName, string staffMemberCountry, string staffMemberCategory, int staffMemberLevel, int staffNegoDuration,
            int playerTotalCoach, int playerTotalFitnessTrainer, int playerTotalMasseur, int playerTotalPsychologist, int playerTotalDoctor, int playerXPLevel, int playerRank, float playerTL, float playerEnergy, int playerSC, int playerHC, int totalTimePlayed, int calendarTimePlayed){
            // The list has no staffMemberSalary entry, although the three methods above use
            // ParamName.staffMemberSalary. Adding it would also mean adding a float parameter to
            // this signature and updating every call site.
            DorrobexEvent(EventName.staffNegoCompleted, new List<EventParam> {
                new EventParam(ParamName.staffMemberId, staffMemberId),
                new EventParam(ParamName.staffMemberName, staffMemberName),
                new EventParam(ParamName.staffMemberCountry, staffMemberCountry),
                new EventParam(ParamName.staffMemberCategory, staffMemberCategory),
                new EventParam(ParamName.staffMemberLevel, staffMemberLevel),
                new EventParam(ParamName.staffNegoDuration, staffNegoDuration),
                new EventParam(ParamName.playerTotalCoach, playerTotalCoach),
                new EventParam(ParamName.playerTotalFitnessTrainer, playerTotalFitnessTrainer),
                new EventParam(ParamName.playerTotalMasseur, playerTotalMasseur),
                new EventParam(ParamName.playerTotalPsychologist, playerTotalPsychologist),
                new EventParam(ParamName.playerTotalDoctor, playerTotalDoctor),
                new EventParam(ParamName.playerXPLevel, playerXPLevel),
                new EventParam(ParamName.playerRank, playerRank),
                new EventParam(ParamName.playerTL, playerTL),
                new EventParam(ParamName.playerEnergy, playerEnergy),
                new EventParam(ParamName.playerSC, playerSC),
                new EventParam(ParamName.playerHC, playerHC),
                new EventParam(ParamName.totalTimePlayed, totalTimePlayed),
                new EventParam(ParamName.calendarTimePlayed, calendarTimePlayed)
            });
        }

        /// <summary>
        /// Sends staffContractExpired with 19 parameters. It still reports staffNegoDuration, while
        /// the termination and extension events below report staffNbWeeksRemaining in that place.
        /// It sends no salary or cost values.
        /// </summary>
        public static void StaffContractExpired(
                string staffMemberId, string staffMemberName, string staffMemberCountry, string staffMemberCategory, int staffMemberLevel, int staffNegoDuration,
                int playerTotalCoach, int playerTotalFitnessTrainer, int playerTotalMasseur, int playerTotalPsychologist, int playerTotalDoctor, int playerXPLevel, int playerRank, float playerTL, float playerEnergy, int playerSC, int playerHC, int totalTimePlayed, int calendarTimePlayed){
            // The entries match StaffNegoCompleted's list one for one; only the EventName differs.
            // Keep the two lists in step whenever either one changes.
            DorrobexEvent(EventName.staffContractExpired, new List<EventParam> {
                new EventParam(ParamName.staffMemberId, staffMemberId),
                new EventParam(ParamName.staffMemberName, staffMemberName),
                new EventParam(ParamName.staffMemberCountry, staffMemberCountry),
                new EventParam(ParamName.staffMemberCategory, staffMemberCategory),
                new EventParam(ParamName.staffMemberLevel, staffMemberLevel),
                new EventParam(ParamName.staffNegoDuration, staffNegoDuration),
                new EventParam(ParamName.playerTotalCoach, playerTotalCoach),
                new EventParam(ParamName.playerTotalFitnessTrainer, playerTotalFitnessTrainer),
                new EventParam(ParamName.playerTotalMasseur, playerTotalMasseur),
                new EventParam(ParamName.playerTotalPsychologist, playerTotalPsychologist),
                new EventParam(ParamName.playerTotalDoctor, playerTotalDoctor),
                new EventParam(ParamName.playerXPLevel, playerXPLevel),
                new EventParam(ParamName.playerRank, playerRank),
                new EventParam(ParamName.playerTL, playerTL),
                new EventParam(ParamName.playerEnergy, playerEnergy),
                new EventParam(ParamName.playerSC, playerSC),
                new EventParam(ParamName.playerHC, playerHC),
                new EventParam(ParamName.totalTimePlayed, totalTimePlayed),
                new EventParam(ParamName.calendarTimePlayed, calendarTimePlayed)
            });
        }

        /// <summary>
        /// Sends staffContractTerminated with 21 parameters. In place of staffNegoDuration it
        /// reports staffNbWeeksRemaining, followed by costSC and costHC. StaffContractExtended
        /// takes exactly the same arguments in the same order, so a call meant for one compiles
        /// against the other, and only the method name tells them apart.
        /// </summary>
        public static void StaffContractTerminated(
            string staffMemberId, string staffMemberName, string staffMemberCountry, string staffMemberCategory, int staffMemberLevel, int staffNbWeeksRemaining, int costSC, int costHC,
            int playerTotalCoach, int playerTotalFitnessTrainer, int playerTotalMasseur, int playerTotalPsychologist, int playerTotalDoctor, int playerXPLevel, int playerRank, float playerTL, float playerEnergy, int playerSC, int playerHC, int totalTimePlayed, int calendarTimePlayed){
            // The costSC and costHC entries follow staffNbWeeksRemaining directly and come before
            // the five playerTotal counts. This is the same position StaffNegoCompletedWithHC
            // gives its cost pair, after the remaining-duration value.
            DorrobexEvent(EventName.staffContractTerminated, new List<EventParam> {
                new EventParam(ParamName.staffMemberId, staffMemberId),
                new EventParam(ParamName.staffMemberName, staffMemberName),
                new EventParam(ParamName.staffMemberCountry, staffMemberCountry),
                new EventParam(ParamName.staffMemberCategory, staffMemberCategory),
                new EventParam(ParamName.staffMemberLevel, staffMemberLevel),
                new EventParam(ParamName.staffNbWeeksRemaining, staffNbWeeksRemaining),
                new EventParam(ParamName.costSC, costSC),
                new EventParam(ParamName.costHC, costHC),
                new EventParam(ParamName.playerTotalCoach, playerTotalCoach),
                new EventParam(ParamName.playerTotalFitnessTrainer, playerTotalFitnessTrainer),
                new EventParam(ParamName.playerTotalMasseur, playerTotalMasseur),
                new EventParam(ParamName.playerTotalPsychologist, playerTotalPsychologist),
                new EventParam(ParamName.playerTotalDoctor, playerTotalDoctor),
                new EventParam(ParamName.playerXPLevel, playerXPLevel),
                new EventParam(ParamName.playerRank, playerRank),
                new EventParam(ParamName.playerTL, playerTL),
                new EventParam(ParamName.playerEnergy, playerEnergy),
                new EventParam(ParamName.playerSC, playerSC),
                new EventParam(ParamName.playerHC, playerHC),
                new EventParam(ParamName.totalTimePlayed, totalTimePlayed),
                new EventParam(ParamName.calendarTimePlayed, calendarTimePlayed)
            });
        }

        /// <summary>
        /// Sends staffContractExtended. Apart from the EventName, its body is identical to
        /// StaffContractTerminated, with the same 21 parameters in the same order. A change to this
        /// shared field set has to be made in both methods by hand. The same goes for the other
        /// staff events that repeat the playerTotal counts and player values.
        /// </summary>
        public static void StaffContractExtended(
            string staffMemberId, string staffMemberName, string staffMemberCountry, string staffMemberCategory, int staffMemberLevel, int staffNbWeeksRemaining, int costSC, int costHC,
            int playerTotalCoach, int playerTotalFitnessTrainer, int playerTotalMasseur, int playerTotalPsychologist, int playerTotalDoctor, int playerXPLevel, int playerRank, float playerTL, float playerEnergy, int playerSC, int playerHC, int totalTimePlayed, int calendarTimePlayed){
            DorrobexEvent(EventName.staffContractExtended, new List<EventParam> {
                new EventParam(ParamName.staffMemberId, staffMemberId),
                new EventParam(ParamName.staffMemberName, staffMemberName),
                new EventParam(ParamName.staffMemberCountry, staffMemberCountry),
                new EventParam(ParamName.staffMemberCategory, staffMemberCategory),
                new EventParam(ParamName.staffMemberLevel, staffMemberLevel),
                new EventParam(ParamName.staffNbWeeksRemaining, staffNbWeeksRemaining),
                new EventParam(ParamName.costSC, costSC),
                new EventParam(ParamName.costHC, costHC),
                new EventParam(ParamName.playerTotalCoach, playerTotalCoach),
                new EventParam(ParamName.playerTotalFitnessTrainer, playerTotalFitnessTrainer),
                new EventParam(ParamName.playerTotalMasseur, playerTotalMasseur),
                new EventParam(ParamName.playerTotalPsychologist, playerTotalPsychologist),
                new EventParam(ParamName.playerTotalDoctor, playerTotalDoctor),
                new EventParam(ParamName.playerXPLevel, playerXPLevel),
                new EventParam(ParamName.playerRank, playerRank),
                new EventParam(ParamName.playerTL, playerTL),
                new EventParam(ParamName.playerEnergy, playerEnergy),
                new EventParam(ParamName.playerSC, playerSC),
                new EventParam(ParamName.playerHC, playerHC),
                new EventParam(ParamName.totalTimePlayed, totalTimePlayed),
                new EventParam(ParamName.calendarTimePlayed, calendarTimePlayed)
            });
        }

        /// <summary>
        /// Sends deckSlotPurchased with ten parameters: slotPurchaseSource and slotNb, then the
        /// eight shared player values. From here down, the lists written out in this file no longer
        /// include the five playerTotal staff counts.
        /// </summary>
        public static void DeckSlotPurchased(string slotPurchaseSource, int slotNb, int playerXPLevel, int playerRank, float playerTL, float playerEnergy, int playerSC, int playerHC, int totalTimePlayed, int calendarTimePlayed) {
            DorrobexEvent(EventName.deckSlotPurchased, new List<EventParam> {
                new EventParam(ParamName.slotPurchaseSource, slotPurchaseSource),
                new EventParam(ParamName.slotNb, slotNb),
                new EventParam(ParamName.playerXPLevel, playerXPLevel),
                new EventParam(ParamName.playerRank, playerRank),
                new EventParam(ParamName.playerTL, playerTL),
                new EventParam(ParamName.playerEnergy, playerEnergy),
                new EventParam(ParamName.playerSC, playerSC),
                new EventParam(ParamName.playerHC, playerHC),
                new EventParam(ParamName.totalTimePlayed, totalTimePlayed),
                new EventParam(ParamName.calendarTimePlayed, calendarTimePlayed)
            });
        }

        /// <summary>
        /// Sends tacticPopupDisplayed with twelve parameters. nbCraftableTactics is the last
        /// argument and the last list entry, placed after calendarTimePlayed rather than next to
        /// the tactic values at the front. If fields are added, keep it at the end of both so the
        /// signature and list stay in the same order.
        /// </summary>
        public static void TacticPopupDisplayed(string tacticPopupSource, string tacticId, string tacticName, int playerXPLevel, int playerRank, float playerTL, float playerEnergy, int playerSC, int playerHC, int totalTimePlayed, int calendarTimePlayed, int nbCraftableTactics) {
            // The trailing comma after the final entry is allowed in a C# collection initializer
            // and adds no element. The next method uses the same form.
            DorrobexEvent(EventName.tacticPopupDisplayed, new List<EventParam> {
                new EventParam(ParamName.tacticPopupSource, tacticPopupSource),
                new EventParam(ParamName.tacticId, tacticId),
                new EventParam(ParamName.tacticName, tacticName),
                new EventParam(ParamName.playerXPLevel, playerXPLevel),
                new EventParam(ParamName.playerRank, playerRank),
                new EventParam(ParamName.playerTL, playerTL),
                new EventParam(ParamName.playerEnergy, playerEnergy),
                new EventParam(ParamName.playerSC, playerSC),
                new EventParam(ParamName.playerHC, playerHC),
                new EventParam(ParamName.totalTimePlayed, totalTimePlayed),
                new EventParam(ParamName.calendarTimePlayed, calendarTimePlayed),
                new EventParam(ParamName.nbCraftableTactics, nbCraftableTactics),
            });
        }

        /// <summary>
        /// Sends tacticAddedToTheDeck with eleven parameters: tacticToDeckSource, tacticId and
        /// tacticName, then the eight shared player values. It takes the same tactic fields as
        /// TacticPopupDisplayed but not nbCraftableTactics.
        /// </summary>
        public static void TacticAddedToTheDeck(string tacticToDeckSource, string tacticId, string tacticName,  int playerXPLevel, int playerRank, float playerTL, float playerEnergy, int playerSC, int playerHC, int totalTimePlayed, int calendarTimePlayed) {
            DorrobexEvent(EventName.tacticAddedToTheDeck, new List<EventParam> {
                new EventParam(ParamName.tacticToDeckSource, tacticToDeckSource),
                new EventParam(ParamName.tacticId, tacticId),
                new EventParam(ParamName.tacticName, tacticName),
                new EventParam(ParamName.playerXPLevel, playerXPLevel),
                new EventParam(ParamName.playerRank, playerRank),
                new EventParam(ParamName.playerTL, playerTL),
                new EventParam(ParamName.playerEnergy, playerEnergy),
                new EventParam(ParamName.playerSC, playerSC),
                new EventParam(ParamName.playerHC, playerHC),
                new EventParam(ParamName.totalTimePlayed, totalTimePlayed),
                new EventParam(ParamName.calendarTimePlayed, calendarTimePlayed),
            });
        }

        /// <summary>
        /// Sends tacticsScreenDisplayed. Unlike every other method here, it takes no player values
        /// from the caller. It starts the list with nbCraftableTactics and leaves the rest to
        /// AddPlayerCommonParams, so the number of parameters sent is set by that method rather
        /// than by this signature.
        /// </summary>
        public static void TacticsScreenDisplayed(int nbCraftableTactics) {
            // The list is kept in a local instead of being written inline in the DorrobexEvent
            // call because it must be passed to AddPlayerCommonParams first.
            var eventParameters = new List<EventParam> {
                new EventParam(ParamName.nbCraftableTactics, nbCraftableTactics),
            };

            // This call must stay before DorrobexEvent so that whatever AddPlayerCommonParams puts
            // into eventParameters is already in the list when the event is handed over. Its
            // return value, if any, is not used; only the list passed in matters here.
            AddPlayerCommonParams(eventParameters);

            DorrobexEvent(EventName.tacticsScreenDisplayed, eventParameters);
        }

        /// <summary>
        /// playerEnergy is an int in the three notification permission events but a float in every
        /// other event in this region, so the same ParamName.playerEnergy reaches DorrobexEvent
        /// through a different EventParam constructor here. Keep the types in mind when comparing
        /// this parameter across events or when unifying the signatures.
        /// </summary>
        public static void NotifPermissionPopupDisplayed(string notifPermissionPopupSource, int nbPopupDisplayed, int playerXPLevel, int playerRank, float playerTL, int playerEnergy, int playerSC, int playerHC, int totalTimePlayed, int calendarTimePlayed) {
            // Sends notifPermissionPopupDisplayed with ten parameters: notifPermissionPopupSource,
            // nbPopupDisplayed and the eight shared player values. nbPopupDisplayed is forwarded
            // exactly as given; this method does not count displays itself, so the caller supplies
            // that number.
            DorrobexEvent(EventName.notifPermissionPopupDisplayed, new List<EventParam> {
                new EventParam(ParamName.notifPermissionPopupSource, notifPermissionPopupSource),
                new EventParam(ParamName.nbPopupDisplayed, nbPopupDisplayed),
                new EventParam(ParamName.playerXPLevel, playerXPLevel),
                new EventParam(ParamName.playerRank, playerRank),
                new EventParam(ParamName.playerTL, playerTL),
                new EventParam(ParamName.playerEnergy, playerEnergy),
                new EventParam(ParamName.playerSC, playerSC),
                new EventParam(ParamName.playerHC, playerHC),
                new EventParam(ParamName.totalTimePlayed, totalTimePlayed),
                new EventParam(ParamName.calendarTimePlayed, calendarTimePlayed)
            });
        }

        /// <summary>
        /// Sends notifPermissionPopupAccept with the same ten parameters, in the same order, as
        /// NotifPermissionPopupDisplayed; only the EventName differs. Any relation between the two
        /// events, such as a matching notifPermissionPopupSource or nbPopupDisplayed, exists only
        /// if the caller passes the same values to both.
        /// </summary>
        public static void NotifPermissionPopupAccept(string notifPermissionPopupSource, int nbPopupDisplayed, int playerXPLevel, int playerRank, float playerTL, int playerEnergy, int playerSC, int playerHC, int totalTimePlayed, int calendarTimePlayed) {
            DorrobexEvent(EventName.notifPermissionPopupAccept, new List<EventParam> {
                new EventParam(ParamName.notifPermissionPopupSource, notifPermissionPopupSource),
                new EventParam(ParamName.nbPopupDisplayed, nbPopupDisplayed),
                new EventParam(ParamName.playerXPLevel, playerXPLevel),
                new EventParam(ParamName.playerRank, playerRank),
                new EventParam(ParamName.playerTL, playerTL),
                new EventParam(ParamName.playerEnergy, playerEnergy),
                new EventParam(ParamName.playerSC, playerSC),
                new EventParam(ParamName.playerHC, playerHC),
                new EventParam(ParamName.totalTimePlayed, totalTimePlayed),
                new EventParam(ParamName.calendarTimePlayed, calendarTimePlayed)
            });
        }

        /// <summary>
        /// Sends notifPermissionPopupLater, the third event with this ten-parameter shape. The
        /// three notification methods share no helper the way TacticsScreenDisplayed uses
        /// AddPlayerCommonParams. A field added to one of them therefore has to be added to the
        /// other two, in both the signature and the list.
        /// </summary>
        public static void NotifPermissionPopupLater(string notifPermissionPopupSource, int nbPopupDisplayed, int playerXPLevel, int playerRank, float playerTL, int playerEnergy, int playerSC, int playerHC, int totalTimePlayed, int calendarTimePlayed) {
            DorrobexEvent(EventName.notifPermissionPopupLater, new List<EventParam> {
                new EventParam(ParamName.notifPermissionPopupSource, notifPermissionPopupSource),
                new EventParam(ParamName.nbPopupDisplayed, nbPopupDisplayed),
                new EventParam(ParamName.playerXPLevel, playerXPLevel),
                new EventParam(ParamName.playerRank, playerRank),
                new EventParam(ParamName.playerTL, playerTL),
                new EventParam(ParamName.playerEnergy, playerEnergy),
                new EventParam(ParamName.playerSC, playerSC),
                new EventParam(ParamName.playerHC, playerHC),
                new EventParam(ParamName.totalTimePlayed, totalTimePlayed),
                new EventParam(ParamName.calendarTimePlayed, calendarTimePlayed),
            });
        }
        #endregion
    }
}
