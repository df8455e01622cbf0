/*
 * Fills one special-offer reward row with its amount, localized name and icon, then plays an
 * Animator trigger matching the reward type. SetSpecialOfferItem picks the trigger and keeps two
 * copies of it. LateUpdate fires the pending copy once the Animator is active and enabled, then
 * clears it. OnEnable puts the last copy back, so the animation plays again each time the object
 * is re-enabled.
 */
using UnityEngine;
using I18N=LorriTra.I18N;
using DataModel=LorriTra.DataModel;
using UnityEngine.UI;

namespace LorriTra
{
	public class SpecialOfferSimpleItem : MonoBehaviour
    {
		[SerializeField] Text m_Amount = null;
        [SerializeField] Image m_Logo = null;
        [SerializeField] Image m_Chest = null;
        [SerializeField] Text m_NameOffer = null;
        [SerializeField] string m_AnimatorTriggerHC = null;
		[SerializeField] string m_AnimatorTriggerSC = null;
		[SerializeField] string m_AnimatorTriggerEnergyDrink = null;
		[SerializeField] string m_AnimatorTriggerEnergyIllimited = null;
		[SerializeField] string m_AnimatorTriggerChest = null;
        [SerializeField] string m_DefaultSpriteChestId = "ID_CHEST_ICON_TOPSEED_1";
        [SerializeField] string m_DefaultSpriteItemLogoId = "ID_BANK_SPECIAL_OFFER_THUMB";
        string m_ToTriggerAnimation = string.Empty;
		string m_LastToTriggerAnimation = string.Empty;

		public void SetSpecialOfferItem(DataModel.SpecialOffer.SpecialOfferItem item)
		{
			m_Amount.text = item.amount.ToString();
			m_NameOffer.text=I18N.GetFormat(item.name, false);

            // Chests use the chest image and every other type uses the logo image, each with its
            // own default sprite id as a fallback.
            if (item.typeItem == DataModel.EffectTypes.CHEST)
            {
                m_Chest.sprite = global::Util.GetSpriteOrDefault(item.icon,m_DefaultSpriteChestId);
            }
            else
            {
                m_Logo.sprite = global::Util.GetSpriteOrDefault(item.icon, m_DefaultSpriteItemLogoId);
            }


			// A type not listed here leaves m_ToTriggerAnimation as it was, and that value is then
			// also copied into the last trigger.
			switch(item.typeItem)
			{
				case DataModel.EffectTypes.HC:
					m_ToTriggerAnimation = m_AnimatorTriggerHC;
					break;
				case DataModel.EffectTypes.SC:
					m_ToTriggerAnimation = m_AnimatorTriggerSC;
					break;
				case DataModel.EffectTypes.ENERGY_DRINK:
					m_ToTriggerAnimation = m_AnimatorTriggerEnergyDrink;
					break;
				case DataModel.EffectTypes.UNLIMITED_ENERGY:
					m_ToTriggerAnimation = m_AnimatorTriggerEnergyIllimited;
					break;
				case DataModel.EffectTypes.CHEST:
					m_ToTriggerAnimation = m_AnimatorTriggerChest;
					break;
			}
			m_LastToTriggerAnimation = m_ToTriggerAnimation;
		}

		///Because the behaviour of the ANimator is not working on Awake called, 
		///we call it on the LateUpdate 
		void LateUpdate()
		{
			// Tries again each frame until an Animator is present and enabled; the pending trigger
			// is only cleared after SetTrigger has been called.
			if(!string.IsNullOrEmpty(m_ToTriggerAnimation))
			{
				Animator anim = GetComponent<Animator>();
				if (anim != null && anim.isActiveAndEnabled)
				{
					anim.SetTrigger(m_ToTriggerAnimation);
					m_ToTriggerAnimation = string.Empty;
				}
			}
		}

		void OnEnable()
		{
			// Only restores the trigger when none is pending, so a trigger that has not yet fired
			// is kept.
			if(m_ToTriggerAnimation==string.Empty && m_LastToTriggerAnimation!=string.Empty)
			{
				m_ToTriggerAnimation=m_LastToTriggerAnimation;
			}
		}
	}
}
