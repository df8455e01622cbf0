/*
 * Plain data holders for the bank's chest offers. ChestCostContainer records what one chest costs
 * and how many purchases of it remain. NormalChestInfosContainer pairs a chest's UI data with
 * optional per-purchase data. CampaignListChestInfosContainer groups those pairs under a premium
 * campaign.
 */
using LorriTra.DataModel;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace LorriTra
{
    using LorriTra.DataModelView;

    /// <summary>
    /// Price of one chest: the currency it is paid in, the amount, and the remaining and total
    /// purchase counts for that chest.
    /// </summary>
    public class ChestCostContainer
    {
        public string idChest;
        public EffectTypes currency;
        public int currencyValue;
        public int itemPurchaseRemainingNb;
        public int itemPurchaseTotalNb;
        public ChestCostContainer(string _idChest, EffectTypes _currency, int _currencyValue, int _itemPurchaseRemainingNb, int _itemPurchaseTotalNb)
        {
            this.idChest = _idChest;
            this.currency = _currency;
            this.currencyValue = _currencyValue;
            this.itemPurchaseRemainingNb = _itemPurchaseRemainingNb;
            this.itemPurchaseTotalNb = _itemPurchaseTotalNb;
        }
    }

    public class NormalChestInfosContainer
    {
        private ChestInBank m_UIInfos;
        private ChestPerPurchaseAndRank m_PerPurchaseInfos;
        /// <summary>
        /// Per-purchase data is optional and stays null when omitted, so readers of
        /// PerPurchaseInfos must handle null.
        /// </summary>
        public NormalChestInfosContainer(ChestInBank _UIInfos, ChestPerPurchaseAndRank _PerPurchaseInfos = null)
        {
            this.m_UIInfos = _UIInfos;
            this.m_PerPurchaseInfos = _PerPurchaseInfos;
        }
        public ChestInBank UIInfos { get { return m_UIInfos; } set { m_UIInfos = value; } }
        public ChestPerPurchaseAndRank PerPurchaseInfos { get { return m_PerPurchaseInfos; } set { m_PerPurchaseInfos = value; } }

    }

    public class CampaignListChestInfosContainer
    {
        /// <summary>
        /// Chests shown for the campaign, kept in the order of the list the caller passes in.
        /// </summary>
        public List<NormalChestInfosContainer> chestsThisCampaign;
        public ChestInBankPremiumCampaign campaign;
        public CampaignListChestInfosContainer(List<NormalChestInfosContainer> _chestsThisCampaign, ChestInBankPremiumCampaign _campaign)
        {
            this.campaign = _campaign;
            this.chestsThisCampaign = _chestsThisCampaign;
        }
    }
}
