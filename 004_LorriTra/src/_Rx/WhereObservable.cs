/*
 * Forwards only the source values for which the clause returns true, and passes completion and
 * errors through unchanged.
 */
using System;

namespace LorriTra._Rx
{
    internal class WhereObservable<TSource> : BaseObservable<TSource>, IObserver<TSource>
    {
        private Func<TSource, bool> m_Clause;

        public WhereObservable(Func<TSource, bool> clause)
        {
            this.m_Clause = clause;
        }

        void IObserver<TSource>.OnNext(TSource value)
        {
            // With a null clause every value is dropped, though completion and errors still pass.
            if (this.m_Clause != null)
            {
                try
                {
                    var result = this.m_Clause(value);
                    if (result)
                    {
                        this.OnNext(value);
                    }
                }
                catch (Exception exception)
                {
                    // An exception thrown by the clause becomes an OnError, and later values are
                    // still tested.
                    this.OnError(exception);
                }
            }
        }


        void IObserver<TSource>.OnComplete() { this.OnComplete(); }
        void IObserver<TSource>.OnError(Exception e) { this.OnError(e); }
    }
}
