/*
 * Fills a staff card with the full name and an optional speciality line, the unique-bonus text,
 * portrait, bonus icon, country flag and level meter. All values first come from the staff record.
 * For staff from an in-app purchase, a localized entry is looked up by the player's country code
 * and the staff class id. If found, it replaces the name, portrait and flag. The lookup needs both
 * the localized-object table and a managed player profile; if either is null or nothing matches,
 * the first values stay.
 */
using DataModel = LorriTra.DataModel;
using UI = LorriTra.UI;
using UnityEngine;
using UnityEngine.UI;


namespace LorriTra
{
	public class StaffBonusDisplayer : MonoBehaviour
	{
		[SerializeField] Text m_NameStaff  = null;
		[SerializeField] Text m_UniqueBonus = null;
		[SerializeField] Image m_Portrait  = null;
		[SerializeField] Image m_Flag      = null;
		[SerializeField] Image m_BonusIcon = null;
        [SerializeField] UI.Meter m_Level = null;

		public void SetStaff(DataModel.StaffClass staff)
		{
			string additionalInfo = I18N.GetFormat(staff.firstName, false) + " " + I18N.GetFormat(staff.lastName, false);
			// With a speciality, the name text is set to size 18 and gets a second grey line at
			// size 13 in rich-text markup; without one, the font size is left as it was.
			if(staff.specialityID != string.Empty)
			{
				m_NameStaff.fontSize = 18;
				additionalInfo += "\n<color=#6D7A89FF><size=13>" + I18N.GetFormat(staff.specialityID, false) + "</size></color>";
			}
			m_NameStaff.text = additionalInfo;

			// NO_UNIQUE_BONUS bonus text takes no argument. Other categories format
			// uniqueBonusValue into the key.
			if(staff.uniqueBonusType == DataModel.UniqueBonusCategory.NO_UNIQUE_BONUS)
			{
				m_UniqueBonus.text = I18N.GetFormat(staff.uniqueBonusDescriptionID,false);
			}
			else
			{
				m_UniqueBonus.text = I18N.Format(staff.uniqueBonusDescriptionID, staff.uniqueBonusValue);
			}

			m_Portrait.sprite  = Sprites.GetSprite(staff.portraitId);
			m_BonusIcon.sprite = Sprites.GetSprite(staff.uniqueBonusIconID);
			m_Flag.sprite 	   = Sprites.GetSprite(staff.countryCode);
			// The meter gets the raw staff level with no scaling.
			m_Level.value 	   = staff.level;
            
            var playerProfile = PlayerHelpers.GetManagedPlayerProfile();
            if(staff.isFromInAppPurchase && GameConfiguration.staffClassLocalizedObject!=null && playerProfile!=null)
            {
                var result = GameConfiguration.staffClassLocalizedObject.GetStaffClassLocalizedObjectByLocalizationAndStaff(playerProfile._source.personal.countryCode, staff.staffClassId);
                if (result != null)
                {
                    // Builds the label again from the localized names; the speciality line still
                    // comes from the staff record.
                    additionalInfo = I18N.GetFormat(result.firstName, false) + " " + I18N.GetFormat(result.lastName, false);
                    if (staff.specialityID != string.Empty)
                    {
                        m_NameStaff.fontSize = 18;
                        additionalInfo += "\n<color=#6D7A89FF><size=13>" + I18N.GetFormat(staff.specialityID, false) + "</size></color>";
                    }
                    m_NameStaff.text = additionalInfo;
                    m_Portrait.sprite = Sprites.GetSprite(result.portraitId);
                    m_Flag.sprite = Sprites.GetSprite(result.countryCode);
                }
            }
		}
	}
}
