using System;
using System.Collections;
using UnityEngine;

namespace LorriTra._Scheduler
{
    /// <summary>
    /// The scheduler service behind the Scheduler facade.
    /// </summary>
    public interface IScheduler
    {
        MonoBehaviour monoBehaviour { get; }

        void Schedule(IUpdatable updatable);

        void Schedule(UnityEngine.Object keeper, Action action, int frames = 1);

        void ScheduleAfter(IUpdatable updatable, float delay);

        void ScheduleAfter(UnityEngine.Object keeper, Action action, float delay);

        void ScheduleCoroutine(IEnumerator coroutine);

        /// <summary>
        /// Takes the IEnumerator itself, so a caller needs the instance it passed to
        /// ScheduleCoroutine in order to stop it.
        /// </summary>
        void StopCoroutine(IEnumerator coroutine);
    }
}
