namespace LorriTra
{
    using UnityEngine;
    using LorriTra._Audio;

    /// <summary>
    /// Static front for the IAudio service; calls do nothing while no service is registered.
    /// </summary>
    public class Audio
    {
        /// <summary>
        /// Set only by Register and Unregister. While it is null, every call below is skipped.
        /// </summary>
        public static IAudio instance { get; private set; }

        /// <summary>
        /// Plays the sound configured under this audio id.
        /// </summary>
        public static void Play(string id)
        {
            if (instance != null)
            {
                instance.Play(id);
                return;
            }
            // Play is the only call here that warns when no service is registered. The others skip
            // silently.
            Debug.LogWarning("Access to unavailable service: Audio");
        }

        public static void MuteSFX(bool value)
        {
            if (instance != null)
            {
                instance.MuteSFX(value);
            }
        }

        public static void MuteMusic(bool value)
        {
            if (instance != null)
            {
                instance.MuteMusic(value);
            }
        }

        public static void LoadDictionary(AudioDictionary dictionary)
        {
            if (instance != null)
            {
                instance.LoadDictionary(dictionary);
            }
        }

        public static void UnloadDictionary(AudioDictionary dictionary)
        {
            if (instance != null)
            {
                instance.UnloadDictionary(dictionary);
            }
        }

        /// <summary>
        /// Fades the music out over fadeDuration seconds, one by default.
        /// </summary>
        public static void StopFadingAllMusic(int fadeDuration = 1)
        {
            if (instance != null)
            {
                instance.StopFadingAllMusic(fadeDuration);
            }
        }

        public static void StopImmediatlyAllSFXAmbiance()
        {
            if (instance != null)
            {
                instance.StopImmediatlyAllSFXAmbiance();
            }
        }

        public static void PauseImmediatlyAllSFXAmbiance()
        {
            if (instance != null)
            {
                instance.PauseImmediatlyAllSFXAmbiance();
            }
        }

        public static void PauseImmediatlyAllMusics()
        {
            if (instance != null)
            {
                instance.PauseImmediatlyAllMusics();
            }
        }

        public static void ResumeImmediatlyAllSFXAmbiance()
        {
            if (instance != null)
            {
                instance.ResumeImmediatlyAllSFXAmbiance();
            }
        }

        public static void ResumeImmediatlyAllMusics()
        {
            if (instance != null)
            {
                instance.ResumeImmediatlyAllMusics();
            }
        }

        internal static void Register(IAudio value)
        {
            instance = value;
        }

        /// <summary>
        /// The argument is not compared, so any call clears the registered service, whichever
        /// instance that is.
        /// </summary>
        internal static void Unregister(IAudio value)
        {
            instance = null;
        }
    }
}
