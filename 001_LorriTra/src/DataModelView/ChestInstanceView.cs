using UnityEngine;
using UnityEngine.UI;
using LorriTra.UI;

namespace LorriTra.DataModelView
{
    /// <summary>
    /// Shows a chest with its icon: the chest's own override icon when it has one, else its
    /// class's icon.
    /// </summary>
    public class ChestInstanceView : ValueViewBase<ChestInstance>
    {
        [SerializeField]
        private Image m_ChestIcon = null;

        public override void DoPerformUpdate()
        {
            if (value == null || value.chestClass == null || value.chestClass._source == null)
            {
                return;
            }

            string iconId = string.IsNullOrEmpty(value.m_OverrideIconId) ? value.chestClass._source.iconId : value.m_OverrideIconId;
            m_ChestIcon.sprite = Sprites.GetSprite(iconId);
        }
    }
}
