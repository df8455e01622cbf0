using System;

namespace LorriTra._Rx
{
    /// <summary>
    /// Emits true each time it is triggered, then runs its action, so a chain built on it is
    /// waiting before the action starts.
    /// </summary>
    internal class TriggerableObservable : BaseObservable<bool>, ITriggerable
    {
        private Action m_Action;

        public TriggerableObservable(Action action)
        {
            this.m_Action = action;
        }

        public void Trigger()
        {
            this.OnNext(true);

            if (this.m_Action != null)
            {
                this.m_Action();
            }
        }
    }
}
