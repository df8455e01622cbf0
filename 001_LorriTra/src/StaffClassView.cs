/*
 * Displays one staff class by pushing its level, category, names, gender, portrait, flag, hiring
 * requirements, price, contract terms and unique bonus into bound child views. The data setter
 * accepts either the model object or its view wrapper. DoPerformUpdate first gathers all values
 * into locals: it starts from defaults, overwrites them from the staff class when one is set and,
 * for in-app purchase staff, overwrites them again from a country-localized override. Only then
 * does it write each value to its single binding and to its array of bindings. Finally it picks an
 * animator background trigger from the unique bonus type, sometimes through
 * SetUniqueBonusBackground.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using LorriTra.UI;

namespace LorriTra
{
	using DataModel;
	using DataModelView;

	public class StaffClassView : ValueViewBase<DataModel.StaffClass>
	{
		/// <summary>
		/// Fallback ids used when no staff class is set or its own ids are empty. The portrait and
		/// icon ids are skipped when equal to string.Empty, while the description id is always
		/// passed to I18N.GetFormat.
		/// </summary>
		[Header("Parameters")]
		[SerializeField] private string m_DefaultPortraitId;
		[SerializeField] private string m_DefaultuniqueBonusIconID;
		[SerializeField] private string m_DefaultuniqueBonusDescriptionID;


		/// <summary>
		/// Most values have one single binding and one array of bindings, and DoPerformUpdate
		/// writes the same value to both. RestrictWithComponent names the IValueView component a
		/// restricted Transform must carry for that value's type.
		/// </summary>
		[Header("Bindings")]
		[SerializeField]
		[RestrictWithComponent(typeof(IValueView<bool>))]
		private Transform m_DataExistBoolView;

		[SerializeField]
		[RestrictWithComponent(typeof(IValueView<int>))]
		private Transform m_Level;
		[SerializeField]
		[RestrictWithComponent(typeof(IValueView<int>))]
		private Transform[] m_Levels;

		/// <summary>
		/// m_Category is unrestricted because DoPerformUpdate first looks on it for a
		/// ValueViewBase&lt;StaffCategory, bool&gt;, which can also receive the
		/// translation-override flag. If none is found, it is set as a plain value view.
		/// </summary>
		[SerializeField]
		private Transform m_Category;
		[SerializeField]
		[RestrictWithComponent(typeof(IValueView<StaffCategory>))]
		private Transform[] m_Categorys;

		[SerializeField]
		private Text m_FirstName;
		[SerializeField]
		private Text[] m_FirstNames;

		[SerializeField]
		private Text m_LastName;
		[SerializeField]
		private Text[] m_LastNames;

		[SerializeField]
		private Text m_FullName;
		[SerializeField]
		private Text[] m_FullNames;

		[SerializeField]
		[RestrictWithComponent(typeof(IValueView<Gender>))]
		private Transform m_Gender;
		[SerializeField]
		[RestrictWithComponent(typeof(IValueView<Gender>))]
		private Transform[] m_Genders;

		[SerializeField]
		private Image m_Portrait;
		[SerializeField]
		private Image[] m_Portraits;

		[SerializeField]
		private Image m_Country;
		[SerializeField]
		private Image[] m_Countrys;

		[SerializeField]
		[RestrictWithComponent(typeof(IValueView<int>))]
		private Transform m_RequiredExperienceLevel;
		[SerializeField]
		[RestrictWithComponent(typeof(IValueView<int>))]
		private Transform[] m_RequiredExperienceLevels;

		[SerializeField]
		[RestrictWithComponent(typeof(IValueView<int>))]
		private Transform m_RequiredRank;
		[SerializeField]
		[RestrictWithComponent(typeof(IValueView<int>))]
		private Transform[] m_RequiredRanks;

		/// <summary>
		/// The soft currency cost bindings receive the discounted price computed in
		/// DoPerformUpdate, not the raw softCurrencyCost.
		/// </summary>
		[SerializeField]
		[RestrictWithComponent(typeof(IValueView<int>))]
		private Transform m_SoftCurrencyCost;
		[SerializeField]
		[RestrictWithComponent(typeof(IValueView<int>))]
		private Transform[] m_SoftCurrencyCosts;

		[SerializeField]
		[RestrictWithComponent(typeof(IValueView<float>))]
		private Transform m_SalaryPercent;
		[SerializeField]
		[RestrictWithComponent(typeof(IValueView<float>))]
		private Transform[] m_SalaryPercents;

		/// <summary>
		/// Receives the negotiation time as a TimeSpan, converted from the staff class value in
		/// seconds.
		/// </summary>
		[SerializeField]
		[RestrictWithComponent(typeof(IValueView<TimeSpan>))]
		private Transform m_NegociationTime;
		[SerializeField]
		[RestrictWithComponent(typeof(IValueView<TimeSpan>))]
		private Transform[] m_NegociationTimes;

		[SerializeField]
		[RestrictWithComponent(typeof(IValueView<int>))]
		private Transform m_ContractWeekDuration;
		[SerializeField]
		[RestrictWithComponent(typeof(IValueView<int>))]
		private Transform[] m_ContractWeekDurations;

		[SerializeField]
		private Image m_UniqueBonusIcon;
		[SerializeField]
		private Image[] m_UniqueBonusIcons;

		[SerializeField]
		private Text m_UniqueBonusDescription;
		[SerializeField]
		private Text[] m_UniqueBonusDescriptions;

		/// <summary>
		/// Both fields are used only by the background selection at the end of DoPerformUpdate and
		/// by SetUniqueBonusBackground.
		/// </summary>
		[SerializeField]
		private Animator m_AnimatorStaffView;
		[SerializeField]
		private Image m_OtherUniqueBonusBackground;


		/// <summary>
		/// Unwraps a DataModelView.StaffClass to its _source model so value always holds the model
		/// type. Any other type, including null, is ignored and value stays unchanged.
		/// </summary>
		public override object data
		{
			get { return base.data; }
			set {
				if (value is DataModel.StaffClass)
					base.value = (DataModel.StaffClass)value;
				else if (value is DataModelView.StaffClass)
					base.value = ((DataModelView.StaffClass)value)._source;
			}
		}
		
		/// <summary>
		/// Translates the first and last name ids and joins them with one space. It dereferences
		/// value, so it needs a staff class set; DoPerformUpdate calls it only after its dataExist
		/// check.
		/// </summary>
		public string GetFullName(){
			return I18N.GetFormat(this.value.firstName) + " " + I18N.GetFormat(this.value.lastName);
		}

		public override void DoPerformUpdate()
		{
			// These locals are the values shown when no staff class is set; with data they are
			// overwritten step by step before anything is written to the views.
			var level = 0;
			var category = StaffCategory.NONE;
			var firstName = string.Empty;
			var lastName = string.Empty;
			var fullName = string.Empty;
			var gender = Gender.MALE;
			Sprite portrait = null;
			if (m_DefaultPortraitId != string.Empty)
				portrait = Sprites.GetSprite(m_DefaultPortraitId);
			Sprite country = null;

			var requiredExperienceLevel = 0;
			var requiredRank = 0;
			var softCurrencyCost = 0;
			var salaryPercent = 0f;
			var negociationTime = TimeSpan.Zero;
			var contractWeekDuration = 0;

			Sprite uniqueBonusIcon = null;
			if (m_DefaultuniqueBonusIconID != string.Empty)
				uniqueBonusIcon = Sprites.GetSprite(m_DefaultuniqueBonusIconID);
			string uniqueBonusDescription = I18N.GetFormat(m_DefaultuniqueBonusDescriptionID);
			float hcReduction = 0;

			float price = 0f;
			bool overrideTranslation = false;
			// dataExist is true exactly when value is not null, because Comparer.Default treats a
			// non-null object as greater than null.
			var dataExist = Comparer<DataModel.StaffClass>.Default.Compare(this.value, null) != 0;
			if (dataExist)
			{
				level = this.value.level;
				category = this.value.category;
				firstName = I18N.GetFormat(this.value.firstName);
				lastName = I18N.GetFormat(this.value.lastName);
				fullName = GetFullName();
				// When the staff has a speciality and a full-name Text is bound, a second line is
				// appended in a smaller grey font, and the Text's font size and alignment are
				// changed to fit two lines.
				if (this.value.specialityID != string.Empty && m_FullName != null)
				{
					m_FullName.fontSize = 16;
					fullName = fullName + "\n<color=#6e757d><size=13>" + I18N.GetFormat(this.value.specialityID) + "</size></color>";
					// The appended color and size tags only render when rich text is on; otherwise
					// they would appear as literal text, so it is switched on with a warning.
					if (!m_FullName.supportRichText)
					{
						Debug.LogWarning("Warning : " + m_FullName.name + " " + gameObject.name + " don't support richtext but need to");
						m_FullName.supportRichText = true;
					}
					m_FullName.alignment = TextAnchor.MiddleLeft;
				}
				gender = this.value.gender;
				if (this.value.portraitId != string.Empty)
					portrait = Sprites.GetSprite(this.value.portraitId);
				if (this.value.countryCode != string.Empty)
					country = Sprites.GetSprite(this.value.countryCode);

				requiredExperienceLevel = this.value.requiredExperienceLevel;
				requiredRank = this.value.requiredRank;
				softCurrencyCost = this.value.softCurrencyCost;
				salaryPercent = this.value.salaryPercent;
				// The stored negotiation time is in seconds, so a value of 90 becomes a TimeSpan
				// of 1 minute 30 seconds.
				negociationTime = TimeSpan.FromSeconds(this.value.negociationTime);
				contractWeekDuration = this.value.contractWeekDuration;


				{
					// The staff's own icon replaces the default only when its id is non-empty. A
					// staff with no unique bonus gets its description translated as is, while any
					// other bonus type passes uniqueBonusValue as a format argument.
					if (this.value.uniqueBonusIconID != string.Empty)
						uniqueBonusIcon = Sprites.GetSprite(this.value.uniqueBonusIconID);
                    
					if (this.value.uniqueBonusType == UniqueBonusCategory.NO_UNIQUE_BONUS)
					{
						uniqueBonusDescription = 
							I18N.GetFormat(this.value.uniqueBonusDescriptionID);
					}
					else
					{
						uniqueBonusDescription = 
							I18N.Format(this.value.uniqueBonusDescriptionID, this.value.uniqueBonusValue);
					}
				}

				// The reduction is a fraction taken off the soft currency cost. For example, a
				// cost of 1000 with a reduction of 0.25 gives 1000 × 0.75 = 750 before Util.Round.
				hcReduction = CommunityGiftManager.Instance.GetPriceReductionBonus(
					CommunityGift.CommunityGiftType.StaffHireScPriceReduction,
					this.value.category,
					TrainingCategory.Physical 
				);
				price = Util.Round(softCurrencyCost * (1f - hcReduction));
				
				//special case for specific localization
				var profile = PlayerHelpers.GetManagedPlayerProfile();
				// In-app purchase staff may have a per-country override of names, gender, portrait
				// and flag, looked up by the managed player's country code and the staff class id.
				// It needs both the configuration table and a profile.
				if (this.value.isFromInAppPurchase
						&& GameConfiguration.staffClassLocalizedObject != null
						&& profile != null)
				{
					var localizedStaff = GameConfiguration.staffClassLocalizedObject.GetStaffClassLocalizedObjectByLocalizationAndStaff(
						profile._source.personal.countryCode, this.value.staffClassId);

					if (localizedStaff != null)
					{
						firstName = I18N.GetFormat(localizedStaff.firstName);
						lastName = I18N.GetFormat(localizedStaff.lastName);
						// Rebuilding fullName here replaces the earlier string, so the speciality
						// line appended above is not part of it.
						fullName = firstName + " " + lastName;
						gender = localizedStaff.gender;
						if (localizedStaff.portraitId != string.Empty)
							portrait = Sprites.GetSprite(localizedStaff.portraitId);
						if (localizedStaff.countryCode != string.Empty)
							country = Sprites.GetSprite(localizedStaff.countryCode);

						// Forwarded to the category view as value2 so it knows the displayed staff
						// came from a localized override.
						overrideTranslation = true;
					}
				}
			}
			
			UIHelpers.SetViewValue(this.m_DataExistBoolView, dataExist);

			UIHelpers.SetViewValue(this.m_Level, level);
			UIHelpers.SetViewValue(this.m_Levels, level);

			// A two-value category view gets both the category and the override flag. Any other
			// component on m_Category is set through SetViewValue with the category alone.
			ValueViewBase<StaffCategory, bool> view = null;
			if (m_Category != null)
				view = m_Category.GetComponent<ValueViewBase<StaffCategory, bool>>();
			if (view != null)
			{
				view.value = category;
				view.value2 = overrideTranslation;
			}
			else
				UIHelpers.SetViewValue(this.m_Category, category);
			UIHelpers.SetViewValue(this.m_Categorys, category);
			
			UIHelpers.SetViewValue(this.m_FirstName, firstName);
			UIHelpers.SetViewValue(this.m_FirstNames, firstName);

			UIHelpers.SetViewValue(this.m_LastName, lastName);
			UIHelpers.SetViewValue(this.m_LastNames, lastName);

			UIHelpers.SetViewValue(this.m_FullName, fullName);
			UIHelpers.SetViewValue(this.m_FullNames, fullName);

			UIHelpers.SetViewValue(this.m_Gender, gender);
			UIHelpers.SetViewValue(this.m_Genders, gender);

			UIHelpers.SetViewValue(this.m_Portrait, portrait);
			UIHelpers.SetViewValue(this.m_Portraits, portrait);
			
			UIHelpers.SetViewValue(this.m_Country, country);
			UIHelpers.SetViewValue(this.m_Countrys, country);

			UIHelpers.SetViewValue(this.m_RequiredExperienceLevel, requiredExperienceLevel);
			UIHelpers.SetViewValue(this.m_RequiredExperienceLevels, requiredExperienceLevel);
			
			UIHelpers.SetViewValue(this.m_RequiredRank, requiredRank);
			UIHelpers.SetViewValue(this.m_RequiredRanks, requiredRank);

			UIHelpers.SetViewValue(this.m_SalaryPercent, salaryPercent);
			UIHelpers.SetViewValue(this.m_SalaryPercents, salaryPercent);

			UIHelpers.SetViewValue(this.m_NegociationTime, negociationTime);
			UIHelpers.SetViewValue(this.m_NegociationTimes, negociationTime);

			UIHelpers.SetViewValue(this.m_ContractWeekDuration, contractWeekDuration);
			UIHelpers.SetViewValue(this.m_ContractWeekDurations, contractWeekDuration);

			UIHelpers.SetViewValue(this.m_UniqueBonusIcon, uniqueBonusIcon);
			UIHelpers.SetViewValue(this.m_UniqueBonusIcons, uniqueBonusIcon);
					
			UIHelpers.SetViewValue(this.m_UniqueBonusDescription, uniqueBonusDescription); 
			UIHelpers.SetViewValue(this.m_UniqueBonusDescriptions, uniqueBonusDescription); 
			
			UIHelpers.SetViewValue(this.m_SoftCurrencyCost, price);
			UIHelpers.SetViewValue(this.m_SoftCurrencyCosts, price);

			// Runs only when an animator is bound and value evaluates to true. Surface bonuses
			// fire their own triggers, grouped bonus types share a background sprite id, and any
			// other type falls back to the default trigger.
			if(m_AnimatorStaffView && value)
			{
				switch(this.value.uniqueBonusType)
				{
					case UniqueBonusCategory.TENNIS_LEVEL_CLAY:
						m_AnimatorStaffView.SetTrigger("StaffBackgroundClay");
						break;
					case UniqueBonusCategory.TENNIS_LEVEL_GRASS:
						m_AnimatorStaffView.SetTrigger("StaffBackgroundGrass");
						break;
					case UniqueBonusCategory.TENNIS_LEVEL_HARD:
						m_AnimatorStaffView.SetTrigger("StaffBackgroundHard");
						break;
					case UniqueBonusCategory.TENNIS_LEVEL_INDOOR:
						m_AnimatorStaffView.SetTrigger("StaffBackgroundIndoor");
						break;
					case UniqueBonusCategory.TACTIC_POSITIVE_EFFECT:
					case UniqueBonusCategory.ENERGY_GAIN_TACTIC_PLAYED:
						SetUniqueBonusBackground("TACTICS");
						break;
					case UniqueBonusCategory.ENERGY_LOSE_MATCHES:
					case UniqueBonusCategory.ENERGY_RECOVERY:
						SetUniqueBonusBackground("ENERGY");
						break;
					case UniqueBonusCategory.REWARD_TOURNAMENT_SC:
					case UniqueBonusCategory.REWARD_TOURNAMENT_HC:
						SetUniqueBonusBackground("SPONSOR");
						break;
					case UniqueBonusCategory.TENNIS_LEVEL_ALL_COURTS:
						SetUniqueBonusBackground("TENNIS_LEVEL");
						break;
					case UniqueBonusCategory.TENNIS_LEVEL_FINAL_SET:
						SetUniqueBonusBackground("FINAL_SET");
						break;
					case UniqueBonusCategory.TENNIS_LEVEL_TIE_BREAK:
						SetUniqueBonusBackground("TIE_BREAK");
						break;
					default:
						m_AnimatorStaffView.SetTrigger("StaffBackgroundDefault");
						break;
				}
			}
		}
		
		/// <summary>
		/// Builds the sprite id from a fixed prefix, so "TACTICS" becomes
		/// "ID_ICON_STAFF_BACKGROUND_TACTICS". It switches to the "Other" background only when a
		/// staff class id is set, the image is bound and the sprite exists.
		/// </summary>
		void SetUniqueBonusBackground(string bgId)
		{
			string spriteID = "ID_ICON_STAFF_BACKGROUND_" + bgId;
			if(value != null && 
				value.staffClassId != null && value.staffClassId != string.Empty  
				&& m_OtherUniqueBonusBackground != null && Sprites.HasSprite(spriteID))
			{
				m_OtherUniqueBonusBackground.sprite = Sprites.GetSprite(spriteID);
				m_AnimatorStaffView.SetTrigger("StaffBackgroundOther");
			}
			else
			{
				// Clearing a pending "StaffBackgroundOther" trigger stops it from firing after the
				// default trigger has been set.
				m_AnimatorStaffView.ResetTrigger("StaffBackgroundOther");
				m_AnimatorStaffView.SetTrigger("StaffBackgroundDefault");
			}
		}
	}
}
