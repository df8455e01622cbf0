/*
 * Shows, for a training class and a player profile, the player's current value in the skill the
 * class trains and the value after adding the class's impact. It also sets the maximum of the
 * tennis-level progress bars and forwards both inputs to nested views. DoPerformUpdate resolves
 * the class view by id and picks the skill type through TryExtractSkillTypeFrom. It reads the
 * current value through the cached player context, then adds the impact found by
 * TryExtractSkillImpactFor. Any missing input leaves the floats at 0 and the name empty.
 */
using UnityEngine;
using LorriTra.DataModelView;
using LorriTra.DataModel;
using LorriTra.UI;
using LorriTra.Tennis;
using UnityEngine.UI;

namespace LorriTra
{
    public class TrainingClassSkillImpactView : LorriTra.UI.ValueViewBase<LorriTra.DataModel.TrainingClass, LorriTra.DataModel.PlayerProfile>
    {
        [Header("Bindings")]
        [SerializeField]
        [RestrictWithComponent(typeof(LorriTra.UI.IValueView<float>))]
        private Transform[] m_CurrentSkillValueFloatViews = new Transform[0];
        [SerializeField]
        [RestrictWithComponent(typeof(LorriTra.UI.IValueView<float>))]
        private Transform[] m_NextSkillValueFloatViews = new Transform[0];
        [SerializeField]
        private Text[] m_SkillNameViews = new Text[0];
        [SerializeField]
        [RestrictWithComponent(typeof(LorriTra.UI.IValueView<LorriTra.DataModel.TrainingClass>))]
        private Transform[] m_TrainingClassViews = new Transform[0];
        [SerializeField]
        [RestrictWithComponent(typeof(LorriTra.UI.IValueView<LorriTra.DataModel.PlayerProfile>))]
        private Transform[] m_PlayerProfileViews = new Transform[0];
        /// <summary>
        /// Entries may be left null; they are skipped when the maximum is set.
        /// </summary>
        [SerializeField]
        private ProgressBarRange[] m_ProgresBarsTennisLevel = new ProgressBarRange[2];

        public override void DoPerformUpdate()
        {
            float nextSkillValue = 0f;
            float currentSkillValue = 0f;
            string skillName = string.Empty;
            DataModel.TrainingClass nextTraining = null;
            SkillType skillType = SkillType.Endurance;

            // The class view is looked up by the bound class's id. When it is missing, the name
            // stays empty, both values stay 0, the bars are not touched and the nested views are
            // not updated.
            DataModelView.TrainingClass dataModelView = value != null ? DataModelView.TrainingClass.GetById(value.trainingClassId) : null;
            if (dataModelView != null && dataModelView._source != null)
            {
                var skillImpacts = dataModelView._source.skillImpacts;
                float skillImpact = 0f;
                // Every impact entry is summed here; the next value below uses only the impact
                // entry for the skill type shown.
                for (int i = 0; i < skillImpacts.Count; i++)
                {
                    skillImpact += skillImpacts[i].impact;
                }

                // The shown name is the I18N text keyed by the training type id itself.
                skillName = I18N.GetFormat(dataModelView.trainingTypeId, false);

                // The values are computed only when four conditions hold: the class is set, the
                // profile is set, the class has at least one impact entry, and a game state
                // exists. Otherwise current and next stay 0.
                if (value && value2 && TryExtractSkillTypeFrom(value, out skillType, out nextTraining) && Game.gameState != null)
                {
                    var playerCtx = PerformanceOptimizer.Instance.PlayerContextCached;
                    if (playerCtx != null)
                    {
                        // Without a cached player context the current value stays 0, but the next
                        // value still gets the impact added.
                        currentSkillValue = playerCtx.GetSkillValue(value2.skills[skillType], skillType, null, null);
                    }

                    // Replaces the summed impact. The skill type came from the first impact entry,
                    // so this lookup finds that same entry. Example: current 40 and a first-entry
                    // impact of 5 give next 45.
                    TryExtractSkillImpactFor(value, skillType, out skillImpact);
                    nextSkillValue = currentSkillValue + skillImpact;
                }
            }
            if (dataModelView != null && value2 != null)
            {
                // The bar maximum is the type's max skill plus the profile's stored value for the
                // skill type. The skill type stays Endurance when no impact entry was found.
                // Example: max 50 and stored 12 set each bar to 62.
                float maxSkill = PlayerHelpers.GetMaxSkillFor(dataModelView.trainingTypeId) + value2.skills[skillType];
                foreach (ProgressBarRange bar in m_ProgresBarsTennisLevel)
                {
                    if (bar != null)
                    {
                        bar.SetMax(maxSkill);
                    }
                }
            }

            UIHelpers.SetViewValue(m_CurrentSkillValueFloatViews, currentSkillValue);
            UIHelpers.SetViewValue(m_NextSkillValueFloatViews, nextSkillValue);
            // Every Text slot must be assigned, since each one is written without a null check.
            for (int i = 0; i < m_SkillNameViews.Length; i++)
            {
                m_SkillNameViews[i].text = skillName;
            }
            // The profile view comes from the game state by the bound profile's id. Nested views
            // are updated only when both it and the class view exist; otherwise they keep their
            // previous values.
            DataModelView.PlayerProfile dataModelPlayerProfile = Game.gameState != null && value2 != null ? Game.gameState.players.GetById(value2.id) : null;
            if (dataModelPlayerProfile != null && dataModelView != null)
            {
                UIHelpers.SetViewValue(m_PlayerProfileViews, dataModelPlayerProfile);
                UIHelpers.SetViewValue(m_TrainingClassViews, dataModelView != null ? dataModelView._source : null);
            }
        }

        /// <summary>
        /// On success, returns true with the impact of the first entry whose skill type matches.
        /// Returns false with 0 in three cases: the class is unset, it has no impact list, or no
        /// entry matches.
        /// </summary>
        private bool TryExtractSkillImpactFor(DataModel.TrainingClass nextTraining, SkillType skillType, out float skillImpact)
        {
            if (!nextTraining || nextTraining.skillImpacts == null)
            {
                skillImpact = 0f;
                return false;
            }
            for (int i = 0; i < nextTraining.skillImpacts.Count; i++)
            {
                if (nextTraining.skillImpacts[i].skillType == skillType)
                {
                    skillImpact = nextTraining.skillImpacts[i].impact;
                    return true;
                }
            }
            skillImpact = 0f;
            return false;
        }

        /// <summary>
        /// Takes the skill type from the first impact entry and looks up the class of the same
        /// training type one level higher. It still returns true when no higher level exists, with
        /// nextTraining set to null. Returns false with Endurance and null when the class is unset
        /// or has no impacts.
        /// </summary>
        private bool TryExtractSkillTypeFrom(DataModel.TrainingClass value, out SkillType skillType, out DataModel.TrainingClass nextTraining)
        {
            if (!value || value.skillImpacts == null || value.skillImpacts.Count == 0)
            {
                skillType = SkillType.Endurance;
                nextTraining = null;
                return false;
            }

            skillType = value.skillImpacts[0].skillType;
            DataModelView.TrainingClass nextTrainingView = DataModelView.TrainingClass.GetByTypeAndLevel(value.trainingTypeId, value.level + 1);
            nextTraining = nextTrainingView != null ? nextTrainingView._source : null;
            return true;
        }

        private static bool TryExtractSkillType(DataModel.TrainingClass trainingClassValue, DataModel.TrainingInstance trainingInstanceValue, out SkillType skillType)
        {
            skillType = SkillType.Endurance;
            bool found = false;
            if (trainingClassValue && trainingClassValue.skillImpacts != null && trainingClassValue.skillImpacts.Count > 0)
            {
                skillType = trainingClassValue.skillImpacts[0].skillType;
                found = true;
            }
            else if (trainingInstanceValue)
            {
                DataModelView.TrainingClass trainingClassData = DataModelView.TrainingClass.GetById(trainingInstanceValue.trainingClassId);
                if (trainingClassData != null && trainingClassData._source.skillImpacts != null && trainingClassData._source.skillImpacts.Count > 0)
                {
                    skillType = trainingClassData._source.skillImpacts[0].skillType;
                    found = true;
                }
            }
            return found;
        }
    }
}
