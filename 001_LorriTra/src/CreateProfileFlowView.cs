using UnityEngine;
using UnityEngine.UI;

namespace LorriTra
{
	/// <summary>
	/// The steps of the first profile creation, one panel each. Moving to another step copies the
	/// form into the owner's player profile, so the profile holds every step's entries when the
	/// game state is generated.
	/// </summary>
	public class CreateProfileFlowView : MonoBehaviour
	{
		[Header("Steps")]
		[SerializeField] GameObject m_IntroductionStep = null;
		[SerializeField] GameObject m_PersonalStep = null;
		[SerializeField] GameObject m_TennisStep = null;
		[SerializeField] GameObject m_ValidationStep = null;

		[Header("Personal")]
		[SerializeField] InputField m_FirstName = null;
		[SerializeField] InputField m_LastName = null;
		[SerializeField] CountryPicker m_Country = null;

		[Header("Tennis")]
		[SerializeField] Slider m_Height = null;
		[SerializeField] Slider m_Weight = null;

		[Header("Validation")]
		[SerializeField] Text m_ValidationName = null;
		[SerializeField] Image m_ValidationFlag = null;

		internal CreateProfileFlow owner { get; set; }

		/// <summary>
		/// Shows the panel of the step, after taking in the form's current entries.
		/// </summary>
		internal void StartState(CreateProfileFlow.State state)
		{
			DataModel.PlayerProfile.PersonalInformation personal = owner.playerProfile.personal;
			personal.firstName = m_FirstName.text;
			personal.lastName = m_LastName.text;
			if (m_Country.value != null)
			{
				personal.countryCode = m_Country.value.id;
			}
			personal.height = (int)m_Height.value;
			personal.weight = (int)m_Weight.value;

			m_IntroductionStep.SetActive(state == CreateProfileFlow.State.IntroductionStep);
			m_PersonalStep.SetActive(state == CreateProfileFlow.State.PersonalStep);
			m_TennisStep.SetActive(state == CreateProfileFlow.State.TennisStep);
			m_ValidationStep.SetActive(state == CreateProfileFlow.State.ValidationStep);

			if (state == CreateProfileFlow.State.ValidationStep)
			{
				m_ValidationName.text = personal.firstName + " " + personal.lastName;
				m_ValidationFlag.sprite = Sprites.GetSprite(personal.countryCode);
			}
		}

		/// <summary>
		/// The flow drops the view once dismissed and builds a new one for the next creation.
		/// </summary>
		internal void Dismiss()
		{
			Destroy(gameObject);
		}
	}
}
