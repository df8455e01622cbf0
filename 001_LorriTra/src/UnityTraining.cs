/*
 * The static Training class exposes the one ITraining that the UnityTraining MonoBehaviour
 * registers. That component registers its serialized TrainingImpl on enable and unregisters it on
 * disable. Callers can check isAvailable, or rely on FillPlayerContextWithTrainings doing nothing
 * while none is registered.
 */
using LorriTra._Training;
using UnityEngine;

namespace LorriTra
{
    public class Training
    {
        public static bool isAvailable
        {
            get { return instance != null; }
        }

        public static ITraining instance
        {
            get; private set;
        }

        internal static void Register(ITraining value)
        {
            instance = value;
        }

        internal static void Unregister(ITraining value)
        {
            // Clears the slot whatever value is passed.
            instance = null;
        }

        public static void FillPlayerContextWithTrainings(DataModelView.PlayerProfile playerProfile, LorriTra.Tennis.PlayerContext playerContext)
        {
            if (instance != null)
            {
                instance.FillPlayerContextWithTrainings(playerProfile, playerContext);
            }
        }
    }
}

namespace LorriTra._Training
{
    [ScriptOrder(-50)]
    public class UnityTraining : MonoBehaviour
    {
        [SerializeField]
        TrainingImpl m_Instance = new TrainingImpl();

        TrainingImpl service { get { return m_Instance; } }

        void OnEnable()
        {
            // The service is registered before its own OnEnable starts the polling coroutine.
            Training.Register(service);
            service.OnEnable();
        }

        void OnDisable()
        {
            Training.Unregister(service);
            service.OnDisable();
        }
    }
}
