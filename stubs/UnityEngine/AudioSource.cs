// Stand-in for the Unity engine's UnityEngine.AudioSource: a sound player that keeps what it plays (clip, volume, loop, mute, the last one-shot); nothing is heard.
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

        /// <summary>Logs what it starts, as the only trace of a sound here.</summary>
        public void Play()
        {
            m_Playing = clip != null;
            m_Paused = false;
            if (m_Playing)
            {
                Log(clip, volume, loop ? " looped" : "");
            }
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

        /// <summary>The stand-in's own record, which Unity does not expose: the clip of the one-shot played last (null: none yet).</summary>
        public AudioClip oneShotClip { get; private set; }

        /// <summary>The stand-in's own record: the volume scale of the one-shot played last.</summary>
        public float oneShotVolume { get; private set; }

        /// <summary>A one-shot plays beside the current clip and does not change it; a clip has no length here, so it is kept until the next one-shot.</summary>
        public void PlayOneShot(AudioClip clip, float volumeScale)
        {
            oneShotClip = clip;
            oneShotVolume = volumeScale;
            Log(clip, volumeScale, " once");
        }

        void Log(AudioClip played, float at, string how)
        {
            Debug.Log("AudioSource> plays " + played.name + how + " at volume " + at + (mute ? ", muted" : ""));
        }
    }
}
