/*
 * A scheduler with four queues, driven by calling Update once per frame. Updatables queued with
 * Schedule run once on the next Update. Delayed updatables and keeper actions wait until a
 * whole-second timestamp has passed. Keeper actions scheduled by frame count run after a number of
 * Update calls. Each queue is copied to a buffer before it is processed, so callbacks can schedule
 * again without touching the collection being walked, and exceptions are logged without stopping
 * the other callbacks.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Object = UnityEngine.Object;

namespace LorriTra._Scheduler
{
    [Serializable]
    public class SchedulerImpl : IScheduler
    {
        #region Structs

        /// <summary>
        /// The date is in Timestamp seconds. Struct equality compares both fields, so the same
        /// updatable queued twice for the same second is stored only once.
        /// </summary>
        private struct UpdatableDateKeyValue
        {
            public IUpdatable updatable;
            public long date;
        }

        /// <summary>
        /// Pairs an action with a Unity object; the action is skipped if that object has been
        /// destroyed by the time it is due.
        /// </summary>
        private struct UpdatableDateKeyValueWithKeeper
        {
            internal readonly Object keeper;
            internal readonly Action action;
            internal readonly long date;

            internal UpdatableDateKeyValueWithKeeper(Object keeper, Action action, long date)
            {
                this.keeper = keeper;
                this.action = action;
                this.date = date;
            }
        }

        #endregion

        #region Nested

        /// <summary>
        /// A class rather than a struct, so the framesLeft decrement in UpdateKeppers stays on the
        /// entry when it is put back.
        /// </summary>
        private class KeeperUpdate
        {
            internal int framesLeft;
            internal readonly Action action;

            internal KeeperUpdate(int frames, Action action)
            {
                // A frame count of zero or less is treated as 1, so the action runs on the next
                // Update call.
                framesLeft = Math.Max(1, frames);
                this.action = action;
            }
        }

        #endregion

        #region Fields

        private MonoBehaviour m_MonoBehaviour;
      
        private Dictionary<Object, KeeperUpdate> m_KeeperUpdates = new Dictionary<Object, KeeperUpdate>();
        /// <summary>
        /// Holds a snapshot of m_KeeperUpdates during UpdateKeppers; the buffer is reused between
        /// calls.
        /// </summary>
        private Dictionary<Object, KeeperUpdate> m_KeeperUpdatesBuffer = new Dictionary<Object, KeeperUpdate>();

        /// <summary>
        /// The arrays are reused snapshot buffers: they grow to fit a queue but never shrink, and
        /// only their first Count slots are read.
        /// </summary>
        private IUpdatable[] m_UnityUpdate_Array = new IUpdatable[0];
        private HashSet<IUpdatable> m_UnityUpdate = new HashSet<IUpdatable>();
        private UpdatableDateKeyValue[] m_UnityUpdateDelayed_Array = new UpdatableDateKeyValue[0];
        private HashSet<UpdatableDateKeyValue> m_UnityUpdateDelayed = new HashSet<UpdatableDateKeyValue>();
        private UpdatableDateKeyValueWithKeeper[] m_UnityUpdateDelayedWithKeeper_Array = new UpdatableDateKeyValueWithKeeper[0];
        private HashSet<UpdatableDateKeyValueWithKeeper> m_UnityUpdateDelayedWithKeeper = new HashSet<UpdatableDateKeyValueWithKeeper>();

        #endregion

        #region Properties

        public MonoBehaviour monoBehaviour {
            get { return m_MonoBehaviour; }
            set { m_MonoBehaviour = value; }
        }
     
        #endregion

        /// <summary>
        /// Does nothing when no host MonoBehaviour is set or the host has been destroyed.
        /// </summary>
        public void ScheduleCoroutine(IEnumerator coroutine)
        {
            if (m_MonoBehaviour)
                m_MonoBehaviour.StartCoroutine(coroutine);
        }

        public void StopCoroutine(IEnumerator coroutine)
        {
            if (m_MonoBehaviour)
                m_MonoBehaviour.StopCoroutine(coroutine);
        }

        public void Schedule(IUpdatable action)
        {
            // Queuing the same updatable again before the next Update has no extra effect, because
            // the set holds it once.
            m_UnityUpdate.Add(action);
        }

        public void ScheduleAfter(IUpdatable updatable, float delay)
        {
            // The (long) cast drops the fraction, so a delay of 2.5 becomes 2. An entry is due
            // only once now is strictly greater than its date.
            var container = new UpdatableDateKeyValue {
                updatable = updatable,
                date = Timestamp.Now + (long)delay,
            };
            
            m_UnityUpdateDelayed.Add(container);
            m_UnityUpdateDelayed.OrderBy(m => m.date);
        }

        public void ScheduleAfter(Object keeper, Action action, float delay)
        {
            var container = new UpdatableDateKeyValueWithKeeper(
                keeper, action, Timestamp.Now + (long)delay);
            
            m_UnityUpdateDelayedWithKeeper.Add(container);
            m_UnityUpdateDelayedWithKeeper.OrderBy(m => m.date);
        }

        /// <summary>
        /// Each keeper has at most one pending action: a later call replaces the earlier action and
        /// restarts its count. A null or destroyed keeper is ignored.
        /// </summary>
        public void Schedule(Object keeper, Action action, int frames = 1)
        {
            if (keeper == null || keeper.Equals(null))
                return;

            m_KeeperUpdates[keeper] = new KeeperUpdate(frames, action);
        }
        
        internal void Update()
        {
            var now = Timestamp.Now;
            // Due delayed updatables are moved into the immediate set first, so UpdateUpdate runs
            // them in this same call. Keeper frame actions are handled last.
            UpdateDelayed(now);
            UpdateDelayedWithKeeper(now);
            UpdateUpdate();
            UpdateKeppers();
        }
        
        private void UpdateKeppers()
        {
            // The dictionary is copied and then emptied, so an action that calls Schedule(keeper,
            // ...) while running writes into the empty dictionary and is kept for the next call.
            m_KeeperUpdatesBuffer.Clear();
            foreach (var p in m_KeeperUpdates)
            {
                m_KeeperUpdatesBuffer[p.Key] = p.Value;
            }
            m_KeeperUpdates.Clear();

            // iterate over duplicate to prevent iteration / iteration error
            foreach (var p in m_KeeperUpdatesBuffer)
            {
                // Entries whose keeper is null or destroyed are not put back, so they are dropped
                // without running.
                if (p.Key == null || p.Key.Equals(null))
                    continue;

                if (!p.Key)
                    continue;

                if (p.Value.action == null)
                    continue;

                // Example: with frames 3, framesLeft goes 3 to 2 to 1 and is put back each time,
                // and the action runs on the third call and is not put back.
                p.Value.framesLeft--;
                if (p.Value.framesLeft <= 0)
                {
                    try {
                        p.Value.action.Invoke();
                    } catch (Exception e) {
                        Debug.LogErrorFormat("An error occured while processing update: {0}", e);
                    }
                }
                else
                    m_KeeperUpdates[p.Key] = p.Value;
            }
        }

        private void UpdateUpdate()
        {
            var len = m_UnityUpdate.Count;

            // The array is only grown here, never reallocated smaller.
            if (m_UnityUpdate_Array.Length < len)
                Array.Resize(ref m_UnityUpdate_Array, len);

            m_UnityUpdate.CopyTo(m_UnityUpdate_Array, 0, len);
            // Clearing before running means an updatable that queues itself during PerformUpdate
            // runs on the next call, not twice in this one.
            m_UnityUpdate.Clear();
            for (var i = 0; i < len; i++)
            {
                var action = m_UnityUpdate_Array[i];
                // Equals(null) also catches Unity objects that have been destroyed.
                if (action == null || action.Equals(null))
                    continue;
                    
                try {
  
                    action.PerformUpdate();
                    
                } catch (Exception e) {
                    Debug.LogErrorFormat("An error occured while processing update: {0}", e);
                }
            }
        }

        private void UpdateDelayed(long now)
        {
            var len = m_UnityUpdateDelayed.Count;

            if (m_UnityUpdateDelayed_Array.Length < len)
                Array.Resize(ref m_UnityUpdateDelayed_Array, len);

            m_UnityUpdateDelayed.CopyTo(m_UnityUpdateDelayed_Array, 0, len);

            for (var i = 0; i < len; i++)
            {
                var container = m_UnityUpdateDelayed_Array[i];
                if (now > container.date)
                {
                    // Only adds the updatable to the immediate set; UpdateUpdate runs it later in
                    // this same Update call.
                    Schedule(container.updatable);
                }
            }

            // The same now is used, so exactly the entries treated as due above are removed.
            m_UnityUpdateDelayed.RemoveWhere(m => now > m.date);
        }

        private void UpdateDelayedWithKeeper(long now)
        {
            var len = m_UnityUpdateDelayedWithKeeper.Count;

            if (m_UnityUpdateDelayedWithKeeper_Array.Length < len)
                Array.Resize(ref m_UnityUpdateDelayedWithKeeper_Array, len);

            m_UnityUpdateDelayedWithKeeper.CopyTo(m_UnityUpdateDelayedWithKeeper_Array, 0, len);

            for (var i = 0; i < len; i++)
            {
                var container = m_UnityUpdateDelayedWithKeeper_Array[i];
                
                // Entries with a destroyed keeper are skipped but stay queued until their date
                // passes, and are then removed below without running.
                if (container.keeper == null || container.keeper.Equals(null))
                    continue;
                
                if (!container.keeper)
                    continue;
                
                if (now > container.date)
                {
                    try {
                        container.action.Invoke();
                    } catch (Exception e) {
                        Debug.LogErrorFormat("An error occured while processing update: {0}", e);
                    }
                }
            }

            m_UnityUpdateDelayedWithKeeper.RemoveWhere(m => now > m.date);
        }
    }
}
