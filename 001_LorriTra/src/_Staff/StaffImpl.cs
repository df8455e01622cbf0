/*
 * StaffImpl is the IStaff service. IncreaseWeekFor calls DecrementWeek on every hired staff
 * instance. While the service is enabled, a coroutine checks each instance still being hired every
 * m_UpdateDelay seconds, then pushes a completion event and saves for each one that finishes.
 * UnityStaff ties the service to a component's lifetime: on enable it registers the service with
 * Staff and starts the loop, and on disable it undoes both.
 */
using System.Collections;
using System.Collections.Generic;
using LorriTra;
using LorriTra.DataModelView;
using LorriTra.Internal;
using UnityEngine;

namespace LorriTra._Staff
{

    [System.Serializable]
	public class StaffImpl : IStaff
	{
		#region IStaff Implementation

		public void 				IncreaseWeekFor(PlayerProfile mPlayerProfile)
		{
			if (mPlayerProfile == null)
			{
				UnityEngine.Debug.LogWarning("Invalid argument");
				return;
			}

			// The list comes from ListPool and is handed back after use, so no list is allocated
			// per call.
			List<StaffInstance>	staffList = ListPool<StaffInstance>.Get();
			mPlayerProfile.inventory.GetStaffInstances(DataModel.StaffInstance.Status.Hired, staffList);

			for (int i = 0; i < staffList.Count; ++i)
			{
				staffList[i].DecrementWeek();
			}

			ListPool<StaffInstance>.Release(staffList);
		}

		#endregion

		internal void				OnEnable()
		{
			m_IsEnabled = true;

			// Stopping the previous coroutine first keeps a re-enable from running two loops at
			// once.
			if (m_UpdateCoroutine != null)
			{
				Scheduler.StopCoroutine(m_UpdateCoroutine);
				m_UpdateCoroutine = null;
			}

			m_UpdateCoroutine = UpdateCoroutine();
			Scheduler.ScheduleCoroutine(m_UpdateCoroutine);
		}

		internal void				OnDisable()
		{
			m_IsEnabled = false;

			if (m_UpdateCoroutine != null)
			{
				Scheduler.StopCoroutine(m_UpdateCoroutine);
				m_UpdateCoroutine = null;
			}
		}

		private void				UpdateStaffStatus()
		{
			if (Game.gameState == null)
			{
				return;
			}

			PlayerProfile	playerProfile = Game.gameState.players.firstPlayer;
			if (playerProfile == null)
			{
				return;
			}

			List<StaffInstance>		staffAtHomeList = ListPool<StaffInstance>.Get();
			playerProfile.inventory.GetStaffInstances(DataModel.StaffInstance.Status.HiringInProcess, staffAtHomeList);
			for (int i = 0; i < staffAtHomeList.Count; ++i)
			{
				if (staffAtHomeList[i] != null)
				{
					// Each completion pushes its own event and save, so two hirings that finish in
					// the same tick save twice.
					bool isComplete = staffAtHomeList[i].UpdateHiringStatus();

					if (isComplete)
					{
						GlobalEvents.PushEvent<bool>(GlobalEventsIds.GEVENT_STAFF_HIRING_COMPLETE, isComplete);
						Game.SaveGameState();
					}
				}
			}
			ListPool<StaffInstance>.Release(staffAtHomeList);
		}

		private IEnumerator			UpdateCoroutine()
		{
			// The first check runs as soon as the coroutine starts, and the wait comes after it.
			// Clearing m_IsEnabled also ends the loop at its next check.
			while (m_IsEnabled)
			{
				UpdateStaffStatus();
				yield return new WaitForSeconds(m_UpdateDelay);
			}
		}

		private bool				m_IsEnabled;
		private IEnumerator			m_UpdateCoroutine;

		[SerializeField]
		private float				m_UpdateDelay = 1;
	}


    [ScriptOrder(-50)]
    public class UnityStaff : MonoBehaviour
	{
        [SerializeField]
        private StaffImpl           m_Instance = new StaffImpl();

        private StaffImpl           service { get { return m_Instance; } }

        private void OnEnable()
		{
			Staff.Register(service);
			service.OnEnable();
		}

		private void OnDisable()
		{
			Staff.Unregister(service);
			service.OnDisable();
		}
	}
}
