using System.Collections.Generic;
using LorriTra.DataModel;
using UnityEngine;

namespace LorriTra
{
	/// <summary>
	/// CSV-filled table of achievement definitions, with a lookup by achievement id. The lookup is
	/// built on first use; clearing m_CacheInitialized makes the next lookup rebuild it.
	/// </summary>
	public class TopSeedAchievementObject : ScriptableObject
	{
		[CSVImporter("TopSeedAchievements")]
		[SerializeField]
		private TopSeedAchievement[] m_Definitions = new TopSeedAchievement[0];

		public bool m_CacheInitialized;

		private Dictionary<string, TopSeedAchievement> m_DefinitionsById = new Dictionary<string, TopSeedAchievement>();

		#region Properties
		public TopSeedAchievement[] definitions
		{
			get { return m_Definitions; }
		}
		#endregion

		/// <summary>
		/// The definition with this id, or null. With duplicate ids the first row is kept.
		/// </summary>
		public TopSeedAchievement GetAchievementDefinition(string achievementId)
		{
			if (m_CacheInitialized == false)
			{
				m_DefinitionsById.Clear();
				foreach (TopSeedAchievement definition in m_Definitions)
				{
					if (!m_DefinitionsById.ContainsKey(definition.achievementId))
					{
						m_DefinitionsById.Add(definition.achievementId, definition);
					}
				}
				m_CacheInitialized = true;
			}

			TopSeedAchievement result;
			m_DefinitionsById.TryGetValue(achievementId, out result);
			return result;
		}
	}
}
