/*
 * Relays each notification from its source after waiting through a set number of end-of-frame
 * points. Each notification starts its own coroutine on the scheduler, so no scheduler being
 * registered means nothing is forwarded.
 */
using System;
using System.Collections;
using UnityEngine;

namespace LorriTra._Rx
{
    internal class WaitForEndOfFrameObservable<TValue> : BaseObservable<TValue>, IObserver<TValue>
    {
        /// <summary>
        /// The constructor always overwrites this initial 1.
        /// </summary>
        private int m_FrameCount = 1;

        public WaitForEndOfFrameObservable(int frameCount)
        {
            this.m_FrameCount = frameCount;
        }

        /// <summary>
        /// These explicit upstream handlers only start coroutines. Inside the coroutines, the
        /// unqualified OnNext, OnError and OnComplete calls reach the base class and emit
        /// downstream.
        /// </summary>
        void IObserver<TValue>.OnNext(TValue value) { Scheduler.ScheduleCoroutine(this.OnNextCoroutine (value)); }
        void IObserver<TValue>.OnComplete()         { Scheduler.ScheduleCoroutine(this.OnCompleteCoroutine()); }
        void IObserver<TValue>.OnError(Exception e) { Scheduler.ScheduleCoroutine(this.OnErrorCoroutine   (e)); }


        #region Coroutines

        private IEnumerator OnNextCoroutine(TValue value)
        {
            // With frameCount 2 the loop yields twice, so the value goes out at the end of the
            // second frame. With 0 or less it is forwarded without waiting.
            for (var i = 0; i < this.m_FrameCount; i++)
            {
                yield return new WaitForEndOfFrame();
            }

            this.OnNext(value);
        }

        private IEnumerator OnErrorCoroutine(Exception exception)
        {
            for (var i = 0; i < this.m_FrameCount; i++)
            {
                yield return new WaitForEndOfFrame();
            }

            this.OnError(exception);
        }

        private IEnumerator OnCompleteCoroutine()
        {
            for (var i = 0; i < this.m_FrameCount; i++)
            {
                yield return new WaitForEndOfFrame();
            }

            this.OnComplete();
        }

        #endregion Coroutines
    }
}
