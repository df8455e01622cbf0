/*
 * Emits true and completes after the given number of scheduler passes. It schedules itself again
 * each pass until the count runs out.
 */
using LorriTra;
using LorriTra._Scheduler;

namespace LorriTra._Rx
{
    internal class WaitForFramesObserver : BaseObservable<bool>, IUpdatable
    {
        private int m_FramesLeft;

        public WaitForFramesObserver(int frames)
        {
            this.m_FramesLeft = frames;
            Scheduler.Schedule(this);
        }

        public void PerformUpdate()
        {
            // With frames 3, passes one and two leave 2 and 1 and reschedule. Pass three reaches 0
            // and emits. A count of 0 or less emits on the first pass.
            this.m_FramesLeft--;
            if (this.m_FramesLeft <= 0)
            {
                this.OnNext(true);
                this.OnComplete();
            }
            else
            {
                Scheduler.Schedule(this);
            }
        }
    }
}
