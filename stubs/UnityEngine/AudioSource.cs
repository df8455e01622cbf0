// Stand-in for the Unity engine's UnityEngine.AudioSource: a sound player; nothing is heard.
namespace UnityEngine
{
    public sealed class AudioSource : Behaviour
    {
        private bool m_Playing;
        private bool m_Paused;

        public bool mute { get; set; }

        public AudioClip clip { get; set; }

        public float volume { get; set; } = 1f;

        public bool loop { get; set; }

        /// <summary>A clip has no length here, so a started clip plays until it is stopped or paused.</summary>
        public bool isPlaying
        {
            get { return m_Playing && !m_Paused; }
        }

        public void Play()
        {
            m_Playing = clip != null;
            m_Paused = false;
        }

        public void Stop()
        {
            m_Playing = false;
            m_Paused = false;
        }

        public void Pause()
        {
            m_Paused = m_Playing;
        }

        public void UnPause()
        {
            m_Paused = false;
        }

        /// <summary>A one-shot plays beside the current clip and does not change it.</summary>
        public void PlayOneShot(AudioClip clip, float volumeScale)
        {
        }
    }
}
