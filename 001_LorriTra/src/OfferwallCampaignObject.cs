using LorriTra.DataModel;
using UnityEngine;

namespace LorriTra
{
	/// <summary>
	/// CSV-filled table of offerwall campaigns.
	/// </summary>
	public class OfferwallCampaignObject : ScriptableObject
	{
		[CSVImporter("OfferwallCampaign")]
		[SerializeField]
		private OfferwallCampaign[] m_Definitions = new OfferwallCampaign[0];
	}
}
