namespace LorriTra._Router
{
    /// <summary>
    /// Receives every url the router dispatches; returns true when it handles it.
    /// </summary>
    public interface IRouteHandler
    {
        bool OnURL(Request request);
    }
}
