/*
 * Shows a training instance's ids, status, class, start date and, while it is in progress, a
 * countdown time limit, and lets callers shorten the remaining time. The class is resolved from
 * the instance's class id through the training class view table. The countdown runs from the start
 * timestamp to the start plus the class's training time. The seconds already cut off are passed to
 * TimeLimit as a separate value. SubstractRemainingTimeToTraining records a reduction in the
 * player's inventory before refreshing the countdown views.
 */
using LorriTra.DataModel;
using UnityEngine;
using UnityEngine.UI;
using LorriTra.DataModelView;

namespace LorriTra
{
    public class TrainingInstanceView : LorriTra.UI.ValueViewBase<LorriTra.DataModel.TrainingInstance>
    {
        [Header("Bindings")]
        [SerializeField]
        [RestrictWithComponent(typeof(LorriTra.UI.IValueView<bool>))]
        private Transform m_DataExistBoolView;
        [SerializeField]
        private Text m_TrainingInstanceId;
        [SerializeField]
        private Text[] m_TrainingInstanceIds;
        [SerializeField]
        private Text m_TrainingClassId;
        [SerializeField]
        private Text[] m_TrainingClassIds;
        [SerializeField]
        [RestrictWithComponent(typeof(LorriTra.UI.IValueView<LorriTra.DataModel.TrainingInstance.Status>))]
        private Transform m_Status;
        [SerializeField]
        [RestrictWithComponent(typeof(LorriTra.UI.IValueView<LorriTra.DataModel.TrainingInstance.Status>))]
        private Transform[] m_Statuss;
        [SerializeField]
        [RestrictWithComponent(typeof(LorriTra.UI.IValueView<LorriTra.DataModel.TrainingClass>))]
        private Transform m_TrainingClass;
        [SerializeField]
        [RestrictWithComponent(typeof(LorriTra.UI.IValueView<LorriTra.DataModel.TrainingClass>))]
        private Transform[] m_TrainingClasss;
        [SerializeField]
        [RestrictWithComponent(typeof(LorriTra.UI.IValueView<System.DateTime>))]
        private Transform m_TrainingStartDate;
        [SerializeField]
        [RestrictWithComponent(typeof(LorriTra.UI.IValueView<System.DateTime>))]
        private Transform[] m_TrainingStartDates;
        [SerializeField]
        [RestrictWithComponent(typeof(LorriTra.UI.IValueView<TimeLimit>))]
        private Transform m_TrainingTimeLimit;
        [SerializeField]
        [RestrictWithComponent(typeof(LorriTra.UI.IValueView<TimeLimit>))]
        private Transform[] m_TrainingTimeLimits;

        private TimeLimit GetTrainingTimeLimit(System.DateTime trainingStartDate, DataModel.TrainingClass trainingClass)
        {
            if (!trainingClass)
                return TimeLimit.Now;

            var trainingEndDate = trainingStartDate.AddSeconds(trainingClass.trainingTime);
            trainingEndDate = trainingEndDate.Subtract(new System.TimeSpan(0, 0, value.secondsToReduceTraining));
            return new TimeLimit(trainingStartDate, trainingEndDate, 0);
        }

        /// <summary>
        /// Keeps the end date at start plus the full training time and hands the reduction to
        /// TimeLimit as its own argument. Example: start 10:00, a 3600 s class and a 600 s
        /// reduction give end 11:00 and 600. Returns TimeLimit.Now when the class is unset. The
        /// bound instance must be set, since its reduction is read.
        /// </summary>
        private TimeLimit GetTrainingTimeLimitWithoutReducingTimeInEndDate(System.DateTime trainingStartDate, DataModel.TrainingClass trainingClass)
        {
            if (!trainingClass)
                return TimeLimit.Now;

            var trainingEndDate = trainingStartDate.AddSeconds(trainingClass.trainingTime);
            return new TimeLimit(trainingStartDate, trainingEndDate, value.secondsToReduceTraining);
        }

        /// <summary>
        /// Applies the reduction to the end date and returns the gap to the current UTC time. The
        /// result turns negative once the end has passed. It is zero when there is no instance, no
        /// class id or no matching class. Example: start 10:00, 3600 s, a 600 s reduction and now
        /// 10:20 give 30 minutes.
        /// </summary>
        public System.TimeSpan GetRemainingTime()
        {
            if (this.value == null || this.value.trainingClassId == null)
                return new System.TimeSpan(0, 0, 0);

            var trainingClass = DataModelView.TrainingClass.GetById(this.value.trainingClassId) != null ? DataModelView.TrainingClass.GetById(this.value.trainingClassId)._source : null;
            var trainingStartDate = Timestamp.ToDateTime(this.value.trainingStartTimestamp);

            if (trainingClass == null)
                return new System.TimeSpan(0, 0, 0);

            var trainingEndDate = trainingStartDate.AddSeconds(trainingClass.trainingTime);
            trainingEndDate = trainingEndDate.Subtract(new System.TimeSpan(0, 0, this.value.secondsToReduceTraining));    

            return trainingEndDate.Subtract(System.DateTime.UtcNow);
        }

        /// <summary>
        /// Adds the seconds to the inventory instance with the same class id and instance id, then
        /// copies the new total back into the bound value so both agree. If no inventory entry
        /// matches, the bound value keeps its old reduction. Returns without changes when the class
        /// is not found. Requires a bound instance and a loaded game state.
        /// </summary>
        public void SubstractRemainingTimeToTraining(int seconds)
        {
            var trainingClass = DataModelView.TrainingClass.GetById(this.value.trainingClassId) != null ? DataModelView.TrainingClass.GetById(this.value.trainingClassId)._source : null;
            if (!trainingClass)
                return;

            foreach (var trainingInstance in Game.currentGameState.playerProfileDB.player.inventory.inventoryTrainings)
            {
                if (trainingInstance.trainingClassId == this.value.trainingClassId && trainingInstance.trainingInstanceId == this.value.trainingInstanceId)
                {
                    trainingInstance.secondsToReduceTraining += seconds;
                    this.value.secondsToReduceTraining = trainingInstance.secondsToReduceTraining;
                    break;
                }
            }

            var trainingStartDate = Timestamp.ToDateTime(this.value.trainingStartTimestamp);
            var trainingTimeLimit = GetTrainingTimeLimitWithoutReducingTimeInEndDate(trainingStartDate, trainingClass);
            // Countdown views are refreshed only for an in-progress instance; other statuses leave
            // them as they were.
            if (this.value.status == DataModel.TrainingInstance.Status.InProgress)
            {
                UIHelpers.SetViewValue(m_TrainingTimeLimit, trainingTimeLimit);
                UIHelpers.SetViewValue(m_TrainingTimeLimits, trainingTimeLimit);
            }
        }

        public override void DoPerformUpdate()
        {
            string trainingInstanceIdValue = string.Empty;
            string trainingClassIdValue = string.Empty;
            DataModel.TrainingInstance.Status statusValue = DataModel.TrainingInstance.Status.Available;
            DataModel.TrainingClass trainingClassValue = null;
            System.DateTime trainingStartDateValue = System.DateTime.UtcNow;
            TimeLimit trainingTimeLimitValue = TimeLimit.Now;

            // A null instance gives false. The bindings then get empty ids, Available status, a
            // null class and the current UTC time as the start date.
            bool dataExistValue = System.Collections.Generic.Comparer<DataModel.TrainingInstance>.Default.Compare(value, null) != 0;
            if (dataExistValue)
            {
                trainingInstanceIdValue = value.trainingInstanceId;
                trainingClassIdValue = value.trainingClassId;
                statusValue = value.status;
                trainingClassValue = DataModelView.TrainingClass.GetById(value.trainingClassId) != null ? DataModelView.TrainingClass.GetById(value.trainingClassId)._source : null;
                trainingStartDateValue = Timestamp.ToDateTime(value.trainingStartTimestamp);
                // Uses the same variant as SubstractRemainingTimeToTraining, so a refresh and a
                // reduction produce matching countdowns.
                trainingTimeLimitValue = GetTrainingTimeLimitWithoutReducingTimeInEndDate(trainingStartDateValue, trainingClassValue);
            }

            UIHelpers.SetViewValue(m_DataExistBoolView, dataExistValue);
            UIHelpers.SetViewValue(m_TrainingInstanceId, trainingInstanceIdValue);
            UIHelpers.SetViewValue(m_TrainingInstanceIds, trainingInstanceIdValue);
            UIHelpers.SetViewValue(m_TrainingClassId, trainingClassIdValue);
            UIHelpers.SetViewValue(m_TrainingClassIds, trainingClassIdValue);
            UIHelpers.SetViewValue(m_Status, statusValue);
            UIHelpers.SetViewValue(m_Statuss, statusValue);
            UIHelpers.SetViewValue(m_TrainingClass, trainingClassValue);
            UIHelpers.SetViewValue(m_TrainingClasss, trainingClassValue);
            UIHelpers.SetViewValue(m_TrainingStartDate, trainingStartDateValue);
            UIHelpers.SetViewValue(m_TrainingStartDates, trainingStartDateValue);
            // The countdown is pushed only while the instance is in progress, so other statuses
            // leave those views untouched.
            if (statusValue == DataModel.TrainingInstance.Status.InProgress)
            {
                UIHelpers.SetViewValue(m_TrainingTimeLimit, trainingTimeLimitValue);
                UIHelpers.SetViewValue(m_TrainingTimeLimits, trainingTimeLimitValue);
            }
        }
    }
}
