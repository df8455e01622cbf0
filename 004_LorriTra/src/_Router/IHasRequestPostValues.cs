namespace LorriTra._Router
{
    /// <summary>
    /// A view that sends values along with the request it dispatches.
    /// </summary>
    public interface IHasRequestPostValues
    {
        void SetPost<TType>(string key, TType value);
    }
}
