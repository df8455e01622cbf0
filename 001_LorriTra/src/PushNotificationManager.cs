/*
 * Builds the device's local notification schedule when the app is paused or quit, and cancels it
 * when the app resumes. A scheduling pass collects candidates from comeback reminders, in-progress
 * trainings, staff hiring and energy refill into a time table, sorts them, and keeps one
 * notification per cooldown window. It then appends daily-reward, live-ops and real-world event
 * notifications, drops past or segment-excluded ones, enforces delays between restriction types,
 * and hands each remaining notification to LocalNotification. The ids it gets back are stored in
 * the game state so the next cancel can remove them. Initialize must run first, because pause and
 * quit handling is skipped until it sets m_Initialized.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using LorriTra.DataModel;
using LorriTra.DataModelView;
using GameState = LorriTra.DataModel.GameState;
using PlayerProfile = LorriTra.DataModelView.PlayerProfile;
using StaffClass = LorriTra.DataModelView.StaffClass;
using StaffInstance = LorriTra.DataModelView.StaffInstance;
using TrainingClass = LorriTra.DataModelView.TrainingClass;
using TrainingInstance = LorriTra.DataModelView.TrainingInstance;


namespace LorriTra
{
    [ScriptOrder(-50)]
    public class PushNotificationManager : MonoBehaviour
    {
        private string oneSignalDebugMessage;
        /// <summary>
        /// Set at the end of ScheduleAllNotifications and cleared by
        /// CancelAllScheduledNotifications. A second pause or quit without a resume in between
        /// therefore does not schedule the same notifications twice.
        /// </summary>
        private bool m_scheduled = false;
        /// <summary>
        /// Becomes true once Initialize has run. OnApplicationPause and OnApplicationQuit do
        /// nothing until then, and Initialize runs its body only while this is false.
        /// </summary>
        private bool m_Initialized = false;

        #region Singleton

        /// <summary>
        /// Cached by the Instance getter after the first lookup, so later calls return the same
        /// object.
        /// </summary>
        static PushNotificationManager m_Instance = null;
        /// <summary>
        /// Working definitions filled by Initialize from GameConfiguration.
        /// GetNotificationDefinitionById indexes them lazily into the id cache below.
        /// </summary>
        private List<LocalPushNotificationDefinition> m_LocalPushNotificationDefinitions = new List<LocalPushNotificationDefinition>();
        /// <summary>
        /// Reminder loops filled by Initialize and read by InsertReminders through GetReminderById.
        /// </summary>
        private List<PushNotifReminderLoop> m_PushNotifReminderLoops = new List<PushNotifReminderLoop>();
        /// <summary>
        /// Candidate notifications produced by the Insert methods during one scheduling pass.
        /// ScheduleAllNotifications clears it first, so entries never carry over from one pass to
        /// the next.
        /// </summary>
        public List<PushNotifTyped> m_LocalPushNotificationTimeTable = new List<PushNotifTyped>();

        /// <summary>
        /// The name of the scene object that receives notification callbacks. It is passed to
        /// LocalNotification.SendNotification together with m_CallbackAction.
        /// </summary>
        [SerializeField] private string m_CallbackGameObjectName = "LocalNotificationsCallbacks";
        [SerializeField] private string m_CallbackAction = "OnAction";

        /// <summary>
        /// Id-to-definition cache built on the first lookup from
        /// m_LocalPushNotificationDefinitions. When two definitions share an id, the first one is
        /// kept and the duplicate is logged.
        /// </summary>
        private Dictionary<string, LocalPushNotificationDefinition> m_DictionnaryIDDefinitionPushNotification = new Dictionary<string, LocalPushNotificationDefinition>();

        PushNotificationManager() { }

        /// <summary>
        /// Returns the cached instance, or otherwise the first PushNotificationManager found among
        /// loaded objects. If none exists yet, it falls back to an instance made with the private
        /// constructor and logs an error. That instance is then cached and returned from then on.
        /// </summary>
        public static PushNotificationManager Instance
        {
            get
            {
                if (m_Instance == null)
                {
                    m_Instance = FindObjectOfType(typeof(PushNotificationManager)) as PushNotificationManager;

                    if (m_Instance == null)
                    {
                        m_Instance = new PushNotificationManager();
                        Debug.LogError("PushNotificationManager>Error Push Notification creating an instance (called too soon)");
                    }
                }
                return m_Instance;
            }
        }

        #endregion

        /// <summary>
        /// Runs its body once. It reports an app-open analytics event for a pending session id,
        /// loads each configured definition and reminder loop through ProtoSerializer.DeepClone,
        /// and then cancels whatever notification ids the saved game state still holds. Later calls
        /// are no-ops because of m_Initialized.
        /// </summary>
        public void Initialize()
        {
            if (!m_Initialized)
            {
                SendAnalyticsAppOpen();
                IntializeSDK();
                m_LocalPushNotificationDefinitions.Clear();

                // Clone properties for update data only
                ProtoSerializer serializer = new ProtoSerializer();
                for (int localDefinitionIndex = 0; localDefinitionIndex < GameConfiguration.localPushNotificationDefinitions.Length; ++localDefinitionIndex)
                {
                    LocalPushNotificationDefinition localDefinition = serializer.DeepClone(GameConfiguration.localPushNotificationDefinitions[localDefinitionIndex]) as LocalPushNotificationDefinition;
                    m_LocalPushNotificationDefinitions.Add(localDefinition);
                }
                for (int loopIndex = 0; loopIndex < GameConfiguration.pushNotifReminderLoops.Length; ++loopIndex)
                {
                    PushNotifReminderLoop loop = serializer.DeepClone(GameConfiguration.pushNotifReminderLoops[loopIndex]) as PushNotifReminderLoop;
                    m_PushNotifReminderLoops.Add(loop);
                }
                //might have been called too soon and events that occured before last closing app would not get through
                CancelAllScheduledNotifications();
                m_Initialized = true;
            }
        }

        /// <summary>
        /// Passes a pending notification session id to SendAnalyticsEvent with appWasRunning set to
        /// false. Nothing is reported when there is no id.
        /// </summary>
        void SendAnalyticsAppOpen()
        {
            if (LocalNotificationsCallbacks.currentSessionId != null)
            {
                SendAnalyticsEvent(LocalNotificationsCallbacks.currentSessionId, false);
            }
            else
            {
            }
        }

        void IntializeSDK()
        {
        }

        void IdsAvailable(string userID, string pushToken)
        {
        }

        /// <summary>
        /// Sorts ascending by send ticks, in place. List.Sort is not a stable sort, so two
        /// notifications with equal ticks may come out in either order. This matters where later
        /// code prefers the later of two equal-weight entries.
        /// </summary>
        private void SortLocalPushNotificationTimeTable(List<PushNotifTyped> toSortList)
        {
            toSortList.Sort(delegate (PushNotifTyped x, PushNotifTyped y)
            {
                return x.localPushNotification.sendDateTicks.CompareTo(y.localPushNotification.sendDateTicks);
            });
        }

        /// <summary>
        /// timeSlots holds pairs of start hour and length in hours. A date matches when its hour
        /// lies between the start and start + length, inclusive; pairs with a length of zero or
        /// less are ignored. Only the whole hour is compared: with slots [9, 3, 18, 2], 12:59
        /// matches (12 ≤ 12), 13:00 does not, and 19:40 matches the second pair. Entries are read
        /// two at a time, so the list is expected to have an even count.
        /// </summary>
        private bool isSendDateInTimeSlots(long sendDateTicks, List<float> timeSlots)
        {
            DateTime sendDate = new DateTime(sendDateTicks);

            for (int i = 0; i < timeSlots.Count; i = i + 2)
            {
                if (timeSlots[i + 1] > 0 && sendDate.Hour >= timeSlots[i] && sendDate.Hour <= timeSlots[i] + timeSlots[i + 1])
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Adds one energy-refill notification, but only while current energy is below the
        /// definition's conditionalArg threshold. Its restriction type is the fixed string "Other"
        /// rather than the definition's own delayRestrictionType, so the delay filter treats it
        /// under that type.
        /// </summary>
        public void InsertEnergy()
        {
            if (Game.gameState == null)
            {
                return;
            }

            PlayerProfile player   = Game.gameState.players.firstPlayer;
            float playerEnergy     = player.inventory.energy;
            LocalPushNotificationDefinition definition = GetNotificationDefinitionById("ID_PUSH_NOTIFICATION_ENERGY");
            float timeMAxGetFullNotif = definition.conditionalArg;
            if (playerEnergy < timeMAxGetFullNotif)
            {
                float energyRate = player.inventory.GetEnergyGainRate(PlayerProfile.Inventory.SkillContext.All, null);
                float missingEnergy = 100 - playerEnergy;
                // The delay is the energy missing up to 100 divided by the gain rate, floored to
                // whole seconds, because it is later added with AddSeconds. For example, energy 40
                // at a rate of 0.5 gives 60 / 0.5 = 120 seconds from now. A result of 0 adds
                // nothing.
                int timeToEnergyMax = Mathf.FloorToInt(missingEnergy/energyRate);

                System.Random rand = new System.Random();
                // System.Random.Next excludes its upper bound, so the format index lies in
                // 1..numFormats-1. When numFormats is 1, it returns 1.
                int numFormat = rand.Next(1, definition.numFormats);
                if(timeToEnergyMax != 0)
                {
                    InsertNotification("ID_PUSH_NOTIFICATION_ENERGY", DateTime.Now.AddSeconds(timeToEnergyMax).Ticks, new List<string>(),0, numFormat, "Other");
                }
            }
        }
        /// <summary>
        /// Adds one notification per staff member still being hired, timed for the end of
        /// negotiation. Staff are ordered by remaining negotiation time, so each one's requirement
        /// check counts only the staff who arrive before it. The weight counts how many training
        /// classes this arrival completes. The staff class is handed to GetArgList for the name,
        /// country and role arguments.
        /// </summary>
        public void InsertStaff()
        {
            if (Game.gameState == null)
            {
                return;
            }

            PlayerProfile player          = Game.gameState.players.firstPlayer;
            List<StaffInstance> instances = new List<StaffInstance>();
            player.inventory.GetStaffInstancesByStatus(DataModel.StaffInstance.Status.HiringInProcess, instances);

            List<DataModel.TrainingClass> classes = new List<DataModel.TrainingClass>();
            // Every configured training class is tested against every hiring staff member, so the
            // work grows with classes × staff.
            classes.AddRange(GameConfiguration.trainingClasses);
            // sort by endTime
            instances = instances.OrderBy(o => o.GetNegoDurationRemaining()).ToList();
            for (int k = 0; k < instances.Count; ++k)
            {
                StaffInstance instance = instances[k];
                long dateOfNextTraining = DateTime.Now.AddSeconds(instance.GetNegoDurationRemaining()).Ticks;
                StaffClass instanceStaffClass = instance.staffClass;
                List<string> argList = new List<string>();
                // Reset for each staff member, so an unlock found for one staff member does not
                // carry over to the next.
                string notificationDefinitionId = "ID_PUSH_NOTIFICATION_STAFF";
                int weight = 0;
                for (int index = 0; index < classes.Count; ++index)
                {
                    TrainingClass trainingClass = TrainingClass.GetById(classes[index].trainingClassId);
                    List<TrainingClass.StaffRequirement> currentRequirements = null;
                    // Requirements are checked against the k staff that arrive before this one in
                    // end-time order, so k = 1 passes one and k = 3 passes three. Whenever this
                    // staff is the only missing requirement of a training class, the notification
                    // becomes the unlock variant and its weight grows by one.
                    if (k > 0)
                    {
                        currentRequirements = trainingClass.GetMissingRequirements(instances.GetRange(0, k));
                    }
                    else
                    {
                        currentRequirements = trainingClass.GetMissingRequirements(new List<StaffInstance>());
                    }
                    if (currentRequirements.Count == 1)
                    {
                        // Both category and level must match the single missing requirement. Any
                        // other staff class leaves the default staff id and weight for this class.
                        if (currentRequirements[0].category == instanceStaffClass.category && currentRequirements[0].level == instanceStaffClass.level)
                        {
                            notificationDefinitionId = "ID_PUSH_NOTIFICATION_STAFF_UNLOCK_TRAINING";
                            weight++;
                        }
                    }
                }

                // Whenever at least one class matched, this is the unlock variant, so that
                // definition's formats, argListFormat and restriction type apply.
                LocalPushNotificationDefinition definition = GetNotificationDefinitionById(notificationDefinitionId);
                System.Random rand = new System.Random();
                int numFormat = rand.Next(1, definition.numFormats);

                argList = GetArgList(definition.argListFormat, null, instanceStaffClass);
                InsertNotification(notificationDefinitionId, dateOfNextTraining, argList, weight, numFormat, definition.delayRestrictionType);
            }
        }
        /// <summary>
        /// Does for in-progress trainings what InsertStaff does for hiring. Each training is timed
        /// at its remaining duration and checked against every match tactic card class. If
        /// finishing it would meet a tactic's only missing requirement, the unlock-tactic variant
        /// is used, and the weight counts such tactics.
        /// </summary>
        public void InsertTrainings()
        {
            if (Game.gameState == null)
            {
                return;
            }

            PlayerProfile player = Game.gameState.players.firstPlayer;
            List<TrainingInstance> instances = new List<TrainingInstance>();
            player.inventory.GetTrainingInstancesByStatus(DataModel.TrainingInstance.Status.InProgress, instances);

            List<MatchTacticCardClass> classes = new List<MatchTacticCardClass>();
            classes.AddRange(GameConfiguration.matchTacticCardClasses);

            // Declared once before the loop. After one training switches it to the unlock-tactic
            // id, every later training in this pass also uses that id.
            string notificationDefinitionId = "ID_PUSH_NOTIFICATION_TRAINING";

            // sort by endTime
            instances = instances.OrderBy(o => o.GetTrainingDurationRemaining()).ToList();
            for (int k = 0; k < instances.Count; ++k)
            {
                TrainingInstance instance = instances[k];
                TrainingClass instanceTrainingClass = instance.trainingClass;
                long dateOfNextTraining = DateTime.Now.AddSeconds(instance.GetTrainingDurationRemaining()).Ticks;
                List<string> argList = new List<string>();
                int weight              = 0;
                for (int index = 0; index < classes.Count; ++index)
                {
                    // Each tactic card class id is resolved to a TacticClass whose missing
                    // requirements are training classes. These are compared with this training's
                    // class by category and level.
                    TacticClass trainingClass = TacticClass.GetById(classes[index].matchTacticCardClassId);
                    List<TrainingClass> currentRequirements = null;
                    if (k > 0)
                    {
                        currentRequirements = trainingClass.GetMissingRequirements(instances.GetRange(0, k));
                    }
                    else
                    {
                        currentRequirements = trainingClass.GetMissingRequirements(new List<TrainingInstance>());
                    }

                    if (currentRequirements.Count == 1)
                    {
                        if (currentRequirements[0].category == instanceTrainingClass.category && currentRequirements[0].level == instanceTrainingClass.level)
                        {
                            notificationDefinitionId = "ID_PUSH_NOTIFICATION_TRAINING_UNLOCK_TACTIC";
                            weight++;
                        }
                    }
                }
                LocalPushNotificationDefinition definition = GetNotificationDefinitionById(notificationDefinitionId);
                System.Random rand = new System.Random();
                int numFormat = rand.Next(1, definition.numFormats);

                argList = GetArgList(definition.argListFormat, instance);
                InsertNotification(notificationDefinitionId, dateOfNextTraining, argList, weight, numFormat, definition.delayRestrictionType);
            }
        }
        /// <summary>
        /// Turns a comma-separated list of placeholder names, such as "PlayerName,City", into
        /// argument values for the format string, in the same order. Each name is filled from its
        /// matching optional source, and the active tournament and first player are fetched here. A
        /// name whose source is missing, or an unknown name, yields a single-space value and an
        /// error log, which keeps later positions aligned. An empty name between commas yields
        /// nothing.
        /// </summary>
        public List<string> GetArgList(string argList, TrainingInstance trainingInstance = null, StaffClass staffClass = null,
                                       SpecialOffer specialOffer = null, CommunityGift gift = null, ChestInBank chest = null,
                                        ChestInBankPremiumCampaign chestCampaign = null, InGameEventConfiguration inGameEvent = null, DiscountHC discount = null)
        {
            TournamentInstance tournament = null;
            if (Tournaments.GetActiveTournamentInstance() != null)
            {
                tournament = Tournaments.GetActiveTournamentInstance();
            }
            // The player stays null when there is no game state or player list. Every player
            // placeholder then becomes a single-space argument.
            PlayerProfile player = null;
            if (Game.gameState != null)
            {
                if (Game.gameState.players != null)
                {
                    player = Game.gameState.players.firstPlayer;
                }
            }

            // Split keeps empty entries. An empty argList gives one empty name and an empty
            // result, and "A,,B" gives three names, the middle one empty.
            string[] argListStringFormatTable = argList.Split(",".ToCharArray());

            List<string> returnArgList = new List<string>();
            // nbMatch counts how many values the list should hold so far. Comparing it with the
            // list size after each name shows whether that name produced a value.
            int nbMatch = 0;
            for (int i = 0; i < argListStringFormatTable.Length; ++i)
            {
                string currentString = argListStringFormatTable[i];

                if(currentString !=null)
                {
                    switch (currentString)
                    {
                        case "TrainingName":
                            {
                                if (trainingInstance != null)
                                {
                                    returnArgList.Add(I18N.FormatWithoutFix(trainingInstance.trainingClass.trainingTypeId));
                                }
                            }
                            break;
                        case "StaffName":
                            if (staffClass != null)
                            {
                                // Joins the localized first and last names with a space, and
                                // appends a trailing space as well.
                                returnArgList.Add(I18N.FormatWithoutFix(staffClass._source.firstName) + " " + I18N.FormatWithoutFix(staffClass._source.lastName) + " ");
                            }
                            break;
                        case "StaffCountry":
                            if (staffClass != null)
                            {
                                string country = I18N.FormatWithoutFix("ID_COUNTRY_" + staffClass._source.countryCode);
                                // Keeps the first character of the localized text and lowercases
                                // the rest, so "FRANCE" becomes "France". The same capitalization
                                // is used below for the tournament, city and player country names.
                                country = country[0] + country.Substring(1).ToLower();
                                returnArgList.Add(country);
                            }
                            break;
                        case "StaffRole":
                            if (staffClass != null)
                            {
                                returnArgList.Add(I18N.FormatWithoutFix("ID_STAFF_" + staffClass._source.category.ToString()));
                            }
                            break;
                        case "OpponentName":
                            if (tournament != null)
                            {
                                string opponent = PlayerHelpers.GetCurrentOpponentName();
                                returnArgList.Add(opponent);
                            }
                            break;
                        case "TournamentName":
                            if (tournament != null)
                            {
                                string tournamentClassName = tournament.tournamentClass.name;
                                tournamentClassName = tournamentClassName[0] + tournamentClassName.Substring(1).ToLower();
                                returnArgList.Add(tournamentClassName);
                            }
                            break;
                        case "RoundName":
                            if (tournament != null)
                            {
                                string roundName = PlayerHelpers.GetCurrentRoundName(tournament);
                                returnArgList.Add(roundName);
                            }
                            break;
                        case "City":
                            if (tournament != null)
                            {
                                string city = I18N.FormatWithoutFix("ID_CITY_" + tournament._source.definition.cityId);
                                city = city[0] + city.Substring(1).ToLower();
                                returnArgList.Add(city);
                            }
                            break;
                        case "OpponentCountryName":
                            if (tournament != null)
                            {
                                PlayerProfile opponent = PlayerHelpers.GetOfficialTournamentCurrentOpponentProfile();
                                if(opponent != null)
                                {
                                    string country = I18N.FormatWithoutFix("ID_COUNTRY_" + opponent._source.personal.countryCode);
                                                            country = country[0] + country.Substring(1).ToLower();
                                    returnArgList.Add(country);
                                }
                            }
                            break;
                        case "OpponentCountryCode":
                            if (tournament != null)
                            {
                                // As for OpponentCountryName, the profile is checked for null
                                // here.
                                PlayerProfile opponentProfile = PlayerHelpers.GetOfficialTournamentCurrentOpponentProfile();
                                if (opponentProfile != null)
                                {
                                    string opponent = opponentProfile._source.personal.countryCode;
                                    returnArgList.Add(opponent);
                                }
                            }
                            break;
                        case "PlayerName":
                            if (player != null)
                            {
                                bool proname = player.id.type == ProfileType.NONPLAYABLE;
                                string playername = PlayerHelpers.GetFullName(player._source.personal, proname);
                                returnArgList.Add(playername);
                            }
                            break;
                        case "PlayerFirstName":
                            if (player != null)
                            {
                                string playerFisrtName = player._source.personal.firstName;
                                returnArgList.Add(playerFisrtName);
                            }
                            break;
                        case "PlayerLastName":
                                    if (player != null)
                                    {
                                        returnArgList.Add(player._source.personal.lastName);
                                    }
                                    break;
                        case "PlayerShortName":
                            if (player != null)
                            {
                                bool isProfessional = player.id.type == ProfileType.NONPLAYABLE;
                                string playerShortname = PlayerHelpers.GetFullShortName(player._source.personal, isProfessional);
                                returnArgList.Add(playerShortname);
                            }
                            break;
                        case "PlayerAge":
                            if (player != null)
                            {
                                returnArgList.Add(player._source.personal.age + "");
                            }
                            break;
                        case "PlayerCountryName":
                                    if (player != null)
                                    {
                                        string playerCountry = I18N.FormatWithoutFix("ID_COUNTRY_" + player._source.personal.countryCode);
                                        playerCountry = playerCountry[0] + playerCountry.Substring(1).ToLower();
                                        returnArgList.Add(playerCountry);
                                    }
                                    break;
                        case "PlayerCountryCode":
                                    if (player != null)
                                    {
                                        returnArgList.Add(player._source.personal.countryCode);
                                    }
                                    break;
                        case "OfferName":
                            if (specialOffer != null)
                            {
                                returnArgList.Add(I18N.FormatWithoutFix(specialOffer.pushNotificationI18N));
                            }
                            break;
                    case "GiftName":
                        if (gift != null)
                        {
                            returnArgList.Add(I18N.FormatWithoutFix(gift.pushNotificationI18N));
                        }
                        break;
                    case "ChestName":
                        if (chest != null)
                        {
                            returnArgList.Add(I18N.FormatWithoutFix(chest.pushNotificationI18N));
                        }
                        break;
                    case "ChestCampaignName":
                        if (chestCampaign != null)
                        {
                            returnArgList.Add(I18N.FormatWithoutFix(chestCampaign.pushNotificationI18N));
                        }
                        break;
                    case "EventName":
                        if (inGameEvent != null)
                        {
                            returnArgList.Add(I18N.FormatWithoutFix(inGameEvent.pushNotificationI18N));
                        }
                        break;
                    case "DiscountName":
                        if (discount != null)
                        {
                            returnArgList.Add(I18N.FormatWithoutFix(discount.pushNotificationI18N));
                        }
                        break;
                }
            }

            // Runs once per name, so after each name the list should hold one more value than
            // before, except when the name was empty.
            nbMatch++;

            //if not enough args for string format, replace with empty string
            if (returnArgList.Count != nbMatch)
            {
                // Example: "PlayerName,,OfferName" with no offer. PlayerName gives count 1 with
                // nbMatch 1. The empty name leaves count 1 against nbMatch 2, so nbMatch drops
                // back to 1. OfferName leaves count 1 against 2, so " " is appended, giving [name,
                // " "].
                if(currentString != string.Empty)
                {
                    Debug.LogError("Cant find " + currentString);
                    returnArgList.Add(" ");
                }
                else
                {
                    nbMatch--;
                }

                }
            }
            return returnArgList;
        }
        /// <summary>
        /// Builds a candidate and appends it to the time table without scheduling it. The stored
        /// weightOffset is the caller's offset plus the definition's weight, while the cooldown
        /// selection in GetNotificationsToSchedule reads the definition's weight. A send time
        /// outside the time slots is moved to the first slot's start on the same calendar day,
        /// which can be earlier. With slots [9, 3], 23:10 becomes 09:00 that day, and a start of
        /// 9.5 gives 09:30.
        /// </summary>
        public void InsertNotification(string notificationDefinitionId, long sendDateTicks, List<string> argsStringFormat, int weightOffset, int formatStringIndex, string typeThisPushNotif)
        {
            LocalPushNotification localPushNotification  = new LocalPushNotification();
            localPushNotification.idDefinition           = notificationDefinitionId;
            localPushNotification.sendDateTicks          = sendDateTicks;
            localPushNotification.argsStringFormat.AddRange(argsStringFormat);
            localPushNotification.formatStringIndex      = formatStringIndex;

            LocalPushNotificationDefinition definition = GetNotificationDefinitionById(notificationDefinitionId);
            localPushNotification.weightOffset           = weightOffset + definition.weight;


            DateTime sendDate = new DateTime(sendDateTicks);
            if(!isSendDateInTimeSlots(sendDateTicks, definition.timeSlots))
            {
                // Subtracting TimeOfDay gives midnight of the send date. timeSlots[0] is the first
                // slot's start hour, so at least one entry is required.
                long dayBegining = (sendDate - sendDate.TimeOfDay).AddHours(definition.timeSlots[0]).Ticks;
                localPushNotification.sendDateTicks = dayBegining;
            }
            m_LocalPushNotificationTimeTable.Add(new PushNotifTyped(localPushNotification, typeThisPushNotif));
        }

        /// <summary>
        /// Runs one full scheduling pass unless one has already completed since the last cancel.
        /// Existing device notifications are cancelled without saving, because the pass saves once
        /// at the end after recording the new ids. Game-driven candidates go through cooldown
        /// selection. The daily-reward, live-ops and real-world notifications are appended after
        /// that step, so cooldowns do not apply to them, but they still pass the past-date, segment
        /// and delay filters.
        /// </summary>
        private void ScheduleAllNotifications()
        {
            if(!m_scheduled)
            {
                m_LocalPushNotificationTimeTable.Clear();
                CancelAllScheduledNotifications(false);

                // All four inserters share one try block. An exception in one skips the inserters
                // after it but keeps what was already added, and the pass continues with what the
                // table holds.
                try
                {
                    // Pushnotifs internes
                    InsertReminders();
                    InsertTrainings();
                    InsertStaff();
                    InsertEnergy();
                }
                catch (Exception e)
                {
                    Debug.LogError("ScheduleAllNotifications> Unhandled exception > " + e);
                }

                // Leaves the table in time order before the cooldown walk, which sorts it again
                // itself.
                SortLocalPushNotificationTimeTable(m_LocalPushNotificationTimeTable);
                // Produces new entries with at most one send per cooldown window. Send times are
                // moved where a conflict was resolved.
                List<PushNotifTyped> notifsToScheduleToday = GetNotificationsToSchedule();

                // Pushnotifs liveopsItems
                LocalPushNotification notff = GetDailyRewardsSpecial();
                // The daily-reward notification exists only once the player has a recorded last
                // daily-reward day. Its restriction type comes from its definition, or is an empty
                // string when that lookup fails.
                if (notff != null)
                {
                    LocalPushNotificationDefinition definition = GetNotificationDefinitionById(notff.idDefinition);
                    notifsToScheduleToday.Add(new PushNotifTyped(notff, (definition != null) ? definition.delayRestrictionType : string.Empty));
                    SortLocalPushNotificationTimeTable(notifsToScheduleToday);
                }
                List<LocalPushNotification> notifsLiveOps = GetLiveOpsItemsPushNotifications();
                foreach (var itemNotif in notifsLiveOps)
                {
                    if (itemNotif != null)
                    {
                        LocalPushNotificationDefinition definition = GetNotificationDefinitionById(itemNotif.idDefinition);
                        notifsToScheduleToday.Add(new PushNotifTyped(itemNotif, (definition != null) ? definition.delayRestrictionType : string.Empty));
                        // Re-sorting after each addition keeps the list in time order as items are
                        // appended.
                        SortLocalPushNotificationTimeTable(notifsToScheduleToday);
                    }
                }

                // Push notifs irl
                List<LocalPushNotification> notifsIRL = GetIRLItemsPushNotifications();
                foreach (var item in notifsIRL)
                {
                    if (item != null)
                    {
                        LocalPushNotificationDefinition definition = GetNotificationDefinitionById(item.idDefinition);
                        notifsToScheduleToday.Add(new PushNotifTyped(item, (definition != null) ? definition.delayRestrictionType : string.Empty));
                        SortLocalPushNotificationTimeTable(notifsToScheduleToday);
                    }
                }

                //notifsToScheduleToday remove lass send date push notif segments
                notifsToScheduleToday = RemoveOldPushNotifAndSegments(notifsToScheduleToday);

                //notifsToScheduleToday remove lass sent push notif with delay
                notifsToScheduleToday = RemoveWithDelayRestrictionToPushNotif(notifsToScheduleToday);

                // Past and segment-excluded entries were removed before the delay filter, so they
                // cannot block later notifications of a restricted type. The ids passed to the
                // scheduler are positions 1..n in final time order. The ids it returns are what
                // CancelAllScheduledNotifications later uses.
                for (int i = 0; i < notifsToScheduleToday.Count; ++i)
                {
                    ScheduleNotification(notifsToScheduleToday[i].localPushNotification, i + 1);
                }

                // Persists the notificationIds recorded by ScheduleNotification, so the cancel on
                // the next resume or launch finds them.
                Game.ForceImmediatelySavePushNotifs();
                m_scheduled = true;
            }
        }

        /// <summary>
        /// Converts a live-ops entry into a notification sent delayAfterStartDate seconds after the
        /// item becomes available, then applies the same time-slot move as InsertNotification. The
        /// format index is the definition's numFormats itself rather than a random pick, and
        /// weightOffset is the definition's weight. When either argument is null, it logs an error
        /// and still returns a notification with default field values.
        /// </summary>
        private LocalPushNotification GetLocalPushNotificationLiveOps(LocalPushNotificationDefinition definition, PushNotifLiveOps notif)
        {
            LocalPushNotification localPushNotifLiveOps = new LocalPushNotification();
            if(notif != null && definition != null)
            {
                //send date
                localPushNotifLiveOps.sendDateTicks = notif.timeAvailable.AddSeconds(definition.delayAfterStartDate).Ticks;

                localPushNotifLiveOps.argsStringFormat.AddRange(notif.argsI18N);
                // The id comes from the entry, which GetToSendNotifications used to look up this
                // definition, so both refer to the same definition.
                localPushNotifLiveOps.idDefinition = notif.IDPushNotification;
                localPushNotifLiveOps.weightOffset = definition.weight;
                localPushNotifLiveOps.formatStringIndex = definition.numFormats;

                //set time slot
                System.DateTime sendDate = new System.DateTime(localPushNotifLiveOps.sendDateTicks);
                if (!isSendDateInTimeSlots(localPushNotifLiveOps.sendDateTicks, definition.timeSlots))
                {
                    long dayBegining = (sendDate - sendDate.TimeOfDay).AddHours(definition.timeSlots[0]).Ticks;
                    localPushNotifLiveOps.sendDateTicks = dayBegining;
                }
                
                if (Debug.isDebugBuild || Application.isEditor) LogManager.DebugLog("Created Notif: [" + notif.IDPushNotification + " from " + notif.IDItem + "] at " + new System.DateTime(localPushNotifLiveOps.sendDateTicks).ToString() + " from start " + notif.timeAvailable, "LocalPushNotification");
            }
            else Debug.LogError("No notif " + definition + " " + notif);
            return localPushNotifLiveOps;
        }

        /// <summary>
        /// Converts each entry in input order. Entries whose id has no definition are logged and
        /// left out.
        /// </summary>
        private List<LocalPushNotification> GetToSendNotifications(List<PushNotifLiveOps> pushNotifs)
        {
            List<LocalPushNotification> notifsToSend = new List<LocalPushNotification>();
            foreach (var notif in pushNotifs)
            {
                LocalPushNotificationDefinition definition = GetNotificationDefinitionById(notif.IDPushNotification);
                if(definition != null)
                {
                    LocalPushNotification localPushNotifLiveOps = GetLocalPushNotificationLiveOps(definition, notif);
                    notifsToSend.Add(localPushNotifLiveOps);
                }
                else
                {
                    Debug.LogError("Cant find push notif " + notif.IDPushNotification);
                }
            }
            return notifsToSend;
        }

        /// <summary>
        /// Collects every definition marked EVENT_IRL through GeIRLPushNotifications and converts
        /// it along the same path as live-ops items.
        /// </summary>
        private List<LocalPushNotification> GetIRLItemsPushNotifications()
        {
            List<LocalPushNotification> notifsToSend = new List<LocalPushNotification>();
            //Get all liveops items with notifications
            List<PushNotifLiveOps> pushNotifsLiveops = GeIRLPushNotifications();
            notifsToSend = GetToSendNotifications(pushNotifsLiveops);
            return notifsToSend;
        }

        /// <summary>
        /// Creates one entry per EVENT_IRL definition. Its start is the definition's startDate read
        /// as an OLE Automation date: days since 30 December 1899, with the fraction giving the
        /// time of day. A timeReference of 0 labels the date as UTC, and any other value labels it
        /// as local. SpecifyKind only sets the label and does not shift the clock value. The item
        /// tag is "IRL " plus the number of entries created so far.
        /// </summary>
        private List<PushNotifLiveOps> GeIRLPushNotifications()
        {
            List<PushNotifLiveOps> retval = new List<PushNotifLiveOps>();
            foreach (var definition in m_LocalPushNotificationDefinitions)
            {
                if(definition.typeStartingDate == TypeStartingDatePushNotification.EVENT_IRL)
                {
                    // No item is passed, so only player and tournament placeholders can resolve.
                    // Any other name becomes a single-space argument.
                    List<string> argListStringFormat = GetArgList(definition.argListFormat);

                    DateTime startDate           = DateTime.FromOADate(definition.startDate);
                    if(definition.timeReference == 0)
                    {
                        startDate = DateTime.SpecifyKind(startDate, DateTimeKind.Utc);
                    }
                    else
                    {
                        startDate = DateTime.SpecifyKind(startDate, DateTimeKind.Local);
                    }
                    PushNotifLiveOps notifIRL = new PushNotifLiveOps(definition.id, startDate, argListStringFormat, "IRL " + retval.Count);
                    LogManager.DebugLog("Scheduled Notif LiveOps IRL : [" + definition.id + "] at " + startDate.ToString() + " ", "LocalPushNotification");
                    retval.Add(notifIRL);
                }
            }
            return retval;
        }

        /// <summary>
        /// An empty segment means the definition applies to every player. Otherwise PlayerHelpers
        /// decides whether the player belongs to the segment.
        /// </summary>
        private bool IsEligibleToSegment(LocalPushNotificationDefinition definition)
        {
            if (definition.segment == string.Empty)
            {
                return true;
            }
            return PlayerHelpers.PlayerHasSegmentation(definition.segment);
        }

        /// <summary>
        /// Works like GetIRLItemsPushNotifications, but for entries tied to offers, chests,
        /// campaigns, gifts, in-game events and discounts.
        /// </summary>
        private List<LocalPushNotification> GetLiveOpsItemsPushNotifications()
        {
            List<LocalPushNotification> notifsToSend = new List<LocalPushNotification>();
            //Get all liveops items with notifications
            List<PushNotifLiveOps> pushNotifsLiveops = GetLiveOpsPushNotifications();
            notifsToSend = GetToSendNotifications(pushNotifsLiveops);
            return notifsToSend;
        }

        /// <summary>
        /// Collects upcoming occurrences from six configured sources: special offers, regular
        /// chests, premium chest campaigns, community gifts, in-game events and discounts. For each
        /// available item, occurrence times are fetched up to the longest watch window among its
        /// notification ids. Each id then adds one entry per occurrence inside its own window.
        /// Special offers and discounts accept ids with a window of zero or less for every fetched
        /// time, while the other sources skip such ids.
        /// </summary>
        private List<PushNotifLiveOps> GetLiveOpsPushNotifications()
        {
            List<PushNotifLiveOps> retval = new List<PushNotifLiveOps>();
            
            //special offer
            if(GameConfiguration.specialOfferObject != null)
            {
                foreach (SpecialOffer specialOffer in GameConfiguration.specialOfferObject.definitions)
                {
                    if(specialOffer.pushNotificationID.Count > 0 && SpecialOfferManager.Instance.IsSpecialOfferAvailable(specialOffer,true))
                    {
                        // Example: ids watching 3 and 7 days fetch offer times up to 7 days ahead.
                        // A time 5 days out then passes for the 7-day id only.
                        int limitToWatch = GetMaxLimitToWatchForNotification(specialOffer.pushNotificationID);

                        List<DateTime> timesThisOfferWillBeInDebug = SpecialOfferManager.Instance.GetTimesThisSpecialOffer(specialOffer, DateTime.Now.AddDays(limitToWatch));
                        foreach (var itemTime in timesThisOfferWillBeInDebug)
                        {
                            foreach (var notifID in specialOffer.pushNotificationID) //notification to send
                            {
                                if(notifID != string.Empty)
                                {
                                    LocalPushNotificationDefinition definition = GetNotificationDefinitionById(notifID);
                                    if(definition !=null)
                                    {
                                        if (itemTime < DateTime.Now.AddDays(definition.numberDaysToWatch) || definition.numberDaysToWatch <=0 )
                                        {
                                            List<string> argListStringFormat = GetArgList(definition.argListFormat, null, null, specialOffer);
                                            PushNotifLiveOps notifSpecOffer = new PushNotifLiveOps(notifID, itemTime, argListStringFormat, specialOffer.offerUniqueID);
                                            retval.Add(notifSpecOffer);
                                            LogManager.DebugLog("Scheduled Notif LiveOps Special Offer : [" + notifID + "] at " + itemTime.ToString() + " ", "LocalPushNotification");

                                        }
                                    }
                                    else
                                    {
                                        Debug.LogError("Cant find notif " + notifID);
                                    }
                                }
                            }
                        }
                    }
                }
            }
           

            //chests
            if(GameConfiguration.chestInBankObject != null)
            {
                foreach (ChestInBank currentChest in GameConfiguration.chestInBankObject.definitions)
                {
                    if (currentChest.isChestNormal && currentChest.pushNotificationID.Count > 0)
                    {
                        // Chests still locked by rank, or without a definition or UI info, produce
                        // nothing.
                        NormalChestInfosContainer chestBankToShow = ChestInBankManager.Instance.GetChestDefinitionFromID(currentChest.chestGlobalID);
                        if (chestBankToShow != null && chestBankToShow.UIInfos != null && ChestInBankManager.Instance.GetChestDisplayState(chestBankToShow) != ChestStateInBank.LOCKED_RANK)
                        {
                            int limitToWatch = GetMaxLimitToWatchForNotification(currentChest.pushNotificationID);

                            List<DateTime> timesResetThisChest = ChestInBankManager.Instance.GetTimesResetThisNormalChest(chestBankToShow, DateTime.Now.AddDays(limitToWatch));
                            //only show timeResetDate of this cheat only is not buyable yet
                            if (ChestInBankManager.Instance.GetChestDisplayState(chestBankToShow) != ChestStateInBank.BUYABLE)
                            {
                                //remove first instance of campaignresetdate because we already show it previouly
                                if (timesResetThisChest.Count > 0 && timesResetThisChest[0] < ChestInBankManager.Instance.GetNextTimeResetThisNormalChest(chestBankToShow))
                                {
                                    // Example: a non-buyable chest with times [T1, T2], where T1
                                    // falls before the next reset, notifies only at T2.
                                    timesResetThisChest.RemoveAt(0);
                                }
                            }
                            foreach (var itemTime in timesResetThisChest)
                            {
                                foreach (var notifID in currentChest.pushNotificationID) //notification to send
                                {
                                    if (notifID != string.Empty)
                                    {
                                        LocalPushNotificationDefinition definition = GetNotificationDefinitionById(notifID);
                                        if (definition != null)
                                        {
                                            // Unlike special offers, a watch window of zero or
                                            // less excludes the id here.
                                            if (itemTime < DateTime.Now.AddDays(definition.numberDaysToWatch) && definition.numberDaysToWatch > 0)
                                            {
                                                List<string> argListStringFormat = GetArgList(definition.argListFormat, null, null, null, null, currentChest);
                                                PushNotifLiveOps notifChest = new PushNotifLiveOps(notifID, itemTime, argListStringFormat, currentChest.chestGlobalID);
                                                retval.Add(notifChest);

                                                LogManager.DebugLog("Scheduled Notif LiveOps Chest Regular : [" + notifID + "] at " + itemTime.ToString() + " ", "LocalPushNotification");

                                            }
                                        }
                                        else
                                        {
                                            Debug.LogError("Cant find notif " + notifID);
                                        }
                                    }
                                }
                            }
                            }
                        }
                    }
            }

            if(GameConfiguration.chestInBankPremiumCampaignObject != null)
            {
                // Player conditions are read once and reused for every campaign's display check.
                List<ChestCondition> playerConditions = ChestInBankManager.Instance.GetPlayerCurrentConditions();
                foreach (ChestInBankPremiumCampaign campaign in GameConfiguration.chestInBankPremiumCampaignObject.definitions)
                {
                    if(campaign.pushNotificationID.Count > 0 && ChestInBankManager.Instance.IsCampaignDisplayable(campaign.campaignID, playerConditions))
                    {
                        int limitToWatch = GetMaxLimitToWatchForNotification(campaign.pushNotificationID);

                        List<DateTime> timesResetThisCampaign = ChestInBankManager.Instance.GetTimesResetThisCampaign(campaign, DateTime.Now.AddDays(limitToWatch));
                        // Campaigns with a positive maxCumulativeScore keep only their first reset
                        // time, so [T1, T2, T3] becomes [T1].
                        if (campaign.maxCumulativeScore > 0)
                        {
                            timesResetThisCampaign.RemoveRange(1, timesResetThisCampaign.Count - 1);
                        }

                        //only show timeResetDate of this campaign only  one of chest in campaign is not buyable yet
                        //Campaign of 1 chest will always be insert in save
                        GameState.ChestCampaignsSeenInBank campaignThatInvolvedDate = ChestInBankManager.Instance.GetCampaignInSave(campaign.campaignID);
                        if(campaignThatInvolvedDate != null)
                        {
                            // Stays true only if no chest recorded in the save for this campaign
                            // is currently buyable. The first buyable chest ends the scan.
                            bool noChestThatIsBuyabled = true;
                            foreach (var chestInCmapaign in campaignThatInvolvedDate.chestIDs)
                            {
                                if (ChestInBankManager.Instance.GetChestDisplayState(chestInCmapaign, campaign.campaignID) == ChestStateInBank.BUYABLE)
                                {
                                    noChestThatIsBuyabled = false;
                                    break;
                                }
                            }
                            if(noChestThatIsBuyabled)
                            {
                                //remove first instance of campaignresetdate because we already show it previously
                                if(timesResetThisCampaign.Count > 0 && timesResetThisCampaign[0] < ChestInBankManager.Instance.GetNextTimeHideThisCampaign(campaign))
                                {
                                    timesResetThisCampaign.RemoveAt(0);
                                }
                            }
                        }

                        foreach (var itemTime in timesResetThisCampaign)
                        {
                            foreach (var notifID in campaign.pushNotificationID) //notification to send
                            {
                                if (notifID != string.Empty)
                                {
                                    LocalPushNotificationDefinition definition = GetNotificationDefinitionById(notifID);
                                    if (definition != null)
                                    {
                                        if (itemTime < DateTime.Now.AddDays(definition.numberDaysToWatch) && definition.numberDaysToWatch >0)
                                        {
                                            List<string> argListStringFormat = GetArgList(definition.argListFormat, null, null, null, null, null, campaign);
                                            PushNotifLiveOps notifChest = new PushNotifLiveOps(notifID, itemTime, argListStringFormat, campaign.campaignID);
                                            retval.Add(notifChest);

                                            LogManager.DebugLog("Scheduled Notif LiveOps Chest Campaign : [" + notifID + "] at " + itemTime.ToString() + " ", "LocalPushNotification");

                                        }
                                    }
                                    else
                                    {
                                        Debug.LogError("Cant find notif " + notifID);
                                    }
                                }
                            }
                        }
                    }
                }
            }

            //community gifts
            if(GameConfiguration.communityGiftObject !=null)
            {
                foreach (var giftDef in GameConfiguration.communityGiftObject.definitions)
                {
                    // Only gifts that CommunityGiftManager reports as available, with the flag
                    // true, are considered. Their start times are fetched up to the longest window
                    // among their ids.
                    if (giftDef.pushNotificationID.Count > 0 && CommunityGiftManager.Instance.IsCommunityGiftAvailable(giftDef.communityGiftId, true))
                    {
                        int limitToWatch = GetMaxLimitToWatchForNotification(giftDef.pushNotificationID);
                        List<DateTime> timesGiftAreStart = CommunityGiftManager.Instance.GetTimesThisGiftStart(giftDef, DateTime.Now.AddDays(limitToWatch));

                        foreach (var timeGiftsStart in timesGiftAreStart)
                        {
                            foreach (var notifID in giftDef.pushNotificationID) //notification to send
                            {
                                if (notifID != string.Empty)
                                {
                                    LocalPushNotificationDefinition definition = GetNotificationDefinitionById(notifID);
                                    if (definition != null)
                                    {
                                        if (timeGiftsStart < DateTime.Now.AddDays(definition.numberDaysToWatch) && definition.numberDaysToWatch > 0)
                                        {
                                            List<string> argListStringFormat = GetArgList(definition.argListFormat, null, null, null, giftDef);
                                            PushNotifLiveOps notifCommunityGift = new PushNotifLiveOps(notifID, timeGiftsStart, argListStringFormat, giftDef.communityGiftId);
                                            retval.Add(notifCommunityGift);
                                            LogManager.DebugLog("Scheduled Notif LiveOps Gift : [" + notifID + "] at " + timeGiftsStart.ToString() + " ", "LocalPushNotification");

                                        }
                                    }
                                    else
                                    {
                                        Debug.LogError("Cant find notif " + notifID);
                                    }
                                }
                            }
                        }
                    }
                }
            }

            //ingame event
            if (GameConfiguration.inGameEventConfigurationObject !=null)
            {
                foreach (var eventData in GameConfiguration.inGameEventConfigurationObject.definitions)
                {
                    // The availability check skips the time test. The event's single start date is
                    // read from startDate as an OLE Automation date, so each id adds at most one
                    // entry, tagged with the event's campaignID.
                    if (eventData.pushNotificationID.Count > 0 && InGameEventsManager.Instance.IsThisEventAvailableNoTimeCheck(eventData))
                    {
                        //limitToWatch not use on this case
                        DateTime timeEvnetStart = DateTime.FromOADate(eventData.startDate);

                        foreach (var notifID in eventData.pushNotificationID) //notification to send
                        {
                            if (notifID != string.Empty)
                            {
                                LocalPushNotificationDefinition definition = GetNotificationDefinitionById(notifID);
                                if (definition != null)
                                {
                                    if (timeEvnetStart < DateTime.Now.AddDays(definition.numberDaysToWatch) && definition.numberDaysToWatch > 0)
                                    {
                                        List<string> argListStringFormat = GetArgList(definition.argListFormat, null, null, null, null, null, null, eventData);
                                        PushNotifLiveOps notifCommunityGift = new PushNotifLiveOps(notifID, timeEvnetStart, argListStringFormat, eventData.campaignID);
                                        retval.Add(notifCommunityGift);
                                        LogManager.DebugLog("Scheduled Notif LiveOps InGameEvent : [" + notifID + "] at " + timeEvnetStart.ToString() + " ", "LocalPushNotification");

                                    }
                                }
                                else
                                {
                                    Debug.LogError("Cant find notif " + notifID);
                                }
                            }
                        }
                    }
                }
            }

            //discount
            if(GameConfiguration.DiscountHCObject != null)
            {
                foreach (DiscountHC discountDef in GameConfiguration.DiscountHCObject.definitions)
                {
                    // Each discount that IsThisDiscountAppliable accepts, with the flag false,
                    // contributes its reset times within range as start occurrences, tagged with
                    // discountUniqueID.
                    if (discountDef.pushNotificationID.Count > 0 && DiscountBankManager.Instance.IsThisDiscountAppliable(discountDef, false))
                    {
                        int limitToWatch = GetMaxLimitToWatchForNotification(discountDef.pushNotificationID);
                        List<DateTime> timesDiscountAreStart = DiscountBankManager.Instance.GetTimesResetThisDiscount(discountDef, DateTime.Now.AddDays(limitToWatch));

                        foreach (var timeDiscountsStart in timesDiscountAreStart)
                        {
                            foreach (var notifID in discountDef.pushNotificationID) //notification to send
                            {
                                if (notifID != string.Empty)
                                {
                                    LocalPushNotificationDefinition definition = GetNotificationDefinitionById(notifID);
                                    if (definition != null)
                                    {
                                        // Same rule as special offers: a window of zero or less
                                        // accepts every fetched time.
                                        if (timeDiscountsStart < DateTime.Now.AddDays(definition.numberDaysToWatch) || definition.numberDaysToWatch <= 0)
                                        {
                                            List<string> argListStringFormat = GetArgList(definition.argListFormat, null, null, null, null, null, null, null, discountDef);
                                            PushNotifLiveOps notifCommunityGift = new PushNotifLiveOps(notifID, timeDiscountsStart, argListStringFormat, discountDef.discountUniqueID);
                                            retval.Add(notifCommunityGift);
                                            LogManager.DebugLog("Scheduled Notif LiveOps Discount : [" + notifID + "] at " + timeDiscountsStart.ToString() + " ", "LocalPushNotification");

                                        }
                                    }
                                    else
                                    {
                                        Debug.LogError("Cant find notif " + notifID);
                                    }
                                }
                            }
                        }
                    }
                }
            }

            return retval;
        }

        /// <summary>
        /// Returns the largest positive numberDaysToWatch among the ids, skipping empty ids and
        /// logging unknown ones. Ids watching 3, 7 and 0 days give 7. A list with no positive
        /// window gives 0, so callers fetch occurrences only up to the present moment.
        /// </summary>
        private int GetMaxLimitToWatchForNotification(List<string> idsNotifications)
        {
            int max = 0;
            foreach (var notifID in idsNotifications) //notification to send
            {
                if (notifID != string.Empty)
                {
                    LocalPushNotificationDefinition definition = GetNotificationDefinitionById(notifID);
                    if (definition != null)
                    {
                        if (max < definition.numberDaysToWatch && definition.numberDaysToWatch > 0)
                        {
                            max = definition.numberDaysToWatch;
                        }

                    }
                    else
                    {
                        Debug.LogError("Can't find " + notifID);
                    }
                }
            }
            return max;
        }
        /// <summary>
        /// Keeps, in order, entries whose send time is strictly after now and whose definition's
        /// segment includes the player. Entries excluded by segment are logged.
        /// </summary>
        private List<PushNotifTyped> RemoveOldPushNotifAndSegments(List<PushNotifTyped> notifsToschedule)
        {
            List<PushNotifTyped> res = new List<PushNotifTyped>();
            foreach (PushNotifTyped pushNotif in notifsToschedule)
            {
            	DateTime time = DateTime.Now;
                if (pushNotif.localPushNotification.sendDateTicks > time.Ticks) //remove old sendDate
                {
                    LocalPushNotificationDefinition definition = GetNotificationDefinitionById(pushNotif.localPushNotification.idDefinition);
                    if (IsEligibleToSegment(definition))
                    {
                        res.Add(pushNotif);
                    }
                    else
                    {
                        LogManager.DebugLog("Prevent push notif : [" + pushNotif.localPushNotification.idDefinition + "] segment= " + definition.segment + " ", "LocalPushNotification");
                    }
                }
            }
            return res;
        }
        /// <summary>
        /// Walks the entries in time order and accepts each one unless CanSendThisNotif finds it
        /// too close to an already accepted notification. lastSentNotifs holds, per restriction
        /// type, the send date of the most recently accepted entry, and later checks compare
        /// against it. The input list is sorted in place first. When no delay configuration is
        /// loaded, that sorted list is returned unchanged.
        /// </summary>
        private List<PushNotifTyped> RemoveWithDelayRestrictionToPushNotif(List<PushNotifTyped> notifsToschedule)
        {
            SortLocalPushNotificationTimeTable(notifsToschedule);
            List<PushNotifTyped> res = new List<PushNotifTyped>();

            //data not retrieved so we do not make any change
            if (GameConfiguration.pushNotifDelayObject == null)
            {
                return notifsToschedule;
            }

            Dictionary<string, DateTime> lastSentNotifs = new Dictionary<string, DateTime>();
            string debugLog = string.Empty;
            int numberDebugLineInLog = 0;
            foreach (PushNotifTyped notifToSend in notifsToschedule)
            {
                if (notifToSend == null || notifToSend.localPushNotification == null)
                {
                    Debug.LogError("Problem push notif null");
                }
                else
                {
                    if (CanSendThisNotif(notifToSend, lastSentNotifs))
                    {
                        if (Debug.isDebugBuild || Application.isEditor)
                        {
                            debugLog += "\n[Delay push notif] can send : " + new DateTime(notifToSend.localPushNotification.sendDateTicks) + " " + notifToSend.localPushNotification.idDefinition + " " + notifToSend.typePushNotification;
                        }

                        if (!lastSentNotifs.ContainsKey(notifToSend.typePushNotification)) // if the dictionary do not contain it, we adding it
                        {
                            lastSentNotifs.Add(notifToSend.typePushNotification, new DateTime(notifToSend.localPushNotification.sendDateTicks));
                        }
                        else// if the dictionary contain it, we update it
                        {
                            lastSentNotifs[notifToSend.typePushNotification] = new DateTime(notifToSend.localPushNotification.sendDateTicks);
                        }
                        res.Add(notifToSend);
                    }
                    else
                    {
                        if (Debug.isDebugBuild || Application.isEditor)
                        {
                            debugLog += "\n[Delay push notif] [NOT] SENT : " + new DateTime(notifToSend.localPushNotification.sendDateTicks) + " " + notifToSend.localPushNotification.idDefinition + " " + notifToSend.typePushNotification;
                        }
                    }
                    // In debug builds and the editor, the collected log is flushed every six
                    // entries, once the counter passes 5. Any remainder is flushed after the loop.
                    if (Debug.isDebugBuild || Application.isEditor)
                    {
                        numberDebugLineInLog++;

                        if(numberDebugLineInLog>5)
                        {
                            numberDebugLineInLog = 0;
                            Debug.Log(debugLog);
                            debugLog = string.Empty;
                        }
                    }
                }
            }

            if (debugLog != string.Empty)
            {
                Debug.Log(debugLog);
            }

            return res;
        }

        /// <summary>
        /// For every type already accepted, looks up that type's restriction and searches its
        /// delayBeforeNotification entries for one whose typeNotificationPrevious equals the
        /// candidate's type. The candidate must fall at or after the accepted date plus that
        /// entry's delay in seconds. Example: an "Other" notification accepted at 10:00 and a
        /// matching entry with delay 3600 reject an "Other" candidate at 10:30 but accept one at
        /// 11:00. With no matching entry, the bound is the current time.
        /// </summary>
        private bool CanSendThisNotif(PushNotifTyped notifToSend, Dictionary<string, DateTime> lastSentNotifs)
        {
            if (GameConfiguration.pushNotifDelayObject == null || lastSentNotifs.Count == 0)
            {
                return true;
            }

            DateTime sendDateNotifToSend = new DateTime(notifToSend.localPushNotification.sendDateTicks);

            foreach (KeyValuePair<string, DateTime> item in lastSentNotifs)
            {
                PushNotifDelayRestriction pushNotifDelayRestriction = GameConfiguration.pushNotifDelayObject.GetDelayRestrictionFromType(item.Key);
                DateTime sendDateOflastSendNotif = item.Value;
                DateTime timedelayToAccomplish = DateTime.Now; // if we cant found the setting to apply
                foreach (var itemDelayDefinition in pushNotifDelayRestriction.delayBeforeNotification)
                {
                    if (notifToSend.typePushNotification == itemDelayDefinition.typeNotificationPrevious)
                    {
                        timedelayToAccomplish = sendDateOflastSendNotif.AddSeconds(itemDelayDefinition.delayBeforeThisNotification);
                        break;
                    }
                }

                if (sendDateNotifToSend < timedelayToAccomplish)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Builds the daily-reward reminder for tomorrow, but only after a last daily-reward day
        /// has been recorded (lastDayTicks non-zero). The send time is tomorrow at the whole hour
        /// of timeSlots[0]. Minutes come from passing that value's fractional part to Util.Lerp
        /// with the ranges 0..1 and 0..60. No time-slot move or weightOffset is applied.
        /// </summary>
        private LocalPushNotification GetDailyRewardsSpecial()
        {
            LocalPushNotification retVal = null;
            if (Game.isAvailable && Game.currentGameState != null && Game.currentGameState.dailyRewardsInfo != null && Game.currentGameState.dailyRewardsInfo.lastDayTicks != 0)
            {
                LocalPushNotificationDefinition definition = GetNotificationDefinitionById("ID_PUSH_NOTIFICATION_DAILY_REWARDS_1");
                
                // Creating Notif
                retVal = new LocalPushNotification();
                retVal.idDefinition = definition.id;
                
                // Timing of Send Date
                int hour = (int)definition.timeSlots[0];
                int minute = (int)Util.Lerp(definition.timeSlots[0] - hour, 0, 1f, 0, 60f);
                // DateTime.Now.Date is today's midnight, so AddDays(1) anchors the time to
                // tomorrow whatever the current hour.
                DateTime sendDate = DateTime.Now.Date.AddDays(1).AddHours(hour).AddMinutes(minute);
                retVal.sendDateTicks = sendDate.Ticks;

                // Argument
                int rand = UnityEngine.Random.Range(1, definition.numFormats);
                // Turns the consecutive-day count into a day number in 1..DailyRewardsMaxDay,
                // which selects the title key. With a maximum of 7, a count of 2 gives 3 % 7 + 1 =
                // 4, and a count of 6 gives 7 % 7 + 1 = 1.
                int todayDay = (Game.currentGameState.dailyRewardsInfo.consecutiveDayCount + 1) % DorrobexConstants.DailyRewardsMaxDay + 1;
                string title = I18N.FormatWithoutFix("ID_DAILY_REWARDS_TITLE_" + todayDay);
                retVal.argsStringFormat.Add(title);
                retVal.formatStringIndex = rand;
            }
            return retVal;
        }

        /// <summary>
        /// Wraps LocalNotification.SendNotification and converts the delay from seconds to
        /// milliseconds, so 90 seconds becomes 90000. It also supplies the fixed title, the
        /// callback object and method, the definition id as the notification identifier, and
        /// constant presentation settings. A returned -1 makes ScheduleNotification retry without
        /// emoji.
        /// </summary>
        private int SendNotification(int id, long secondsFromNow, string formatedString, string topSeedNotificationId)
        {
            int retVal = LocalNotification.SendNotification(id, secondsFromNow * 1000, 
                "Top Seed", formatedString, m_CallbackGameObjectName, m_CallbackAction, topSeedNotificationId, new Color32(255, 68, 68, 255), 
                true, true, true, "large_icon", null, "default", new LocalNotification.Action[0]);
            return retVal;
        }

        /// <summary>
        /// Resolves the text and timing of one notification and schedules it. The localization key
        /// is the definition's i18nStringId plus "_" and the format index; for example, ID_PUSH_A
        /// with index 2 reads ID_PUSH_A_2. That string is filled with the stored arguments, and its
        /// emoji tags are then substituted.
        /// </summary>
        private void ScheduleNotification(LocalPushNotification localPushNotification, int id)
        {
            DateTime timeToSchedule = new DateTime(localPushNotification.sendDateTicks);
            LocalPushNotificationDefinition definition = GetNotificationDefinitionById(localPushNotification.idDefinition);

            //schedule the notif
            string formatedString = I18N.FormatWithoutFix(definition.i18nStringId + "_" + localPushNotification.formatStringIndex, localPushNotification.argsStringFormat.ToArray());
            string formatString = FormatWithEmoji(formatedString);

            string topSeedNotificationId = localPushNotification.idDefinition;

            // Convert.ToInt64 rounds the fractional seconds to the nearest whole number, with ties
            // going to even, rather than truncating.
            long secondsFromNow = System.Convert.ToInt64((timeToSchedule - DateTime.Now).TotalSeconds);

            int returnId = SendNotification(id, secondsFromNow, formatString, topSeedNotificationId);
            // Outside the editor, a return of -1 triggers one more attempt with the emoji tags
            // stripped from the unformatted text. The id returned by that second call is the one
            // recorded in the game state.
            if(returnId == -1 && !Application.isEditor)
            {
                // Retry once without emoji
                string formatStringWithoutEmoji = RemoveEmoji(formatedString);
                int returnIdWithoutEmoji = SendNotification(id, secondsFromNow, formatStringWithoutEmoji, topSeedNotificationId);
                Game.currentGameState.notificationIds.Add(returnIdWithoutEmoji);
            }
            else
            {
                Game.currentGameState.notificationIds.Add(returnId);
            }
            
            LogManager.DebugLog("Scheduled Notif: [" + returnId + "." + id + "] " + localPushNotification.idDefinition + " at " + timeToSchedule.ToString() + " " + formatString, "LocalPushNotification");
        }

        /// <summary>
        /// Replaces each &lt;name&gt; tag with the emoji configured for that name. The lazy pattern
        /// matches the shortest tag, so "&lt;a&gt; and &lt;b&gt;" yields tags a and b rather than
        /// one span. Tags with no configured emoji stay in the text, and nothing changes when no
        /// emoji configuration is loaded. Replace swaps every occurrence of a tag, so a repeated
        /// tag is handled on its first match.
        /// </summary>
        private string FormatWithEmoji(string text)
        {
            string retVal = text;
            string matchPattern = "<(.+?)>";
            Regex rgx = new Regex(matchPattern);
            MatchCollection matchNames = rgx.Matches(retVal);

            if (matchNames.Count > 0 && GameConfiguration.emojiObject != null)
            {
                foreach (Match item in matchNames)
                {
                    if (!string.IsNullOrEmpty(item.Value) && item.Groups.Count > 1)
                    {
                        var retEmoji = GameConfiguration.emojiObject.GetEmoji(item.Groups[1].Value);
                        if (!string.IsNullOrEmpty(retEmoji))
                        {
                            retVal = retVal.Replace(item.Value, retEmoji);
                        }
                    }
                }
            }

            return retVal;
        }

        /// <summary>
        /// Deletes every &lt;name&gt; tag using the same pattern. Like FormatWithEmoji, it acts
        /// only when an emoji configuration is loaded; otherwise the tags stay.
        /// </summary>
        private string RemoveEmoji(string text)
        {
            string retVal = text;
            string matchPattern = "<(.+?)>";
            Regex rgx = new Regex(matchPattern);
            MatchCollection matchNames = rgx.Matches(retVal);

            if (matchNames.Count > 0 && GameConfiguration.emojiObject != null)
            {
                foreach (Match item in matchNames)
                {
                    if (!string.IsNullOrEmpty(item.Value) && item.Groups.Count > 1)
                    {
                        retVal = retVal.Replace(item.Value, string.Empty);
                    }
                }
            }

            return retVal;
        }

        /// <summary>
        /// Fills the id cache from the definition list when the cache is empty, then looks up the
        /// id. If the list is empty, the cache stays empty and is rebuilt on each call. Unknown ids
        /// log an error and return null, so every id named in code or configuration is expected to
        /// have a definition.
        /// </summary>
        private LocalPushNotificationDefinition GetNotificationDefinitionById(string definitionId)
        {
            if (m_LocalPushNotificationDefinitions != null && m_DictionnaryIDDefinitionPushNotification.Count == 0) // not really necessary because clear in initialize but planned for when this will be public
            {
                for (int i = 0; i < m_LocalPushNotificationDefinitions.Count; i++)
                {
                    if (!m_DictionnaryIDDefinitionPushNotification.ContainsKey(m_LocalPushNotificationDefinitions[i].id))
                    {
                        m_DictionnaryIDDefinitionPushNotification.Add(m_LocalPushNotificationDefinitions[i].id, m_LocalPushNotificationDefinitions[i]);
                    }
                    else
                    {
                        Debug.LogError("already stoked " + m_LocalPushNotificationDefinitions[i].id);
                    }
                }
            }

            if(m_DictionnaryIDDefinitionPushNotification.ContainsKey(definitionId))
            {
                return m_DictionnaryIDDefinitionPushNotification[definitionId];
            }

            Debug.LogError("Cant find " + definitionId);
            return null;
        }

        /// <summary>
        /// Thins the sorted time table so notifications are spaced by cooldowns. An entry later
        /// than the last placed time plus its cooldown is placed at its own time. Entries inside
        /// the cooldown pile up as conflicts. When a later entry clears the cooldown, the conflict
        /// with the highest definition weight is sent as the cooldown ends, and the others are
        /// dropped. The new entry is then tested against the winner's cooldown.
        /// </summary>
        private List<PushNotifTyped> GetNotificationsToSchedule()
        {
            SortLocalPushNotificationTimeTable(m_LocalPushNotificationTimeTable);

            List<PushNotifTyped> resNotifsToScheduleToday = new List<PushNotifTyped>();
            List<PushNotifTyped> notifsWithoutDateConflicts = new List<PushNotifTyped>();

            // nextDate is the send time of the last placed entry, and this holds its cooldown in
            // seconds. Starting from now with zero lets the first future entry through.
            long currentcooldownDurationSelected = 0;
            DateTime nextDate = DateTime.Now;
            ProtoSerializer serializer = new ProtoSerializer();
            for (int i = 0; i < m_LocalPushNotificationTimeTable.Count; ++i)
            {
                DateTime timeAfterCooldown = nextDate.AddSeconds(currentcooldownDurationSelected);
                PushNotifTyped pushNotifTyped = m_LocalPushNotificationTimeTable[i];
                if(pushNotifTyped != null && pushNotifTyped.localPushNotification != null)
                {
                    DateTime nextSendDate = new DateTime(pushNotifTyped.localPushNotification.sendDateTicks);

                    // Example with one-hour cooldowns from 10:00: A at 10:30 is placed. B at 10:45
                    // (weight 2) and C at 11:00 (weight 1) fall before 11:30 and become conflicts.
                    // D at 14:00 clears 11:30, so B is sent at 11:30 and C is dropped. D then
                    // clears 12:30 and is placed at 14:00.
                    if (nextSendDate > timeAfterCooldown)
                    {
                        if (notifsWithoutDateConflicts.Count == 0)
                        {
                            nextDate = nextSendDate;
                            LocalPushNotificationDefinition definitionSelectedNotif = GetNotificationDefinitionById(pushNotifTyped.localPushNotification.idDefinition);
                            currentcooldownDurationSelected = definitionSelectedNotif.cooldownDuration;

                            LocalPushNotification notifToAdd = serializer.DeepClone(pushNotifTyped.localPushNotification) as LocalPushNotification;
                            notifToAdd.sendDateTicks = nextDate.Ticks;//set the actual time before adding the list
                            resNotifsToScheduleToday.Add(new PushNotifTyped(notifToAdd, pushNotifTyped.typePushNotification));
                        }
                        else
                        {
                            PushNotifTyped notifActuallyChoosen = null;
                            // Starting at 0 with >= means a weight of 0 can still be picked, and
                            // among equal weights the last one listed wins.
                            int maxWeight = 0;
                            for (int j = 0; j < notifsWithoutDateConflicts.Count; j++)
                            {
                                LocalPushNotificationDefinition definition = GetNotificationDefinitionById(notifsWithoutDateConflicts[j].localPushNotification.idDefinition);
                                if (definition.weight >= maxWeight) //take the new one if equal weight
                                {
                                    maxWeight = definition.weight;
                                    notifActuallyChoosen = notifsWithoutDateConflicts[j];
                                    currentcooldownDurationSelected = definition.cooldownDuration;
                                }
                            }
                            // The winner is moved to the moment the cooldown ends. Time slots are
                            // not checked again at this point.
                            nextDate = timeAfterCooldown;
                            timeAfterCooldown = nextDate.AddSeconds(currentcooldownDurationSelected);

                            LocalPushNotification deepCloneNotifActuallyChoosen = serializer.DeepClone(notifActuallyChoosen.localPushNotification) as LocalPushNotification;
                            if (deepCloneNotifActuallyChoosen != null && deepCloneNotifActuallyChoosen != null)
                            {
                                deepCloneNotifActuallyChoosen.sendDateTicks = nextDate.Ticks;//set the actual time
                                resNotifsToScheduleToday.Add(new PushNotifTyped(deepCloneNotifActuallyChoosen, notifActuallyChoosen.typePushNotification));
                            }
                            // Then we will add the next pushNotifs
                            notifsWithoutDateConflicts.Clear();
                            // The current entry must also clear the winner's cooldown. Otherwise
                            // it starts the next conflict group alone.
                            if (nextSendDate > timeAfterCooldown) 
                            {
                                nextDate = nextSendDate;
                                LocalPushNotificationDefinition definitionSelectedNotif = GetNotificationDefinitionById(pushNotifTyped.localPushNotification.idDefinition);
                                currentcooldownDurationSelected = definitionSelectedNotif.cooldownDuration;
                                timeAfterCooldown = nextDate.AddSeconds(currentcooldownDurationSelected);

                                deepCloneNotifActuallyChoosen = serializer.DeepClone(pushNotifTyped.localPushNotification) as LocalPushNotification;
                                if (deepCloneNotifActuallyChoosen != null)
                                {
                                    deepCloneNotifActuallyChoosen.sendDateTicks = nextDate.Ticks;//set the actual time
                                    resNotifsToScheduleToday.Add(new PushNotifTyped(deepCloneNotifActuallyChoosen, pushNotifTyped.typePushNotification));
                                }
                            }
                            else
                            {
                                notifsWithoutDateConflicts.Add(pushNotifTyped);
                            }
                        }
                    }
                    else // we havent completed the cooldown
                    {
                        notifsWithoutDateConflicts.Add(pushNotifTyped);
                    }
                }
            }

            // Conflicts left after the last entry are resolved the same way. The heaviest one is
            // sent at the last placed entry's time plus its cooldown, and the rest are dropped.
            if (notifsWithoutDateConflicts.Count > 0)
            {
                PushNotifTyped notifActuallyChoosen = null;
                int maxWeight = 0;
                for (int j = 0; j < notifsWithoutDateConflicts.Count; j++)
                {
                    LocalPushNotificationDefinition definition = GetNotificationDefinitionById(notifsWithoutDateConflicts[j].localPushNotification.idDefinition);
                    if (definition.weight >= maxWeight) //take the new one if equal weight
                    {
                        maxWeight = definition.weight;
                        notifActuallyChoosen = notifsWithoutDateConflicts[j];
                    }
                }
                DateTime timeAfterCooldown = nextDate.AddSeconds(currentcooldownDurationSelected);
                LocalPushNotification deepCloneNotifActuallyChoosen = serializer.DeepClone(notifActuallyChoosen.localPushNotification) as LocalPushNotification;
                if (deepCloneNotifActuallyChoosen != null)
                {
                    deepCloneNotifActuallyChoosen.sendDateTicks = timeAfterCooldown.Ticks;//set the actual time
                    resNotifsToScheduleToday.Add(new PushNotifTyped(deepCloneNotifActuallyChoosen, notifActuallyChoosen.typePushNotification));
                }
            }
            return resNotifsToScheduleToday;
        }

        /// <summary>
        /// Linear search by id. Returns null when the id is absent or the list is null.
        /// </summary>
        PushNotifReminderLoop GetReminderById(string id)
        {
            if (m_PushNotifReminderLoops != null)
            {
                for (int i = 0; i < m_PushNotifReminderLoops.Count; ++i)
                {
                    if (m_PushNotifReminderLoops[i].id == id)
                    {
                        return m_PushNotifReminderLoops[i];
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Schedules a chain of comeback reminders from the loop chosen by tournament state. The
        /// loop first goes through its notificationsIds in order, then adds loopNumber more picked
        /// at random. Each time is the previous one plus the next interval, so the delays
        /// accumulate. Every reminder goes through InsertNotification with a weight offset of 0.
        /// </summary>
        void InsertReminders()
        {
            if (Game.gameState == null || Game.gameState.tournaments == null)
                return;

            TournamentInstance tournament = null;
            if (Tournaments.GetActiveTournamentInstance() != null)
            {
                tournament = Tournaments.GetActiveTournamentInstance();

                // During an event tournament, come-back reminders are only scheduled when the
                // first in-game event targets this same tournament. If there is no event, or it
                // belongs to another tournament, none are scheduled.
                if (tournament != null && tournament._source != null && tournament._source.definition != null && Tournaments.GetTournamentType(tournament._source.definition.categoryId) == Tournament.TournamentType.EventTournament)
                {
                    InGameEvent ingameEvent = InGameEventsManager.Instance.GetFirstInGameEvent();
                    if (ingameEvent != null)
                    {
                        if (ingameEvent.definition != null && ingameEvent.definition.eventTournamentID != tournament._source.definition.tournamentDefinitionId)
                        {
                            return;
                        }
                    }
                    else
                    {
                        return;
                    }
                }
            }
            // One generator is shared across the loop, so the random picks in this pass come from
            // a single sequence.
            System.Random rand = new System.Random();

            // Again in Game
            PushNotifReminderLoop loopReminder = null;
            // A finished or absent tournament selects the general comeback loop; an ongoing one
            // selects the tournament loop.
            if (tournament == null || tournament.isOver)
            {
                loopReminder = GetReminderById("ID_PUSH_NOTIFICATION_COME_BACK");
            }
            else
            {
                loopReminder = GetReminderById("ID_PUSH_NOTIFICATION_COME_BACK_TOURNAMENT");
            }

            DateTime date = DateTime.Now;
            // Example: ids [A, B, C], loopNumber 2, timeIntervals [3600, 86400] and
            // loopTimeInterval 172800 give A at +1 h, B at +25 h and C at +73 h, then two random
            // picks at +121 h and +169 h. Times accumulate before any time-slot move, so moving
            // one reminder does not shift the ones after it.
            for (int i = 0; i < loopReminder.notificationsIds.Count + loopReminder.loopNumber; ++i)
            {
                string notifDefinitionId = string.Empty;
                if (i < loopReminder.notificationsIds.Count)
                {
                    notifDefinitionId = loopReminder.notificationsIds[i];
                }
                else
                {
                    // Next excludes its upper bound, so picks come from indexes 0 to Count - 2.
                    // With ids [A, B, C], only A or B can repeat.
                    notifDefinitionId = loopReminder.notificationsIds[rand.Next(0, loopReminder.notificationsIds.Count - 1)];
                }

                LocalPushNotificationDefinition definition = GetNotificationDefinitionById(notifDefinitionId);
                int numFormat = rand.Next(1, definition.numFormats);
                List<string> argList = GetArgList(definition.argListFormat);

                if (i < loopReminder.timeIntervals.Count)
                {
                    date = date.AddSeconds(loopReminder.timeIntervals[i]);
                    InsertNotification(notifDefinitionId, date.Ticks, argList, 0, numFormat, definition.delayRestrictionType);
                }
                else
                {
                    date = date.AddSeconds(loopReminder.loopTimeInterval);
                    InsertNotification(notifDefinitionId, date.Ticks, argList, 0, numFormat, definition.delayRestrictionType);
                }
            }
        }

        /// <summary>
        /// On quit, player settings are set if missing. Once initialized, a scheduling pass runs
        /// whether or not a game state is loaded.
        /// </summary>
        private void OnApplicationQuit()
        {
            PlayerPreferences.SetPlayerSettingsIfNull();
            if (m_Initialized && Game.currentGameState == null)
            {
                ScheduleAllNotifications();
            }
            else if (m_Initialized)
            {
                ScheduleAllNotifications();
            }
        }

        /// <summary>
        /// Pausing runs a scheduling pass in either game-state case. Resuming cancels every
        /// scheduled notification and resets m_scheduled, so the next pause builds a fresh
        /// schedule.
        /// </summary>
        private void OnApplicationPause(bool pauseStatus)
        {
            if (m_Initialized)
            {
                PlayerPreferences.SetPlayerSettingsIfNull();
                if (pauseStatus && Game.currentGameState == null)
                {
                    ScheduleAllNotifications();
                }
                else if (pauseStatus)
                {
                    ScheduleAllNotifications();
                }
                else
                {
                    LogManager.DebugLog("Notifications - CLEAR", "LocalPushNotification");
                    CancelAllScheduledNotifications();
                }
            }
        }

        /// <summary>
        /// Cancels each id recorded in the game state and clears the list, saving immediately
        /// unless told not to. ScheduleAllNotifications passes false because it saves after adding
        /// the new ids. m_scheduled is cleared even when no game state exists, which lets the next
        /// pause or quit schedule again.
        /// </summary>
        public void CancelAllScheduledNotifications(bool withImmediateSave = true)
        {
            if (Game.currentGameState != null)
            {
                if (Game.currentGameState.notificationIds != null)
                {
                    for (int i = 0; i < Game.currentGameState.notificationIds.Count; ++i)
                    {
                        LocalNotification.CancelNotification(Game.currentGameState.notificationIds[i]);
                    }
                    Game.currentGameState.notificationIds.Clear();

                    if (withImmediateSave)
                    {
                        Game.ForceImmediatelySavePushNotifs();
                    }
                }
            }
            m_scheduled = false;
        }

        /// <summary>
        /// Reports an app open tied to a notification id. The report includes the current hour and
        /// the managed player's experience level, rank, floored energy, currencies and play time.
        /// Nothing is reported while the game or its player list is unavailable, or when there is
        /// no managed player.
        /// </summary>
        public void SendAnalyticsEvent(string topSeedNotificationId, bool appWasRunning)
        {
            // Game not initialized yet, exit
            if (!Game.isAvailable || Game.gameState == null || Game.gameState.players == null)
            {
                return;
            }

            PlayerProfile player = PlayerHelpers.GetManagedPlayerProfile();
            if (player == null)
            {
                return;
            }

            long lastSeenDateLogin = 0;
            int hourInDay = DateTime.Now.Hour;
            int timeSinceLastSeenInSeconds = -1;
            if (lastSeenDateLogin != 0)
            {
                DateTime lastSeenDate = new DateTime(lastSeenDateLogin);
                timeSinceLastSeenInSeconds = (int)(DateTime.Now - lastSeenDate).TotalSeconds;
            }

            string tennisLevelName = "N/A";
            AppAnalytics.AppOpenedFromPushNotif(hourInDay, -1, topSeedNotificationId, tennisLevelName, player.inventory.experienceLevel,
                                                player.gameplay.rank, PlayerHelpers.GetTennisLevel(), Mathf.FloorToInt(player.inventory.energy),
                                                player.inventory.softCurrency, player.inventory.hardCurrency, PlayerHelpers.GetTotalTimePlayedInHours(),
                                                PlayerHelpers.GetCalendarTimePlayedInDays(), appWasRunning);

            LogManager.DebugLog("AppOpened from notif: " + topSeedNotificationId + " (" + appWasRunning + ")", "LocalPushNotification");
        }
    }
}
