using LorriTra.DataModel;
using UnityEngine;
using UnityEngine.UI;

namespace LorriTra
{
	/// <summary>
	/// One pair of the NPC retirement screen: the player who retires and the newcomer who takes
	/// the place, each with name, age and flag.
	/// </summary>
	public class RetiringAndNewcommerNPC : MonoBehaviour
	{
		[Header("Retiring")]
		[SerializeField]
		private Text m_RetiringName = null;
		[SerializeField]
		private Text m_RetiringAge = null;
		[SerializeField]
		private Image m_RetiringFlag = null;

		[Header("Newcomer")]
		[SerializeField]
		private Text m_NewcomerName = null;
		[SerializeField]
		private Text m_NewcomerAge = null;
		[SerializeField]
		private Image m_NewcomerFlag = null;

		public void SetNPCs(PlayerProfile retiringPlayer, PlayerProfile newcomer)
		{
			SetNPC(retiringPlayer, m_RetiringName, m_RetiringAge, m_RetiringFlag);
			SetNPC(newcomer, m_NewcomerName, m_NewcomerAge, m_NewcomerFlag);
		}

		private void SetNPC(PlayerProfile player, Text nameText, Text ageText, Image flag)
		{
			if (player == null)
			{
				return;
			}
			if (nameText != null)
			{
				nameText.text = PlayerHelpers.GetFullName(player.personal, true);
			}
			if (ageText != null)
			{
				ageText.text = player.personal.age.ToString();
			}
			if (flag != null)
			{
				flag.sprite = Sprites.GetSprite(player.personal.countryCode);
			}
		}
	}
}
