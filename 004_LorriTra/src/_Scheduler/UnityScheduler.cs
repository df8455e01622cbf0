/*
 * A component that hosts a SchedulerImpl. On enable it registers the scheduler and hands it this
 * component for starting coroutines, and its Update calls the scheduler's Update once per frame.
 * On disable it unregisters the scheduler.
 */
using UnityEngine;

#pragma warning disable 649

namespace LorriTra._Scheduler
{
    [ScriptOrder(-150)]
    public class UnityScheduler : MonoBehaviour
    {
        [SerializeField]
        private SchedulerImpl m_Instance = new SchedulerImpl();

        #region Properties

        private SchedulerImpl service {
            get {
                return m_Instance;
            }
        }

        #endregion

        #region Messages

        private void OnEnable()
        {

            Scheduler.Register(service);
            // Without this host, ScheduleCoroutine and StopCoroutine do nothing.
            service.monoBehaviour = this;
        }

        private void OnDisable()
        {

            Scheduler.Unregister(service);
        }
        
        private void Update()
        {
            service.Update();
        }

        #endregion
    }
}
