/*
 * Declares the audio service. It plays music and SFX by id: PlayMusic loops by default, while
 * PlaySFX needs an explicit loop flag. It crossfades music and SFX ambiance with separate fade-out
 * and fade-in durations, and has separate mute switches. It loads and unloads AudioDictionary sets
 * and looks up clips by key. Stop, pause and resume calls act on all music or all SFX ambiance
 * together, either immediately or, for stop only, over an integer fade duration.
 */
using LorriTra.DataModel;
using UnityEngine;
using UnityEngine.Events;

namespace LorriTra._Audio
{
    public interface IAudio
    {
        void PlayMusic(string id, float volume, bool loop = true);
        void PlaySFX(string id, float volume, bool mustLoop);
        void CrossfadeMusic(string id, float volume, float fadeOutDuration, float fadeInDuration, bool mustLoop);
        void CrossfadeSFXAmbiance(string id, float volume, float fadeOutDuration, float fadeInDuration, bool mustLoop);
        void PlayConfig(DataModel.AudioConfiguration config);
        bool IsPlaying(string id);
        void MuteSFX(bool value);
        void MuteMusic(bool value);

        void LoadDictionary(AudioDictionary dictionary);
        void UnloadDictionary(AudioDictionary dictionary);

        AudioClip GetAudioClipFromName(string key);
        bool HasAudioClip(string key);
        void Play(string id);

        void PlayOnSplashScreen(string id);

        void StopFadingAllMusic(int fadeDuration);
        void StopFadingAllSFXAmbiance(int fadeDuration);
        void StopImmediatlyAllMusic();
        void StopImmediatlyAllSFXAmbiance();

        void PauseImmediatlyAllSFXAmbiance();
        void PauseImmediatlyAllMusics();
        void ResumeImmediatlyAllSFXAmbiance();
        void ResumeImmediatlyAllMusics();
    }
}
