/*
 * Swaps an Image's sprite to match a cloud platform, using an inspector-filled list of platform
 * and sprite pairs; CloudInfoPopup calls UpdateSprite on each such component whenever it shows a
 * screen.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace LorriTra
{
    /// <summary>
    /// Pair of sprite and cloud platform for serialization
    /// </summary>
    [System.Serializable]
    public class CloudSpritePair
    {
        public CloudPlatform CloudPlatform;
        public Sprite Sprite;
    }

    /// <summary>
    /// Sprites for the different cloud platforms
    /// </summary>
    public class CloudPlatformSprite : MonoBehaviour
    {
        [SerializeField]
        private Image m_TargetImageSprite;

        [SerializeField]
        private List<CloudSpritePair> m_SpriteAssociation = new List<CloudSpritePair>();

        public void UpdateSprite(CloudPlatform cloudPlatform)
        {
            if (m_TargetImageSprite != null)
            {
                // Find returns the first matching pair, so with duplicates the earlier entry wins.
                // With no match or a null sprite, the image keeps its current sprite.
                CloudSpritePair cloudPair = m_SpriteAssociation.Find(x => x.CloudPlatform == cloudPlatform);

                if (cloudPair != null && cloudPair.Sprite != null)
                {
                    m_TargetImageSprite.sprite = cloudPair.Sprite;
                }
            }
        }
    }
}
