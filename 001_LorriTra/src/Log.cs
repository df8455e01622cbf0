namespace LorriTra
{
    /// <summary>
    /// Tagged debug log, written through LogManager.
    /// </summary>
    public static class Log
    {
        public static void Debug(string tag, string message)
        {
            LogManager.DebugLog(message, tag);
        }
    }
}
