/*
 * Emits a counter 0, 1, 2, … once per scheduler pass. It does this by scheduling itself again
 * after each update until disposed.
 */
using LorriTra;
using LorriTra._Scheduler;

namespace LorriTra._Rx
{
    internal class UpdateObserver : BaseObservable<int>, IUpdatable
    {
        private int   m_Counter;
        private bool  m_Disposed;

        public UpdateObserver()
        {
            Scheduler.Schedule(this);
        }

        public void PerformUpdate()
        {
            // The value is emitted before the increment, so the first pass emits 0.
            this.OnNext(this.m_Counter);

            this.m_Counter++;

            // After Dispose the pass that is already scheduled still runs, but it does not
            // schedule another.
            if (!this.m_Disposed)
            {
                Scheduler.Schedule(this);
            }
        }

        public override void Dispose()
        {
            base.Dispose();

            this.m_Disposed = true;
        }
    }
}
