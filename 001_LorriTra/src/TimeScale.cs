namespace LorriTra
{
    using UnityEngine;

    /// <summary>
    /// Sets the game's time scale while this object is enabled, and puts back the previous one
    /// when it is disabled.
    /// </summary>
    public class TimeScale : MonoBehaviour
    {
        private float m_PreviousTimeScale = 1f;

        private void OnEnable()
        {
            m_PreviousTimeScale = Time.timeScale;
        }

        private void OnDisable()
        {
            Time.timeScale = m_PreviousTimeScale;
        }

        public void SetTimeScale(float timeScale)
        {
            Time.timeScale = timeScale;
        }
    }
}
