// Stand-in for Helpshift SDK's HSMiniJSON.Json: the same MiniJSON reader as Facebook's (Facebook.MiniJSON.Json).
namespace HSMiniJSON
{
    public static class Json
    {
        /// <summary>Dictionary&lt;string, object&gt;, List&lt;object&gt;, string, long, double, bool or null; null for text that is not JSON.</summary>
        public static object Deserialize(string json)
        {
            return Facebook.MiniJSON.Json.Deserialize(json);
        }
    }
}
