using System;

namespace LorriTra
{
    /// <summary>
    /// Receives the values of an observable, then its completion or an error.
    /// </summary>
    public interface IObserver<TValue>
    {
        void OnNext(TValue value);
        void OnComplete();
        void OnError(Exception exception);
    }
}
