/*
 * Binds a TournamentCategory to its UI: title text, icon, cash prize and a bool view that tells
 * whether a category is present. All values start as empty defaults, are filled from the category
 * when one exists, and are then pushed to both the single and the array bindings of each kind.
 */
using System.Collections.Generic;
using LorriTra.UI;
using LorriTra.DataModel;

using UnityEngine;
using UnityEngine.UI;

namespace LorriTra
{
    public class TournamentCategoryView : ValueViewBase<TournamentCategory>
    {
        [SerializeField]
        bool m_ShouldTextBeOverridenByEvent;

        [Header("Bindings")]
        [SerializeField, RestrictWithComponent(typeof(IValueView<bool>))]
        Transform m_DataExistBoolView;

        [SerializeField]
        Text m_Title;
        [SerializeField]
        Text[] m_Titles;
        [SerializeField]
        Image m_Icon;
        [SerializeField]
        Image[] m_Icons;
        [SerializeField, RestrictWithComponent(typeof(IValueView<int>))]
        Transform m_CashPrize;
        [SerializeField, RestrictWithComponent(typeof(IValueView<int>))]
        Transform[] m_CashPrizes;

        /// <summary>
        /// The prize is the first hard-currency entry, so [50, 10] gives 50; a null or empty list
        /// gives 0.
        /// </summary>
        int GetCashPrize(List<int> hardCurrencyReward)
        {
            return (hardCurrencyReward != null && hardCurrencyReward.Count > 0) ? hardCurrencyReward[0] : 0;
        }

        public override void DoPerformUpdate()
        {
            string title = string.Empty;
            Sprite icon = null;
            int cashPrize = 0;

            // The default comparer gives 0 when value is null and a nonzero result when it is not,
            // so this is a null test.
            bool dataExists = System.Collections.Generic.Comparer<TournamentCategory>.Default.Compare(value, null) != 0;

            if (dataExists)
            {
                title = I18N.GetFormat(value.nameId);
                if (Sprites.HasSprite(value.iconId))
                {
                    icon = Sprites.GetSprite(value.iconId);

                }
                cashPrize = GetCashPrize(value.hardCurrencyReward);
            }

            // With the override flag set, a category that belongs to an in-game event keeps
            // whatever title its views already show; the other bindings below are updated in every
            // case.
            if(!m_ShouldTextBeOverridenByEvent || value == null || !InGameEventsManager.Instance.IsThisTournamentFromEvent(value.tournamentCategoryId))
            {
                UIHelpers.SetViewValue(m_Title, title);
                UIHelpers.SetViewValue(m_Titles, title);
}

            UIHelpers.SetViewValue(m_DataExistBoolView, dataExists);
            UIHelpers.SetViewValue(m_Icon, icon);
            UIHelpers.SetViewValue(m_Icons, icon);
            UIHelpers.SetViewValue(m_CashPrize, cashPrize);
            UIHelpers.SetViewValue(m_CashPrizes, cashPrize);
        }
    }
}
