/*
 * Holds the pieces of the layered player portrait and its customization buttons.
 * PlayerSlotCustomizationButton forwards a click, with its slot label, to a
 * PlayerCustomizationManager and shows a notification count. PlayerSlotIdentifier is one Image
 * layer for one slot. Its draw order is its sibling index, and its sprite is resolved from an ID
 * with a fallback ID. After a persistent bundle download, a layer whose sprite was unavailable is
 * marked so that its next SetSpriteID reloads even with an unchanged ID.
 */
using UnityEngine;
using UnityEngine.UI;

namespace LorriTra
{
    /// <summary>
    /// A customization button for one slot: OnClick passes its label to the target manager's
    /// OnSlotClicked.
    /// </summary>
    [RequireComponent(typeof (Button))]
    public class PlayerSlotCustomizationButton : MonoBehaviour
    {
        [SerializeField]
        public DataModel.SlotPortrait label;
        [SerializeField]
        private PlayerCustomizationManager target;
        [SerializeField]
        private InGameNotificationSimple m_Notification;

        public void UpdateNotification(int notification)
        {
            // Without an assigned notification the count is dropped and only an error is logged.
            if (m_Notification != null)
            {
                m_Notification.UpdateNotification(notification);
            }
            else 
            {
                Debug.LogError("Missing drag n drop in player customization slots");
            }

        }

        public void OnClick()
        {
            target.OnSlotClicked(label);
        }

        /// <summary>
        /// Runs in the editor when values change and renames the object to "&lt;label&gt; button",
        /// so the hierarchy shows which slot it drives.
        /// </summary>
        void OnValidate()
        {
            gameObject.name = label.ToString() + " button";
        }

        public DataModel.SlotPortrait GetBodyPart()
        {
            return label;
        }
    }

    [RequireComponent(typeof(Image))]
    public class PlayerSlotIdentifier : MonoBehaviour
    {
        [SerializeField]
        public DataModel.SlotPortrait bodyPart;

        /// <summary>
        /// The last sibling index applied. It starts as the scene position, so SetPriorityAndIndex
        /// moves the transform only when the index actually changes.
        /// </summary>
        private int priority;

        public string spriteID;
        public string spriteIfNotAvailabale;
        private bool m_Subscribed;

        /// <summary>
        /// True when the last SetSpriteID could not find the main sprite, whether or not the
        /// fallback was used. It decides whether a bundle download forces a refresh.
        /// </summary>
        private bool m_HasAnUnavailableSprite = false;

        /// <summary>
        /// When true, the next SetSpriteID reassigns the sprite even if the ID is the same. It is
        /// cleared after each reassignment.
        /// </summary>
        private bool m_ForceUpdate;

        void Start()
        {
            priority = transform.GetSiblingIndex();
            gameObject.name = bodyPart.ToString();
            // The layer is hidden only when both IDs are exactly empty strings; null values do not
            // count as empty here.
            if (spriteID == string.Empty && spriteIfNotAvailabale == string.Empty)
            {
                GetComponent<Image>().enabled = false;
            }

            // The flag is set alongside the subscription, so OnDestroy removes the listener only
            // if Start actually ran.
            m_Subscribed = true;
            GlobalEvents.AddListener<bool>(GlobalEventsIds.GEVENT_BUNDLE_PERSISTANT_DOWNLOADED, HasDownloadedABundle);

        }

        void OnDestroy()
        {

            if (m_Subscribed)
            {
                GlobalEvents.RemoveListener<bool>(GlobalEventsIds.GEVENT_BUNDLE_PERSISTANT_DOWNLOADED, HasDownloadedABundle);
            }
        }

        public void SetPriorityAndIndex(int index)
        {
            if (priority != index)
            {
                priority = index;
                transform.SetSiblingIndex(priority);
            }

        }
        /// <summary>
        /// Does not redraw by itself; it only marks the layer so that the next SetSpriteID call
        /// retries the lookup.
        /// </summary>
        private void HasDownloadedABundle(bool useless)
        {
            if (m_HasAnUnavailableSprite)
            {
                m_ForceUpdate = true;
            }
        }

        public void SetSpriteID(string argSpriteID, string spriteIfNotAvailabale)
        {
			// A sprite whose texture is gone, for example after its bundle was unloaded, forces a
			// reload even though the ID matches.
			if (GetComponent<Image>().sprite != null && GetComponent<Image>().sprite.texture == null)
			{
				m_ForceUpdate = true;
			}

            // Example: a call with "a" and fallback "b", where only "b" exists, shows "b" and
            // marks the sprite unavailable. A later call with "a" is skipped until a bundle
            // download or a lost texture sets the force flag, and then "a" is looked up again.
            if (spriteID != argSpriteID || m_ForceUpdate == true)
            {
                spriteID = argSpriteID;
                this.spriteIfNotAvailabale = spriteIfNotAvailabale;
                if (Sprites.HasSprite(spriteID))
                {
                    m_HasAnUnavailableSprite = false;
                    GetComponent<Image>().sprite = Sprites.GetSprite(spriteID);
                }
                else 
                {
                    m_HasAnUnavailableSprite = true;

                    if (this.spriteIfNotAvailabale != string.Empty && Sprites.HasSprite(this.spriteIfNotAvailabale))
                    {
                        GetComponent<Image>().sprite = Sprites.GetSprite(this.spriteIfNotAvailabale);
                    }
                    else
                    {
                        GetComponent<Image>().sprite = null;
                    }
                }

                // The Image is enabled exactly when a sprite is assigned, so an empty slot draws
                // nothing instead of a blank rectangle.
                if (GetComponent<Image>().sprite == null)
                {
                    GetComponent<Image>().enabled = false;
                } else if (GetComponent<Image>().enabled == false)
                {
                    GetComponent<Image>().enabled = true;
                }

                m_ForceUpdate = false;
            }
			
			// A diagnostic log for the state that should not occur here: the Image is enabled with
			// no sprite.
			if (GetComponent<Image>().enabled == true && GetComponent<Image>().sprite == null)
			{
				Debug.LogError("[Player portrait] BUG ? " + transform.parent.parent.name + "/" + transform.parent.name + "/" + gameObject.name + " -> bodyPart  " + bodyPart + "  spriteID =" + spriteID + " spriteIfNotAvailabale=" + this.spriteIfNotAvailabale + " sprite=" + ((GetComponent<Image>().sprite == null ) ? "NULL" : GetComponent<Image>().sprite.name) + " enabled? " + GetComponent<Image>().enabled);
			}
			
        } 

        /// <summary>
        /// Assigns a sprite directly and skips the ID lookup. spriteID and the unavailable flag
        /// keep their old values, so a later SetSpriteID with that old ID is skipped unless a
        /// reload is forced.
        /// </summary>
        public void SetSprite(Sprite sprite)
        {
            var image = GetComponent<Image>();
            if (image == null) return;
            image.sprite = sprite;
            if (image.sprite == null)
            {
                image.enabled = false;
            }
            else if (image.enabled == false)
            {
                image.enabled = true;
            }

			if (GetComponent<Image>().enabled == true && GetComponent<Image>().sprite == null)
			{
				Debug.LogError("[Player portrait] BUG ? " + transform.parent.parent.name + "/" + transform.parent.name + "/" + gameObject.name + 
					" -> bodyPart  " + bodyPart + "  spriteID =" + spriteID + 
					" spriteIfNotAvailabale=" + spriteIfNotAvailabale + 
					" sprite=" + ((GetComponent<Image>().sprite == null ) ? "NULL" : GetComponent<Image>().sprite.name) + " enabled? " + GetComponent<Image>().enabled);
			}
		}
    }
}
