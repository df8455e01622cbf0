namespace LorriTra
{
	using UnityEngine;
	using UnityEngine.UI;

	/// <summary>
	/// Snap scroll view settings.
	/// </summary>
	public class SnapScrollViewSettings : MonoBehaviour
	{
		[SerializeField]
		private RectTransform m_SnapPosition = null;

		[SerializeField]
		private RectTransform m_FirstItemTarget = null;

		[SerializeField]
		private bool m_ScrollingIsHorizontal = true;

		/// <summary>
		/// Not read by SnapScrollView, which uses the other timing settings instead.
		/// </summary>
		[SerializeField]
		private float m_SpeedSnapping = 2.0f;

		[SerializeField]
		[Range(0.0f, 100.0f)]
		private float m_LimitSpeedBeforeSnap = 50.0f;

		[SerializeField]
		[Range(0.0f, 1.0f)]
		private float m_TotalTimeRatioLerp = 0.5f;

		[SerializeField]
		[Range(0.0f, 1.0f)]
		private float m_RatioOfInterpolation = 0.03f;

		/// <summary>
		/// Gets the snap position.
		/// </summary>
		/// <returns>The snap position.</returns>
		public RectTransform GetSnapPosition()
		{
			return (m_SnapPosition);
		}

		/// <summary>
		/// Gets the first item target.
		/// </summary>
		/// <returns>The first item target.</returns>
		public RectTransform GetFirstItemTarget()
		{
			// Must be a child of the content; its sibling index sets the starting item.
			return (m_FirstItemTarget);
		}

		/// <summary>
		/// Gets the width of the item centered in the list.
		/// </summary>
		/// <returns>The width of the item centered in the list.</returns>
		public LayoutElement GetItemLayoutElement()
		{
			// The first item needs a LayoutElement, because its preferred size sets the size of
			// every item.
			return (m_FirstItemTarget.GetComponent<LayoutElement>());
		}

		/// <summary>
		/// Scrolling is horizontal.
		/// </summary>
		/// <returns><c>true</c>, if is horizontal was scrolling'ed, <c>false</c> otherwise.</returns>
		public bool ScrollingIsHorizontal()
		{
			return (m_ScrollingIsHorizontal);
		}

		/// <summary>
		/// Gets the speed to snap element.
		/// </summary>
		/// <returns>The speed to snap element.</returns>
		public float GetSpeedToSnapElement()
		{
			return (m_SpeedSnapping);
		}

		/// <summary>
		/// Gets the limit speed of the drag/swipe before snapping.
		/// </summary>
		/// <returns>The limit speed before snap.</returns>
		public float GetLimitSpeedBeforeSnap()
		{
			return (m_LimitSpeedBeforeSnap);
		}

		/// <summary>
		/// Gets the total time ratio lerp.
		/// </summary>
		/// <returns>The total time ratio lerp.</returns>
		public float GetTotalTimeRatioLerp()
		{
			return (m_TotalTimeRatioLerp);
		}

		/// <summary>
		/// Gets the ratio of interpolation.
		/// </summary>
		/// <returns>The ratio of interpolation.</returns>
		public float GetRatioOfInterpolation()
		{
			return (m_RatioOfInterpolation);
		}
	} // SnapScrollViewSettings
}
