/*
 * Previews how taking a training class would change a player, showing the current value, the value
 * after the class and the difference. It needs both the training class (value) and the player
 * profile (value2). It looks up the live player and the class by id and shows only the section
 * that matches the class's trainingEffectDisplay: tennis level, training slots, energy gain rate
 * or energy loss. Tennis level and slots are computed here from the class data. The energy figures
 * come from the player's inventory, asked once as things stand and once with the class in a
 * simulation list. Updates also run on each training-update global event while enabled.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using LorriTra.DataModelView;
using LorriTra.UI;
using LorriTra.Internal;

using SkillContext = LorriTra.DataModelView.PlayerProfile.Inventory.SkillContext;

namespace LorriTra
{
	public class TrainingClassEffectPreviewView : ValueViewBase<DataModel.TrainingClass, DataModel.PlayerProfile>
	{
		//------------------------------------------------------------------------------
		[Header("Tennis Level Preview")]
		[Header("Bindings")]

		[SerializeField] private Transform m_TennisLevelTransform;
		[SerializeField]
		[RestrictWithComponent(typeof(IValueView<float>))]
		private Transform m_TennisLevelCurrentValue;
		[SerializeField]
		[RestrictWithComponent(typeof(IValueView<float>))]
		private Transform m_TennisLevelUpdatedValue;
		[SerializeField]
		[RestrictWithComponent(typeof(IValueView<float>))]
		private Transform m_TennisLevelValueDelta;
		//------------------------------------------------------------------------------

		[SerializeField] private DisplayDecimalContext m_TennisLevelDisplayDecimalContext;
		/// <summary>
		/// Picks which configured threshold decides between one and two decimals for the tennis
		/// level; None always uses one.
		/// </summary>
		private enum DisplayDecimalContext
		{
			None,
			TrainingDetails,
			TrainingRibbon
		}
		//------------------------------------------------------------------------------
        [Header("Training Slots Preview")]
        [SerializeField] private Transform m_TrainingSlotsTransform;
        [SerializeField]
        [RestrictWithComponent(typeof(IValueView<int>))]
        private Transform m_TrainingSlotsCurrentValue;
        [SerializeField]
        [RestrictWithComponent(typeof(IValueView<int>))]
        private Transform m_TrainingSlotsUpdatedValue;
        [SerializeField]
        [RestrictWithComponent(typeof(IValueView<int>))]
        private Transform m_TrainingSlotsValueDelta;
        //------------------------------------------------------------------------------
        [Header("Energy Rate Gain Preview")]
        
        [SerializeField] private EnergyRateUnit m_EnergyRateUnit;
        private enum EnergyRateUnit
        {
            EnergyPerSecond,
            EnergyPerMinute,
            EnergyPerHour
        }
        /// <summary>
        /// Indexed by the EnergyRateUnit value, so the array order must follow the enum order; a
        /// new unit without an entry here would index past the end.
        /// </summary>
        private static readonly float[] EnergyRateUnitConversions = {
            1f, 60f, 3600f
        };
        
        [SerializeField] private Transform m_EnergyGainTransform;
        [SerializeField]
        [RestrictWithComponent(typeof(IValueView<float>))]
        private Transform m_EnergyGainRateCurrentValue;
        [SerializeField]
        [RestrictWithComponent(typeof(IValueView<float>))]
        private Transform m_EnergyGainRateUpdatedValue;
        [SerializeField]
        [RestrictWithComponent(typeof(IValueView<float>))]
        private Transform m_EnergyGainRateValueDelta;
        //------------------------------------------------------------------------------
        [Header("Energy Rate Loss Preview")]
        [SerializeField] private Transform m_EnergyLossTransform;
        [SerializeField]
        [RestrictWithComponent(typeof(IValueView<float>))]
        private Transform m_EnergyLossRateCurrentValue;
        [SerializeField]
        [RestrictWithComponent(typeof(IValueView<float>))]
        private Transform m_EnergyLossRateUpdatedValue;
        [SerializeField]
        [RestrictWithComponent(typeof(IValueView<float>))]
        private Transform m_EnergyLossRateValueDelta;
        //------------------------------------------------------------------------------
        [Header("ProgressBars")] 
        [SerializeField] private Transform m_CurrentProgressBar;
        /// <summary>
        /// Both progress bars are shown only for classes whose effect display is tennis level.
        /// </summary>
        [SerializeField] private Transform m_NextProgressBar;
        //------------------------------------------------------------------------------
        protected override void OnDisable()
        {
            // Pairs with the AddListener in OnEnable, so a disabled view stops reacting to
            // training updates.
            GlobalEvents.RemoveListener<TrainingClass>(GlobalEventsIds.GEVENT_TRAINING_UPDATE, DoPerformUpdate);
            base.OnDisable();
        }
        //------------------------------------------------------------------------------
        protected override void OnEnable()
        {
            GlobalEvents.AddListener<TrainingClass>(GlobalEventsIds.GEVENT_TRAINING_UPDATE, DoPerformUpdate);
        }
        //------------------------------------------------------------------------------
        void DoPerformUpdate(TrainingClass arg0)
        {
            // Adapts the event's signature to the parameterless update; the event argument is not
            // used.
            DoPerformUpdate();
        }
        //------------------------------------------------------------------------------
        public override void DoPerformUpdate()
        {
            // Both the class and the player must be set; otherwise nothing is touched and the
            // views keep their previous contents.
            if (value && value2)
            {
                // A missing game state or an unknown player id leaves player null, and the preview
                // is skipped.
                PlayerProfile player = (Game.gameState != null) ? Game.gameState.players.GetById((PlayerProfile.Id)value2.id) : null;
                TrainingClass trainingclass = TrainingClass.GetById(value.trainingClassId);

                if (player != null && trainingclass != null )
                {
                    // Each section is switched on only for its own display type, so at most one
                    // section is visible; unbound transforms are skipped.
                    if (m_CurrentProgressBar) global::Util.SetGameObjectActive(m_CurrentProgressBar.gameObject, trainingclass.trainingEffectDisplay == DataModel.TrainingEffectDisplay.TennisLevel);
                    if (m_NextProgressBar) global::Util.SetGameObjectActive(m_NextProgressBar.gameObject, trainingclass.trainingEffectDisplay == DataModel.TrainingEffectDisplay.TennisLevel);

                    if (m_TennisLevelTransform) global::Util.SetGameObjectActive(m_TennisLevelTransform.gameObject, trainingclass.trainingEffectDisplay == DataModel.TrainingEffectDisplay.TennisLevel);
                    if (m_TrainingSlotsTransform) global::Util.SetGameObjectActive(m_TrainingSlotsTransform.gameObject, trainingclass.trainingEffectDisplay == DataModel.TrainingEffectDisplay.TrainingSlots);
                    if (m_EnergyGainTransform) global::Util.SetGameObjectActive(m_EnergyGainTransform.gameObject, trainingclass.trainingEffectDisplay == DataModel.TrainingEffectDisplay.EnergyGain);
                    if (m_EnergyLossTransform) global::Util.SetGameObjectActive(m_EnergyLossTransform.gameObject, trainingclass.trainingEffectDisplay == DataModel.TrainingEffectDisplay.EnergyLoss);

                    switch (trainingclass.trainingEffectDisplay)
                    {
                        case DataModel.TrainingEffectDisplay.TennisLevel:
                            //NEW TENNIS LEVEL SYSTEM
                            float currentTennisLevel = PlayerHelpers.GetTennisLevel();
                            List<TrainingClass> simulationList = ListPool<TrainingClass>.Get();
                            simulationList.Add(trainingclass);

                            List<DataModel.TrainingClass.SkillImpact> skillImpacts = trainingclass._source.skillImpacts;
                            float delta = 0f;
                            for (int i = 0; i < skillImpacts.Count; ++i)
                            {
                                delta += skillImpacts[i].impact;
                            }

                            // The summed skill impacts are scaled by the category's max count.
                            // Example: impacts 0.5 and 1.5 give 2; with a max count of 10 the
                            // level rises by 0.2, so 3.47 becomes 3.67.
                            float updatedTennisLevel = currentTennisLevel + delta/DorrobexConstants.TRAINING_TENNIS_LEVEL_MAX_COUNT[trainingclass.category];
                            ListPool<TrainingClass>.Release(simulationList);
                            
                            int displayDecimal = GetDisplayDecimalDependingOnContext();

                            // Math.Round uses round-half-to-even by default. With one decimal the
                            // example shows 3.5 and 3.7.
                            float currentTennisLevelTruncated = (float)Math.Round(currentTennisLevel, displayDecimal);
                            float updatedTennisLevelTruncated = (float)Math.Round(updatedTennisLevel, displayDecimal);
                            string format = "{0:F" + displayDecimal + "}";

                            UIHelpers.SetViewValue(m_TennisLevelCurrentValue, currentTennisLevelTruncated);
                            UpdateFormat(m_TennisLevelCurrentValue, format);

                            UIHelpers.SetViewValue(m_TennisLevelUpdatedValue, updatedTennisLevelTruncated);
                            UpdateFormat(m_TennisLevelUpdatedValue, format);

                            // The delta is taken from the rounded values, so the three numbers
                            // shown agree: 3.7 - 3.5 gives +0.2.
                            float deltaTennisLevel = (float)Math.Round(updatedTennisLevelTruncated - currentTennisLevelTruncated, displayDecimal);
                            UIHelpers.SetViewValue(m_TennisLevelValueDelta, deltaTennisLevel);
                            UpdateFormat(m_TennisLevelValueDelta, "+" + format);

                            break;
                    case DataModel.TrainingEffectDisplay.TrainingSlots:
                            int currentCapacity = player.inventory.trainingQueueCapacity;
                            // Example: a capacity of 3 and a class adding 1 slot show 3, 4 and +1.
                            int updatedCapacity = currentCapacity + trainingclass.trainingSlotsDelta;

                            UIHelpers.SetViewValue(m_TrainingSlotsCurrentValue, currentCapacity);
                            UIHelpers.SetViewValue(m_TrainingSlotsUpdatedValue, updatedCapacity);
                            UIHelpers.SetViewValue(m_TrainingSlotsValueDelta, trainingclass.trainingSlotsDelta);

                            break;

                        case DataModel.TrainingEffectDisplay.EnergyGain:
                            // The rate is rounded to four decimals before the unit scaling:
                            // 0.00123 becomes 0.0012 and then 4.32 at a factor of 3600, instead of
                            // 4.428.
                            float currentEnergyGain = (float)Math.Round((double) player.inventory.GetEnergyGainRate(SkillContext.Training), 4);
                            
                            List<TrainingClass> simulationListEnergygGain = ListPool<TrainingClass>.Get();
                            simulationListEnergygGain.Add(trainingclass);

                            // Passing the simulation list asks the inventory for the rate as if
                            // the class were also applied.
                            float updatedEnergyGain = (float)Math.Round((double) player.inventory.GetEnergyGainRate(SkillContext.Training, simulationListEnergygGain), 4);
                            
                            // The factor is 1, 60 or 3600 for the three units in enum order.
                            float energyConversion = EnergyRateUnitConversions[(int) m_EnergyRateUnit];
                            currentEnergyGain *= energyConversion;
                            updatedEnergyGain *= energyConversion;
                            
                            UIHelpers.SetViewValue(m_EnergyGainRateCurrentValue, currentEnergyGain);
                            UIHelpers.SetViewValue(m_EnergyGainRateUpdatedValue, updatedEnergyGain);
                            UIHelpers.SetViewValue(m_EnergyGainRateValueDelta, updatedEnergyGain - currentEnergyGain);
                            break;
                        
                        case DataModel.TrainingEffectDisplay.EnergyLoss:
                            // The loss figures get no unit conversion and are shown at the
                            // inventory's own scale.
                            float currentEnergyLoss = (float)Math.Round((double) player.inventory.GetEnergyLossDeltaNoUnlimited(SkillContext.Training), 4);
                            
                            List<TrainingClass> simulationListEnergyLoss = ListPool<TrainingClass>.Get();
                            simulationListEnergyLoss.Add(trainingclass);
                            
                            float updatedEnergyLoss = (float)Math.Round((double) player.inventory.GetEnergyLossDeltaNoUnlimited(SkillContext.Training, simulationListEnergyLoss), 4);
                        
                            UIHelpers.SetViewValue(m_EnergyLossRateCurrentValue, currentEnergyLoss);
                            UIHelpers.SetViewValue(m_EnergyLossRateUpdatedValue, updatedEnergyLoss);
                            UIHelpers.SetViewValue(m_EnergyLossRateValueDelta, updatedEnergyLoss - currentEnergyLoss);
		
                            break;
                    }
                }
            }
        }
        //------------------------------------------------------------------------------
        private int GetDisplayDecimalDependingOnContext()
        {

            // Both contexts other than None switch to two decimals only once the class level
            // reaches that context's configured minimum for its training type. Example: with a
            // minimum of 5, level 5 shows two decimals and level 4 shows one.
            if (m_TennisLevelDisplayDecimalContext == DisplayDecimalContext.None)
            {
                return 1;
            }
            
            if (m_TennisLevelDisplayDecimalContext == DisplayDecimalContext.TrainingDetails)
            {
                if (value.level >= GameConfiguration.trainingDisplayDecimalsObject.GetTrainingDisplayDecimalsDetailsMin(value.trainingTypeId))
                {
                    return 2;
                }
            }
            else if (m_TennisLevelDisplayDecimalContext == DisplayDecimalContext.TrainingRibbon)
            {
                if (value.level >= GameConfiguration.trainingDisplayDecimalsObject.GetTrainingDisplayDecimalsRibbonMin(value.trainingTypeId))
                {
                    return 2;
                }
            }
            
            return 1;
        }
        //------------------------------------------------------------------------------
        private void UpdateFormat(Transform textValueView, string format)
        {
            if (textValueView != null)
            {
                // Only views carrying a float text view take the format; other or missing
                // components are left as they are.
                TextValueView<float> floatView = textValueView.GetComponent<TextValueView<float>>();

                if (floatView != null) {
                    floatView.SetFormat(format);
                }
            }
        }
	}
}
