/*
 * Shows one mental skill level in UI bindings: level number, icon, localized title and a flag for
 * whether a level is set. Each value goes both to a single binding and to an array of bindings.
 * The controller that assigned the view is told when its display completes, along with the skill
 * it shows.
 */
using UnityEngine;
using System.Collections.Generic;
using LorriTra.DataModel;
using UnityEngine.UI;
using LorriTra.UI;

namespace LorriTra
{
    public class MatchMentalSkillLevelView : ValueViewBase<MatchMentalSkillLevel>
    {
        [HeaderAttribute("Bindings")]
        [SerializeField, RestrictWithComponent(typeof(IValueView<bool>))] Transform m_DataExistBoolView;
        [SerializeField, RestrictWithComponent(typeof(IValueView<int>))] Transform m_Level;
        [SerializeField, RestrictWithComponent(typeof(IValueView<int>))] Transform[] m_Levels;
        [SerializeField] Image m_Icon;
        [SerializeField] Image[] m_Icons;
        [SerializeField] Text m_Title;
        [SerializeField] Text[] m_Titles;

        /// <summary>
        /// Set by the code that places this view; OnComplete does nothing while it is unset.
        /// </summary>
        internal MatchGameplayMentalSkillsController owner { get; set; }
        internal MatchGameplayMentalSkillsController.TriggeredSkills triggeredSkill { get; set; }

        public void OnComplete()
        {
            if (owner)
            {
                owner.OnMentalSkillComplete(this);
            }
        }

        /// <summary>
        /// Pushes 0, a null icon and an empty title when no level is set, clearing data shown for
        /// an earlier level.
        /// </summary>
        public override void DoPerformUpdate()
        {
            var level = 0;
            var icon = (Sprite)null;
            var title = string.Empty;
            // True for any non-null reference; the default comparer ranks a null below anything
            // else.
            var exist = Comparer<MatchMentalSkillLevel>.Default.Compare(value, null) != 0;
            if(exist)
            {
                level = value.level;
                icon = Sprites.GetSprite(value.iconId);
                title = I18N.GetFormat(value.titleId, false);
            }
            UIHelpers.SetViewValue(m_DataExistBoolView, exist);
            UIHelpers.SetViewValue(m_Level, level);
            UIHelpers.SetViewValue(m_Levels, level);
            UIHelpers.SetViewValue(m_Icon, icon);
            UIHelpers.SetViewValue(m_Icons, icon);
            UIHelpers.SetViewValue(m_Title, title);
            UIHelpers.SetViewValue(m_Titles, title);
        }
    }
}
