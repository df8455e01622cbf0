using System.Collections.Generic;
using Helpshift;

namespace LorriTra
{
	/// <summary>
	/// Customer support through the Helpshift SDK: opens a conversation carrying the player's
	/// data, and listens to support campaigns.
	/// </summary>
	public class HelpshiftManager
	{
		private static HelpshiftManager m_Instance = null;

		private bool m_CampaignsInitialized = false;

		public static HelpshiftManager Instance
		{
			get
			{
				if (m_Instance == null)
				{
					m_Instance = new HelpshiftManager();
				}
				return m_Instance;
			}
		}

		/// <summary>
		/// Opens a support conversation with the player's metadata, custom issue fields and tags.
		/// </summary>
		public void ContactUs()
		{
			Dictionary<string, object> metadata;
			Dictionary<string, string[]> customIssueFields;
			List<string> tags;
			PlayerHelpers.MetadataPlayer(out metadata, out customIssueFields, out tags);

			Dictionary<string, object> config = new Dictionary<string, object>();
			config.Add("customMetadata", metadata);
			config.Add("customIssueFields", customIssueFields);
			config.Add("tags", tags.ToArray());
			HelpshiftSdk.getInstance().showConversation(config);
		}

		/// <summary>
		/// Registers the campaigns delegate, once.
		/// </summary>
		public void InitCampaigns()
		{
			if (m_CampaignsInitialized)
			{
				return;
			}
			m_CampaignsInitialized = true;
			HelpshiftCampaigns.setCampaignsDelegate(new HelpshiftExample.CampaignsDelegate());
		}

		/// <summary>
		/// Ends the support session before the application quits.
		/// </summary>
		public void QuitApplication()
		{
			HelpshiftSdk.getInstance().logout();
		}
	}
}
