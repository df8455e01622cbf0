namespace LorriTra.Tennis
{
	using LorriTra;
	using LorriTra._Scheduler;
	using LorriTra.DataModel;
	using UnityEngine;
	using UnityEngine.EventSystems;
	using UnityEngine.UI;

	/// <summary>
	///  Basic MonoBehaviour event class to update the text and animator property in the energy popup.
	/// </summary>
	public class EnergyPopupView : UIBehaviour, IUpdatable
	{

		/// <summary>
		/// The text title displayed to the player.
		/// The text will be updated when <see cref="playerProfile"/> is set.
		/// </summary>
		[SerializeField]
		private Text m_TitleText;

		/// <summary>
		/// The main text displayed to the player.
		/// The text will be updated when <see cref="playerProfile"/> is set.
		/// </summary>
		[SerializeField]
		private Text m_MainText;

		/// <summary>
		/// The highlighted text displayed to the player.
		/// The text will be updated when <see cref="playerProfile"/> is set.
		/// </summary>
		[SerializeField]
		private Text m_HighlightedText;

		/// <summary>
		/// The used animator.
		/// Will trigger <see cref="m_ButtonsAnimatorPropertyName"/> when <see cref="playerProfile"/> is set.
		/// </summary>
		[SerializeField]
		private Animator m_ButtonsAnimator;

		/// <summary>
		/// The player profile.
		/// </summary>
		private PlayerProfile m_PlayerProfile;
	
		/// <summary>
		/// The list of formats used for the title as defined in gs doc.
		/// Should be ordered by smallest to biggest energy step.
		/// The view won't be active if its length differs from the energy visual impact curve steps.
		/// </summary>
		[SerializeField]
		private string[] m_TitleTextFormats = new string[0];

		/// <summary>
		/// The list of formats used for the main text as defined in gs doc.
		/// Should be ordered by smallest to biggest energy step.
		/// The view won't be active if its length differs from <see cref="m_TitleTextFormats"/>.
		/// </summary>
		[SerializeField]
		private string[] m_MainTextFormats = new string[0];

		/// <summary>
		/// The list of formats used for the hilighted text as defined in gs doc.
		/// Should be ordered by smallest to biggest energy step.
		/// The view won't be active if its length differs from <see cref="m_TitleTextFormats"/>.
		/// </summary>
		[SerializeField]
		private string[] m_HighlightedTextFormats = new string[0];

		/// <summary>
		/// The name of the animator property to trigger to set in/out animation state.
		/// </summary>
		[SerializeField]
		private string m_ButtonsAnimatorPropertyName = "ShowYesOrNo";


		/// <summary>
		/// Gets or sets the player profile.
		/// </summary>
		/// <value>The player profile.</value>
		public PlayerProfile playerProfile
		{
			get
			{
				return m_PlayerProfile;
			}
			set
			{
				m_PlayerProfile = value;
				// Each assignment schedules a refresh, and PerformUpdate then reschedules itself.
				Scheduler.Schedule(this);
			}
		}

		/// <summary>
		/// Override IsActive to add nullity condition on <see cref="playerProfile"/> and serialized fields.
		/// </summary>
		/// <returns></returns>
		override public bool IsActive()
		{
			// Equal array lengths guarantee that every step index from the curve is valid for all
			// three format arrays.
			return base.IsActive() && m_PlayerProfile && m_TitleText && m_MainText && m_HighlightedText && m_ButtonsAnimator
				&& m_TitleTextFormats.Length == GameConfiguration.energyConfiguration.visualImpactCurve.steps.Length 
				&& m_MainTextFormats.Length == m_TitleTextFormats.Length
				&& m_HighlightedTextFormats.Length == m_TitleTextFormats.Length;
		}

		
		/// <summary>
		/// Updates the text fields and animator property
		/// </summary>
		public void PerformUpdate()
		{
			// When the view is inactive, the method returns before rescheduling, so periodic
			// updates stop until playerProfile is set again.
			if(!IsActive())
			{
				return;
			}

			string titleText = string.Empty;
			string mainText = string.Empty;
			string highlightText = string.Empty;
			bool showButtons = true;
		
			// Get the corresponding energy step
			int stepIndex = GameConfiguration.energyConfiguration.visualImpactCurve.EvaluateStepIndex(m_PlayerProfile.gameplay.energy);
			// Step 0 is the lowest energy band, and it shows no Yes/No buttons.
			showButtons = stepIndex != 0	// There is no Yes/No buttons if lower state
			;

			// The step index comes from the same curve whose step count IsActive compared against,
			// so it stays within the array bounds.
			titleText = I18N.GetFormat(m_TitleTextFormats[stepIndex]);
			mainText = I18N.GetFormat(m_MainTextFormats[stepIndex]);
			highlightText = I18N.GetFormat(m_HighlightedTextFormats[stepIndex]);


			// Update components
			m_TitleText.text = titleText;
			m_MainText.text = mainText;
			m_HighlightedText.text = highlightText;
			m_ButtonsAnimator.SetBool(m_ButtonsAnimatorPropertyName, showButtons);

			// Schedule next period to match either next recovery or new step length
			Scheduler.ScheduleAfter(this, GameConfiguration.energyRecoveryConfiguration.delayBetweenRecoveryTics);
		}
		
	}
}
