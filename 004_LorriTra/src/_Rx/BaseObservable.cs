using System;
using System.Collections.Generic;

namespace LorriTra._Rx
{
    /// <summary>
    /// Base of the observables: keeps the subscribed observers and passes each notification on to
    /// them. Dispose drops the observers, so nothing more reaches them.
    /// </summary>
    public abstract class BaseObservable<TValue> : IObservable<TValue>
    {
        private List<IObserver<TValue>> m_Observers = new List<IObserver<TValue>>();

        public void Subscribe(IObserver<TValue> observer)
        {
            m_Observers.Add(observer);
        }

        public virtual void Dispose()
        {
            m_Observers.Clear();
        }

        /// <summary>
        /// Observers are notified from a copy, so one that disposes this observable while it is
        /// notified does not break the loop.
        /// </summary>
        protected void OnNext(TValue value)
        {
            foreach (IObserver<TValue> observer in m_Observers.ToArray())
            {
                observer.OnNext(value);
            }
        }

        protected void OnComplete()
        {
            foreach (IObserver<TValue> observer in m_Observers.ToArray())
            {
                observer.OnComplete();
            }
        }

        protected void OnError(Exception exception)
        {
            foreach (IObserver<TValue> observer in m_Observers.ToArray())
            {
                observer.OnError(exception);
            }
        }
    }
}
