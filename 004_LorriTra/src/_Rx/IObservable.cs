using System;

namespace LorriTra
{
    /// <summary>
    /// Source of values for the observers subscribed to it; disposing it stops the values.
    /// </summary>
    public interface IObservable<TValue> : IDisposable
    {
        void Subscribe(IObserver<TValue> observer);
    }
}
