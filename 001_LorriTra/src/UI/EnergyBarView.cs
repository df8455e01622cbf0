/*
 * Shows a player profile's energy as an animated bar, with optional text, a preview fill, step
 * separators, a per-step material and an icon that tracks the fill. DoPerformUpdate runs on
 * enable. While a profile with gameplay data is bound, it reschedules itself after each energy
 * recovery tic delay, so the bar follows recovery. A language-change listener added in Start and
 * removed in OnDestroy refreshes localised child texts.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace LorriTra.UI
{
	public class EnergyBarView : ValueViewBase<DataModel.PlayerProfile> 
	{
        [SerializeField] private bool activateMaxFormat;

        [UnityEngine.SerializeField] string	m_MaxFormat = "ID_MAX_ENERGY_BAR";
        [SerializeField] private Animator m_EnergyProgressBarAnimator;
		[SerializeField] private Text m_EnergyValueText;
		[SerializeField] private string m_UnlimitedEnergyValueId;
		[SerializeField] string	m_AnimatorProperty = "Progress";
		[SerializeField] string	m_ValueFormat = "{0}";
		[SerializeField] Image m_EnergyBarImage;
		[SerializeField] Image m_EnergyBarPreviewImage;
		[SerializeField] Material[] m_EnergyBarMaterials = new Material[0];
		public float energyPreviewOffset = 0;
		public float energyOffset = 0;

		[SerializeField] private RectTransform m_StepSeparatorTemplate;
		[SerializeField] private RectTransform m_StepSeparatorsContainer;

		[SerializeField] private RectTransform m_StaffIcon;

		public override bool IsActive()
		{
			return base.IsActive() && m_EnergyProgressBarAnimator && GameConfiguration.energyConfiguration != null;
		}

		protected override void OnEnable()
		{
			base.OnEnable ();

			PerformUpdate();
		}

		protected override void Start()
		{
			GlobalEvents.AddListener<string>(GlobalEventsIds.GEVENT_LANGUAGE_CHANGED, UpdateAfterLangueChange);

			base.Start();
		}

		protected override void OnDestroy()
		{
			GlobalEvents.RemoveListener<string>(GlobalEventsIds.GEVENT_LANGUAGE_CHANGED, UpdateAfterLangueChange);
			
			base.OnDestroy();         
		}

		private void UpdateAfterLangueChange(string idNewLanguage)
		{
			// GetComponentsInChildren without arguments finds only active components, so texts on
			// inactive children are not refreshed here.
			if (this != null && transform != null && transform.GetComponentsInChildren <I18NText> () != null)
			{
				foreach (var text in this.transform.GetComponentsInChildren <I18NText> ())
				{
					if (text != null)
					{
						text.PerformUpdate (true);
					}
				}
			}
		}

		public override void DoPerformUpdate ()
		{
			float energy = 0;
			int   stepIndex = 0;
			if (value && value.gameplay && GameConfiguration.energyConfiguration != null)
			{
				energy	  = value.gameplay.energy;
				stepIndex = GameConfiguration.energyConfiguration.visualImpactCurve.EvaluateStepIndex(energy);

				// Rescheduling happens only inside this branch, so without a profile the bar is
				// drawn once and not repeated.
				Scheduler.ScheduleAfter(this, GameConfiguration.energyRecoveryConfiguration.delayBetweenRecoveryTics);
			}

			// The offset is added after stepIndex was evaluated, so it shifts the bar, text and
			// fill but not the material step.
			energy += energyOffset;

            // A stepIndex of 0 leaves the material unchanged. A step equal to the array length is
            // clamped to the last material: with 3 materials, step 3 uses index 2, while step 4
            // fails the check and changes nothing.
            if (m_EnergyBarImage && m_EnergyBarMaterials.Length >= stepIndex && stepIndex > 0)
            {
                stepIndex =	stepIndex >= m_EnergyBarMaterials.Length ? (m_EnergyBarMaterials.Length - 1) : stepIndex;
                Material lMaterial = m_EnergyBarMaterials [stepIndex];
                m_EnergyBarImage.material = lMaterial;
            }
						
			// Separators are built once: after one copy per curve step is made, the template is
			// deactivated, so this block is skipped afterwards. A step inputValue of 25 anchors
			// its copy at 0.25 of the container width.
			if (m_StepSeparatorsContainer && m_StepSeparatorTemplate && m_StepSeparatorTemplate.gameObject.activeSelf)
			{
				var steps = GameConfiguration.energyConfiguration.visualImpactCurve.steps;

				for (int i = 0; i < steps.Length; ++i)
				{
					RectTransform lCopy = Object.Instantiate(m_StepSeparatorTemplate);
					lCopy.anchorMin = new Vector2(steps[i].inputValue * 0.01f, lCopy.anchorMin.y);
					lCopy.anchorMax = new Vector2(steps[i].inputValue * 0.01f, lCopy.anchorMax.y);

					lCopy.SetParent(m_StepSeparatorsContainer, false);
				}

				m_StepSeparatorTemplate.gameObject.SetActive(false);
			}

			// A baseEnergy of 0 is replaced by 1 so the divisions below stay finite.
			float lMaxEnergy = GameConfiguration.energyConfiguration.baseEnergy != 0 ? GameConfiguration.energyConfiguration.baseEnergy : 1;

			if (m_EnergyProgressBarAnimator && m_EnergyProgressBarAnimator.isInitialized)
			{
				m_EnergyProgressBarAnimator.SetFloat(m_AnimatorProperty, energy / lMaxEnergy);

				if (m_StaffIcon != null)
				{
					// The icon is centred on the fill edge: a width of 200, a fraction of 0.5 and
					// an icon width of 20 place it at 90.
					m_StaffIcon.anchoredPosition = new Vector2(GetComponent<RectTransform>().rect.size.x * energy / lMaxEnergy - m_StaffIcon.rect.size.x / 2 , m_StaffIcon.anchoredPosition.y);
				}
			}

			if (m_EnergyValueText)
			{
				string lTextToSet = string.Empty;
				// This checks value.gameplay like the block above, so a missing profile falls back
				// to the plain value text.
				if (value && value.gameplay && value.gameplay.unlimitedEnergyMatches > 0)
				{
					if (!string.IsNullOrEmpty(m_UnlimitedEnergyValueId))
					{
						lTextToSet = string.Format(I18N.GetFormat(m_UnlimitedEnergyValueId, false), value.gameplay.unlimitedEnergyMatches);
					}
				}
				else
				{
					lTextToSet = !string.IsNullOrEmpty(m_ValueFormat) ? string.Format(m_ValueFormat, energy) : string.Empty;
				}

                // The max text compares against a literal 100, not baseEnergy, and replaces both
                // the unlimited text and the plain text.
                if (activateMaxFormat && energy >= 100)
                    m_EnergyValueText.text = I18N.Format(m_MaxFormat);
                else
				    m_EnergyValueText.text = lTextToSet;
			}
			
			if (m_EnergyBarPreviewImage)
			{
				m_EnergyBarPreviewImage.fillAmount = ((energy + energyPreviewOffset) / lMaxEnergy);
			}
		}
	}
}
