namespace LorriTra
{
	using UnityEngine;

	/// <summary>
	/// Black screen manager.
	/// </summary>
	public class BlackScreenManager : ParentBlackScreenManager
	{	
		/// <summary>
		/// The m_ instance.
		/// </summary>
		private static BlackScreenManager m_Instance = null;
		
		/// <summary>
		/// Gets the instance.
		/// </summary>
		/// <value>The instance.</value>
		public static BlackScreenManager Instance
		{
			get
			{
				// The instance is looked up lazily from the scene and cached for later calls.
				if (m_Instance == null)
				{
					m_Instance = Object.FindObjectOfType(typeof(BlackScreenManager)) as BlackScreenManager;
					if (m_Instance == null)
					{
						Debug.LogWarning("BlackScreenManager> Cannot access BlackScreenManager, Not created yet.");
						// Callers must handle null here, because no manager exists in the scene
						// yet.
						return null;
					}
				}
				
				// Initialize runs at most once per instance, on the first access after
				// m_Initialized becomes true.
				if (m_Instance != null && !m_Instance.m_Initialized)
				{
					m_Instance.Initialize();
				}

				return m_Instance;
			}
		}
	}
}
