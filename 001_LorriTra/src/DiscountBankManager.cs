/*
 * Picks the discount campaign that applies to the player from the configured DiscountHC
 * definitions and keeps its progress in Game.currentGameState.discountHCsaved: the campaign ID,
 * its current time window as OA dates, per-item purchase counts, and pop-up and notification-click
 * state. GetCurrentAppliableDiscountDefinition is the hub. While the saved campaign's end time has
 * not passed, it returns that campaign; otherwise it takes the first definition passing
 * IsThisDiscountAppliable and records it with RefreshDiscountInSave. Purchases go through
 * BuyHCAndGetIfWasLast into SaveDiscountAndItems, which refreshes the save, stores the new count
 * and calls Game.SaveGameState. Pop-up and world-map notification decisions all start from that
 * same selected campaign.
 */
using System;
using System.Collections.Generic;
using LorriTra.DataModel;
using static LorriTra.DataModel.AppStatistics.FTUE;
using static LorriTra.DataModel.GameState;
using UnityEngine;
using UnityEngine.UI;


namespace LorriTra {

/// <summary>
/// Reached through the Instance singleton; its only fields are the instance and the init flag, so
/// all campaign state lives in the game state save.
/// </summary>
public class DiscountBankManager {
    
    /// <summary>
    /// Created lazily by the Instance getter on first access.
    /// </summary>
    private static DiscountBankManager m_Instance      = null;
    /// <summary>
    /// Set once by Initialize and read only by Initialize and the Instance getter.
    /// </summary>
    private bool                       m_Initialized;

    public static DiscountBankManager Instance {
        get {
            if (m_Instance == null) {
                m_Instance = new DiscountBankManager();
            }

            // Runs on every access, so the instance handed out has always had Initialize called.
            if (m_Instance != null && !m_Instance.m_Initialized) {
                m_Instance.Initialize();
            }

            return m_Instance;
        }
    }

    #region Initialize

    public void Initialize() {
        if (!m_Initialized) {
            m_Initialized = true;
        }
    }

    #endregion

    #region Discount tweening
    /// <summary>
    /// Works in two phases. Phase one finds the enabled definition whose ID matches the saved
    /// campaign and compares the saved end time with now. If that campaign is still running, it is
    /// returned only while some item has stock; if not, null is returned and no other campaign is
    /// tried. Once the saved campaign has expired, the save is dropped and phase two scans every
    /// definition.
    /// </summary>
    public DiscountHC GetCurrentAppliableDiscountDefinition(bool checkTime = true) {
        if (GameConfiguration.DiscountHCObject == null) {
            return null;
        }
        if (Game.currentGameState != null && Game.currentGameState.discountHCsaved != null) {
            foreach (DiscountHC discountCampaign in GameConfiguration.DiscountHCObject.definitions) {
                if (discountCampaign.isEnabled == 1 &&
                    discountCampaign.discountUniqueID == Game.currentGameState.discountHCsaved.discountCampaignID) {
                    // A timeReference of 0 compares against UTC and any other value against local
                    // time; ToOADate gives fractional days to match the saved end time.
                    DateTime date = discountCampaign.timeReference == 0 ? DateTime.UtcNow : DateTime.Now;
                    if (Game.currentGameState.discountHCsaved.timeThisCampaignEnd > date.ToOADate()) {
                        if (IsThisDiscountRemainingItemsAvailable(discountCampaign)) {
                            return discountCampaign;
                        }
                        // A sold-out but still running saved campaign blocks every other campaign
                        // until its saved end time passes.
                        return null;
                    }
                    else {
                        // Dropping the record lets phase two pick this or another campaign afresh,
                        // and RefreshDiscountInSave then builds a new record.
                        Game.currentGameState.discountHCsaved = null;
                        break;
                    }
                }
            }
        }
        // Definition order is priority: the first definition passing every check wins.
        foreach (DiscountHC discountCampaign in GameConfiguration.DiscountHCObject.definitions) {
            if (IsThisDiscountAppliable(discountCampaign)) {
                // The save is rewritten only when the campaign ID differs from the saved one, so
                // reselecting the same campaign keeps its counts.
                RefreshDiscountInSave(discountCampaign);
                return discountCampaign;
            }
        }
        return null;
    }

    /// <summary>
    /// Shown only after the FTUECompleted tutorial step and only until the pop-up has been marked seen
    /// for the current campaign occurrence.
    /// </summary>
    public DiscountHC GetToDisplayDiscountDefinition(bool checkTime = true) {
        // The tutorial check comes first, so no campaign is selected or written to the save before
        // FTUECompleted has been performed.
        if (PlayerHelpers.WasFtuePerformed(FTUEType.FTUECompleted, true)) {
            DiscountHC discountHC = GetCurrentAppliableDiscountDefinition();
            if (discountHC == null) {
                return null;
            }
            // The campaign call above creates or replaces the saved record, so this flag belongs
            // to the campaign just returned; it goes back to false whenever a new campaign is
            // recorded.
            if (Game.currentGameState != null && Game.currentGameState.discountHCsaved != null &&
                !Game.currentGameState.discountHCsaved.popUpDisplayedOnce) {
                return discountHC;
            }
        }

        return null;
    }

    /// <summary>
    /// Lists the start of the current occurrence and each later recurrence start before
    /// maxTimeGetData, with at most 1000 additions. Example: current start 10:00, timeRecurrency
    /// 3600 and max 12:30 give 10:00, 11:00 and 12:00. A non-recurring campaign, or a max before
    /// the start, yields only the start.
    /// </summary>
    public List<DateTime> GetTimesResetThisDiscount(DiscountHC discountCampaign, DateTime maxTimeGetData) {
        List<DateTime> times = new List<DateTime>();
        DateTime startTimeDate = GetLastTimeThisDiscountStarted(discountCampaign).startDate;
        times.Add(startTimeDate);
        if (discountCampaign.timeRecurrency > 0) {
            // The 1000 cap bounds the loop when maxTimeGetData is far away or the recurrence is
            // very short.
            for (int i = 0; startTimeDate.AddSeconds(discountCampaign.timeRecurrency) < maxTimeGetData && i < 1000; i++) {
                startTimeDate = startTimeDate.AddSeconds(discountCampaign.timeRecurrency);
                times.Add(startTimeDate);
            }
        }
        return times;
    }

    /// <summary>
    /// Goes through GetCurrentAppliableDiscountDefinition, so it can create, replace or clear the
    /// saved record.
    /// </summary>
    public bool IsThereAnyDiscountAppliable() {
        return GetCurrentAppliableDiscountDefinition() != null;
    }

    /// <summary>
    /// Gets if the bundle promotion is enabled now, according to the current time and segmentation.
    /// </summary>
    public bool IsThisDiscountAppliable(DiscountHC discountCampaign, bool checkTime = true) {
        // Checks run in order and the first failure returns false: the enabled flag, the segment
        // (an empty segment matches every player), remaining stock, career/season/rank, spend, and
        // the time window only when checkTime is true.
        if (discountCampaign == null || discountCampaign.isEnabled == 0) {
            return false;
        }
        // Check segmentation
        if (discountCampaign.segment != string.Empty && !PlayerHelpers.PlayerHasSegmentation(discountCampaign.segment)) {
            return false;
        }
        if (!this.IsThisDiscountRemainingItemsAvailable(discountCampaign)) {
            return false;
        }
        if (!IsThisDiscountSeasonWeekCareerRankAvailable(discountCampaign)) {
            return false;
        }
        if (!MonetizationConditions(discountCampaign)) {
            return false;
        }
        if (checkTime && !IsRealTimeAvailableForDiscount(discountCampaign)) {
            return false;
        }

        return true;
    }

    /// <summary>
    /// Stock is tracked only for the saved campaign, so any other campaign, or a missing save,
    /// counts as available.
    /// </summary>
    private bool IsThisDiscountRemainingItemsAvailable(DiscountHC discountCampaign) {
        if (Game.currentGameState == null || discountCampaign == null) {
            return false;
        }
        if (Game.currentGameState.discountHCsaved == null) {
            return true;
        }
        if (discountCampaign.discountUniqueID != Game.currentGameState.discountHCsaved.discountCampaignID) {
            return true;
        }
        // One item with stock left is enough to return true; an empty item list returns false.
        bool allItemsAreReallyAvailable = false;
        foreach (DiscountHC.Discount discountItem in discountCampaign.item) {
            if (this.GetRemainingAmount(discountItem) > 0) {
                allItemsAreReallyAvailable = true;
                break;
            }
        }
        return allItemsAreReallyAvailable;
    }

    /// <summary>
    /// A career bound of 0 or less disables that bound. Year/week bounds apply only when both the
    /// year and the week are above -1, and a rank bound applies only when it is above -1.
    /// </summary>
    private bool IsThisDiscountSeasonWeekCareerRankAvailable(DiscountHC discountCampaign) {
        if (Game.currentGameState == null || discountCampaign == null) {
            return false;
        }
        if (discountCampaign.firstAvailableCareer > 0 && Game.currentGameState.currentCareer < discountCampaign.firstAvailableCareer) {
            return false;
        }
        if (discountCampaign.lastAvailableCareer > 0 && Game.currentGameState.currentCareer > discountCampaign.lastAvailableCareer) {
            return false;
        }

        // Folds season and week into one comparable number: season 2, week 5 becomes 2 *
        // SeasonFactor + 5, so bounds compare as whole points in time.
        int currentYearValue = (Game.currentGameState.currentSeason * DorrobexConstants.SeasonFactor) + Game.currentGameState.currentWeek;
        if (discountCampaign.firstAvailableYear > -1 && discountCampaign.firstAvailableWeek > -1) {
            int firstAvailableTime = (discountCampaign.firstAvailableYear * DorrobexConstants.SeasonFactor) + discountCampaign.firstAvailableWeek;
            if (firstAvailableTime > currentYearValue) {
                return false;
            }
        }
        if (discountCampaign.lastAvailableYear > -1 && discountCampaign.lastAvailableWeek > -1) {
            int lastAvailableTime = (discountCampaign.lastAvailableYear * DorrobexConstants.SeasonFactor) + discountCampaign.lastAvailableWeek;
            if (lastAvailableTime < currentYearValue) {
                return false;
            }
        }

        // The rank bounds run in reverse numerically: firstAvailableRank is the highest allowed
        // rank number and lastAvailableRank the lowest. With first 50 and last 10, ranks 10
        // through 50 pass and 51 or 9 fail.
        if (discountCampaign.firstAvailableRank > -1 && Game.currentGameState.playerProfileDB.player.gameplay.rank > discountCampaign.firstAvailableRank ||
            discountCampaign.lastAvailableRank > -1 && Game.currentGameState.playerProfileDB.player.gameplay.rank < discountCampaign.lastAvailableRank) {
            return false;
        }
        return true;
    }

    /// <summary>
    /// GetDiscount logs an error when the ID is unknown, and the lookup then returns false.
    /// </summary>
    public bool IsThisDiscountAppliable(string idDiscountCampaign) {
        if (GameConfiguration.DiscountHCObject == null) {
            return false;
        }
        DiscountHC discountCampaign = GameConfiguration.DiscountHCObject.GetDiscount(idDiscountCampaign);
        if (discountCampaign == null) {
            return false;
        }
        return this.IsThisDiscountAppliable(discountCampaign);
    }

    /// <summary>
    /// A -1 bound disables that check, and both bounds are exclusive. With min 0 and max 50,
    /// amountPaidInApp 0 fails, 10 passes and 50 fails.
    /// </summary>
    private bool MonetizationConditions(DiscountHC discountCampaign) {
        if (Game.currentGameState != null && discountCampaign != null) {
            if (discountCampaign.maxAmountSpend > -1f && Game.currentGameState.amountPaidInApp >= discountCampaign.maxAmountSpend) {
                return false;
            }
            if (discountCampaign.minAmountSpend > -1f && Game.currentGameState.amountPaidInApp <= discountCampaign.minAmountSpend) {
                return false;
            }
            return true;
        }
        return false;
    }

    /// <summary>
    /// Here a timeReference of 1 means local time and every other value UTC.
    /// </summary>
    private bool IsRealTimeAvailableForDiscount(DiscountHC discountCampaign) {
        if (discountCampaign == null) {
            return false;
        }
        TimeLimit timeLimit = this.GetLastTimeThisDiscountStarted(discountCampaign);
        DateTime currentTime = DateTime.UtcNow;
        if (discountCampaign.timeReference == 1) {
            currentTime = DateTime.Now;
        }
        // The window is half-open: true from the start instant up to, but not including, the end.
        if (currentTime >= timeLimit.startDate && currentTime < timeLimit.endDate) {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Returns the first item whose original pack ID matches and that has a non-empty replacement
    /// ID; otherwise null.
    /// </summary>
    public DiscountHC.Discount TranslateProductIDToDiscounted(string id, DiscountHC discountCampaign) {
        if (discountCampaign != null) {
            foreach (DiscountHC.Discount discountItem in discountCampaign.item) {
                if (discountItem.packOriginalID == id && discountItem.packNewID != string.Empty) {
                    return discountItem;
                }
            }
        }
        return null;
    }

    
    /// <summary>
    /// The start of the current occurrence is derived from the configured OA start date and
    /// recurrence, and the end is that start plus timeDuration seconds. A null campaign gets a
    /// newly constructed TimeLimit.
    /// </summary>
    public TimeLimit GetLastTimeThisDiscountStarted(DiscountHC discountCampaign) {
        TimeLimit res;
        res = new TimeLimit();
        if (discountCampaign == null) {
            return res;
        }
        DateTime currentTime = discountCampaign.timeReference == 0 ? DateTime.UtcNow : DateTime.Now;
        DateTime lastDiscountTime = DateTime.Now;
        // A startDate of -1 anchors the start at now, so the window always opens at the moment of
        // the call.
        if (discountCampaign.startDate == -1) {
            lastDiscountTime = currentTime;
        }
        else {
            DateTime campaignStartTime = DateTime.FromOADate(discountCampaign.startDate);
            if (discountCampaign.timeRecurrency > 0) {
                // Before startDate the ratio is negative; clamping it at zero keeps the result at
                // startDate until the first start.
                double correctTotalSeconds = (currentTime - campaignStartTime).TotalSeconds;
                // Example: recurrence 86400, now 2.625 days after startDate, gives ratio 2.625,
                // floored to 2. The start is then startDate plus two days.
                double secondsRatio = correctTotalSeconds / discountCampaign.timeRecurrency;
                double ratioFloorTruncation = Math.Max(0, Math.Floor(secondsRatio));
                double nbSeconds = ratioFloorTruncation * discountCampaign.timeRecurrency;
                lastDiscountTime = campaignStartTime.AddSeconds(nbSeconds);
            }
            else {
                lastDiscountTime = campaignStartTime;
            }
        }
        res.startDate = lastDiscountTime;
        res.endDate = res.startDate.AddSeconds(discountCampaign.timeDuration);
        return res;
    }

    /// <summary>
    /// Gets the remaining amount for a discount pack item.
    /// </summary>
    public int GetRemainingAmount(DiscountHC.Discount discountItem) {
        // Remaining is maxPurchasable minus the saved count, with no clamping. For example, max 3
        // and 1 bought gives 2, and with no saved entry the full max is returned.
        if (discountItem == null) {
            Debug.LogError("No argument");
            return -1;
        }
        DiscountHCInSave.DiscountsHCBought disounsHCInSave = this.GetDiscountedPackInSaveFromDiscountItem(discountItem);
        if (disounsHCInSave != null) {
            return discountItem.maxPurchasable - disounsHCInSave.currentAmountBought;
        }
        return discountItem.maxPurchasable;
    }

    private DiscountHCInSave.DiscountsHCBought GetDiscountedPackInSaveFromDiscountItem(DiscountHC.Discount discountItem) {
        // An entry matches only if both the replacement ID and the original ID match.
        if (Game.currentGameState != null && Game.currentGameState.discountHCsaved != null && Game.currentGameState.discountHCsaved.currentAmountsBought != null) {
            foreach (DiscountHCInSave.DiscountsHCBought discountPackInSave in Game.currentGameState.discountHCsaved.currentAmountsBought) {
                if (discountPackInSave.newIdItem == discountItem.packNewID && discountPackInSave.oldItem == discountItem.packOriginalID) {
                    return discountPackInSave;
                }
            }
        }
        return null;
    }

  

    /// <summary>
    /// Selecting the campaign already records a changed campaign, so the explicit refresh here only
    /// matters when the ID is unchanged, where it does nothing.
    /// </summary>
    public void RefreshCurrentDiscountInSave() {
        if (Game.currentGameState == null) {
            return;
        }
        DiscountHC discountCampaign = GetCurrentAppliableDiscountDefinition();
        if (discountCampaign != null) {
            this.RefreshDiscountInSave(discountCampaign);
        }
    }

    /// <summary>
    /// Requires Game.currentGameState to be non-null; callers check this before calling.
    /// </summary>
    public void RefreshDiscountInSave(DiscountHC discountCampaign) {
        if (Game.currentGameState.discountHCsaved == null) {
            Game.currentGameState.discountHCsaved = new DiscountHCInSave();
        }
        // A new campaign ID, or a record with no ID yet, stores the current window, zeroes the
        // counts and re-arms the pop-up; the same ID leaves everything untouched.
        if (discountCampaign.discountUniqueID != Game.currentGameState.discountHCsaved.discountCampaignID ||
             Game.currentGameState.discountHCsaved.discountCampaignID == null) {
            TimeLimit timeLimit = this.GetLastTimeThisDiscountStarted(discountCampaign);
            Game.currentGameState.discountHCsaved.discountCampaignID = discountCampaign.discountUniqueID;
            Game.currentGameState.discountHCsaved.timeThisCampaignStarted = timeLimit.startDate.ToOADate();
            Game.currentGameState.discountHCsaved.timeThisCampaignEnd = timeLimit.endDate.ToOADate();
            this.ResetAmountsBoughtOfHCSaved();
            Game.currentGameState.discountHCsaved.popUpDisplayedOnce = false;
        }
    }

    /// <summary>
    /// Zeroes every saved count but keeps the entries, so later lookups find and overwrite them.
    /// </summary>
    public void ResetAmountsBoughtOfHCSaved() {
        foreach (DiscountHCInSave.DiscountsHCBought discount in Game.currentGameState.discountHCsaved.currentAmountsBought) {
            discount.currentAmountBought = 0;
        }
    }
    #endregion

    #region Save HC

    /// <summary>
    /// timeBought is the new total bought for the item, not an increment, and it is stored as is.
    /// </summary>
    public void SaveDiscountAndItems(DiscountHC.Discount discountItem, int timeBought) {
        if (Game.currentGameState == null) {
            return;
        }
        // Refreshing first ties the count to the current campaign, so a stale record is reset
        // before this item is written.
        this.RefreshCurrentDiscountInSave();
        DiscountHCInSave.DiscountsHCBought disounsHCInSave = this.GetDiscountedPackInSaveFromDiscountItem(discountItem);
        if (disounsHCInSave != null) {
            disounsHCInSave.currentAmountBought = timeBought;
        }
        else {
            DiscountHCInSave.DiscountsHCBought newDisount = new DiscountHCInSave.DiscountsHCBought();
            newDisount.newIdItem = discountItem.packNewID;
            newDisount.oldItem = discountItem.packOriginalID;
            newDisount.currentAmountBought = timeBought;
            Game.currentGameState.discountHCsaved.currentAmountsBought.Add(newDisount);
        }
        Game.SaveGameState();
    }

    public void SavedHCDiscountPopUpHasBeenSeen() {
        if (Game.currentGameState == null) {
            return;
        }
        // From here GetToDisplayDiscountDefinition returns null until another campaign is recorded
        // or ResetHCDiscountSaved runs.
        Game.currentGameState.discountHCsaved.popUpDisplayedOnce = true;
        Game.SaveGameState();
    }
    #endregion

    /// <summary>
    /// Gets if bought items are the last ones of the discount
    /// </summary>
    public bool BuyHCAndGetIfWasLast(string BoughtHCPackID) {
        // Only an item whose non-empty replacement ID equals the bought pack is counted; no match,
        // or no campaign, saves nothing and returns false.
        DiscountHC discountCampaign = GetCurrentAppliableDiscountDefinition();
        if (discountCampaign != null) {
            foreach (DiscountHC.Discount discountItem in discountCampaign.item) {
                if (discountItem.packNewID != string.Empty && discountItem.packNewID == BoughtHCPackID) {
                    int remainingAmount = this.GetRemainingAmount(discountItem);
                    // The bought count plus one: max 3 with remaining 1 stores 3 and returns true,
                    // since 1 - 1 is 0.
                    this.SaveDiscountAndItems(discountItem, (discountItem.maxPurchasable - remainingAmount) + 1);
                    return (remainingAmount - 1) <= 0;
                }
            }
        }
        return false;
    }

    public void OnNotificationClicked() {
        DiscountHC discountCampaign = this.GetCurrentAppliableDiscountDefinition();
        if (discountCampaign == null) {
            return;
        }

        // The click time is recorded only when a reminder is due, so later checks need a reminder
        // falling after this click.
        if (this.CheckTimeNotification(discountCampaign)) {
            DateTime currentTime = discountCampaign.timeReference == 0 ? DateTime.UtcNow : DateTime.Now;
            if (Game.currentGameState != null && Game.currentGameState.discountHCsaved != null) {
                Game.currentGameState.discountHCsaved.feedbackHasBeenClickedLastTime = currentTime.ToOADate();
            }
        }
    }

    /// <summary>
    /// Reminder offsets are seconds from the current occurrence start. With a recorded click for
    /// this same campaign and occurrence, only reminders after the click and before now count;
    /// otherwise any reminder before now counts. An empty reminder list gives false.
    /// </summary>
    public bool CheckTimeNotification(DiscountHC discountCampaign ) {
        if (discountCampaign == null ) {
            return false;
        }
        DateTime startDateOfCampaign = this.GetLastTimeThisDiscountStarted(discountCampaign).startDate;
        DateTime currentTime = discountCampaign.timeReference == 0 ? DateTime.UtcNow : DateTime.Now;
        // Equal OA start dates mean the click belongs to this occurrence; a new recurrence has a
        // different start and falls to the branch below.
        if (Game.currentGameState != null && Game.currentGameState.discountHCsaved != null && discountCampaign.discountUniqueID == Game.currentGameState.discountHCsaved.discountCampaignID &&
            startDateOfCampaign.ToOADate() == Game.currentGameState.discountHCsaved.timeThisCampaignStarted &&
            Game.currentGameState.discountHCsaved.feedbackHasBeenClickedLastTime > 0) {
            for ( int remindersNb=0; remindersNb<discountCampaign.remindersDisplay.Count; remindersNb++) {
                double remind = startDateOfCampaign.AddSeconds(discountCampaign.remindersDisplay[remindersNb]).ToOADate();
                // Example: offsets 0 and 3600 with a click at start+10 min give false at start+30
                // min and true after start+1 h.
                if (remind > Game.currentGameState.discountHCsaved.feedbackHasBeenClickedLastTime && remind < currentTime.ToOADate()) {
                    return true;
                }
            }
            return false;

        }
        else {
            for ( int remindersNb=0; remindersNb<discountCampaign.remindersDisplay.Count; remindersNb++) {
                DateTime remind = startDateOfCampaign.AddSeconds(discountCampaign.remindersDisplay[remindersNb]);
                if (remind < currentTime) {
                    return true;
                }
            }
            return false;
        }
    }

    /// <summary>
    /// Decides whether the world-map bank notification shows in the header or the footer for the
    /// selected campaign.
    /// </summary>
    public bool ShouldBeDisplayed(bool isFooter, Text feedbackText = null) {
        DiscountHC discountCampaign = this.GetCurrentAppliableDiscountDefinition();
        if (discountCampaign == null) {
            return false;
        }
        // The label is filled before the display checks, so it is updated even when the
        // notification stays hidden.
        if (feedbackText != null) {
            feedbackText.text = I18N.GetFormat(discountCampaign.worldMapLoca, false);
        }
        if (discountCampaign.worldMapNotificationType == 0) {
            return false;
        }
        if (!this.CheckTimeNotification(discountCampaign)) {
            return false;
        }
        // Any pending notification for the bank world-map button zone switches types 2 and 3 away
        // from the footer.
        bool seeAllNews = InGameNotificationManager.Instance.GetNotificationDisplayCount(InGameNotificationZoneType.BankWorldmapButton) > 0;
        switch (discountCampaign.worldMapNotificationType) {
        case 0:
            return false;
        case 1: // header only
            if (isFooter) {
                return false;
            }
            else {
                return true;
            }    
        case 2: // when see all news, only header
            if (isFooter) {
                if (seeAllNews) {
                    return false;
                }
                else {
                    return true;
                }
            }
            else {
                if (seeAllNews) {
                    return true;
                }
                else {
                    return false;
                }
            }
        case 3: // header always, footer unless see all news
            if (seeAllNews && isFooter) {
                return false;
            }
            else {
                return true;
            }
        default:
            Debug.LogError("Missing case " + discountCampaign.worldMapNotificationType);
            return false;
        }
    }

    /// <summary>
    /// Keeps the campaign ID and window but re-arms the pop-up and zeroes the counts, so the same
    /// occurrence can be shown and bought again.
    /// </summary>
    public void ResetHCDiscountSaved() {
        Game.currentGameState.discountHCsaved.popUpDisplayedOnce = false;
        this.ResetAmountsBoughtOfHCSaved();
        Debug.Log("discountHCsaved reset.");
    }
}

}
