using LorriTra.DataModel;
using UnityEngine;
using UnityEngine.UI;

namespace LorriTra
{
	/// <summary>
	/// One item of the bank's extra category (store products kept for good, such as the special
	/// coach or the unlimited chests): its title, icon, description and store price.
	/// </summary>
	public class BankExtraItem : MonoBehaviour
	{
		[SerializeField]
		private Text m_Title = null;
		[SerializeField]
		private Image m_ItemIcon = null;
		[SerializeField]
		private Text m_DescriptionText = null;
		[SerializeField]
		private Text m_PriceInAppText = null;

		private BankPurchasesDefinition m_LinkedItemPurchaseDefinition = null;

		public void Initialize(BankPurchasesDefinition bankItem)
		{
			m_LinkedItemPurchaseDefinition = bankItem;
			InitializeContent();
			if (m_PriceInAppText != null)
			{
				m_PriceInAppText.text = BankManager.Instance.GetPurchasePrice(BankManager.GetStoreId(bankItem));
			}
		}

		/// <summary>
		/// Fills only the content, without the price: the item is already paid.
		/// </summary>
		public void InitializeForIAPRestore(BankPurchasesDefinition bankItem)
		{
			m_LinkedItemPurchaseDefinition = bankItem;
			InitializeContent();
		}

		private void InitializeContent()
		{
			m_Title.text = I18N.GetFormat(m_LinkedItemPurchaseDefinition.titleId);
			m_ItemIcon.sprite = Sprites.GetSprite(m_LinkedItemPurchaseDefinition.spriteId);
			if (m_DescriptionText != null)
			{
				m_DescriptionText.text = I18N.Format(m_LinkedItemPurchaseDefinition.descriptionId, m_LinkedItemPurchaseDefinition.effectValue1);
			}
		}
	}
}
