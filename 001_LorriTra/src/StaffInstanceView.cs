/*
 * Shows one staff instance across several bound child views and computes its hiring countdown.
 * DoPerformUpdate resolves the instance's staff class through DataModelView. It converts the
 * hiring start timestamp to a DateTime and pushes id, status, class, start date, time limit and
 * weeks left into every single and array binding. The negotiation end is the start plus the
 * class's negociationTime minus secondsToReduceStaffNegociation. GetRemainingTime measures that
 * end against the current UTC time. SubstractRemainingTimeToNegociation raises the reduction on
 * the matching inventory entry and on value, then refreshes only the time-limit views.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using LorriTra.UI;
using LorriTra.DataModel;
using System.Collections.Generic;

namespace LorriTra
{
	public class StaffInstanceView : ValueViewBase<StaffInstance>
	{
		//------------------------------------------------------------------------------
		[Header("Bindings")]
		[SerializeField]
		[RestrictWithComponent(typeof(IValueView<bool>))]
		private Transform m_DataExistBoolView;
		//------------------------------------------------------------------------------
		[SerializeField]
		private Text m_StaffInstanceId;
		/// <summary>
		/// Each binding comes as one field plus an array of the same kind, and DoPerformUpdate
		/// writes the same value to both, so either or both can be wired in the inspector.
		/// </summary>
		[SerializeField]
		private Text[] m_StaffInstanceIds;
		//------------------------------------------------------------------------------
		[SerializeField]
		[RestrictWithComponent(typeof(IValueView<StaffInstance.Status>))]
		private Transform m_Status;
		[SerializeField]
		[RestrictWithComponent(typeof(IValueView<StaffInstance.Status>))]
		private Transform[] m_Statuss;
		//------------------------------------------------------------------------------
		[SerializeField]
		[RestrictWithComponent(typeof(IValueView<StaffClass>))]
		private Transform m_StaffClass;
		[SerializeField]
		[RestrictWithComponent(typeof(IValueView<StaffClass>))]
		private Transform[] m_StaffClasss;
		//------------------------------------------------------------------------------
		[SerializeField]
		[RestrictWithComponent(typeof(IValueView<DateTime>))]
		private Transform m_HiringStartDate;
		[SerializeField]
		[RestrictWithComponent(typeof(IValueView<DateTime>))]
		private Transform[] m_HiringStartDates;
        //------------------------------------------------------------------------------
        //Used by the staff progress bar
        [SerializeField]
        [RestrictWithComponent(typeof(IValueView<TimeLimit>))]        
        private Transform m_HiringTimeLimit;
        [SerializeField]
        [RestrictWithComponent(typeof(IValueView<TimeLimit>))]
        private Transform[] m_HiringTimeLimits;
        //------------------------------------------------------------------------------
        [SerializeField]
        [RestrictWithComponent(typeof(IValueView<int>))]
        private Transform m_SimulatedWeekLeft;
        [SerializeField]
        [RestrictWithComponent(typeof(IValueView<int>))]
        private Transform[] m_SimulatedWeekLefts;
        //------------------------------------------------------------------------------

        //------------------------------------------------------------------------------
        private TimeLimit GetHiringTimeLimit(System.DateTime hiringStartDate, StaffClass staffClass) 
        {
            // Without a class there is no negotiation length, so no end date can be built and the
            // current time stands in.
            if (!staffClass)
            {
                return TimeLimit.Now;
            }


            // Reads value, so value must be set before calling. With negociationTime 3600 and
            // secondsToReduceStaffNegociation 600, the end becomes start + 3600 s - 600 s = start
            // + 3000 s.
            System.DateTime hiringEndDate = hiringStartDate.AddSeconds(staffClass.negociationTime);
            hiringEndDate = hiringEndDate.Subtract(new TimeSpan(0, 0, value.secondsToReduceStaffNegociation));
            
            // The third argument is 0 because the reduction has already been taken off the end
            // date above.
            TimeLimit hiringTimeLimit = new TimeLimit(hiringStartDate, hiringEndDate,0);

            return hiringTimeLimit;
        }
        //------------------------------------------------------------------------------
        //Only use for speed up staff
        private TimeLimit GetHiringTimeLimitWithoutReducingTimeInEndDate(System.DateTime hiringStartDate, StaffClass staffClass)
        {
            if (!staffClass)
            {
                return TimeLimit.Now;
            }


            // Unlike GetHiringTimeLimit, the end stays at start + negociationTime and the
            // reduction is handed to TimeLimit as its third argument instead of being subtracted
            // here.
            System.DateTime hiringEndDate = hiringStartDate.AddSeconds(staffClass.negociationTime);
            TimeLimit hiringTimeLimit = new TimeLimit(hiringStartDate, hiringEndDate, value.secondsToReduceStaffNegociation);

            return hiringTimeLimit;
        }
        //------------------------------------------------------------------------------
        public TimeSpan GetRemainingTime()
        {
            //This method calculate Hiring Time Left
            if ((value == null) || (value.staffClassId == null))
            {
                return new TimeSpan(0, 0, 0);
            }


            // A class id the lookup does not know leaves staffClass null, and the method then
            // returns a zero span below.
            StaffClass staffClass = DataModelView.StaffClass.GetById(value.staffClassId) != null ? DataModelView.StaffClass.GetById(value.staffClassId)._source : null;
            DateTime startTime = Timestamp.ToDateTime(value.hiringStartTimestamp);
            
            if (staffClass == null)
            {
                return new TimeSpan(0, 0, 0);
            }

            System.DateTime hiringEndDate = startTime.AddSeconds(staffClass.negociationTime);
            hiringEndDate = hiringEndDate.Subtract(new TimeSpan(0, 0, value.secondsToReduceStaffNegociation));
            // Goes negative once the end has passed: with the end at start + 3000 s and now at
            // start + 3500 s, the result is -500 s.
            TimeSpan timeLeft = hiringEndDate.Subtract(DateTime.UtcNow);

            return timeLeft;
        }
        //------------------------------------------------------------------------------
        public void SubstractRemainingTimeToNegociation(int seconds) 
        {
            //This method speed up Hiring process
            StaffClass staffClass = DataModelView.StaffClass.GetById(value.staffClassId) != null ? DataModelView.StaffClass.GetById(value.staffClassId)._source : null;
            // With no class nothing is changed, not even the stored reduction.
            if (!staffClass)
            {
                return;
            }


            // The inventory entry is updated first and its total copied into value, so both hold
            // the same reduction afterwards; if no entry matches, neither changes.
            var staffList = Game.currentGameState.playerProfileDB.player.inventory.inventoryStaff;

            for (int i = 0; i < staffList.Count; i++)
            {
                StaffInstance inv = staffList[i];

                // An entry must match both class id and instance id, and the break stops at the
                // first one. Example: a stored 600 plus seconds = 300 leaves 900 on the entry and
                // on value.
                if (inv != null && inv.staffClassId == value.staffClassId && inv.staffInstanceId == value.staffInstanceId)
                {
                    inv.secondsToReduceStaffNegociation += seconds;
                    value.secondsToReduceStaffNegociation = inv.secondsToReduceStaffNegociation;
                    break;
                }
            }

            DateTime startTime = Timestamp.ToDateTime(value.hiringStartTimestamp);
            // Uses the same limit form as DoPerformUpdate, the full end date with the reduction
            // passed separately, so the refreshed bar matches what a full update shows.
            TimeLimit hiringTimeLimit = GetHiringTimeLimitWithoutReducingTimeInEndDate(startTime, staffClass);

            //NECESSARY UPDATE HIRING PROCESS TIME(Only on end date, not status)
            if (value.status == StaffInstance.Status.HiringInProcess)
            {
                // Only the time-limit bindings are refreshed, and only while hiring is in process;
                // the other views keep their last values until DoPerformUpdate runs.
                UIHelpers.SetViewValue(m_HiringTimeLimit, hiringTimeLimit);
                UIHelpers.SetViewValue(m_HiringTimeLimits, hiringTimeLimit);
            }
        }
        //------------------------------------------------------------------------------

        public override void DoPerformUpdate()
		{
			// These defaults are what the views show when there is no instance: an empty id,
			// Unavailable, no class, the current time and a zero week count.
			string staffInstanceId = string.Empty;
		    StaffInstance.Status status = StaffInstance.Status.Unavailable;
		    StaffClass staffClass = null;
		    DateTime hiringStartDate = DateTime.UtcNow;
		    TimeLimit hiringTimeLimit = TimeLimit.Now;
            int simulatedWeekLeft = 0;

            // Comparer.Default treats a null reference as equal only to null, so this is true
            // exactly when value is a non-null reference.
            bool isDataAvailable = Comparer<StaffInstance>.Default.Compare(value, null) != 0;
            if (isDataAvailable)
            {
                staffInstanceId 		    = value.staffInstanceId;
			    status 					    = value.status;
			    // An unknown class id leaves staffClass null, which turns the time limit below
			    // into TimeLimit.Now.
			    staffClass 				    = DataModelView.StaffClass.GetById(value.staffClassId) != null ? DataModelView.StaffClass.GetById(value.staffClassId)._source : null;
			    hiringStartDate 			= Timestamp.ToDateTime(value.hiringStartTimestamp);
                hiringTimeLimit             = GetHiringTimeLimitWithoutReducingTimeInEndDate(hiringStartDate, staffClass);
                simulatedWeekLeft           = value.simulatedWeekLeft;
            }

            // Every binding is written even when no instance exists, using the defaults above, and
            // the bool view receives the availability flag.
            UIHelpers.SetViewValue(m_DataExistBoolView, isDataAvailable);
			UIHelpers.SetViewValue(m_StaffInstanceId, staffInstanceId);
			UIHelpers.SetViewValue(m_StaffInstanceIds, staffInstanceId);
			UIHelpers.SetViewValue(m_Status, status);
			UIHelpers.SetViewValue(m_Statuss, status);
			UIHelpers.SetViewValue(m_StaffClass, staffClass);
			UIHelpers.SetViewValue(m_StaffClasss, staffClass);
			UIHelpers.SetViewValue(m_HiringStartDate, hiringStartDate);
			UIHelpers.SetViewValue(m_HiringStartDates, hiringStartDate);
            UIHelpers.SetViewValue(m_HiringTimeLimit, hiringTimeLimit);
            UIHelpers.SetViewValue(m_HiringTimeLimits, hiringTimeLimit);
            UIHelpers.SetViewValue(m_SimulatedWeekLeft, simulatedWeekLeft);
            UIHelpers.SetViewValue(m_SimulatedWeekLefts, simulatedWeekLeft);
        }
	}
}
