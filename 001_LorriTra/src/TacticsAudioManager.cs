/*
 * Plays a tactic class's sound for each context: favourable, unfavourable, normal and dismiss map
 * to Favorable, Unfavorable, Base and Fail. Every handler returns silently when m_AudioSource is
 * unassigned, yet playback itself goes through Audio.Play rather than that source.
 */
using LorriTra;
using LorriTra.DataModelView;
using UnityEngine;

namespace LorriTra
{
    public class TacticsAudioManager : MonoBehaviour
    {
        [SerializeField]
        private AudioSource m_AudioSource;

        public void OnFavourableContext(TacticClass tacticClass)
        {
            // Comparing the Unity object with false uses its bool conversion, so a missing or
            // destroyed source skips playback.
            if (m_AudioSource == false) return;

            string sound = TacticClass.GetAudioByIdAndContext(tacticClass.tacticClassId, TacticClass.ContextTriggered.Favorable);

            Audio.Play(sound);
        }

        public void OnUnfavourableContext(TacticClass tacticClass)
        {
            if (m_AudioSource == false) return;

            string sound = TacticClass.GetAudioByIdAndContext(tacticClass.tacticClassId, TacticClass.ContextTriggered.Unfavorable);

            Audio.Play(sound);
        }

        public void OnNormalContext(TacticClass tacticClass)
        {
            if (m_AudioSource == false) return;

            string sound = TacticClass.GetAudioByIdAndContext(tacticClass.tacticClassId, TacticClass.ContextTriggered.Base);

            Audio.Play(sound);
        }

        public void OnDismiss(TacticClass tacticClass)
        {
            if (m_AudioSource == false) return;

            // Dismissal looks up the Fail context sound.
            string sound = TacticClass.GetAudioByIdAndContext(tacticClass.tacticClassId, TacticClass.ContextTriggered.Fail);

            Audio.Play(sound);
        }

        void Start()
        {

        }

        // Update is called once per frame
        void Update()
        {

        }
    }
}
