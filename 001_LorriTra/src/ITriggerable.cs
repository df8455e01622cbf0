namespace LorriTra
{
    /// <summary>
    /// Observable fired by hand: each Trigger emits true.
    /// </summary>
    public interface ITriggerable : IObservable<bool>
    {
        void Trigger();
    }
}
