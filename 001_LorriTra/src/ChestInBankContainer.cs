/*
 * Lays out the chest bank: a pooled list of CampaignChestsInBank panels, one per campaign, plus a
 * separate list of normal chests. ResizeThis sets this container's height to the sum of the
 * header, campaign list and normal-list heights as they are at call time.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using LorriTra;
using LorriTra.UI;

public class ChestInBankContainer : MonoBehaviour
{
	[SerializeField] private RectTransform m_Header;
	[SerializeField] public UILimitedListNoData m_PremiumsChests;
	[SerializeField] private ChestListManager m_ListChests;

	/// <summary>
	/// Holds the campaign count passed to the last SetCampaigns call; it stays -1 until that method
	/// first runs.
	/// </summary>
	public int m_LastNumberCampaignsDisplayed = -1;

	public void ResizeThis()
	{
		float Height = 0.0f;
		Height += m_PremiumsChests.GetComponent<RectTransform>().rect.height;
		Height += m_ListChests.GetComponent<RectTransform>().rect.height;
		Height += m_Header.rect.height;

		GetComponent<RectTransform>().SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, Height);
	}

	public void SetCampaigns(List<CampaignListChestInfosContainer> listCampaignsChestsToDisplay)
	{
        m_LastNumberCampaignsDisplayed = listCampaignsChestsToDisplay.Count;
		// With no campaigns, the whole campaign list is hidden and the pooled instances keep their
		// previous state.
		if (listCampaignsChestsToDisplay.Count == 0)
		{
			if (m_PremiumsChests.gameObject.activeSelf)
				m_PremiumsChests.gameObject.SetActive(false);
			return;
		}

		if (!m_PremiumsChests.gameObject.activeSelf)
			m_PremiumsChests.gameObject.SetActive(true);

		for (int i = 0; i < listCampaignsChestsToDisplay.Count; i++)
		{
			CampaignListChestInfosContainer thisCampaign = listCampaignsChestsToDisplay[i];

			// Data index i maps directly to pooled instance i, which is activated before its
			// campaign is applied.
			if (!m_PremiumsChests.GetInstanceAtDataIndex(i).gameObject.activeSelf)
				m_PremiumsChests.GetInstanceAtDataIndex(i).gameObject.SetActive(true);
			m_PremiumsChests.GetInstanceAtDataIndex(i).GetComponent<CampaignChestsInBank>().SetThisCampaign(thisCampaign);
		}
		// Pooled instances beyond the campaign count are hidden; with 2 campaigns and a capacity
		// of 4, instances 2 and 3 are deactivated.
		for (int i = listCampaignsChestsToDisplay.Count; i < m_PremiumsChests.itemCapacity; i++)
		{
			if (m_PremiumsChests.GetInstanceAtDataIndex(i).gameObject.activeSelf)
				m_PremiumsChests.GetInstanceAtDataIndex(i).gameObject.SetActive(false);
		}
	}

    public void SetNormalChests(List<NormalChestInfosContainer> listNormalChestsToDisplay)
    {
        // Normal chests belong to no campaign, so an empty campaign ID is passed.
        m_ListChests.SetChestsToDisplay(listNormalChestsToDisplay, string.Empty);
    }

}
