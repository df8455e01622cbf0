/*
 * Turns each source value into a UnityEvent through the constructor function and subscribes a
 * one-shot listener to it. When that event fires, the listener is removed and the event's argument
 * is emitted. The non-generic variant emits true instead. Events and listeners sit in two
 * dictionaries under the same id, so a listener can be detached either when it fires or on
 * Dispose.
 */
using System;
using System.Collections.Generic;

using UnityEngine;
using UnityEngine.Events;

namespace LorriTra._Rx
{
    internal class WaitForUnityEventObserver<TSource, TEvent> : BaseObservable<TEvent>, IObserver<TSource>
    {
        /// <summary>
        /// Maps a source value to the event to wait on. A null result is skipped without an id
        /// being used.
        /// </summary>
        private Func<TSource, UnityEvent<TEvent>> m_Constructor;

        /// <summary>
        /// Incremented before use, so ids start at 1 and are never reused within one instance.
        /// </summary>
        private int m_Counter;
        private Dictionary<int, UnityEvent<TEvent>>     m_Events   = new Dictionary<int, UnityEvent<TEvent>>();
        private Dictionary<int, UnityAction<TEvent>>    m_Callbacks= new Dictionary<int, UnityAction<TEvent>>();
        /// <summary>
        /// Set when the source completes. From then on each event firing is followed by OnComplete.
        /// </summary>
        private bool m_IsComplete;


        public WaitForUnityEventObserver(Func<TSource, UnityEvent<TEvent>> constructor)
        {
            this.m_Constructor = constructor;
        }


        public void OnNext(TSource value)
        {
            if (this.m_Constructor != null)
            {
                try
                {
                    // An exception from the constructor goes out as OnError, and later source
                    // values are still handled.
                    var unityEvent = this.m_Constructor(value);
                    if (unityEvent != null)
                    {
                        this.m_Counter++;
                        this.m_Events[this.m_Counter] = unityEvent;
                        // The exact delegate is stored because RemoveListener must receive the
                        // same delegate instance that AddListener got. A new lambda built later
                        // would not match.
                        this.m_Callbacks[this.m_Counter] = this.GenerateHandler(this.m_Counter);
                        unityEvent.AddListener( this.m_Callbacks[this.m_Counter] );
                    }
                }
                catch (Exception exception)
                {
                    this.OnError(exception);
                }
            }
        }


        /// <summary>
        /// Completion is deferred while listeners are pending: OnComplete is emitted after the
        /// next UnityEvent fires, or at once when none is pending.
        /// </summary>
        void IObserver<TSource>.OnComplete()
        {
            this.m_IsComplete = true;
            // With no listener pending, completion is emitted at once.
            if (this.m_Events.Count == 0) this.OnComplete();
        }
        void IObserver<TSource>.OnError(Exception e)    { this.OnError(e);          }


        private UnityAction<TEvent> GenerateHandler(int id)
        {
            // The closure captures the id so the firing event can remove its own entries.
            return (v) => this.OnUnityEventValue(v, id);
        }

        private void OnUnityEventValue(TEvent arg0, int id)
        {
            // The guards let the handler run safely even when its entries were already removed,
            // for example by Dispose. Remove on a missing key just returns false.
            if (this.m_Events.ContainsKey(id) && this.m_Events[id] != null && this.m_Callbacks.ContainsKey(id))
            {
                this.m_Events[id].RemoveListener(this.m_Callbacks[id]);
            }
            this.m_Events.Remove(id);
            this.m_Callbacks.Remove(id);

            // The base method is called directly so the value goes downstream and not back into
            // this class's source-facing OnNext.
            base.OnNext(arg0);

            if (this.m_IsComplete) this.OnComplete();
        }


        /// <summary>
        /// Detaches every pending listener so none of the events calls back after disposal, then
        /// empties both maps.
        /// </summary>
        public override void Dispose()
        {
            base.Dispose();

            foreach (var pair in this.m_Events)
            {
                if (this.m_Callbacks.ContainsKey(pair.Key))
                {
                    pair.Value.RemoveListener(this.m_Callbacks[pair.Key]);
                }
            }
            this.m_Events.Clear();
            this.m_Callbacks.Clear();
        }
    }

    /// <summary>
    /// Same one-shot listener scheme for UnityEvents without an argument, emitting true for each
    /// firing. Unlike the generic version, it completes as soon as the source does, even with
    /// listeners still pending.
    /// </summary>
    internal class WaitForUnityEventObserver<TSource> : BaseObservable<bool>, IObserver<TSource>
    {
        private Func<TSource, UnityEvent> m_Constructor;

        private int m_Counter;
        private Dictionary<int, UnityEvent>  m_Events = new Dictionary<int, UnityEvent>();
        private Dictionary<int, UnityAction> m_Callbacks = new Dictionary<int, UnityAction>();

        public WaitForUnityEventObserver(Func<TSource, UnityEvent> constructor)
        {
            this.m_Constructor = constructor;
        }

        public void OnNext(TSource value)
        {
            if (this.m_Constructor != null)
            {
                try
                {
                    var unityEvent = this.m_Constructor(value);
                    if (unityEvent != null)
                    {
                        this.m_Counter++;
                        this.m_Events[this.m_Counter] = unityEvent;
                        this.m_Callbacks[this.m_Counter] = this.GenerateHandler(this.m_Counter);
                        unityEvent.AddListener( this.m_Callbacks[this.m_Counter] );
                    }
                }
                catch (Exception exception)
                {
                    this.OnError(exception);
                }
            }
        }


        /// <summary>
        /// Completion passes straight through, and pending listeners stay attached until they fire.
        /// </summary>
        void IObserver<TSource>.OnComplete()            { this.OnComplete();}
        void IObserver<TSource>.OnError(Exception e)    { this.OnError(e); }


        private UnityAction GenerateHandler(int id) { return () => this.OnUnityEventValue(id); }

        private void OnUnityEventValue(int id)
        {
            if (this.m_Events.ContainsKey(id) && this.m_Events[id] != null && this.m_Callbacks.ContainsKey(id))
            {
                this.m_Events[id].RemoveListener(this.m_Callbacks[id]);
            }
            this.m_Events.Remove(id);
            this.m_Callbacks.Remove(id);

            base.OnNext(true);
        }
    }
}
