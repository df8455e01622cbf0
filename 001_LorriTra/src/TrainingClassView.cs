/*
 * Pushes every field of a training class into optional single and array bindings, then drives an
 * age-limit badge. DoPerformUpdate first gathers the values, keeping defaults when no class is
 * set, and writes each value to its single view and its view array. It then asks the training
 * limits configuration for the current limit delta of the class's type. A positive delta triggers
 * the bonus animation and text, a negative one the malus, and zero hides the badge. In the
 * max-malus-only mode the malus shows only when the class is at the type's current limit and the
 * first player is on the max.
 */
using LorriTra.DataModel;
using UnityEngine;
using UnityEngine.UI;
using LorriTra.DataModelView;

namespace LorriTra
{
    public class TrainingClassView : LorriTra.UI.ValueViewBase<LorriTra.DataModel.TrainingClass>
    {
        [Header("Bindings")]
        [SerializeField]
        [RestrictWithComponent(typeof(LorriTra.UI.IValueView<bool>))]
        private Transform m_DataExistBoolView;
        [SerializeField]
        private Text m_TrainingClassId;
        [SerializeField]
        private Text[] m_TrainingClassIds;
        [SerializeField]
        private Text m_TrainingTypeId;
        [SerializeField]
        private Text[] m_TrainingTypeIds;
        [SerializeField]
        private Text m_TrainingName;
        [SerializeField]
        private Text[] m_TrainingNames;
        [SerializeField]
        [RestrictWithComponent(typeof(LorriTra.UI.IValueView<int>))]
        private Transform m_Level;
        [SerializeField]
        [RestrictWithComponent(typeof(LorriTra.UI.IValueView<int>))]
        private Transform[] m_Levels;
        [SerializeField]
        private Image m_TrainingIcon;
        [SerializeField]
        private Image[] m_TrainingIcons;
        [SerializeField]
        [RestrictWithComponent(typeof(LorriTra.UI.IValueView<int>))]
        private Transform m_SoftCurrencyCost;
        [SerializeField]
        [RestrictWithComponent(typeof(LorriTra.UI.IValueView<int>))]
        private Transform[] m_SoftCurrencyCosts;
        [SerializeField]
        [RestrictWithComponent(typeof(LorriTra.UI.IValueView<System.TimeSpan>))]
        private Transform m_TrainingTime;
        [SerializeField]
        [RestrictWithComponent(typeof(LorriTra.UI.IValueView<System.TimeSpan>))]
        private Transform[] m_TrainingTimes;
        [SerializeField]
        [RestrictWithComponent(typeof(LorriTra.UI.IValueView<float>))]
        private Transform m_EnergyCost;
        [SerializeField]
        [RestrictWithComponent(typeof(LorriTra.UI.IValueView<float>))]
        private Transform[] m_EnergyCosts;
        [SerializeField]
        [RestrictWithComponent(typeof(LorriTra.UI.IValueView<int>))]
        private Transform m_ExperienceEarningOnStart;
        [SerializeField]
        [RestrictWithComponent(typeof(LorriTra.UI.IValueView<int>))]
        private Transform[] m_ExperienceEarningOnStarts;
        [SerializeField]
        [RestrictWithComponent(typeof(LorriTra.UI.IValueView<LorriTra.DataModel.TrainingCategory>))]
        private Transform m_Category;
        [SerializeField]
        [RestrictWithComponent(typeof(LorriTra.UI.IValueView<LorriTra.DataModel.TrainingCategory>))]
        private Transform[] m_Categorys;

        [SerializeField]
        private Animator m_AgeLimitAnimator;
        [SerializeField]
        private Text m_AgeLimitText;
        /// <summary>
        /// When set, the sign of the delta no longer picks the badge. The malus shows only at the
        /// type's limit level for a player on the max, and the badge is hidden in every other case.
        /// </summary>
        [SerializeField]
        private bool m_AgeLimitDisplayOnlyMaxMalus;

        [Header("Parameters")]
        [SerializeField]
        private string m_TrainingNamePrefix = "ID_TRAINING_";

        public override void DoPerformUpdate()
        {
            string trainingClassIdValue = string.Empty;
            string trainingTypeIdValue = string.Empty;
            string trainingNameValue = string.Empty;
            int levelValue = 0;
            Sprite trainingIconValue = null;
            int SoftCurrencyCostValue = 0;
            int trainingTimeValue = 0;
            float energyCostValue = 0f;
            int experienceEarningOnStartValue = 0;
            DataModel.TrainingCategory categoryValue = DataModel.TrainingCategory.Physical;
            // A null class gives false, and every binding below then receives the defaults set
            // above.
            bool dataExistValue = System.Collections.Generic.Comparer<DataModel.TrainingClass>.Default.Compare(value, null) != 0;
            if (dataExistValue)
            {
                trainingClassIdValue = value.trainingClassId;
                trainingTypeIdValue = value.trainingTypeId;
                // The localized name is built only when at least one name binding exists.
                if (m_TrainingName != null || (m_TrainingNames != null && m_TrainingNames.Length > 0))
                {
                    // An empty or null type id gives an empty name instead of a lookup with the
                    // bare prefix.
                    trainingNameValue = string.IsNullOrEmpty(value.trainingTypeId) ? string.Empty : I18N.GetFormat(m_TrainingNamePrefix + value.trainingTypeId.ToUpper(), false);
                }
                levelValue = value.level;
                // An empty icon id skips the sprite lookup and leaves the icon null.
                if (value.trainingIconId != string.Empty)
                {
                    trainingIconValue = Sprites.GetSprite(value.trainingIconId);
                }
                SoftCurrencyCostValue = value.softCurrencyCost;
                trainingTimeValue = value.trainingTime;
                energyCostValue = value.energyCost;
                experienceEarningOnStartValue = value.experienceEarningOnStart;
                categoryValue = value.category;
            }


            UIHelpers.SetViewValue(m_DataExistBoolView, dataExistValue);
            UIHelpers.SetViewValue(m_TrainingClassId, trainingClassIdValue);
            UIHelpers.SetViewValue(m_TrainingClassIds, trainingClassIdValue);
            UIHelpers.SetViewValue(m_TrainingTypeId, trainingTypeIdValue);
            UIHelpers.SetViewValue(m_TrainingTypeIds, trainingTypeIdValue);
            UIHelpers.SetViewValue(m_TrainingName, trainingNameValue);
            UIHelpers.SetViewValue(m_TrainingNames, trainingNameValue);
            UIHelpers.SetViewValue(m_Level, levelValue);
            UIHelpers.SetViewValue(m_Levels, levelValue);
            UIHelpers.SetViewValue(m_TrainingIcon, trainingIconValue);
            UIHelpers.SetViewValue(m_TrainingIcons, trainingIconValue);
            UIHelpers.SetViewValue(m_SoftCurrencyCost, SoftCurrencyCostValue);
            UIHelpers.SetViewValue(m_SoftCurrencyCosts, SoftCurrencyCostValue);
            // trainingTime is taken as seconds; for example, 5400 becomes a TimeSpan of 1 hour 30
            // minutes.
            var trainingTimeViewValue = System.TimeSpan.FromSeconds(trainingTimeValue);
            UIHelpers.SetViewValue(m_TrainingTime, trainingTimeViewValue);
            UIHelpers.SetViewValue(m_TrainingTimes, trainingTimeViewValue);
            UIHelpers.SetViewValue(m_EnergyCost, energyCostValue);
            UIHelpers.SetViewValue(m_EnergyCosts, energyCostValue);
            UIHelpers.SetViewValue(m_ExperienceEarningOnStart, experienceEarningOnStartValue);
            UIHelpers.SetViewValue(m_ExperienceEarningOnStarts, experienceEarningOnStartValue);
            UIHelpers.SetViewValue(m_Category, categoryValue);
            UIHelpers.SetViewValue(m_Categorys, categoryValue);

            // With no class set the delta stays 0, so the age badge is hidden.
            int trainingAgeLimitDelta = dataExistValue ? GameConfiguration.trainingLimitsObject.GetCurrentTrainingLimitDeltaByType(value.trainingTypeId) : 0;

            if (m_AgeLimitAnimator != null)
            {
                // All three triggers are cleared first, so a trigger left unconsumed from an
                // earlier update cannot fire after the one set below.
                m_AgeLimitAnimator.ResetTrigger("AgeHidden");
                m_AgeLimitAnimator.ResetTrigger("AgeBonus");
                m_AgeLimitAnimator.ResetTrigger("AgeMalus");
                // The max-malus mode needs a bound class, since it reads the class's level and
                // type. Without a class it falls through to the sign check, where the delta of 0
                // hides the badge.
                if (m_AgeLimitDisplayOnlyMaxMalus && dataExistValue)
                {
                    bool isPlayerOnMax = false;
                    if (Game.gameState != null && Game.gameState.players != null)
                    {
                        DataModelView.PlayerProfile playerProfile = Game.gameState.players.firstPlayer;
                        // Of the helper's outputs, only isPlayerOnMax is read below. It stays
                        // false when there is no game state, no player list or no first player.
                        if(playerProfile != null)
                        LorriTra._Training.TrainingHelper.CalculateTrainingClassAndInstance(playerProfile, value.trainingTypeId, out DataModelView.TrainingClass nextTrainingClass, out DataModelView.TrainingInstance trainingInstance, out DataModelView.CanStartTrainingResult canStartTrainingResult, out isPlayerOnMax);
                    }
                    int maxTrainingTypeLevel = GameConfiguration.trainingLimitsObject.GetCurrentTrainingLimitByType(value.trainingTypeId);
                    // Example: with a type limit of 5, a level-5 class, a delta of -2 and the
                    // player on max, the malus shows. A level-4 class, a delta of 0 or a player
                    // not on max hides the badge.
                    if (value.level == maxTrainingTypeLevel && trainingAgeLimitDelta < 0 && isPlayerOnMax)
                        m_AgeLimitAnimator.SetTrigger("AgeMalus");
                    else
                        m_AgeLimitAnimator.SetTrigger("AgeHidden");
                }
                else
                {
                    if (trainingAgeLimitDelta == 0)
                    {
                        m_AgeLimitAnimator.SetTrigger("AgeHidden");
                    }
                    else if (trainingAgeLimitDelta > 0)
                    {
                        m_AgeLimitAnimator.SetTrigger("AgeBonus");
                    }
                    else
                    {
                        m_AgeLimitAnimator.SetTrigger("AgeMalus");
                    }
                }
            }
            // The text is left unchanged when the delta is 0, so it keeps its previous content.
            if (m_AgeLimitText != null)
            {
                if (trainingAgeLimitDelta > 0)
                {
                    // The format "+0;-#" always shows a sign: 3 gives "+3" and -2 gives "-2".
                    m_AgeLimitText.text = I18N.Format("ID_TRAINING_AGE_BONUS", trainingAgeLimitDelta.ToString("+0;-#"));
                }
                else if (trainingAgeLimitDelta < 0)
                {
                    m_AgeLimitText.text = I18N.Format("ID_TRAINING_AGE_MALUS", trainingAgeLimitDelta.ToString("+0;-#"));
                }
            }
        }
    }
}
