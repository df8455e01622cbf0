/*
 * Wraps a stored staff record with game rules for hiring, contracts and notifications. A new hire
 * gets a fresh id and class data, then HireAt decides from the hiring date whether negotiation is
 * already over; UpdateHiringStatus later finishes an open negotiation once its end time passes.
 * The end time is the hiring start plus the class's hiring duration minus the seconds saved by
 * reductions, and the cost and remaining-time methods use the same formula. Contract weeks start
 * at the class duration, DecrementWeek counts them down and sends the staff off duty at zero, and
 * status changes reset the training cache and refresh notifications.
 */
using LorriTra.DataModel;
using UnityEngine;

namespace LorriTra.DataModelView
{
    public class StaffInstance : DataModelViewBase<StaffInstance, LorriTra.DataModel.StaffInstance>
    {
        internal StaffInstance(LorriTra.DataModel.StaffInstance source) : base(source)
        {
        }

        /// <summary>
        /// The class id must be set before HireAt, since HireAt looks the class up through it and
        /// does nothing if it is missing.
        /// </summary>
        internal StaffInstance(StaffClass mStaffClass, System.DateTime hiringDate) : base(new LorriTra.DataModel.StaffInstance())
        {
            m_Source.staffInstanceId = System.Guid.NewGuid().ToString();
            m_Source.staffClassId = mStaffClass.staffClassId;
            m_Source.category = mStaffClass.category;

            HireAt(hiringDate);
        }

        public string staffInstanceId
        {
            get { return IsValid() ? m_Source.staffInstanceId : string.Empty; }
        }

        public LorriTra.DataModel.StaffInstance.Status status
        {
            get { return IsValid() ? m_Source.status : LorriTra.DataModel.StaffInstance.Status.Unavailable; }
        }

        public StaffCategory category
        {
            // DOCTOR is only the fallback for an invalid record, so it cannot be told apart from a
            // real DOCTOR here.
            get { return IsValid() ? m_Source.category : StaffCategory.DOCTOR; }
        }

        public StaffClass staffClass
        {
            get { return IsValid() ? StaffClass.GetById(m_Source.staffClassId) : null; }
        }

        public int weekLeft
        {
            get { return IsValid() ? m_Source.simulatedWeekLeft : 0; }
        }

        /// <summary>
        /// Flags form a bit set, so the result is true if any bit of status is already recorded; a
        /// combined value of two flags counts as seen when only one of them was marked.
        /// </summary>
        public bool IsNotificationSeen(LorriTra.DataModel.StaffInstance.NotificationStatus status)
        {
            if (!IsValid())
            {
                Debug.LogWarning("Invalid state");
                return false;
            }
            return (m_Source.notificationSeen & status) != 0;
        }

        public void SetSeenNotification(LorriTra.DataModel.StaffInstance.NotificationStatus status)
        {
            if (!IsValid())
            {
                Debug.LogWarning("Invalid state");
                return;
            }
            // Bits are only ever added here; HireAt is what clears them back to None.
            m_Source.notificationSeen = m_Source.notificationSeen | status;

            PlayerHelpers.UpdateNotification(PlayerHelpers.OptimizedNotifications.Staff);
        }

        public void SetAsHired()
        {
            if (!IsValid())
            {
                Debug.LogWarning("Invalid state");
                return;
            }

            m_Source.status = LorriTra.DataModel.StaffInstance.Status.Hired;
            // A newly hired staff member can change whether a training may start, so the cached
            // answer is dropped before notifications are recomputed.
            PerformanceOptimizer.Instance.ResetCanStartTrainingCached();
            PlayerHelpers.UpdateNotification(PlayerHelpers.OptimizedNotifications.Trainings);
        }

        public void SetJustUnlocked(bool justUnlocked)
        {
            if (!IsValid())
            {
                Debug.LogWarning("Invalid state");
                return;
            }
            m_Source.justUnlocked = justUnlocked;
        }

        /// <summary>
        /// Ends the contract by setting status to OffDuty and leaving no weeks. The same cache
        /// reset and training notification refresh follow as on hiring.
        /// </summary>
        public void SetOffDuty()
        {
            if (!IsValid())
            {
                Debug.LogWarning("Invalid state");
                return;
            }
            m_Source.status = LorriTra.DataModel.StaffInstance.Status.OffDuty;
            m_Source.simulatedWeekLeft = 0;
            PerformanceOptimizer.Instance.ResetCanStartTrainingCached();
            PlayerHelpers.UpdateNotification(PlayerHelpers.OptimizedNotifications.Trainings);
        }

        /// <summary>
        /// Refills the contract to the full class duration, whatever weeks were left; with
        /// contractWeekDuration 12, weekLeft becomes 12.
        /// </summary>
        public void ResetContractDuration()
        {
            if (!IsValid() || staffClass == null)
            {
                Debug.LogWarning("Invalid state");
                return;
            }
            m_Source.simulatedWeekLeft = staffClass.contractWeekDuration;
        }

        /// <summary>
        /// Returns whether a week was counted. With 3 weeks left it goes to 2. With 1 week left it
        /// goes to 0 and SetOffDuty ends the contract. With 0 or fewer weeks nothing changes and
        /// false comes back.
        /// </summary>
        public bool DecrementWeek()
        {
            if (!IsValid())
            {
                Debug.LogWarning("Invalid state");
                return false;
            }
            if (m_Source.simulatedWeekLeft > 1)
            {
                m_Source.simulatedWeekLeft -= 1;
                return true;
            }
            else if (m_Source.simulatedWeekLeft == 1)
            {
                m_Source.simulatedWeekLeft = 0;
                SetOffDuty();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Completes a negotiation once its end time has passed and returns true; otherwise returns
        /// false and changes nothing. The status is not read here, so every call made after the end
        /// time repeats the analytics, the hire and the popup flag.
        /// </summary>
        public bool UpdateHiringStatus()
        {
            if (!IsValid())
            {
                Debug.LogWarning("Invalid state");
                return false;
            }

            StaffClass staffClass = this.staffClass;
            if (staffClass == null)
            {
                return false;
            }

            System.DateTime hiringStart = Timestamp.ToDateTime(m_Source.hiringStartTimestamp);

            //decrease secondsToReduceStaffNegociation
            var hiringEnd = hiringStart.AddSeconds(staffClass.hiringDuration);
            // Example: a start of 10:00 with hiringDuration 3600 and 600 seconds saved gives an
            // end of 10:50.
            hiringEnd = hiringEnd.Subtract(new System.TimeSpan(0, 0, m_Source.secondsToReduceStaffNegociation));

            // The end instant itself counts as done. HireAt uses a strict test that leaves that
            // exact case in progress, so this check finishes it.
            if (System.DateTime.UtcNow >= hiringEnd)
            {
                var playerProfile = PlayerHelpers.GetManagedPlayerProfile();
                AppAnalytics.StaffNegoCompletedWithTime(PlayerHelpers.GetTimeCompletionContext(hiringEnd), staffClass.staffClassId, staffClass._source.lastName, staffClass._source.countryCode, staffClass.category.ToString(), staffClass.level, staffClass.salaryPercent, staffClass.hiringDuration, playerProfile.inventory.GetStaffCountOfCategory(StaffCategory.TENNIS_COACH), playerProfile.inventory.GetStaffCountOfCategory(StaffCategory.FITNESS_TRAINER), playerProfile.inventory.GetStaffCountOfCategory(StaffCategory.MASSEUR), playerProfile.inventory.GetStaffCountOfCategory(StaffCategory.PSYCHOLOGIST), playerProfile.inventory.GetStaffCountOfCategory(StaffCategory.DOCTOR), playerProfile.inventory.experienceLevel, playerProfile._source.gameplay.rank, AppAnalytics.GetTennisLevelAnalytics(), playerProfile._source.gameplay.energy, playerProfile.inventory.softCurrency, playerProfile.inventory.hardCurrency, PlayerHelpers.GetTotalTimePlayedInHours(), PlayerHelpers.GetCalendarTimePlayedInDays());
                AppAnalytics.StaffNegoCompleted(staffClass.staffClassId, staffClass._source.lastName, staffClass._source.countryCode, staffClass.category.ToString(), staffClass.level, staffClass.hiringDuration, playerProfile.inventory.GetStaffCountOfCategory(StaffCategory.TENNIS_COACH), playerProfile.inventory.GetStaffCountOfCategory(StaffCategory.FITNESS_TRAINER), playerProfile.inventory.GetStaffCountOfCategory(StaffCategory.MASSEUR), playerProfile.inventory.GetStaffCountOfCategory(StaffCategory.PSYCHOLOGIST), playerProfile.inventory.GetStaffCountOfCategory(StaffCategory.DOCTOR), playerProfile.inventory.experienceLevel, playerProfile._source.gameplay.rank, AppAnalytics.GetTennisLevelAnalytics(), playerProfile._source.gameplay.energy, playerProfile.inventory.softCurrency, playerProfile.inventory.hardCurrency, PlayerHelpers.GetTotalTimePlayedInHours(), PlayerHelpers.GetCalendarTimePlayedInDays());

                // SetAsHired refreshes the training cache. The record is then flagged as just
                // unlocked for the UI, and the achievement tied to a full staff is re-evaluated.
                SetAsHired();
                SetJustUnlocked(true);
                AchievementsManager.Instance.RefreshProgress(TopSeedAchievement.AchievementValidationGroup.AssembleFullStaffOfLevel);
                m_Source.justUnlockedPopup = true;
                return true;
            }

            return false;
        }

        public int CalculateTerminateContractPenalty()
        {
            if (!IsValid())
            {
                Debug.LogWarning("Invalid state");
                return 0;
            }

            StaffClass staffClass = this.staffClass;
            if (staffClass == null)
            {
                Debug.LogWarning("Invalid arguments");
                return 0;
            }

            // Terminate and Extend share CalculateStaffContractCost with the full duration, the
            // weeks left and the class's contractSCCost; only the economics type differs. The cast
            // drops any fraction.
            int penalty = (int)Economics.CalculateStaffContractCost(staffClass.contractWeekDuration, this.weekLeft, staffClass.contractSCCost, StaffContractEconomicsType.Terminate);
            return Mathf.FloorToInt((float)penalty);
        }

        public int CalculateSpeedUpHiringCost()
        {
            if (!IsValid())
            {
                Debug.LogWarning("Invalid state");
                return 0;
            }

            StaffClass staffClass = this.staffClass;
            if (staffClass == null)
            {
                Debug.LogWarningFormat("Invalid staffClassId: {0}", m_Source.staffClassId);
                return 0;
            }

            System.DateTime hiringStart = Timestamp.ToDateTime(m_Source.hiringStartTimestamp);
            System.DateTime hiringEnd = hiringStart.AddSeconds(staffClass.hiringDuration);
            hiringEnd = hiringEnd.Subtract(new System.TimeSpan(0, 0, m_Source.secondsToReduceStaffNegociation));
            // This is negative once the end has passed, and the value passed on is truncated to
            // whole seconds.
            System.TimeSpan remainingTimespan = hiringEnd.Subtract(System.DateTime.UtcNow);
            // Uses the HC speed-up rate, as trainings do.
            int cost = Economics.CalculateTime2Currency((int)remainingTimespan.TotalSeconds, Time2CurrencyConfigurationType.HCSpeedUp);
            return cost;
        }

        /// <summary>
        /// Returns the seconds until the negotiation ends, using the same end-time formula. For
        /// example, 90.7 seconds left gives 90, a past end gives a negative number, and values past
        /// Int32.MaxValue are capped there. An invalid record has no class and returns 0.
        /// </summary>
        public int GetNegoDurationRemaining()
        {
            StaffClass staffClass = this.staffClass;
            if (staffClass == null)
            {
                Debug.LogWarningFormat("Invalid staffClassId: {0}", m_Source.staffClassId);
                return 0;
            }

            System.DateTime hiringStart = Timestamp.ToDateTime(m_Source.hiringStartTimestamp);
            System.DateTime hiringEnd = hiringStart.AddSeconds(staffClass.hiringDuration);
            hiringEnd = hiringEnd.Subtract(new System.TimeSpan(0, 0, m_Source.secondsToReduceStaffNegociation));
            System.TimeSpan remainingTimespan = hiringEnd.Subtract(System.DateTime.UtcNow);
            if (remainingTimespan.TotalSeconds < (double)System.Int32.MaxValue)
            {
                return (int)(remainingTimespan.TotalSeconds);
            }
            else
            {
                return System.Int32.MaxValue;
            }
        }

        public int CalculateExtendStaffContractCost()
        {
            if (!IsValid())
            {
                Debug.LogWarning("Invalid state");
                return 0;
            }

            StaffClass staffClass = this.staffClass;
            if (staffClass == null)
            {
                Debug.LogWarningFormat("Invalid staffClassId: {0}", m_Source.staffClassId);
                return 0;
            }

            int contractPrice;
            contractPrice = (int)Economics.CalculateStaffContractCost(staffClass.contractWeekDuration, this.weekLeft, staffClass.contractSCCost, StaffContractEconomicsType.Extend);
            return Mathf.RoundToInt(contractPrice);
        }

        /// <summary>
        /// Starts or backdates a hire. If hiringDate plus the class's hiringDuration is already
        /// before now, the staff is hired at once; a date two hours ago with a one-hour duration is
        /// one such case. Otherwise negotiation is in progress. The reduction seconds are not used
        /// in this test.
        /// </summary>
        public void HireAt(System.DateTime hiringDate)
        {
            if (!IsValid() || this.staffClass == null)
            {
                Debug.LogWarning("Invalid state");
                return;
            }
            StaffClass staffClass = this.staffClass;

            if (hiringDate.AddSeconds(staffClass.hiringDuration) < System.DateTime.UtcNow)
            {
                SetAsHired();
            }
            else
            {
                m_Source.status = LorriTra.DataModel.StaffInstance.Status.HiringInProcess;
            }
            // Timestamp, full contract weeks and cleared notifications are written in both cases,
            // so a rehire starts from a fresh record.
            m_Source.hiringStartTimestamp = Timestamp.FromDateTime(hiringDate);
            m_Source.simulatedWeekLeft = staffClass.contractWeekDuration;
            m_Source.notificationSeen = LorriTra.DataModel.StaffInstance.NotificationStatus.None;

        }

        /// <summary>
        /// Skips the validity check and sets the saved seconds to zero, so the next negotiation
        /// runs its full hiringDuration.
        /// </summary>
        public void ResetSecondsToReduceNegociationAfterAdUnitForNewNegociation()
        {
            m_Source.secondsToReduceStaffNegociation = 0;
        }
    }
}
