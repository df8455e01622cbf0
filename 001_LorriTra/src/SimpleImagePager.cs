/*
 * Marks the current page among a list of images: each update first drops list entries whose Image
 * is missing or destroyed, then gives the image at position value the selected sprite and every
 * other image the normal sprite.
 */
namespace LorriTra {
    using System.Collections.Generic;
    using UnityEngine;
	using UnityEngine.UI;
    using LorriTra.UI;

    public class SimpleImagePager : ValueViewBase<int> {
		[SerializeField] Sprite m_NormalSprite;
		[SerializeField] Sprite m_SelectedSprite;
		[SerializeField] List<Image> m_Instances;

		public override void DoPerformUpdate() {
			PrepareInstances();

			for(int i = 0; i < m_Instances.Count; ++i) {
				m_Instances[i].sprite = (i == value) ? m_SelectedSprite : m_NormalSprite;
			}
		}

		private void PrepareInstances() {
			// Walks backwards so that RemoveAt does not shift entries that are still to be
			// checked.
			for(int i = m_Instances.Count-1; i >= 0; --i) {
				if(m_Instances[i] == null || m_Instances[i].Equals(null)) {
					m_Instances.RemoveAt(i);
				}
			}
		}
    }
}
