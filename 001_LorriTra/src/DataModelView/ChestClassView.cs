/*
 * Shows a chest class in the UI. It picks the class's icon, or a default sprite when no class is
 * set, and pushes that sprite and a has-data flag to the bound views each time the base class asks
 * for an update.
 */
using UnityEngine;
using UnityEngine.UI;
using LorriTra.UI;
using LorriTra.DataModel;
using System.Collections.Generic;
using System.Collections;

namespace LorriTra.DataModelView
{
    public class ChestClassView : ValueViewBase<ChestClass>
    {
        [Header("Parameters")]
        [SerializeField]
        private Sprite m_DefaultChestIcon;

        [Header("Bindings")]
        [SerializeField]
        [RestrictWithComponent(typeof(IValueView<bool>))]
        private Transform m_DataExistBoolView;
        [SerializeField]
        private Image m_Icon;
        [SerializeField]
        private Image[] m_Icons;

        public override void DoPerformUpdate()
        {
            Sprite icon = m_DefaultChestIcon;

            // The comparison is zero only when value is null, so any assigned class counts as
            // valid.
            bool isValid = Comparer<ChestClass>.Default.Compare(value, null) != 0;
            if (isValid)
            {
                icon = value.icon;
            }

            UIHelpers.SetViewValue(m_DataExistBoolView, isValid);
            UIHelpers.SetViewValue(m_Icon, icon);
            UIHelpers.SetViewValue(m_Icons, icon);
        }
    }
}
