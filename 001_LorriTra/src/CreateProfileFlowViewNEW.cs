/*
 * Drives a player profile form used both to create a profile and to edit the saved one; InitCost
 * picks the mode from PersistentData.Instance.EditPlayerFromPlayerProfile, either filling the form
 * from the saved profile or clearing it. OnEnable subscribes to every input widget, and each
 * change callback only hands this IUpdatable to Scheduler.Schedule; the checking happens in
 * PerformUpdate. There the two step validators also write the accepted values into the owner's
 * playerProfile, so that working copy stays in step with the form. All mode, popup and save
 * transitions are Animator triggers, and the flows finish by dispatching the "$#submit" request
 * through Router. OnDisable mirrors OnEnable's subscriptions.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Linq;
using System;
using System.Text;
using System.Collections.Generic;
using LorriTra.DataModel;
using LorriTra;
using LorriTra.Internal;
using LorriTra.UI;
using LorriTra._Router;
using LorriTra._Scheduler;

namespace LorriTra
{
	public class CreateProfileFlowViewNEW : BaseAnimatorAppFlowView, IUpdatable
	{
		#region Editor Fields

		/// <summary>
		/// Each input is paired with an Animator whose IsValid bool drives its check mark, and each
		/// name field also has a help message shown while its text is invalid.
		/// </summary>
		[Header("Personal")]
		[SerializeField] InputFieldValidator m_TextFirstName = null;
		[SerializeField] Animator m_TextFirstNameCheckMark = null;
		[SerializeField] GameObject m_FirstNameHelpMessage = null;

		[SerializeField] InputFieldValidator m_TextLastName = null;
		[SerializeField] Animator m_TextLastNameCheckMark = null;
		[SerializeField] GameObject m_LastNameHelpMessage = null;

		[SerializeField] CountryPicker m_CountryView = null;
		[SerializeField] Animator m_CountryviewCheckMark = null;

		[Header("Tennis")]
		[SerializeField] Slider m_SliderHeight = null;
		[SerializeField] Animator m_SliderHeightCheckMark = null;

		[SerializeField] Slider m_SliderWeight = null;
		[SerializeField] Animator m_SliderWeightCheckMark = null;

		[SerializeField] ToggleGroup m_ToggleGroupMainHand = null;
		[SerializeField] Animator m_ToggleGroupMainHandCheckMark = null;

		[SerializeField] ToggleGroup m_ToggleGroupBackHand = null;
		[SerializeField] Animator m_ToggleGroupBackHandCheckMark = null;

		[Header("Edit infos")]
		[SerializeField] Text m_ButtonCostValue = null;
		[SerializeField] Text m_ButtonCostValuePopup = null;

		[SerializeField] Text m_ConfirmationName = null;
		[SerializeField] Text m_ConfirmationCountry = null;
		[SerializeField] Image m_ConfirmationFlag = null;
		[SerializeField] Text m_ConfirmationMainHand = null;
		[SerializeField] Text m_ConfirmationBackHand = null;
	
		[SerializeField] Image m_ConfirmationMainHandRightImage = null;
		[SerializeField] Image m_ConfirmationMainHandLeftImage = null;
	 
		[SerializeField] Image m_ConfirmationBackHandOneImage = null;
		[SerializeField] Image m_ConfirmationBackHandTwoImage = null;

		/// <summary>
		/// Recolours the edit's cost texts on a currency change; removed when the view is disabled.
		/// </summary>
		private UnityEngine.Events.UnityAction<int> m_OnCurrencyChanged;

		#endregion


		#region Construction

		/// <summary>
		/// The owner cast with "as" gives null when the owner is not a CreateProfileFlowNEW, and
		/// both step validators then return false.
		/// </summary>
		private CreateProfileFlowNEW tOwner { get { return this.owner as CreateProfileFlowNEW; } }

		#endregion


		#region Handling

		/// <summary>
		/// Clears the names, the country and every hand toggle for a new profile; the sliders keep
		/// their current values.
		/// </summary>
		public void ResetInfos ()
		{
			m_TextFirstName.value = string.Empty;
			m_TextLastName.value = string.Empty;
			m_CountryView.value = null;

			// The toggles are gathered into a pooled list, which is released after the loop so the
			// same list can be reused.
			if (m_ToggleGroupBackHand) {
				List<Toggle> list = ListPool<Toggle>.Get();
				m_ToggleGroupBackHand.GetComponentsInChildren<Toggle>(list);

				for (int i = 0; i < list.Count; i++) {
					list[i].isOn = false;
				}
				ListPool<Toggle>.Release(list);
			}

			if (m_ToggleGroupMainHand) {
				List<Toggle> list = ListPool<Toggle>.Get();
				m_ToggleGroupMainHand.GetComponentsInChildren<Toggle>(list);

				for (int i = 0; i < list.Count; i++) {
					list[i].isOn = false;
				}
				ListPool<Toggle>.Release(list);
			}

			// Revalidating at once makes the check marks and help messages reflect the empty form.
			ValidatePersonalStep();
			ValidateTennisStep();
		}

		/// <summary>
		/// Copies the saved profile into the widgets for edit mode, and does nothing when there is
		/// no game state or profile database.
		/// </summary>
		public void SetPlayerInfos()
		{
			if(Game.currentGameState == null || Game.currentGameState.playerProfileDB == null)
				return;

			PlayerProfile profile = Game.currentGameState.playerProfileDB.player;

			m_TextFirstName.value = profile.personal.firstName;
			m_TextLastName.value = profile.personal.lastName;	
			m_CountryView.value = GameConfiguration.GetCountry(profile.personal.countryCode);

			PlayerProfile.PersonalInformation.MainHand playerMainHand = profile.personal.mainHand;
			PlayerProfile.PersonalInformation.BackHand playerBackHand = profile.personal.backHand;

			if (m_ToggleGroupBackHand) {
				List<Toggle> list = ListPool<Toggle>.Get();
				m_ToggleGroupBackHand.GetComponentsInChildren<Toggle>(list);

				for (int i = 0; i < list.Count; i++) {
					// A toggle is matched when its GameObject name equals the enum name, so
					// BackHand.OneHanded turns on the toggle named "OneHanded"; ValidateTennisStep
					// relies on the same convention and parses that name back.
					if(list[i].name == playerBackHand.ToString())
					{
						list[i].isOn = true;
					}
					else
					{
						list[i].isOn = false;
					}
				}
				ListPool<Toggle>.Release(list);
			}

			if (m_ToggleGroupMainHand) {
				List<Toggle> list = ListPool<Toggle>.Get();
				m_ToggleGroupMainHand.GetComponentsInChildren<Toggle>(list);

				for (int i = 0; i < list.Count; i++) {
					if(list[i].name == playerMainHand.ToString())
					{
						list[i].isOn = true;
					}
					else
					{
						list[i].isOn = false;
					}
				}
				ListPool<Toggle>.Release(list);
			}

			ValidatePersonalStep();
			ValidateTennisStep();

		}
		#endregion


		#region MonoBehaviour

		[Header("Animator")]
		[SerializeField] string m_AnimatorBoolProperty_IsValid = "IsValid";

		/// <summary>
		/// Scheduled update pass: it validates both steps and, in edit mode, also requires a real
		/// change, then shows or hides the confirm control through the IsValid bool.
		/// </summary>
		public void PerformUpdate()
		{
			bool isFormValid = true;
			// Validate STEPS
			{
				// The non-short-circuit & makes both validators run on every pass, so the check
				// marks and profile values of the tennis step still update when the personal step
				// fails.
				isFormValid = ValidatePersonalStep() & ValidateTennisStep();
			}

			// When editing, a form identical to the saved profile counts as invalid.
			if(PersistentData.Instance.EditPlayerFromPlayerProfile)
			{
				isFormValid &= ValidateDifferentInfo();
			}

			// Update FINAL FORM
			if (animator && animator.isActiveAndEnabled) {
				animator.SetBool(m_AnimatorBoolProperty_IsValid, isFormValid);
			}

			// One of the two cues plays on every pass, even when the result has not changed.
			if(isFormValid)
			{
				Audio.Play("ID_AUDIO_SFX_CREATE_PLAYER_VALIDATION_APPEARS");
			}
			else
			{
				Audio.Play("ID_AUDIO_SFX_CREATE_PLAYER_VALIDATION_DISAPPEARS");
			}
		}

		/// <summary>
		/// Subscribes before InitCost fills or clears the fields.
		/// </summary>
		protected void OnEnable()
		{
			if (m_TextFirstName) {
				m_TextFirstName.onValueChanged.AddListener(this.OnFirstNameChanged);
			}
			if (m_TextLastName) {
				m_TextLastName.onValueChanged.AddListener(this.OnLastNameChanged);
			}
			if (m_CountryView) {
				m_CountryView.onCountryPicked.AddListener(this.OnCountryChanged);
			}

			if (m_SliderHeight) {
				m_SliderHeight.onValueChanged.AddListener(this.OnHeightChanged);
			}
			if (m_SliderWeight) {
				m_SliderWeight.onValueChanged.AddListener(this.OnWeightChanged);
			}

			if (m_ToggleGroupBackHand) {
				List<Toggle> list = ListPool<Toggle>.Get();
				m_ToggleGroupBackHand.GetComponentsInChildren<Toggle>(list);

				for (int i = 0; i < list.Count; i++) {
					list[i].onValueChanged.AddListener(this.OnBackHandToggleChanged);
				}
				ListPool<Toggle>.Release(list);
			}
			if (m_ToggleGroupMainHand) {
				List<Toggle> list = ListPool<Toggle>.Get();
				m_ToggleGroupMainHand.GetComponentsInChildren<Toggle>(list);

				for (int i = 0; i < list.Count; i++) {
					list[i].onValueChanged.AddListener(this.OnMainHandToggleChanged);
				}
				ListPool<Toggle>.Release(list);
			}

			InitCost();
			// Schedules one initial validation pass even when no widget changes afterwards.
			Scheduler.Schedule(this);
		}

		/// <summary>
		/// Fills the confirmation popup from the owner's edited profile, not from the saved one.
		/// </summary>
		public void DisplayConfirmationPopup()
		{
			m_ConfirmationName.text = PlayerHelpers.GetFullName(tOwner.playerProfile.personal, tOwner.playerProfile.id.type == ProfileType.NONPLAYABLE);
			m_ConfirmationCountry.text = I18N.GetFormat("ID_COUNTRY_" + tOwner.playerProfile.personal.countryCode);
			m_ConfirmationFlag.sprite = Sprites.GetSprite(tOwner.playerProfile.personal.countryCode);
			// Any back hand other than OneHanded is shown as two-handed, and any main hand other
			// than RightHanded as left-handed.
			if(tOwner.playerProfile.personal.backHand == PlayerProfile.PersonalInformation.BackHand.OneHanded)
			{
				if(!m_ConfirmationBackHandOneImage.enabled)
					m_ConfirmationBackHandOneImage.enabled =true;

				if(m_ConfirmationBackHandTwoImage.enabled)
					m_ConfirmationBackHandTwoImage.enabled = false;
			
				m_ConfirmationBackHand.text = I18N.GetFormat("ID_FTUE_CREATE_PLAYER_ONE_HAND");
			}
			else
			{
				if(m_ConfirmationBackHandOneImage.enabled)
					m_ConfirmationBackHandOneImage.enabled =false;
				
				if(!m_ConfirmationBackHandTwoImage.enabled)
					m_ConfirmationBackHandTwoImage.enabled = true;

				m_ConfirmationBackHand.text = I18N.GetFormat("ID_FTUE_CREATE_PLAYER_TWO_HANDED");
			}

			if(tOwner.playerProfile.personal.mainHand == PlayerProfile.PersonalInformation.MainHand.RightHanded)
			{
				if(!m_ConfirmationMainHandRightImage.enabled)
					m_ConfirmationMainHandRightImage.enabled = true;

				if(m_ConfirmationMainHandLeftImage.enabled)
					m_ConfirmationMainHandLeftImage.enabled = false;

				m_ConfirmationMainHand.text = I18N.GetFormat("ID_CREATEPROFILE_MAINHAND_RIGHT");
			}
			else
			{
				if(m_ConfirmationMainHandRightImage.enabled)
					m_ConfirmationMainHandRightImage.enabled = false;
				
				if(!m_ConfirmationMainHandLeftImage.enabled)
					m_ConfirmationMainHandLeftImage.enabled = true;
				
				m_ConfirmationMainHand.text = I18N.GetFormat("ID_CREATEPROFILE_MAINHAND_LEFT");
			}

			// Unity keeps a trigger pending until a transition consumes it, so all three popup
			// triggers are cleared before setting the wanted one; otherwise a stale one could fire
			// later.
			GetComponent<Animator>().ResetTrigger("HideConfirmation");
			GetComponent<Animator>().ResetTrigger("ShowConfirmation");
			GetComponent<Animator>().ResetTrigger("Saved");
			GetComponent<Animator>().SetTrigger("ShowConfirmation");

			AppAnalytics.SendShowScreenEvent(AppAnalytics.ScreenName.EditBaseInfoConfirmationPopup);
		}

		public void HideConfirmationPopup()
		{
			GetComponent<Animator>().ResetTrigger("HideConfirmation");
			GetComponent<Animator>().ResetTrigger("ShowConfirmation");
			GetComponent<Animator>().ResetTrigger("Saved");
			GetComponent<Animator>().SetTrigger("HideConfirmation");
		}

		/// <summary>
		/// Confirms a paid edit: the price depends on how many times the name has already been
		/// edited, and it is checked again against the player's current balance.
		/// </summary>
		public void OnClickConfirmEdit()
		{		
			int neededHC = GameConfiguration.playerProfileParametersObject.GetPriceForEditTime(Game.currentGameState.nbTimesPlayerNameEdited);
			if(PlayerHelpers.HasEnoughHC(neededHC))
			{
				HideConfirmationPopup();
				// This reset also clears the HideConfirmation trigger that HideConfirmationPopup
				// has just set, so only Saved remains pending.
				GetComponent<Animator>().ResetTrigger("HideConfirmation");
				GetComponent<Animator>().ResetTrigger("ShowConfirmation");
				GetComponent<Animator>().ResetTrigger("Saved");
				GetComponent<Animator>().SetTrigger("Saved");
			}
			else
			{
				// If the player cannot pay, the "$#submit" request is dispatched at once, without
				// the Saved animation.
				Router.DispatchTo(new Request("$#submit"), true);
			}
		}

		/// <summary>
		/// Sets the mode the animator shows: in edit mode a price of 0 selects the free state, any
		/// other price selects the cost state with the priced texts; otherwise the form is cleared
		/// for creation.
		/// </summary>
		public void InitCost()
		{
			if(PersistentData.Instance.EditPlayerFromPlayerProfile)
			{
				SetPlayerInfos();

				int neededHC = GameConfiguration.playerProfileParametersObject.GetPriceForEditTime(Game.currentGameState.nbTimesPlayerNameEdited);
				// Example: if GetPriceForEditTime returns 0 for the current edit count, no cost
				// text is written and no currency listener is added.
				if(neededHC == 0)
				{
					GetComponent<Animator>().SetTrigger("EditPlayerProfileFree");
				}
				else
				{
					GetComponent<Animator>().SetTrigger("EditPlayerProfileCost");
					m_ButtonCostValue.GetComponent<Text>().text = I18N.Format("ID_EDITPROFILE_COST",new object[]{neededHC});
					m_ButtonCostValue.GetComponent<TextColorBoolView>().value = PlayerHelpers.HasEnoughHC(neededHC);
					m_ButtonCostValuePopup.GetComponent<Text>().text = I18N.Format("ID_EDITPROFILE_COST",new object[]{neededHC});
					m_ButtonCostValuePopup.GetComponent<TextColorBoolView>().value = PlayerHelpers.HasEnoughHC(neededHC);
					// Keeps the cost texts' colour in step with currency changes while the view is
					// enabled. neededHC is captured at this moment.
					GlobalEvents.RemoveListener<int>(GlobalEventsIds.GEVENT_PLAYER_HC_SC_CHANGED, m_OnCurrencyChanged);
					m_OnCurrencyChanged = (int uselessInt) =>
					{
						m_ButtonCostValue.GetComponent<TextColorBoolView>().value = PlayerHelpers.HasEnoughHC(neededHC);
						m_ButtonCostValuePopup.GetComponent<TextColorBoolView>().value = PlayerHelpers.HasEnoughHC(neededHC);
					};
					GlobalEvents.AddListener<int>(GlobalEventsIds.GEVENT_PLAYER_HC_SC_CHANGED, m_OnCurrencyChanged);
				}
			}
			else
			{
				// Create mode starts from an empty form rather than from any saved profile.
				ResetInfos();
				GetComponent<Animator>().SetTrigger("CreatePlayerProfile");
			}
		}

		/// <summary>
		/// Refreshes the cached top seed points before the profile request is submitted.
		/// </summary>
		public void OnCreatePlayer()
		{
			LeaderBoardManager.Instance.UpdateCachedTopSeedpoints();
			Router.DispatchTo(new Request("$#submit"), true);
		}

		/// <summary>
		/// Removes every listener that OnEnable and InitCost added, so a later enable does not
		/// register them twice.
		/// </summary>
		protected void OnDisable()
		{
			GlobalEvents.RemoveListener<int>(GlobalEventsIds.GEVENT_PLAYER_HC_SC_CHANGED, m_OnCurrencyChanged);
			if (m_TextFirstName) {
				m_TextFirstName.onValueChanged.RemoveListener(this.OnFirstNameChanged);
			}
			if (m_TextLastName) {
				m_TextLastName.onValueChanged.RemoveListener(this.OnLastNameChanged);
			}
			if (m_CountryView) {
				m_CountryView.onCountryPicked.RemoveListener(this.OnCountryChanged);
			}

			if (m_SliderHeight) {
				m_SliderHeight.onValueChanged.RemoveListener(this.OnHeightChanged);
			}
			if (m_SliderWeight) {
				m_SliderWeight.onValueChanged.RemoveListener(this.OnWeightChanged);
			}

			if (m_ToggleGroupBackHand) {
				List<Toggle> list = ListPool<Toggle>.Get();
				m_ToggleGroupBackHand.GetComponentsInChildren<Toggle>(list);

				for (int i = 0; i < list.Count; i++) {
					list[i].onValueChanged.RemoveListener(this.OnBackHandToggleChanged);
				}
				ListPool<Toggle>.Release(list);
			}
			if (m_ToggleGroupMainHand) {
				List<Toggle> list = ListPool<Toggle>.Get();
				m_ToggleGroupMainHand.GetComponentsInChildren<Toggle>(list);

				for (int i = 0; i < list.Count; i++) {
					list[i].onValueChanged.RemoveListener(this.OnMainHandToggleChanged);
				}
				ListPool<Toggle>.Release(list);
			}
		}

		/// <summary>
		/// Checks the hand choices and the sliders and writes them into the owner's profile. A
		/// toggle group that is not assigned is skipped and cannot fail the step.
		/// </summary>
		private bool ValidateTennisStep()
		{
			if (this.tOwner == null || this.tOwner.playerProfile == null) { return false; }

			bool isValid = true;

			if (m_ToggleGroupBackHand) {
				// Valid only when exactly one toggle is on: zero choices, or two when the group
				// allows it, both fail.
				bool bBackHand = m_ToggleGroupBackHand.ActiveToggles().Count() == 1;
				isValid &= bBackHand;
				SetAnimatorCheckMark(m_ToggleGroupBackHandCheckMark, bBackHand);				
				if(bBackHand)
				{
					try {

						// Parse (and validate) the received string.
						string val = ( m_ToggleGroupBackHand.ActiveToggles().First().name);
						// The toggle's name must be a BackHand member name; if parsing throws, the
						// warning is logged, the profile keeps its previous value and the step
						// still counts as valid.
						PlayerProfile.PersonalInformation.BackHand tT = (PlayerProfile.PersonalInformation.BackHand) Enum.Parse(typeof(PlayerProfile.PersonalInformation.BackHand), val);

						// Assign the selected value to the local object.
						this.tOwner.playerProfile.personal.backHand = tT;

					} catch (Exception e) { Debug.LogWarning(e); }
				}
			}
			if (m_ToggleGroupMainHand) {
				bool bMainHand = m_ToggleGroupMainHand.ActiveToggles().Count() == 1;
				isValid &= bMainHand;
				SetAnimatorCheckMark(m_ToggleGroupMainHandCheckMark, bMainHand);
				if(bMainHand)
				{
					try {

						// Parse (and validate) the received string.
						string val = ( m_ToggleGroupMainHand.ActiveToggles().First().name);

						PlayerProfile.PersonalInformation.MainHand tT = (PlayerProfile.PersonalInformation.MainHand) Enum.Parse(typeof(PlayerProfile.PersonalInformation.MainHand), val);

						// Assign the selected value to the local object.
						this.tOwner.playerProfile.personal.mainHand = tT;

					} catch (Exception e) { Debug.LogWarning(e); }
				}
			}
			// The sliders always pass; the value is truncated, so 182.7 is stored as 182.
			if (m_SliderHeight) {
				this.tOwner.playerProfile.personal.height = (int)m_SliderHeight.value;
				SetAnimatorCheckMark(m_SliderHeightCheckMark, true);
			}
			if (m_SliderWeight) {
				this.tOwner.playerProfile.personal.weight = (int)m_SliderWeight.value;
				SetAnimatorCheckMark(m_SliderWeightCheckMark, true);
			}

			return isValid;
		}

		public void OnClickOnEditProfile()
		{
			DisplayConfirmationPopup();
		}

		public void OnEndSavedAnimation()
		{
			Router.DispatchTo(new Request("$#submit"), true);
		}

		/// <summary>
		/// Checks the names and the country against the current language rules, then writes the
		/// accepted values into the owner's profile and capitalises the name fields in place.
		/// </summary>
		private bool ValidatePersonalStep()
		{
			if (this.tOwner == null || this.tOwner.playerProfile == null) { return false; }

			bool isValid = true;
			// With no language object the exclusion pattern stays empty; it is applied again on
			// every pass before isValid is read, so a language change takes effect on the next
			// update.
			string regexExclude = string.Empty;
			TranslateSystemObject currentLanguage = I18N.GetCurrentLanguageObject();
			if (currentLanguage != null)
			{
				regexExclude = currentLanguage.regexExclude;
			}

			if(m_TextFirstName != null)
			{
				m_TextFirstName.SetRegex(regexExclude);
			}
			if(m_TextLastName != null)
			{
				m_TextLastName.SetRegex(regexExclude);
			}

			if (m_TextFirstName) {
				isValid &= m_TextFirstName.isValid;
				SetAnimatorCheckMark(m_TextFirstNameCheckMark, m_TextFirstName.isValid);
				// Assumes the help message object is assigned whenever its text field is.
				m_FirstNameHelpMessage.SetActive(!m_TextFirstName.isValid);
				if (m_TextFirstName.isValid) {
						m_TextFirstName.value.ToLower();
						// Only the first character is upper-cased, so "anna" becomes "Anna".
						StringBuilder stringBuilder = new StringBuilder(m_TextFirstName.value);
						if (stringBuilder.Length > 0)
						{
							stringBuilder[0] = char.ToUpper(stringBuilder[0]);
						}
						this.tOwner.playerProfile.personal.firstName = stringBuilder.ToString();
						// The capitalised text is written back into the InputField so the player
						// sees the stored form.
						InputField inputField = m_TextFirstName.gameObject.GetComponent<InputField>();
						if (inputField != null)
						{
							inputField.text = stringBuilder.ToString();
						}
				}
			}
			if (m_TextLastName) {
				isValid &= m_TextLastName.isValid;
				SetAnimatorCheckMark(m_TextLastNameCheckMark, m_TextLastName.isValid);
				m_LastNameHelpMessage.SetActive(!m_TextLastName.isValid);
				if (m_TextLastName.isValid) {
						m_TextLastName.value.ToLower();
						StringBuilder stringBuilder = new StringBuilder(m_TextLastName.value);
						if (stringBuilder.Length > 0)
						{
							stringBuilder[0] = char.ToUpper(stringBuilder[0]);
						}
						this.tOwner.playerProfile.personal.lastName = stringBuilder.ToString();
						InputField inputField = m_TextLastName.gameObject.GetComponent<InputField>();
						if (inputField != null)
						{
							inputField.text = stringBuilder.ToString();
						}
				}
			}
			if (m_CountryView) {
				// A country needs a definition with a non-empty id; otherwise the profile's
				// country code is left unchanged.
				bool bCountry = m_CountryView.value != null && !string.IsNullOrEmpty(m_CountryView.value.id);
				isValid &= bCountry;
				SetAnimatorCheckMark(m_CountryviewCheckMark, bCountry);
				if (bCountry) {
					this.tOwner.playerProfile.personal.countryCode = m_CountryView.value.id;
				}
			}

			return isValid;
		}

		/// <summary>
		/// In edit mode returns false when country, both names and both hand choices all equal the
		/// saved profile; height and weight are not compared, so changing only the sliders still
		/// fails.
		/// </summary>
		private bool ValidateDifferentInfo()
		{
			bool isValid = true;

			if(PersistentData.Instance.EditPlayerFromPlayerProfile)
			{
				PlayerProfile playerProfile = Game.currentGameState.playerProfileDB.player;
				if(tOwner.playerProfile.personal.countryCode == playerProfile.personal.countryCode && 
				   tOwner.playerProfile.personal.firstName == playerProfile.personal.firstName && 
				   tOwner.playerProfile.personal.lastName == playerProfile.personal.lastName &&
				   tOwner.playerProfile.personal.backHand == playerProfile.personal.backHand && 
				   tOwner.playerProfile.personal.mainHand == playerProfile.personal.mainHand)
				{
					isValid = false;
				}
			}

			return isValid;
		}
		#endregion


		#region Callbacks

		/// <summary>
		/// Every change callback ignores its argument and only schedules a new validation pass.
		/// </summary>
		private void OnMainHandToggleChanged(bool arg0) { Scheduler.Schedule(this); }
		private void OnBackHandToggleChanged(bool arg0) { Scheduler.Schedule(this); }
		private void OnHeightChanged(float arg0) { Scheduler.Schedule(this); }
		private void OnWeightChanged(float arg0) { Scheduler.Schedule(this); }
		private void OnCountryChanged(CountryDefinition country) { Scheduler.Schedule(this); }
		private void OnLastNameChanged(string value) { Scheduler.Schedule(this); }
		private void OnFirstNameChanged(string value) { Scheduler.Schedule(this); }

		#endregion


		#region Helpers

		/// <summary>
		/// Skips animators that are null or not active and enabled, so hidden check marks are left
		/// untouched.
		/// </summary>
		private void SetAnimatorCheckMark(Animator targetAnimator, bool isValid)
		{
			if (targetAnimator && targetAnimator.isActiveAndEnabled) {
				targetAnimator.SetBool(m_AnimatorBoolProperty_IsValid, isValid);
			}
		}

		#endregion
	}
}
