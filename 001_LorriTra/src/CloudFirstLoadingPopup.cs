using System.Collections.Generic;
using LorriTra.UI;
using UnityEngine;
using UnityEngine.UI;

namespace LorriTra
{
	/// <summary>
	/// First-launch popup offering to restore a save found in a cloud; it shows that save's
	/// information and the wording and sprites of the cloud platform it came from.
	/// </summary>
	public class CloudFirstLoadingPopup : MonoBehaviour
	{
		[SerializeField]
		private UILimitedListNoData m_SaveInfoContainer;
		[SerializeField]
		private Text m_TitleText;
		[SerializeField]
		private Text m_DescriptionText;
		[SerializeField]
		private List<CloudPlatformSprite> m_CloudPlatformSprites;

		/// <summary>
		/// Container to display the found save's infos
		/// </summary>
		public UILimitedListNoData SaveInfoContainer { get { return m_SaveInfoContainer; } }

		/// <summary>
		/// Sets the title, description and sprites for the platform the save was found on.
		/// </summary>
		public void UpdateFirstLoadingContextualLocalization(CloudPlatform cloudPlatform)
		{
			if (m_TitleText != null)
			{
				m_TitleText.text = DorrobexConstants.GetCloudLocalization(cloudPlatform, CloudMessage.StartAppTitle);
			}
			if (m_DescriptionText != null)
			{
				m_DescriptionText.text = DorrobexConstants.GetCloudLocalization(cloudPlatform, CloudMessage.StartAppDesc);
			}
			if (m_CloudPlatformSprites != null)
			{
				foreach (CloudPlatformSprite cloudPlatformSprite in m_CloudPlatformSprites)
				{
					cloudPlatformSprite.UpdateSprite(cloudPlatform);
				}
			}
		}
	}
}
