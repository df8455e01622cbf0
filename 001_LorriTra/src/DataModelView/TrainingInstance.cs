/*
 * Wraps a stored training with its timing rules. A training starts InProgress with a fresh id and
 * start time. Its end is the start plus the class's trainingDuration minus the seconds saved by
 * reductions, and the cost, remaining-time and completion methods all use that end.
 * UpdateInProgressStatus moves a finished training to Available, which resets the cached can-start
 * check and refreshes notifications.
 */
using LorriTra.DataModel;
using System;
using UnityEngine;

namespace LorriTra.DataModelView
{
    public class TrainingInstance : DataModelViewBase<TrainingInstance, LorriTra.DataModel.TrainingInstance>
    {
        /// <summary>
        /// Caches the class looked up by trainingClassId; the setter can replace it directly.
        /// </summary>
        private TrainingClass m_LinkedTraining;

        internal TrainingInstance(LorriTra.DataModel.TrainingInstance source) : base(source)
        {
        }

        /// <summary>
        /// Builds a new record for mTrainingClass starting at startDate. The saved seconds begin at
        /// zero, so the first end time is the full duration.
        /// </summary>
        internal TrainingInstance(TrainingClass mTrainingClass, System.DateTime startDate) : base(new DataModel.TrainingInstance())
        {
            m_Source.category = mTrainingClass.category;
            m_Source.status = LorriTra.DataModel.TrainingInstance.Status.InProgress;
            m_Source.trainingClassId = mTrainingClass.trainingClassId;
            m_Source.trainingInstanceId = System.Guid.NewGuid().ToString();
            m_Source.trainingStartTimestamp = Timestamp.FromDateTime(startDate);
            m_Source.secondsToReduceTraining = 0;
            // Starting a training can change whether another may start, so the cached answer is
            // dropped.
            PerformanceOptimizer.Instance.ResetCanStartTrainingCached();
        }

        public string trainingInstanceId
        {
            get { return IsValid() ? m_Source.trainingInstanceId : string.Empty; }
        }

        public TrainingClass trainingClass
        {
            get
            {
                // The lookup runs only while nothing is cached, so a missing class is looked up
                // again on each access. The guard checks m_Source, not IsValid.
                if (m_LinkedTraining == null && m_Source != null)
                {
                    m_LinkedTraining = TrainingClass.GetById(m_Source.trainingClassId);
                }
                return m_LinkedTraining;
            }
            set { m_LinkedTraining = value; }
        }

        public LorriTra.DataModel.TrainingInstance.Status status
        {
            get { return IsValid() ? m_Source.status : LorriTra.DataModel.TrainingInstance.Status.Unavailable; }
        }

        public int CalculateSpeedUpTrainingCost()
        {
            if (!IsValid())
            {
                Debug.LogWarning("Invalid state");
                return 0;
            }

            TrainingClass trainingClass = this.trainingClass;
            if (trainingClass == null)
            {
                Debug.LogWarningFormat("Invalid trainingClass: {0}", m_Source.trainingClassId);
                return 0;
            }

            System.DateTime trainingStart = Timestamp.ToDateTime(m_Source.trainingStartTimestamp);
            System.DateTime trainingEnd = trainingStart.AddSeconds(trainingClass.trainingDuration);
            trainingEnd = trainingEnd.Subtract(new System.TimeSpan(0, 0, m_Source.secondsToReduceTraining));
            // Example: a training started at 10:00 with trainingDuration 1800 and 300 seconds
            // saved ends at 10:25. At 10:15 the 600 seconds left are priced at the HCSpeedUp rate,
            // and an end that has passed gives a negative count.
            System.TimeSpan remainingTimespan = trainingEnd.Subtract(System.DateTime.UtcNow);
            int cost = Economics.CalculateTime2Currency((int)remainingTimespan.TotalSeconds, Time2CurrencyConfigurationType.HCSpeedUp);
            return cost;
        }

        /// <summary>
        /// Returns the seconds left by the same end formula. For example, 90.7 gives 90, a passed
        /// end gives a negative value, and anything above Int32.MaxValue returns Int32.MaxValue.
        /// </summary>
        public int GetTrainingDurationRemaining()
        {
            System.DateTime trainingStart = Timestamp.ToDateTime(m_Source.trainingStartTimestamp);
            System.DateTime trainingEnd = trainingStart.AddSeconds(trainingClass.trainingDuration);
            trainingEnd = trainingEnd.Subtract(new System.TimeSpan(0, 0, m_Source.secondsToReduceTraining));
            System.TimeSpan remainingTimespan = trainingEnd.Subtract(System.DateTime.UtcNow);
            if (remainingTimespan.TotalSeconds < (double)System.Int32.MaxValue)
            {
                return (int)(remainingTimespan.TotalSeconds);
            }
            else
            {
                return System.Int32.MaxValue;
            }
        }

        public void SetAsAvailable()
        {
            if (!IsValid())
            {
                Debug.LogWarning("Invalid state");
                return;
            }

            m_Source.status = LorriTra.DataModel.TrainingInstance.Status.Available;
            PerformanceOptimizer.Instance.ResetCanStartTrainingCached();
            // An available training refreshes the tactic slot notification rather than the
            // trainings one.
            PlayerHelpers.UpdateNotification(PlayerHelpers.OptimizedNotifications.Tactic_Slot);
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
        /// Returns true only on a call that finds the end reached with a player profile present.
        /// Without a profile a finished training stays in progress and false is returned. The
        /// status is not checked, so later calls past the end repeat the completion.
        /// </summary>
        internal bool UpdateInProgressStatus()
        {
            if (!IsValid())
            {
                Debug.LogWarning("Invalid state");
                return false;
            }
            TrainingClass trainingClass = this.trainingClass;
            if (trainingClass == null)
            {
                return false;
            }

            System.DateTime trainingStart = Timestamp.ToDateTime(m_Source.trainingStartTimestamp);
            System.DateTime trainingEnd = trainingStart.AddSeconds(trainingClass.trainingDuration);
            trainingEnd = trainingEnd.Subtract(new System.TimeSpan(0, 0, m_Source.secondsToReduceTraining));

            // The end instant itself counts as finished.
            if (System.DateTime.UtcNow >= trainingEnd)
            {
                //8487 : ADD ANALYTIC EVENT "Ended training "
                var playerProfile = PlayerHelpers.GetManagedPlayerProfile();
                if (playerProfile != null)
                {
                    AppAnalytics.TrainingCompleted(trainingClass.trainingClassId, PlayerHelpers.GetTrainingName(trainingClass), trainingClass.category.ToString(), trainingClass.level, playerProfile.gameplay.rank, AppAnalytics.GetTennisLevelAnalytics(), playerProfile.inventory.experienceLevel, PlayerHelpers.GetTotalTimePlayedInHours(), PlayerHelpers.GetCalendarTimePlayedInDays());
                    AppAnalytics.TrainingCompletedWithTime(PlayerHelpers.GetTimeCompletionContext(trainingEnd), trainingClass.trainingClassId, PlayerHelpers.GetTrainingName(trainingClass), trainingClass.category.ToString(), trainingClass.level, playerProfile.gameplay.rank, AppAnalytics.GetTennisLevelAnalytics(), playerProfile.inventory.experienceLevel, PlayerHelpers.GetTotalTimePlayedInHours(), PlayerHelpers.GetCalendarTimePlayedInDays());
                    //END 8487

                    SetAsAvailable();
                    // After the status change the record is flagged just unlocked, the two
                    // skill-level achievements are re-evaluated and the popup flag is set for the
                    // UI.
                    SetJustUnlocked(true);
                    AchievementsManager.Instance.RefreshProgress(TopSeedAchievement.AchievementValidationGroup.BringAllCategorySkillsToMaxLevelBeforeAge);
                    AchievementsManager.Instance.RefreshProgress(TopSeedAchievement.AchievementValidationGroup.BringAllSkillsToMaxLevel);
                    m_Source.justUnlockedPopup = true;
                    return true;
                }
            }
            return false;
        }
    }

    internal class publicCanStartTrainingResult
    {
    }
}
