namespace LorriTra
{
    /// <summary>
    /// The dev tools service behind the DevTools facade.
    /// </summary>
    public interface IDevTools
    {
        TSetting GetSetting<TSetting>();
    }
}
