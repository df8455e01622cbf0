/*
 * Fills one reward line with a localized value text, an icon and an optional unique-bonus icon,
 * skipping any of these views that is not assigned.
 */
using UnityEngine;
using UnityEngine.UI;

namespace LorriTra
{
	public class StaffUniqueBonusRewardView : MonoBehaviour
	{
		[SerializeField] Text valueGiven = null;
		[SerializeField] Image icon 	 = null;
		[SerializeField] Image iconUnique = null;

        // Il faut envoyer l'icone de l'UBonus utiliser pour l'animation du mini report simplifié
        public void SetStaff(int value, string iconID, string i18nKey, string iconIDUniqueBonus = "")
        {
            if (valueGiven != null)
            {
                // The value goes in as the single format argument of i18nKey.
                valueGiven.text = I18N.Format(i18nKey, new string[] { value.ToString() });
            }

            if (icon != null)
            {
                icon.sprite = Sprites.GetSprite(iconID);
            }

            // The unique-bonus icon is only replaced when an id is given; the default empty string
            // keeps the current sprite.
            if(iconUnique != null && iconIDUniqueBonus != string.Empty)
			{
				iconUnique.sprite = Sprites.GetSprite(iconIDUniqueBonus);
			}
		}
	}
}
