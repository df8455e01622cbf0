namespace LorriTra.Tennis
{
	using System.Collections;
	using LorriTra;
	using UnityEngine;
	using UnityEngine.EventSystems;
	using UnityEngine.UI;

	/// <summary>
	/// Basic MonoBehaviour event class to update animator's year text. 
	/// Use when a smooth transition not in float format is needed.
	/// </summary>
	public class EndOfSeasonView : UIBehaviour
	{
		/// <summary>
		/// The text set with the formatted year.
		/// The text will be formatted when <see cref="StartAnimation(int)"/> is called, using <see cref="m_I18NYearFormat"/>.
		/// </summary>
		[SerializeField]
		private Text m_YearText;

		/// <summary>
		/// The used animator.
		/// Will trigger <see cref="m_AnimatorProperty"/> when <see cref="StartAnimation(int)"/> is called.
		/// </summary>
		[SerializeField]
		private Animator m_ChangeYearAnimator;

		/// <summary>
		/// The year.
		/// Defines both the current year start value and the start of the anim.
		/// </summary>
		private int m_Year;

		/// <summary>
		/// The I18N year format applied to <see cref="m_YearText"/>
		/// </summary>
		[SerializeField]
		private string m_I18NYearFormat = string.Empty;

		/// <summary>
		/// The animator property to trigger for in/out transition.
		/// </summary>
		[SerializeField]
		private string m_AnimatorProperty = string.Empty;

		/// <summary>
		/// Time in second before incrementing text and starting animator.
		/// </summary>
		[SerializeField]
		private float m_DelayBeforeAnimation = 1f;

		/// <summary>
		/// The format used. Should be filled when <see cref="IsActive"/>.
		/// </summary>
		private string m_Format = string.Empty;


		/// <summary> 
		/// Starts the animation or begin to increment text. 
		/// </summary>
		/// <param name="year">The new year.</param>
		public void StartAnimation(int year)
		{
			// The year is stored even when the view is inactive, so a later IsActive check sees
			// the new value.
			m_Year = year;

			// Both a year of 0 and missing serialized references block the animation.
			if(!IsActive())
			{
				return;
			}

			m_Format = I18N.GetFormat(m_I18NYearFormat);
			// The format is resolved once here, before the coroutine uses it twice.
			StartCoroutine(UpdateYearAndStartAnimator(m_DelayBeforeAnimation));
		}

		/// <summary>
		/// Returns whether the used UIBehaviour should be considered active and able to animate.
		/// Perfom an internal nullity check of serialized fields.
		/// </summary>
		/// <returns></returns>
		override public bool IsActive()
		{
			// A year of 0 counts as "not set", so StartAnimation(0) never animates.
			return base.IsActive() && m_Year != 0
				&& m_YearText && m_ChangeYearAnimator;
		}
		

		/// <summary>
		/// Coroutine updating the text before triggering animator. 
		/// Will increment by one the text after animator has been triggered.
		/// </summary>
		/// <returns>The yield value for the caller</returns>
		/// <param name="delay">Delay between text update trigger before animation.</param>
		private IEnumerator UpdateYearAndStartAnimator(float delay)
		{
			// The starting year is shown during the delay; for example, 2020 is shown first and
			// becomes 2021 after m_DelayBeforeAnimation seconds.
			m_YearText.text = string.Format(m_Format, m_Year);
			
			yield return new WaitForSeconds(delay);
			
			// The year is incremented before the trigger, so the animation plays over the new
			// value.
			m_Year ++;
			m_YearText.text = string.Format(m_Format, m_Year);
			m_ChangeYearAnimator.SetTrigger(m_AnimatorProperty);
		}
	}
}
