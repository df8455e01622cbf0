/*
 * Static entry point that forwards every scheduling request to the single IScheduler set through
 * Register, until Unregister clears it. While none is registered, each Schedule, ScheduleAfter,
 * ScheduleCoroutine and StopCoroutine call does nothing, and monoBehaviour logs a warning and
 * returns null.
 */
using System;
using System.Collections;

using LorriTra._Scheduler;

using UnityEngine;

namespace LorriTra
{
    public class Scheduler
    {
        /// <summary>
        /// The registered scheduler. It is null before Register and after Unregister, and each
        /// static method checks it first.
        /// </summary>
        public static IScheduler instance { get; private set; }

        public static bool isAvailable
        {
           get { return instance != null; }
        }

        public static MonoBehaviour monoBehaviour
        {
          get
          {
             if (Scheduler.isAvailable)
             {
                return Scheduler.instance.monoBehaviour;
             }
             else
             {
                Debug.LogWarning("Access to unavailable service: ");
                return null;
             }
          }
        }

        /// <summary>
        /// The request is dropped rather than queued when no scheduler is registered, so an
        /// updatable scheduled too early never runs.
        /// </summary>
        public static void Schedule(IUpdatable updatable)
        {
            if (instance != null)
            {
                instance.Schedule(updatable);
            }
        }

        /// <summary>
        /// Passes frames through unchanged; one frame is the default.
        /// </summary>
        public static void Schedule(UnityEngine.Object keeper, Action action, int frames = 1)
        {
            if (instance != null)
            {
                instance.Schedule(keeper, action, frames);
            }
        }

        public static void ScheduleAfter(IUpdatable updatable, float delay)
        {
            if (instance != null)
            {
                instance.ScheduleAfter(updatable, delay);
            }
        }

        public static void ScheduleAfter(UnityEngine.Object keeper, Action action, float delay)
        {
            if (instance != null)
            {
                instance.ScheduleAfter(keeper, action, delay);
            }
        }

        public static void ScheduleCoroutine(IEnumerator coroutine)
        {
            if (instance != null)
            {
                instance.ScheduleCoroutine(coroutine);
            }
        }

        public static void StopCoroutine(IEnumerator coroutine)
        {
            if (instance != null)
            {
                instance.StopCoroutine(coroutine);
            }
        }

        /// <summary>
        /// Replaces any scheduler registered before.
        /// </summary>
        internal static void Register(IScheduler value)
        {
            instance = value;
        }

        internal static void Unregister(IScheduler value)
        {
            instance = null;
        }
    }
}
