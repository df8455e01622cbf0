namespace LorriTra
{
	using UnityEngine;

	/// <summary>
	/// Black filter shown over the screen while sprite dictionaries are swapped, e.g. when an
	/// event's assets load.
	/// </summary>
	public class FilterSpriteOptiManager : ParentBlackScreenManager
	{
		private static FilterSpriteOptiManager m_Instance = null;

		/// <summary>
		/// Found in the scene on first access and cached; null, with a warning, while none exists.
		/// </summary>
		public static FilterSpriteOptiManager Instance
		{
			get
			{
				if (m_Instance == null)
				{
					m_Instance = Object.FindObjectOfType(typeof(FilterSpriteOptiManager)) as FilterSpriteOptiManager;
					if (m_Instance == null)
					{
						Debug.LogWarning("FilterSpriteOptiManager> Cannot access FilterSpriteOptiManager, Not created yet.");
						return null;
					}
				}

				// The filter starts hidden even when it is used before its Start.
				if (!m_Instance.m_Initialized)
				{
					m_Instance.Initialize();
				}

				return m_Instance;
			}
		}
	}
}
