/*
 * Effect object created by TrainingStartVFX. SetData forwards the profile and the class to nested
 * views. Show restarts the particle system and fires the show trigger on the required Animator.
 * DestroyMe removes the whole game object.
 */
using UnityEngine;

namespace LorriTra
{
    [RequireComponent(typeof(Animator))]
    public class TrainingStartVFXView : MonoBehaviour
    {
        [SerializeField]
        private ParticleSystem m_ParticleSystem;

        private Animator m_Animator = null;
        private Animator animator
        {
            get
            {
                // Returns the cached Animator, fetching it again when the cached one is null or
                // destroyed.
                return (m_Animator != null && !m_Animator.Equals(null)) ? m_Animator : m_Animator = GetComponent<Animator>();
            }
        }

        [SerializeField]
        private string m_ShowTriggerName = "Show";

        [SerializeField]
        [RestrictWithComponent(typeof(LorriTra.UI.IValueView<DataModel.PlayerProfile>))]
        private Transform[] m_StarterPlayerProfileViews = new Transform[0];
        [SerializeField]
        [RestrictWithComponent(typeof(LorriTra.UI.IValueView<DataModel.TrainingClass>))]
        private Transform[] m_StartedTrainingClassViews = new Transform[0];

        public void DestroyMe()
        {
            Destroy(gameObject);
        }

        internal void SetData(DataModel.PlayerProfile value, DataModel.TrainingClass value2)
        {
            UIHelpers.SetViewValue(m_StarterPlayerProfileViews, value);
            UIHelpers.SetViewValue(m_StartedTrainingClassViews, value2);
        }

        internal void Show()
        {
            if(m_ParticleSystem)
            {
                // Stopping before playing restarts the particles from the beginning, even when
                // they are still running.
                m_ParticleSystem.Stop();
                m_ParticleSystem.Play();
            }
            // The trigger is set only while the Animator is active and enabled.
            if(animator && animator.isActiveAndEnabled)
                animator.SetTrigger(m_ShowTriggerName);
        }


    }
}
