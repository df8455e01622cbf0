namespace LorriTra._Game
{
    using UnityEngine;

    /// <summary>
    /// Registers the game service with Game while this component is enabled. It runs before
    /// LiveOpsUpdateManager (-200), which loads the save through Game.
    /// </summary>
    [ScriptOrder(-250)]
    public class UnityGame : MonoBehaviour
    {
        [SerializeField]
        private GameImpl m_Instance = new GameImpl();

        private GameImpl service
        {
            get { return m_Instance; }
        }

        private void OnEnable()
        {
            Game.Register(service);
        }

        private void OnDisable()
        {
            Game.Unregister(service);
        }
    }
}
