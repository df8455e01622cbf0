/*
 * Emits true once and completes when the scheduler runs it after the given delay.
 */
using LorriTra;
using LorriTra._Scheduler;

namespace LorriTra._Rx
{
    internal class WaitForSecondsObserver : BaseObservable<bool>, IUpdatable
    {
        public WaitForSecondsObserver(float delay)
        {
            Scheduler.ScheduleAfter(this, delay);
        }

        public void PerformUpdate()
        {
            this.OnNext(true);
            this.OnComplete();
        }
    }
}
