namespace LorriTra._Audio
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using UnityEngine;

    /// <summary>
    /// Plays clips found by key in the loaded dictionaries, through three AudioSource components
    /// of its host: one for music, one for looping ambiance and one for one-shot effects. Audio
    /// ids are resolved to clips and settings through the audio configuration.
    /// </summary>
    [Serializable]
    public class AudioImpl : IAudio
    {
        /// <summary>
        /// Loaded in this order on enable and removed on disable. When keys repeat, earlier entries
        /// win, because lookup takes the first dictionary that holds the key.
        /// </summary>
        [SerializeField]
        private AudioDictionaryObject[] m_DictionariesToLoad = new AudioDictionaryObject[0];

        private List<AudioDictionary> m_Dictionaries = new List<AudioDictionary>();

        private MonoBehaviour m_Host;
        private AudioSource m_MusicSource;
        private AudioSource m_AmbianceSource;
        private AudioSource m_SFXSource;
        private IEnumerator m_MusicFade;
        private IEnumerator m_AmbianceFade;

        internal void OnEnable(MonoBehaviour host)
        {
            m_Host = host;
            // Sources are added only on the first enable, so enabling again reuses the same three
            // instead of stacking more on the host.
            if (m_MusicSource == null)
            {
                m_MusicSource = host.gameObject.AddComponent<AudioSource>();
                m_AmbianceSource = host.gameObject.AddComponent<AudioSource>();
                m_SFXSource = host.gameObject.AddComponent<AudioSource>();
            }

            // Each enable adds these dictionaries again, and the list accepts duplicates.
            // OnDisable has to run in between, or a dictionary appears twice.
            for (var i = 0; i < m_DictionariesToLoad.Length; i++)
            {
                LoadDictionary(m_DictionariesToLoad[i].dictionary);
            }
        }

        internal void OnDisable()
        {
            for (var i = 0; i < m_DictionariesToLoad.Length; i++)
            {
                // List.Remove drops only the first matching entry, so a dictionary added twice
                // stays loaded once.
                UnloadDictionary(m_DictionariesToLoad[i].dictionary);
            }
        }

        public void PlayMusic(string id, float volume, bool loop = true)
        {
            Play(m_MusicSource, ref m_MusicFade, id, volume, loop);
        }

        /// <summary>
        /// A looping effect plays on the ambiance source; any other plays once over what is
        /// already playing.
        /// </summary>
        public void PlaySFX(string id, float volume, bool mustLoop)
        {
            if (mustLoop)
            {
                Play(m_AmbianceSource, ref m_AmbianceFade, id, volume, true);
                return;
            }

            // A one-shot cannot be stopped or faded afterwards, and it overlaps other one-shots on
            // the same source.
            var clip = GetAudioClipFromName(id);
            if (clip == null)
            {
                Debug.LogWarning("Audio> No clip " + id);
                return;
            }
            m_SFXSource.PlayOneShot(clip, volume);
        }

        public void CrossfadeMusic(string id, float volume, float fadeOutDuration, float fadeInDuration, bool mustLoop)
        {
            var clip = GetAudioClipFromName(id);
            if (clip == null)
            {
                Debug.LogWarning("Audio> No clip " + id);
                return;
            }
            // Replaces any fade running on the music source, leaving the volume wherever that fade
            // had brought it.
            StartFade(ref m_MusicFade, Crossfade(m_MusicSource, clip, volume, fadeOutDuration, fadeInDuration, mustLoop));
        }

        public void CrossfadeSFXAmbiance(string id, float volume, float fadeOutDuration, float fadeInDuration, bool mustLoop)
        {
            var clip = GetAudioClipFromName(id);
            if (clip == null)
            {
                Debug.LogWarning("Audio> No clip " + id);
                return;
            }
            StartFade(ref m_AmbianceFade, Crossfade(m_AmbianceSource, clip, volume, fadeOutDuration, fadeInDuration, mustLoop));
        }

        /// <summary>
        /// The volume is configured in percent.
        /// </summary>
        public void PlayConfig(DataModel.AudioConfiguration config)
        {
            // For example, a configured volume of 80 becomes 0.8.
            float volume = config.volume / 100f;
            // Any non-zero mustLoop or crossfade value counts as true.
            bool loop = config.mustLoop != 0;
            switch (config.type)
            {
                case DataModel.AudioType.MUSIC:
                    if (config.crossfade != 0)
                    {
                        CrossfadeMusic(config.audioFileName, volume, config.fadeOutDuration, config.fadeInDuration, loop);
                    }
                    else
                    {
                        PlayMusic(config.audioFileName, volume, loop);
                    }
                    break;

                case DataModel.AudioType.SFX_AMBIANCE:
                    if (config.crossfade != 0)
                    {
                        CrossfadeSFXAmbiance(config.audioFileName, volume, config.fadeOutDuration, config.fadeInDuration, loop);
                    }
                    else
                    {
                        PlaySFX(config.audioFileName, volume, loop);
                    }
                    break;

                // Any other type goes through PlaySFX, so a looping flag still routes it to the
                // ambiance source.
                default:
                    PlaySFX(config.audioFileName, volume, loop);
                    break;
            }
        }

        public bool IsPlaying(string id)
        {
            var clip = GetAudioClipFromName(id);
            // Only the music and ambiance sources are checked, so a clip heard only as a one-shot,
            // or an unknown id, gives false.
            return clip != null
                && ((m_MusicSource.clip == clip && m_MusicSource.isPlaying) || (m_AmbianceSource.clip == clip && m_AmbianceSource.isPlaying));
        }

        /// <summary>
        /// Effects and ambiance are muted together.
        /// </summary>
        public void MuteSFX(bool value)
        {
            m_SFXSource.mute = value;
            m_AmbianceSource.mute = value;
        }

        public void MuteMusic(bool value)
        {
            m_MusicSource.mute = value;
        }

        public void LoadDictionary(AudioDictionary dictionary)
        {
            m_Dictionaries.Add(dictionary);
        }

        public void UnloadDictionary(AudioDictionary dictionary)
        {
            m_Dictionaries.Remove(dictionary);
        }

        /// <summary>
        /// The first loaded dictionary holding the key wins.
        /// </summary>
        public AudioClip GetAudioClipFromName(string key)
        {
            for (var i = 0; i < m_Dictionaries.Count; i++)
            {
                if (m_Dictionaries[i].ContainsKey(key))
                {
                    return m_Dictionaries[i][key];
                }
            }
            return null;
        }

        public bool HasAudioClip(string key)
        {
            return GetAudioClipFromName(key) != null;
        }

        /// <summary>
        /// Plays what the audio configuration sets for this id.
        /// </summary>
        public void Play(string id)
        {
            // The first definition with a matching id is played. Later definitions with the same
            // id are never used.
            var configurationObject = GameConfiguration.audioConfObj;
            if (configurationObject != null && configurationObject.definitions != null)
            {
                for (var i = 0; i < configurationObject.definitions.Length; i++)
                {
                    if (configurationObject.definitions[i].audioID == id)
                    {
                        PlayConfig(configurationObject.definitions[i]);
                        return;
                    }
                }
            }
            Debug.LogWarning("Audio> No configuration for " + id);
        }

        /// <summary>
        /// The configuration is not loaded yet on the splash screen, so the id is the clip key.
        /// </summary>
        public void PlayOnSplashScreen(string id)
        {
            PlaySFX(id, 1f, false);
        }

        /// <summary>
        /// The duration arrives in whole seconds here, although Fade itself accepts fractions.
        /// </summary>
        public void StopFadingAllMusic(int fadeDuration)
        {
            StartFade(ref m_MusicFade, FadeOutAndStop(m_MusicSource, fadeDuration));
        }

        public void StopFadingAllSFXAmbiance(int fadeDuration)
        {
            StartFade(ref m_AmbianceFade, FadeOutAndStop(m_AmbianceSource, fadeDuration));
        }

        /// <summary>
        /// The fade is cancelled before stopping, so a pending crossfade cannot start its clip
        /// again afterwards.
        /// </summary>
        public void StopImmediatlyAllMusic()
        {
            StartFade(ref m_MusicFade, null);
            m_MusicSource.Stop();
        }

        public void StopImmediatlyAllSFXAmbiance()
        {
            StartFade(ref m_AmbianceFade, null);
            m_AmbianceSource.Stop();
        }

        public void PauseImmediatlyAllSFXAmbiance()
        {
            m_AmbianceSource.Pause();
            m_SFXSource.Pause();
        }

        public void PauseImmediatlyAllMusics()
        {
            m_MusicSource.Pause();
        }

        public void ResumeImmediatlyAllSFXAmbiance()
        {
            m_AmbianceSource.UnPause();
            m_SFXSource.UnPause();
        }

        public void ResumeImmediatlyAllMusics()
        {
            m_MusicSource.UnPause();
        }

        private void Play(AudioSource source, ref IEnumerator fade, string id, float volume, bool loop)
        {
            var clip = GetAudioClipFromName(id);
            if (clip == null)
            {
                Debug.LogWarning("Audio> No clip " + id);
                return;
            }

            // Cancels a running fade first, or it would keep changing the new clip's volume.
            StartFade(ref fade, null);
            source.clip = clip;
            source.volume = volume;
            source.loop = loop;
            source.Play();
        }

        /// <summary>
        /// Stops the fade running on a source, then starts the given one, if any.
        /// </summary>
        private void StartFade(ref IEnumerator current, IEnumerator next)
        {
            if (current != null)
            {
                // StopCoroutine needs the same enumerator that was started, which is why each
                // source keeps its running fade in a field.
                m_Host.StopCoroutine(current);
            }
            current = next;
            if (next != null)
            {
                m_Host.StartCoroutine(next);
            }
        }

        private IEnumerator Crossfade(AudioSource source, AudioClip clip, float volume, float fadeOutDuration, float fadeInDuration, bool loop)
        {
            // Fades out only when something is playing. Otherwise the new clip starts at once.
            if (source.isPlaying)
            {
                yield return Fade(source, 0f, fadeOutDuration);
            }

            source.clip = clip;
            source.loop = loop;
            // Starts silent so the fade-in rises from zero to the target volume.
            source.volume = 0f;
            source.Play();
            yield return Fade(source, volume, fadeInDuration);
        }

        private IEnumerator FadeOutAndStop(AudioSource source, float duration)
        {
            yield return Fade(source, 0f, duration);
            // The volume is left at zero after stopping. Play and Crossfade both set it again.
            source.Stop();
        }

        /// <summary>
        /// Moves the volume linearly to target in real time, so a paused game still fades.
        /// </summary>
        private IEnumerator Fade(AudioSource source, float target, float duration)
        {
            float start = source.volume;
            // A duration of zero or less skips the loop and sets the target at once, so there is
            // no division by zero. Halfway through a 2 second fade from 1 to 0, the volume is 0.5.
            for (float time = 0f; time < duration; time += Time.unscaledDeltaTime)
            {
                source.volume = Mathf.Lerp(start, target, time / duration);
                yield return null;
            }
            source.volume = target;
        }
    }
}
