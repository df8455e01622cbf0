namespace LorriTra
{
    using LorriTra._DebugMode;

    /// <summary>
    /// Static front for the IDebugMode service; debug mode reads as off while no service is
    /// registered.
    /// </summary>
    public class DebugMode
    {
        public static IDebugMode instance { get; private set; }

        public static bool debugModeActive
        {
            get { return instance != null && instance.debugModeActive; }
        }

        internal static void Register(IDebugMode value)
        {
            instance = value;
        }

        internal static void Unregister(IDebugMode value)
        {
            instance = null;
        }
    }
}
