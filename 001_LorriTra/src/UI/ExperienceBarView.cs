/*
 * Shows a player profile's experience progress toward the next level as an animator float and two
 * texts, redrawn on enable through PerformUpdate.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace LorriTra.UI
{
	public class ExperienceBarView : ValueViewBase<DataModel.PlayerProfile> 
	{
		[SerializeField] Animator m_ExperienceProgressBarAnimator;
		[SerializeField] string	m_ExperienceProgressBarAnimatorProperty = "Progress";
		[SerializeField] string	m_ExperienceValueFormat = "{0:F0}";
		[SerializeField] Text m_ExperienceValueText;
		[SerializeField] Text m_ExperienceRequiredForNextLevelValueText;

		public override bool IsActive()
		{
			return base.IsActive() && m_ExperienceProgressBarAnimator && !string.IsNullOrEmpty(m_ExperienceProgressBarAnimatorProperty);
		}
		
		protected override void OnEnable()
		{
			base.OnEnable ();
			
			PerformUpdate();
		}
		
		public override void DoPerformUpdate ()
		{
			float experiencePerCent           = 0;
			float currentAddedExperience      = 0;
			float requiredExperience          = 0;
			float requiredExperienceDifference = 0;
			float lCorrected                  = 0;

            if (value && value.currency)
			{
				currentAddedExperience = value.currency.experience;
                requiredExperience = Economics.GetRequiredExperienceToLevelUp(value);
				requiredExperienceDifference = Economics.GetRequiredExperienceToNextLevelUpStep(value);
				// lSum cancels the current experience, so lCorrected equals
				// requiredExperienceDifference minus requiredExperience. With a step of 500 and
				// 200 still required, lCorrected is 300 and the bar is 0.6.
				float lSum = (currentAddedExperience + requiredExperience) - requiredExperienceDifference;
				lCorrected = currentAddedExperience - lSum;
				// A requiredExperience of 0 or below gives a full bar, except -1, which the next
				// line turns into 0.
				experiencePerCent = (requiredExperience > 0) ? ((lCorrected) / requiredExperienceDifference) : 1;
				experiencePerCent = (requiredExperience == -1) ? 0 : experiencePerCent;
			}

			if (m_ExperienceProgressBarAnimator)
			{
				m_ExperienceProgressBarAnimator.SetFloat(m_ExperienceProgressBarAnimatorProperty, experiencePerCent);
			}
			
			if (m_ExperienceValueText)
			{
				m_ExperienceValueText.text = string.Format(m_ExperienceValueFormat, lCorrected);
			}

			if (m_ExperienceRequiredForNextLevelValueText)
			{
				// Shows the step size, the same value the percentage divides by.
				m_ExperienceRequiredForNextLevelValueText.text = string.Format(m_ExperienceValueFormat, requiredExperienceDifference);
			}
		}
	}
}
