/*
 * Shows a slider's value, formatted with one format string, in a text, and labels the slider's
 * minimum and maximum the same way. Each value change stores the formatted string and schedules
 * this object; PerformUpdate later writes the string to the text. Awake subscribes to the slider
 * and formats its current value at once.
 */
namespace LorriTra.UI
{
	using UnityEngine;
	using UnityEngine.EventSystems;

	using UnityEngine.UI;

/// <summary>
/// Format Slider Value and dispy it to a text.
/// </summary>
	public class SliderFormatValue : UIBehaviour, _Scheduler.IUpdatable
	{
		[SerializeField]
		private string		m_Format = string.Empty;

		[SerializeField]
		private Text		m_DisplayText;

		[SerializeField]
		private Slider		m_Slider;

		[SerializeField]
		private Text		m_MinText;

		[SerializeField]
		private Text		m_MaxText;

        private string      m_FormattedValue = string.Empty;
        
		public override bool	IsActive()
		{
			// Both references are required, so PerformUpdate does nothing when either is missing.
			return base.IsActive() && m_DisplayText && m_Slider;
		}
        
		public void PerformUpdate()
        {
            if (!IsActive())
            {
                return;
            }

            m_DisplayText.text = m_FormattedValue;
        }

		private void	OnValueChanged(float value)
        {
            // With the format "{0:0.0}", a value of 12 becomes "12.0".
            m_FormattedValue = string.Format(m_Format, value);
			Scheduler.Schedule(this);
        }

		protected override void		Awake()
		{
			base.Awake();
			
			// Display text
			if (m_DisplayText && m_Slider)
			{
                // Listen value changed event
				m_Slider.onValueChanged.AddListener(OnValueChanged);
				OnValueChanged(m_Slider.value);
			}

			// Referential Texts
			if (m_MaxText && m_MinText && m_Slider)
			{
				// The labels are set only once, in Awake, so later changes to the slider's range
				// do not update them.
				m_MaxText.text = string.Format(m_Format, m_Slider.maxValue);
				m_MinText.text = string.Format(m_Format, m_Slider.minValue);
			}
		}
	}
}
