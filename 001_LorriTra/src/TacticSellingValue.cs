using LorriTra.DataModel;
using UnityEngine;
using UnityEngine.UI;

namespace LorriTra
{
	/// <summary>
	/// Shows what selling a duplicate of a tactic gives at the player's rank: the amount and the
	/// icon of its currency.
	/// </summary>
	public class TacticSellingValue : MonoBehaviour
	{
		[SerializeField]
		private Text m_ValueText = null;
		[SerializeField]
		private GameObject m_SoftCurrencyIcon = null;
		[SerializeField]
		private GameObject m_HardCurrencyIcon = null;

		public void SetTacticSellingValue(string tacticClassId, int rank)
		{
			if (GameConfiguration.DuplicateTacticSellingObject == null)
			{
				return;
			}

			MoneyForSellingTactics reward = GameConfiguration.DuplicateTacticSellingObject.GetSellingTacticsReward(tacticClassId, rank);
			if (m_ValueText != null)
			{
				m_ValueText.text = reward.value.ToString();
			}
			bool hardCurrency = reward.typeMoney == EffectTypes.HC;
			if (m_HardCurrencyIcon != null)
			{
				m_HardCurrencyIcon.SetActive(hardCurrency);
			}
			if (m_SoftCurrencyIcon != null)
			{
				m_SoftCurrencyIcon.SetActive(!hardCurrency);
			}
		}
	}
}
