using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace LorriTra
{

	/// <summary>
	/// Allows the dynamic creation of debug UI overlays!
	/// This avoids the pitfall of creating debug objects in the scene.
	/// </summary>
	public static class DebugUI {

/// <summary>
/// Cache of overlays by id, so repeated calls reuse one image per id while that image exists.
/// </summary>
static Dictionary<string, Image> s_DebugRects = new Dictionary<string, Image>();

		public static Image GetDebugImage(string id) {
			Image debugImage = null;

			if(!s_DebugRects.ContainsKey(id) || s_DebugRects[id] == null) {
				GameObject debugRect = new GameObject("DEBUG: " + id, typeof(RectTransform));
				debugImage = debugRect.AddComponent<Image>();
				// DontSave keeps the overlay out of saved scenes.
				debugRect.hideFlags |= HideFlags.DontSave;

				s_DebugRects[id] = debugImage;

				LayoutElement m_LayoutElement = debugRect.AddComponent<LayoutElement>();
				// Ignoring layout stops a parent layout group, including MatrixLayout, from
				// placing the overlay.
				m_LayoutElement.ignoreLayout = true;
			} else {
				debugImage = s_DebugRects[id];
			}



			return debugImage;
		}

		/// <summary>
		/// The default color is all-zero, which draws fully transparent unless a color is passed.
		/// </summary>
		public static void DrawImage(string id, RectTransform parent, Vector2 anchorMin, Vector2 anchorMax, Vector2 anchoredPosition, Vector2 sizeDelta, Color color = new Color()) {
			Image uiImage = GetDebugImage(id);

			uiImage.rectTransform.SetParent(parent);
			uiImage.rectTransform.anchorMin = anchorMin;
			uiImage.rectTransform.anchorMax = anchorMax;
			uiImage.rectTransform.anchoredPosition = anchoredPosition;
			uiImage.rectTransform.sizeDelta = sizeDelta;
			uiImage.color = color;
		}
	}

}
