/*
 * Static access point that forwards Init, application-pause and recovery-pause calls to a single
 * registered IEnergyRecovery, and does nothing while none is registered. Register replaces any
 * earlier instance. Unregister sets it to null whatever argument it gets, so isAvailable tells
 * callers whether a forwarded call will reach anything.
 */
using LorriTra._EnergyRecovery;
using LorriTra.DataModel;

namespace LorriTra
{
    public class EnergyRecovery
    {
        public static IEnergyRecovery instance { get; private set; }
        public static bool isAvailable { get { return instance != null; } }

        public static void Init(GameState.Flow flow, PlayerProfileDB playerDB)
        {
            if (instance != null)
                instance.Init(flow, playerDB);
        }

        public static void OnApplicationPause(bool pauseStatus)
        {
            if (instance != null)
                instance.OnApplicationPause(pauseStatus);
        }

        public static void PauseRecovery(bool pauseStatus)
        {
            if (instance != null)
                instance.PauseRecovery(pauseStatus);
        }

        internal static void Register(IEnergyRecovery value)
        {
            instance = value;
        }

        internal static void Unregister(IEnergyRecovery value)
        {
            instance = null;
        }
    }
}
