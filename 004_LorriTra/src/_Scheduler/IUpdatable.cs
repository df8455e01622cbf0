namespace LorriTra._Scheduler
{
    /// <summary>
    /// Work the scheduler runs once per Schedule call, on the next update.
    /// </summary>
    public interface IUpdatable
    {
        void PerformUpdate();
    }
}
