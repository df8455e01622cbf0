/*
 * Fills one campaign's panel in the chest bank. SetThisCampaign keeps only the chests the bank
 * manager reports as BUYABLE for that campaign ID. It hides the panel when none remain. Otherwise
 * it shows a time progress bar for timed campaigns and hands the filtered list to the chest list.
 * OnChronoTicked rewrites the remaining-time text from the bar's end date, and OnCooldownEnded
 * pushes a global bank-chest-dismissed event.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using LorriTra.UI;

namespace LorriTra
{
	public class CampaignChestsInBank : MonoBehaviour
	{

        [SerializeField] private Text m_ChronoText;
        [SerializeField] private TimeLimitProgressBar m_TimeProgressBar;
        [SerializeField] private ChestListManager m_ListChests;
        [SerializeField] private string m_TriggerHideProgressBar = "HideProgressBar";
        [SerializeField] private string m_TriggerShowProgressBar = "ShowProgressBar";

        public void SetThisCampaign(CampaignListChestInfosContainer thisCampaign)
        {
            List<NormalChestInfosContainer> listChestDipslayableInThisCampaign = new List<NormalChestInfosContainer>();
            foreach (NormalChestInfosContainer chestContainer in thisCampaign.chestsThisCampaign)
            {
                // The display state depends on the campaign ID as well as the chest, so the same
                // chest can be buyable in one campaign and not another.
                if (ChestInBankManager.Instance.GetChestDisplayState(chestContainer, thisCampaign.campaign.campaignID) == ChestStateInBank.BUYABLE)
                {
                    listChestDipslayableInThisCampaign.Add(chestContainer);
                }
            }

            if (listChestDipslayableInThisCampaign.Count == 0)
            {
                Debug.LogError("Problem : " + thisCampaign.campaign.campaignID + " no chests !");
                // An empty campaign is logged as an error and deactivated, and the chest list is
                // left untouched.
                if (gameObject.activeSelf)
                    gameObject.SetActive(false);
                return;
            }

			// A timeDuration of zero or less means the campaign has no time limit, so the animator
			// hides the bar instead of setting its range.
			if (thisCampaign.campaign.timeDuration > 0)
			{
                DateTime campaignEndDate = ChestInBankManager.Instance.GetNextTimeHideThisCampaign(thisCampaign.campaign);
                DateTime campaignStartDate = ChestInBankManager.Instance.GetTimeBeganThisCampaign(thisCampaign.campaign);
				// The bar's range runs from when the campaign began to when it is next hidden, and
				// OnChronoTicked reads its end date.
				m_TimeProgressBar.value = new TimeLimit(campaignStartDate, campaignEndDate);
				GetComponent<LateUpdateAnimatorTrigger>().SetTrigger(m_TriggerShowProgressBar);

			}
			else
			{
				GetComponent<LateUpdateAnimatorTrigger>().SetTrigger(m_TriggerHideProgressBar);
			}


            m_ListChests.SetChestsToDisplay(listChestDipslayableInThisCampaign, thisCampaign.campaign.campaignID);
        }
       

		public void OnChronoTicked()
		{
			// The clock matches the bar's UseLocalTime setting, so both dates use the same time
			// base; with an end of 12:00 and a current time of 11:30, the text shows 30 minutes
			// left.
			DateTime currentTime = m_TimeProgressBar.UseLocalTime ? DateTime.Now : DateTime.UtcNow;
			m_ChronoText.text = I18N.Format(
				"ID_CHEST_IN_BANK_REMAINING_TIME",
			            UIUX.TimeSpanToSmartString(m_TimeProgressBar.value.endDate.Subtract(currentTime), DataModel.UIConfiguration.TimeDisplayConfiguration.Context.TimeLeft)
			);
		}

		public void OnCooldownEnded()
		{

			GlobalEvents.PushEvent(GlobalEventsIds.GEVENT_BANK_CHEST_DISMISSED, true);
		}
	}
}
