/*
 * Drives an Animator bool from drag-and-drop events on the DropZone attached to the same
 * GameObject. When a draggable carrying a MatchTacticCardGUIView hovers the zone, the preview flag
 * turns on; it turns off when such a drag is cancelled or when anything is dropped. Each change is
 * stored and passed to Scheduler.Schedule, and PerformUpdate later copies the flag into the
 * Animator found through the configured tag. The drop-zone listeners are added in OnEnable and
 * removed in OnDisable, so events only reach this component while it is enabled.
 */
using UnityEngine;
using LorriTra._Scheduler;

namespace LorriTra
{
    [RequireComponent(typeof(DropZone))]
    public class MatchSimulationDropZonePreviewer : MonoBehaviour, IUpdatable
    {
        /// <summary>
        /// The Animator is read from the first GameObject that FindGameObjectWithTag returns for
        /// this tag.
        /// </summary>
        [SerializeField][Tag] private string m_AnimatorTag = string.Empty;
        [SerializeField] private string m_AnimatorBoolProperty_ShowPreview = "ShowPreview";

        private bool m_ShowPreview;
        /// <summary>
        /// The setter does not compare with the old value, so every assignment schedules another
        /// update, even a repeated one. The animator is only written in PerformUpdate, which this
        /// class never calls itself.
        /// </summary>
        private bool showPreview
        {
            get => m_ShowPreview;
            set
            {
                m_ShowPreview = value;
                Scheduler.Schedule(this);
            }
        }
        private Animator m_TargetAnimator;
        private Animator targetAnimator
        {
            get
            {
                // Unity's bool conversion treats a missing or destroyed Animator as false. The tag
                // search therefore runs again on each access until an Animator is found, for
                // example while nothing carries the tag.
                if (!m_TargetAnimator)
                {
                    var tagsGameObject = GameObject.FindGameObjectWithTag(m_AnimatorTag);
                    if (tagsGameObject)
                    {
                        m_TargetAnimator = tagsGameObject.GetComponent<Animator>();
                    }
                }
                return m_TargetAnimator;
            }
        }

        private DropZone m_DropZone;
        private DropZone dropZone
        {
            get
            {
                return m_DropZone ?? (m_DropZone = GetComponent<DropZone>());
            }
        }

        public void PerformUpdate()
        {
            // When no active Animator exists, the flag stays in m_ShowPreview and is written on
            // the next scheduled update.
            if (!targetAnimator || !targetAnimator.isActiveAndEnabled) return;

            targetAnimator.SetBool(m_AnimatorBoolProperty_ShowPreview, showPreview);
        }

        private void OnEnable()
        {
            // With no DropZone, no listeners are registered. OnDisable makes the same check, so
            // adding and removing stay paired.
            if (!dropZone) return;

            dropZone.onPotentialDrop.AddListener(OnPotentialDrop);
            dropZone.onDrop.AddListener(OnDrop);
            dropZone.onPotentialDropCancelled.AddListener(OnPotentialDropCancelled);
        }

        private void OnDisable()
        {
            if (!dropZone) return;

            dropZone.onPotentialDrop.RemoveListener(OnPotentialDrop);
            dropZone.onPotentialDropCancelled.RemoveListener(OnPotentialDropCancelled);
            dropZone.onDrop.RemoveListener(OnDrop);
        }

        /// <summary>
        /// Any drop clears the preview, whatever was dragged, unlike the two handlers below.
        /// </summary>
        private void OnDrop(DropZone.DropEventArgs source)
        {
            showPreview = false;
        }

        private void OnPotentialDropCancelled(DropZone.DropEventArgs source)
        {
            // Only tactic card drags count here; cancelling some other draggable leaves the
            // preview as it was.
            if (source.draggable != null && source.draggable.GetComponent<MatchTacticCardGUIView>() != null)
            {
                showPreview = false;
            }
        }

        private void OnPotentialDrop(DropZone.DropEventArgs source)
        {
            if (source.draggable != null && source.draggable.GetComponent<MatchTacticCardGUIView>() != null)
            {
                showPreview = true;
            }
        }

    }
}
