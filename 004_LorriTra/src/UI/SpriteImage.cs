/*
 * Shows on its sibling Image the sprite that the Sprites service holds for spriteId. Setting the
 * id only queues the component with the scheduler. The lookup happens later in PerformUpdate,
 * which fetches again only when the id's hash differs from the last one applied. The component
 * disables itself in Awake when no Image is present.
 */
using LorriTra._Scheduler;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using UnityImage = UnityEngine.UI.Image;

#pragma warning disable 649

namespace LorriTra.UI
{
    [RequireComponent(typeof(Image))]
    public class SpriteImage : UIBehaviour, IUpdatable
    {
        #region Fields

        private UnityImage m_Image;
        /// <summary>
        /// Starts at 0, the hash also used for a null or empty id, so an empty id at start leaves
        /// the Image's current sprite in place.
        /// </summary>
        private int m_LastSpriteIdHash;

        [SerializeField]
        private string m_SpriteId = string.Empty;

        #endregion

        #region Properties

        public string spriteId {
            get {
                return m_SpriteId;
            }
            set {
                m_SpriteId = value;
                // Several sets before the scheduler runs collapse into one PerformUpdate, because
                // the scheduler keeps pending updatables in a HashSet.
                Scheduler.Schedule(this);
            }
        }

        #endregion

        #region Methods

        public override bool IsActive()
        {
            return base.IsActive() && m_Image;
        }

        #endregion

        #region UnityUI

        protected override void Awake()
        {
            base.Awake();
            m_Image = GetComponent<UnityImage>();
            // An Image that is missing converts to false, which disables the component; IsActive
            // then keeps PerformUpdate from touching the Image.
            enabled = m_Image;
        }

        protected override void Start()
        {
            base.Start();
            Scheduler.Schedule(this);
        }

        #endregion

        #region Interface Methods

        public void PerformUpdate()
        {
            if (!IsActive())
                return;

            // Example: changing "a" to "" gives hash 0, which differs from the hash of "a", so
            // GetSprite("") runs and the Image gets whatever it returns, null when no sprite
            // exists.
            var hash = string.IsNullOrEmpty(m_SpriteId) ? 0 : m_SpriteId.GetHashCode();
            if (hash != m_LastSpriteIdHash) {
                m_LastSpriteIdHash = hash;
                var sprite = Sprites.GetSprite(m_SpriteId);
                // A null result clears the Image's sprite, and the hash is still stored, so the
                // same id is not looked up again.
                m_Image.sprite = sprite;
            }
        }

        #endregion
    }
}
