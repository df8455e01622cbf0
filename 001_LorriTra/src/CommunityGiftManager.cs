/*
 * Tracks the state of each community gift for the player, and works out from it which gift popup
 * to show and which price and match bonuses apply. A singleton found in the scene builds a
 * dictionary keyed by gift id plus campaign id. The dictionary is seeded from the player's saved
 * gift history and topped up with a new AVAILABLE record for each enabled configured gift that has
 * none. The dictionary values are the same history objects held in the player's inventory list, so
 * state changes made here also change the saved profile. A gift moves from AVAILABLE to SHOWN when
 * its popup is shown or its code is redeemed, and GetAllActiveGifts moves SHOWN gifts to OUTDATED
 * once their real-time window has closed. Availability combines an enabled flag, an in-game season
 * and week range, a player rank range and a real-time window measured in UTC or local time.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Linq;
using LorriTra.DataModel;
using static LorriTra.DataModel.AppStatistics;
using static LorriTra.DataModel.PlayerProfile.Inventory;

namespace LorriTra
{
    /// <summary>
    /// Handle the Community Gift list used by the player.
    /// </summary>
    public class CommunityGiftManager : MonoBehaviour {
        
        /// <summary>
        /// Cached singleton, filled on first access to Instance by searching the loaded scene
        /// objects.
        /// </summary>
        private static CommunityGiftManager m_instance = null;

        public static CommunityGiftManager Instance {
            get {
                // If no instance exists in the scene, callers receive null and must check for it.
                if (m_instance == null) {
                    // Try to find it
                    m_instance = GameObject.FindObjectOfType(typeof(CommunityGiftManager)) as CommunityGiftManager;
                    if (m_instance == null) {
                        Debug.LogWarning("CommunityGiftManager> Cannot access CommunityGiftManager, Not created yet.");
                        return null;
                    }
                }

                // Check for late initialization (mainly for debug)
                if (m_instance != null) {
                    // First access runs the full initialization. Later accesses rebuild the
                    // dictionary whenever it is empty, which is the case when the profile chain
                    // was null during the previous build.
                    if (!m_instance.m_initialized) {
                        m_instance.Initialize();
                    } else {
                        if (m_instance.CommunityGifts.Count == 0) {
                            m_instance.InitializeData();
                        }
                    }
                }

                return m_instance;
            }
        }

        //=== Query status enum ==================
        public enum GiftRealTimeTest {
            BetweenStartTimeAndEndTime, //early timing is not accepted (can't be advertised in advance)
            BeforeStartTime,            //used to check early timing
            AfterEndTime                //used to check past time (can be noticed but not shown)
        }

        //=== Private var ========================

        private bool m_initialized = false;

        /// <summary>
        /// Keyed by the full id (raw gift id followed by campaign id). The values are the history
        /// objects also stored in the player's inventory list.
        /// </summary>
        private Dictionary<string, CommunityGiftHistory> m_CommunityGifts = new Dictionary<string, CommunityGiftHistory>();
        public Dictionary<string, CommunityGiftHistory> CommunityGifts { get { return m_CommunityGifts; } }



        //=== Public interface ===================

        /// <summary>
        /// Can be called globally, It will do nothing (properly) if not yet done.
        /// No need for group test executed until we use the class.
        /// </summary>
        public void Initialize() {
            // Guarded so repeated calls don't wipe and rebuild the dictionary; call InitializeData
            // directly to force a rebuild.
            if (!m_initialized) {
                InitializeData();
                m_initialized = true;
            }
        }

        public void InitializeData() {
            // Rebuilds from scratch. If any link of the profile chain below is null, the
            // dictionary is left empty.
            CommunityGifts.Clear();
            // Add the CommunityGifts from history
            if (Game.currentGameState != null
                && Game.currentGameState.playerProfileDB != null
                && Game.currentGameState.playerProfileDB.player != null
                && Game.currentGameState.playerProfileDB.player.inventory != null
                && Game.currentGameState.playerProfileDB.player.inventory.listIDCommunityGiftsUsed != null) {

                for (int i = 0; i < Game.currentGameState.playerProfileDB.player.inventory.listIDCommunityGiftsUsed.Count; i++) {
                    CommunityGiftHistory communityGift = Game.currentGameState.playerProfileDB.player.inventory.listIDCommunityGiftsUsed[i];

                    string giftId = GetFullCommunityGiftId(communityGift.idCommunityGift, communityGift.giftCampaignId);

                    // When the history holds two records with the same full id, the first one wins
                    // and later ones are ignored.
                    if (!CommunityGifts.ContainsKey(giftId)) {
                        CommunityGifts.Add(giftId, communityGift);
                    }
                }

                // Add missing CommunityGift
                if (GameConfiguration.isAvailable && GameConfiguration.communityGiftObject != null) {
                    for (int i = 0; i < GameConfiguration.communityGiftObject.definitions.Length; i++) {
                        // Only enabled definitions get a fresh record; disabled ones without
                        // history are not added.
                        if (GameConfiguration.communityGiftObject.definitions[i].isEnabled == 1) {
                            CommunityGift tempOffer = GameConfiguration.communityGiftObject.definitions[i];
                            if (tempOffer != null) {
                                string tempOfferId = GetFullCommunityGiftId(tempOffer); // not a problem here, since it is the first time
                                // An existing history record for the same full id takes
                                // precedence, so a saved state is not reset here. A new campaign
                                // id for an existing raw id produces a new key and so a new
                                // AVAILABLE record.
                                if (!CommunityGifts.ContainsKey(tempOfferId)) {
                                    var communityGift = new CommunityGiftHistory();
                                    communityGift.idCommunityGift = tempOffer.communityGiftId;
                                    communityGift.giftCampaignId = tempOffer.giftCampaignId;
                                    communityGift.popUpDisplayedOnce = false;
                                    communityGift.communityGiftState = CommunityGiftHistory.CommunityGiftState.AVAILABLE;

                                    // Appending to the inventory list stores the new record with
                                    // the profile, and the dictionary holds the same object.
                                    Game.currentGameState.playerProfileDB.player.inventory.listIDCommunityGiftsUsed.Add(communityGift);

                                    CommunityGifts.Add(tempOfferId, communityGift);
                                }
                            }
                        }
                    }
                }
            } 
        }
       
        #region For Objects
        /// <summary>
        /// Returns the definitions of SHOWN gifts, filtered by type unless Any is requested. With
        /// refreshOffersAndClear set, gifts whose real-time window is not open now are marked
        /// OUTDATED in the saved history and left out. Without it no time check is made, so expired
        /// SHOWN gifts are still returned.
        /// </summary>
        public List<CommunityGift> GetAllActiveGifts(CommunityGift.CommunityGiftType requestedCommunityGiftType = CommunityGift.CommunityGiftType.Any, bool refreshOffersAndClear = true) {
            List<CommunityGift> checkCommunityGifts = new List<CommunityGift>();

            foreach (KeyValuePair<string, CommunityGiftHistory> item in CommunityGifts) {
                if (item.Value.communityGiftState == CommunityGiftHistory.CommunityGiftState.SHOWN) {
                    // Looked up by raw id only, so the first definition with that id is used
                    // whatever its campaign.
                    CommunityGift cg = GetCommunityGift(item.Value.idCommunityGift);
                    
                    if (cg != null) {
                        if (refreshOffersAndClear && !IsRealTimeAvailableForCommunityGift(cg, GiftRealTimeTest.BetweenStartTimeAndEndTime)) {
                            item.Value.communityGiftState = CommunityGiftHistory.CommunityGiftState.OUTDATED;
                        } else if (requestedCommunityGiftType == CommunityGift.CommunityGiftType.Any || requestedCommunityGiftType == cg.communityGiftType) {
                            checkCommunityGifts.Add(GetCommunityGift(item.Value.idCommunityGift));
                        }
                    }
                }
            }

            return checkCommunityGifts;
        }

        /// <summary>
        /// Reads the icon of the first matching active gift without refreshing states. Returns null
        /// when no gift matches or the context is not one of the three handled here.
        /// </summary>
        public string GetSpriteInfo(CommunityGift.CommunityGiftType requestedCommunityGiftType, CommunityIconContext iconContext) {
            List<CommunityGift> checkCommunityGift = GetAllActiveGifts(requestedCommunityGiftType, false);

            if (checkCommunityGift.Count > 0) {
                if (iconContext == CommunityIconContext.CommunityGiftPopup) {
                    return checkCommunityGift[0].communityIconPopUp;
                }
                if (iconContext == CommunityIconContext.StaffAndTraining) {
                    return checkCommunityGift[0].communityIconBonus;
                }
                if (iconContext == CommunityIconContext.PostMatch) {
                    return checkCommunityGift[0].communityIconBonusMatch;
                }
            }

            return null;
        }


        /// <summary>
        /// Returns the combined discount as a fraction by multiplying the remaining price factors.
        /// Example: gifts of 20 and 10 give 0.8 * 0.9 = 0.72, so the method returns 0.28, not 0.30.
        /// With no active gift it returns 0.
        /// </summary>
        public float GetPriceReductionBonus(CommunityGift.CommunityGiftType requestedCommunityGiftType, StaffCategory staffCategory, TrainingCategory trainingCategory, bool refreshOffersAndClear = true) {


            float bonus = 1f;
            List<CommunityGift> cgs = GetAllActiveGifts(requestedCommunityGiftType, refreshOffersAndClear); 
            foreach (CommunityGift cg in cgs) {
                string fullId = GetFullCommunityGiftId(cg);
                // Gifts not tied to a code take their percentage from the first argument; an
                // argument that fails to parse adds no discount.
                if (cg.activeWithCode == 0) {
                    if (cg.giftArguments != null && cg.giftArguments.Count > 0) {
                         
                        float localBonus = 0f;
                        if (Single.TryParse(cg.giftArguments[0], out localBonus)) {
                            bonus *= (1f - localBonus / 100f);
                        }
                    }
                } else if (CommunityGifts.ContainsKey(fullId)) {

                     
                    // Code-redeemed gifts use the discount stored at redemption. A category
                    // override limits them to the chosen staff or training category, and that
                    // check applies only when that exact gift type was requested.
                    if (requestedCommunityGiftType == CommunityGift.CommunityGiftType.StaffHireScPriceReduction && CommunityGifts[fullId].staffCategoryOverride && staffCategory != CommunityGifts[fullId].staffCategoryType) {
                        continue;
                    } else if (requestedCommunityGiftType == CommunityGift.CommunityGiftType.TrainingScPriceReduction && CommunityGifts[fullId].trainingCategoryOverride && trainingCategory != CommunityGifts[fullId].trainingCategory) {
                        continue;
                    }

                    bonus *= (1f - (CommunityGifts[fullId].overrideDiscountAmount / 100f));
                }
            }
            
            return (1f - bonus);
        }
        /// <summary>
        /// Multiplies the first argument of each active match bonus gift as a raw multiplier, not a
        /// percentage: 1.5 and 1.2 give 1.8, and no gift gives 1. The refresh flag passed as true
        /// marks expired gifts OUTDATED.
        /// </summary>
        public float GetMatchScBonus()
        {
            var bonus = 1f;

            List<CommunityGift> cgs = GetAllActiveGifts(CommunityGift.CommunityGiftType.MatchScBonus,true);
            foreach(var cg in cgs)
            {
                if(cg.giftArguments != null && cg.giftArguments.Count > 0)
                {
                    var localBonus = 0f;
                    if (Single.TryParse(cg.giftArguments[0], out localBonus))
                    {
                        bonus *= localBonus;
                    }
                }
            }
            return bonus;
        }
        #endregion


        /// <summary>
        /// Resolves the raw id to a definition first; an unknown id or missing configuration yields
        /// false.
        /// </summary>
        public bool IsCommunityGiftAvailable(string rawOfferId, bool checkPushNotif = false) {
            if (GameConfiguration.isAvailable && GameConfiguration.communityGiftObject != null) {
                CommunityGift currentCommunityGift = GetCommunityGift(rawOfferId);
                if (currentCommunityGift != null) {
                    return IsCommunityGiftAvailable(currentCommunityGift, checkPushNotif);
                }
            }
            return false;
        }
        //One community should be available only once. This function returns true until the popup is closed
        public bool IsCommunityGiftAvailable(CommunityGift CommunityGift, bool checkPushNotif = false) {

            if (GameConfiguration.isAvailable && GameConfiguration.communityGiftObject != null) {
                if (CommunityGift == null) {
                    return false;
                }
                string fullId = GetFullCommunityGiftId(CommunityGift);

                // The game must also be available, since the season, week and rank checks read the
                // current game state.
                if (CommunityGift.isEnabled == 1 && Game.isAvailable && Game.gameState != null) {

                    // Season and week are folded into one number, season * SeasonFactor + week, so
                    // they compare as a single ordered value. A -1 year or week removes the start
                    // bound.
                    if (CommunityGift.firstAvailableYear == -1 || CommunityGift.firstAvailableWeek == -1 || Game.gameState.time.seasonNb * DorrobexConstants.SeasonFactor + Game.gameState.time.weekNb >= CommunityGift.firstAvailableYear * DorrobexConstants.SeasonFactor + CommunityGift.firstAvailableWeek) {

                        // Outside push-notification checks only AVAILABLE gifts pass, so a gift
                        // stops being available once it is marked SHOWN. A push check carries on
                        // for any state.
                        bool canDisplay = (CommunityGifts[fullId].communityGiftState == CommunityGiftHistory.CommunityGiftState.AVAILABLE);
                        if (!canDisplay) {
                            if (!checkPushNotif) {
                                return false;
                            }
                        }

                        if (CommunityGift.firstAvailableRank != -1) {
                            int curPlayerRank = Game.currentGameState.playerProfileDB.player.gameplay.rank;
                            // A rank passes when lastAvailableRank <= rank <= firstAvailableRank.
                            // With 50 and 10, ranks 10 through 50 pass and 9 or 51 fail. A
                            // firstAvailableRank of -1 skips the check.
                            if (curPlayerRank > CommunityGift.firstAvailableRank || curPlayerRank < CommunityGift.lastAvailableRank) {
                                return false;
                            }
                        }

                        // The end bound is inclusive and -1 removes it. Push checks stop here and
                        // ignore the real-time window, while normal checks also need the current
                        // real time to fall inside it.
                        if (CommunityGift.lastAvailableYear == -1 || CommunityGift.lastAvailableWeek == -1 || Game.gameState.time.seasonNb * DorrobexConstants.SeasonFactor + Game.gameState.time.weekNb <= CommunityGift.lastAvailableYear * DorrobexConstants.SeasonFactor + CommunityGift.lastAvailableWeek) {
                            if (checkPushNotif) {
                                return true;
                            }

                            return IsRealTimeAvailableForCommunityGift(CommunityGift);
                        }
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Returns a single entry: the configured start, converted from an OLE Automation date.
        /// </summary>
        public List<DateTime> GetTimesThisGiftStart(CommunityGift gift, DateTime maxDateWatched) {
            List<DateTime> notificationTimings = new List<DateTime>() { DateTime.FromOADate(gift.startDate) };

            return notificationTimings;
        }

        #region Check Link
        //Return the communityGift with rawId.
        public CommunityGift GetCommunityGift(string rawOfferId) {
            // Linear search by raw id that ignores campaign and enabled flag; returns the first
            // match or null.
            foreach (CommunityGift tempGift in GameConfiguration.communityGiftObject.definitions) {
                if (tempGift.communityGiftId == rawOfferId) {
                    return tempGift;
                }
            }
            return null;
        }

        /// <summary>
        /// Check if this offer is real timing compatible this turn.
        /// </summary>
        public bool IsRealTimeAvailableForCommunityGift(CommunityGift CommunityGift, GiftRealTimeTest giftRealTimeTest = GiftRealTimeTest.BetweenStartTimeAndEndTime) {
            // The window comes from configuration for ordinary gifts and from the redemption
            // record for code gifts.
            TimeLimit timeLimit = GetTimeLeftCommunityGift(CommunityGift);

            DateTime currentTime = DateTime.UtcNow; //Start in UTC refer it to this time zone
            if (CommunityGift.timeReference == 1) { // local time reference
                currentTime = DateTime.Now;
            }
            // For the default test the start is inclusive and the end exclusive. The other two
            // tests are strict, so the exact start or end instant matches neither.
            switch (giftRealTimeTest) {
                case GiftRealTimeTest.BeforeStartTime:
                if (currentTime < timeLimit.startDate) {
                    return true;
                  }  break;
                case  GiftRealTimeTest.AfterEndTime:
                if (currentTime > timeLimit.endDate) {
                    return true;
                }break;
                case GiftRealTimeTest.BetweenStartTimeAndEndTime:
                default:
                if (currentTime >= timeLimit.startDate) {
                    if (currentTime < timeLimit.endDate) {
                        return true;
                    }
                } break;
            }
            return false;
        }

        /// <summary>
        /// The TimeLimit is left unset when the profile chain is missing or a code gift has no
        /// record.
        /// </summary>
        public TimeLimit GetTimeLeftCommunityGift(CommunityGift offer) {
            var timeLeft = new TimeLimit();

            if (Game.currentGameState != null &&
                Game.currentGameState.playerProfileDB != null &&
                Game.currentGameState.playerProfileDB.player != null &&
                Game.currentGameState.playerProfileDB.player.inventory != null) {
                string fullId = GetFullCommunityGiftId(offer);
                // Example: a timeDuration of 86400 gives a window of exactly one day from the
                // configured start.
                if (offer.activeWithCode == 0) {
                    timeLeft.startDate = DateTime.FromOADate(offer.startDate);
                    timeLeft.endDate = timeLeft.startDate.AddSeconds(offer.timeDuration);
                } else if (CommunityGifts.ContainsKey(fullId)) {
                    // Code gifts open at the moment of redemption and last overrideDuration
                    // seconds.
                    timeLeft.startDate = DateTime.FromOADate(CommunityGifts[fullId].seenTime);
                    timeLeft.endDate = timeLeft.startDate.AddSeconds(CommunityGifts[fullId].overrideDuration);
                }
            }

            return timeLeft;
        }

        /// <summary>
        /// Redeems a code-activated gift. It records the redemption time and the discount, duration
        /// and category overrides that the bonus and window calculations read later, then marks the
        /// gift SHOWN.
        /// </summary>
        public void CommunityGiftHasBeenUsed(string CommunityGiftId, int overrideDuration, float overrideDiscount, bool staffCategoryOverride = false, StaffCategory staffCategory = StaffCategory.NONE, bool trainingCategoryOverride = false, TrainingCategory trainingCategory = TrainingCategory.Physical) {
                var CommunityGift = GetCommunityGift(CommunityGiftId);
                string fullId = GetFullCommunityGiftId(CommunityGift);
                // Only enabled, code-activated gifts already in the dictionary under their full id
                // can be redeemed. The overrides are stored before the state is marked SHOWN.
                if (CommunityGifts.ContainsKey(fullId) && CommunityGift != null && CommunityGift.isEnabled == 1 && CommunityGift.activeWithCode == 1) {

                    // The time is stored in the window check's reference: local time when
                    // timeReference is 1, else UTC.
                    CommunityGifts[fullId].seenTime = (CommunityGift.timeReference == 1 ? DateTime.Now : DateTime.UtcNow).ToOADate();
                    CommunityGifts[fullId].overrideDuration = overrideDuration;
                    CommunityGifts[fullId].overrideDiscountAmount = overrideDiscount;
                    CommunityGifts[fullId].staffCategoryOverride = staffCategoryOverride;
                    CommunityGifts[fullId].staffCategoryType = staffCategory;
                    CommunityGifts[fullId].trainingCategoryOverride = trainingCategoryOverride;
                    CommunityGifts[fullId].trainingCategory = trainingCategory;

                    // Marking the gift SHOWN is what makes GetAllActiveGifts return it, and so
                    // makes it count in the bonuses.
                    CommunityGiftHasBeenUsed(CommunityGift);
                }

        }

        //Called when the Community is popped up, save it in player's history
        public void CommunityGiftHasBeenUsed(CommunityGift CommunityGift) {
            if (CommunityGift == null) {
                return;
            }
            string fullId = GetFullCommunityGiftId(CommunityGift);
            // Gifts with no record are ignored. The change is made on the shared history object,
            // so it is saved with the profile.
            if (CommunityGifts.ContainsKey(fullId)) {
                CommunityGifts[fullId].popUpDisplayedOnce = true;
                CommunityGifts[fullId].communityGiftState = CommunityGiftHistory.CommunityGiftState.SHOWN;
            }
        }
        #endregion


        #region Pop Up
        /// <summary>
        /// Get the id with the highest priority in the community gifts popup list.
        /// </summary>
        /// <returns>The to display community gift identifier.</returns>
        public string GetToDisplayCommunityGiftId() {
            // Stays an empty string when no gift qualifies or the match-completed tutorial step
            // has not been performed.
            string communityGiftId = string.Empty;
            if (PlayerHelpers.WasFtuePerformed(FTUE.FTUEType.MatchCompleted, true)) {
                //and I have availble community gift incentive
                foreach (KeyValuePair<string, CommunityGiftHistory> item in CommunityGifts) {
                    string rawCommunityGiftId = item.Value.idCommunityGift;
                    CommunityGift communityGift = GetCommunityGift(rawCommunityGiftId);
                    string communityGiftFullId = GetFullCommunityGiftId(communityGift);

                    // The key must equal the full id of the current definition, so records from
                    // another campaign of the same raw id are skipped. Gifts whose popup was
                    // already shown and code-activated gifts are skipped too.
                    if (communityGift != null && communityGiftFullId == item.Key && !item.Value.popUpDisplayedOnce && communityGift.activeWithCode == 0) {
                        if (communityGift.activeWithDeepLink == 1) {
                            // Deep-link gifts need a pending entry in the persisted display list
                            // that contains the raw id as a substring. They qualify once real time
                            // is no longer before their start, even after their end.
                            foreach (string item2 in PersistentData.Instance.CommunityGiftsToDisplay) {
                                if (item2.Contains(communityGift.communityGiftId)) {
                                    if (!IsRealTimeAvailableForCommunityGift(communityGift, CommunityGiftManager.GiftRealTimeTest.BeforeStartTime)) {
                                        return item.Value.idCommunityGift;
                                    }
                                }
                            }
                        } else {
                            // Other gifts go through the full availability check. The first
                            // qualifying gift in dictionary enumeration order is returned, as a
                            // raw id.
                            if (IsCommunityGiftAvailable(rawCommunityGiftId)) {
                                return item.Value.idCommunityGift;
                            }
                        }
                    }
                }
            }
            return communityGiftId;
        }
        #endregion

        #region Misc/Debug		

        /// <summary>
        /// Returns every gift to AVAILABLE with its popup unseen, in the saved history too. Stored
        /// overrides and seen times are left as they were.
        /// </summary>
        public void ResetCommunityGiftsDisplayed() {
            foreach (KeyValuePair<string, CommunityGiftHistory> item in CommunityGifts) {
                item.Value.popUpDisplayedOnce = false;
                item.Value.communityGiftState = CommunityGiftHistory.CommunityGiftState.AVAILABLE;
            }
        }

        /// <summary>
        /// Plain concatenation with no separator: raw id gift1 and campaign c2 give gift1c2.
        /// </summary>
        public string GetFullCommunityGiftId(string communityGiftId, string campaignId) {
            string fullCommunityGiftId = communityGiftId + campaignId;
            return fullCommunityGiftId;
        }

        public string GetFullCommunityGiftId(CommunityGift CommunityGift) {
            if (CommunityGift != null) {
                return GetFullCommunityGiftId(CommunityGift.communityGiftId, CommunityGift.giftCampaignId);
            }
            return string.Empty;
        }

        /// <summary>
        /// Comparison for sorting gifts by window end, earliest first; a null on either side counts
        /// as equal. Windows are read through Instance.
        /// </summary>
        public static int CompareGiftByEndDate(CommunityGift gift1,CommunityGift gift2) {
            if (gift1 == null || gift2 == null) {
                return 0;
            }
            TimeLimit offerTimeLimit = Instance.GetTimeLeftCommunityGift(gift1);
            TimeLimit other = Instance.GetTimeLeftCommunityGift(gift2);
            return offerTimeLimit.endDate.CompareTo(other.endDate);
        }
        #endregion
    }
}
