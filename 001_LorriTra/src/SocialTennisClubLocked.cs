/*
 * Writes the tennis club's minimum level into a text field by formatting the social configuration
 * value at fixed index 5 with m_FormatTennisClubMinimumLevel. If the configuration table has 5 or
 * fewer entries, -1 is shown instead.
 */
using UnityEngine;
using UnityEngine.UI;

namespace LorriTra
{
	public class SocialTennisClubLocked : MonoBehaviour
	{
		[Header("GameObject in view")]
		[SerializeField]
		private Text				m_TennisClubMinimumLevel = null;

		[Header("Format string")]
		[SerializeField]
		private string				m_FormatTennisClubMinimumLevel = string.Empty;

		private void				SetTennicClubMinimumLevel()
		{
			int		minimumLevel = -1;

			int		index = 5;
			if (index < GameConfiguration.socialConfigurationObject.definitions.Length)
			{
				minimumLevel = GameConfiguration.socialConfigurationObject.definitions[index].socialConfigValue;
			}

			m_TennisClubMinimumLevel.text = string.Format(m_FormatTennisClubMinimumLevel, minimumLevel);
		}

		public void				SetTennisClubLocked()
		{
			SetTennicClubMinimumLevel();
		}
	}
}
