using UnityEngine;

namespace LorriTra
{
    /// <summary>
    /// Sound of the level up energy refill.
    /// </summary>
    public class AudioLevelUp : MonoBehaviour
    {
        [SerializeField]
        private string m_EnergyFilledCompletedAudioId = string.Empty;

        /// <summary>
        /// Played once the refill has filled the energy bar; with no sound set, none plays.
        /// </summary>
        public void PlayAudioEnergyFilledCompleted()
        {
            if (m_EnergyFilledCompletedAudioId != string.Empty)
            {
                Audio.Play(m_EnergyFilledCompletedAudioId);
            }
        }
    }
}
