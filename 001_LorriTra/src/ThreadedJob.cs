namespace LorriTra
{
    using System.Threading;

    /// <summary>
    /// Work run on a thread of its own: StartThread runs ThreadFunction there and returns at once.
    /// </summary>
    public abstract class ThreadedJob
    {
        private Thread m_Thread;

        public void StartThread()
        {
            m_Thread = new Thread(ThreadFunction);
            m_Thread.Start();
        }

        protected abstract void ThreadFunction();
    }
}
