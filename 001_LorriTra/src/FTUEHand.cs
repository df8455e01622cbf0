/*
 * Drives a tutorial hand's Animator through deferred operations. Show, Hide and position requests
 * set bits in a pending mask and register the component with Scheduler, and PerformUpdate applies
 * them later. An operation runs only while the Animator is active and enabled; otherwise its bit
 * stays set and the component schedules itself again, so requests made while it is inactive take
 * effect once it becomes active. Position maps to two animator bools through static lookup tables.
 */
using UnityEngine;
using System.Collections.Generic;

namespace LorriTra
{
    [RequireComponent(typeof(Animator))]
    public class FTUEHand : MonoBehaviour, _Scheduler.IUpdatable
    {
        public enum Position
        {
            TopRight,
            BottomRight,
            BottomLeft,
            TopLeft
        }

        /// <summary>
        /// Bit flags, so several requests can be pending at once in m_PendingOperations.
        /// </summary>
        private enum PendingOperations
        {
            None        = 0,
            Show        = 1 << 0,
            Hide        = 1 << 1,
            Position    = 1 << 2
        }

        [Header("Hand Animator")]
        [SerializeField]
        private string m_IsLeftAnimatorBoolName         = "IsLeft";
        [SerializeField]
        private string m_IsBottomAnimatorBoolName       = "IsBottom";
        [SerializeField]
        private string m_ShowAnimatorTriggerName        = "Show";
        [SerializeField]
        private string m_DismissAnimatorTriggerName     = "Dismiss";

        [Header("GUI")]
        [SerializeField]
        private int m_SortOrder = 200;
        [SerializeField]
        private string m_SortLayerId = "Default";
        [SerializeField]
        private bool m_ShowOnStart;

        [Header("Position")]
        [SerializeField]
        private Position m_Position = Position.TopLeft;

        private Animator m_Animator;
        private PendingOperations m_PendingOperations;

        /// <summary>
        /// True for the two left positions; this value is written to the IsLeft bool.
        /// </summary>
        private static readonly Dictionary<Position, bool> HorizontalBool = new Dictionary<Position, bool>
        {
            { Position.TopLeft,     true },
            { Position.BottomLeft,  true },
            { Position.TopRight,    false },
            { Position.BottomRight, false }
        };

        /// <summary>
        /// True for the two bottom positions; this value is written to the IsBottom bool.
        /// </summary>
        private static readonly Dictionary<Position, bool> VerticalBool = new Dictionary<Position, bool>
        {
            { Position.TopLeft,     false },
            { Position.BottomLeft,  true },
            { Position.TopRight,    false },
            { Position.BottomRight, true }
        };

        public Position position
        {
            get { return m_Position; }
            set
            {
                m_Position = value;
                Scheduler.Schedule(this);
            }
        }

        private Animator animator
        {
            get
            {
                // Equals(null) also catches an Animator that Unity has destroyed while the C#
                // reference is still non-null. A missing Animator is fetched again with
                // GetComponent and cached.
                return m_Animator != null && !m_Animator.Equals(null) ? m_Animator : ( m_Animator = GetComponent<Animator>() );
            }
        }

        public void Show()
        {
            ScheduleOperation(PendingOperations.Show);
        }

        public void Hide()
        {
            ScheduleOperation(PendingOperations.Hide);
        }

        /// <summary>
        /// Applies Show, then Hide, then Position. If Show and Hide are both pending and the
        /// Animator is active, both run in that order, so the Dismiss trigger is the one left set.
        /// </summary>
        public void PerformUpdate()
        {
            if ( ( m_PendingOperations & PendingOperations.Show ) != 0 )
            {
                bool success = PerformShow();

                if (success)
                {
                    // XOR clears the bit here only because the surrounding check proved the bit is
                    // set.
                    m_PendingOperations ^= PendingOperations.Show;
                }
            }

            if ((m_PendingOperations & PendingOperations.Hide) != 0)
            {
                bool success = PerformHide();

                if (success)
                {
                    m_PendingOperations ^= PendingOperations.Hide;
                }
            }

            if ((m_PendingOperations & PendingOperations.Position) != 0)
            {
                bool success = PerformPositionUpdate();

                if (success)
                {
                    m_PendingOperations ^= PendingOperations.Position;
                }
            }

            // Any bit left by a failed step keeps the retry loop going on a later update.
            if ((int)m_PendingOperations != 0)
            {
                Scheduler.Schedule(this);
            }
        }

        private void ScheduleOperation(PendingOperations operations)
        {
            m_PendingOperations |= operations;
            Scheduler.Schedule(this);
        }

        private void OnEnable()
        {
            // Queues the position bools again each time the object is enabled.
            ScheduleOperation(PendingOperations.Position);
        }

        private void Start()
        {
            if (m_ShowOnStart)
            {
                Show();
            }
        }

        private bool PerformShow()
        {
            // Sort order and layer are applied before the Animator check, so they are set again on
            // every retried attempt.
            int sortLayerId = SortingLayer.NameToID(m_SortLayerId);
            UIHelpers.SetCanvasSortOrder(transform, m_SortOrder, sortingLayerID: sortLayerId);

            if(animator == null || !animator.isActiveAndEnabled)
            {
                return false;
            }

            // Clearing the opposite trigger stops a Dismiss that was set but not yet consumed from
            // firing after Show; PerformHide does the reverse.
            animator.ResetTrigger(m_DismissAnimatorTriggerName);
            animator.SetTrigger(m_ShowAnimatorTriggerName);

            return true;
        }

        private bool PerformHide()
        {
            if (animator == null || !animator.isActiveAndEnabled)
            {
                return false;
            }

            animator.ResetTrigger(m_ShowAnimatorTriggerName);
            animator.SetTrigger(m_DismissAnimatorTriggerName);

            return true;
        }

        private bool PerformPositionUpdate()
        {
            if (animator == null || !animator.isActiveAndEnabled)
            {
                return false;
            }
            
            animator.SetBool(m_IsBottomAnimatorBoolName, VerticalBool[position]);
            animator.SetBool(m_IsLeftAnimatorBoolName, HorizontalBool[position]);

            return true;
        }
    }
}
