using System;

namespace LorriTra._Rx
{
    /// <summary>
    /// Forwards each source value through the selector. Completion and errors pass through
    /// unchanged.
    /// </summary>
    internal class SelectObservable<TSource, TResult> : BaseObservable<TResult>, IObserver<TSource>
    {
        private Func<TSource, TResult> m_Selector;

        public SelectObservable(Func<TSource, TResult> selector)
        {
            this.m_Selector = selector;
        }

        void IObserver<TSource>.OnNext(TSource value)
        {
            // Exceptions from the selector, or from downstream observers while forwarding, become
            // an error notification.
            try
            {
                this.OnNext(this.m_Selector(value));
            }
            catch (Exception exception)
            {
                this.OnError(exception);
            }
        }

        void IObserver<TSource>.OnComplete() { this.OnComplete(); }
        void IObserver<TSource>.OnError(Exception e) { this.OnError(e); }
    }
}
