using LorriTra.DataModel;
using LorriTra.UI;
using UnityEngine;
using UnityEngine.UI;

namespace LorriTra
{
	/// <summary>
	/// The soft currency a match earned: the total, and the sponsor bonus once a sponsor video
	/// added one.
	/// </summary>
	public class MatchPlayerEarningView : ValueViewBase<PlayerProfile.PlayerEarning>
	{
		[SerializeField]
		private Text m_TotalRewardText = null;
		[SerializeField]
		private Text m_SponsorBonusText = null;
		[SerializeField]
		private Text m_SponsorPercentText = null;

		public override void DoPerformUpdate()
		{
			if (m_TotalRewardText != null)
			{
				m_TotalRewardText.text = GetTotalReward().ToString();
			}
		}

		/// <summary>
		/// The rewards before costs: the positive soft currency entries.
		/// </summary>
		public int GetTotalBaseReward()
		{
			int total = 0;
			if (value != null && value.softCurrency != null)
			{
				foreach (PlayerProfile.PlayerEarning.PlayerEarningDetail.PlayerEarningDetailEntry entry in value.softCurrency.currency)
				{
					if (entry.value > 0)
					{
						total += entry.value;
					}
				}
			}
			return total;
		}

		/// <summary>
		/// The soft currency earned, costs taken off.
		/// </summary>
		public int GetTotalReward()
		{
			return value != null ? value.GetSoftCurrency() : 0;
		}

		public void SetSponsorSpecialDeal(int totalReward, int sponsorBonus, int sponsorPercent)
		{
			if (m_TotalRewardText != null)
			{
				m_TotalRewardText.text = totalReward.ToString();
			}
			if (m_SponsorBonusText != null)
			{
				m_SponsorBonusText.text = "+" + sponsorBonus;
			}
			if (m_SponsorPercentText != null)
			{
				m_SponsorPercentText.text = sponsorPercent + "%";
			}
		}
	}
}
