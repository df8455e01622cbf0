/*
 * Fills a discount popup from a DiscountHC definition and keeps its countdown text current.
 * SetHCDiscount must run first: it stores the definition and the clock choice in fields, lays out
 * the content grid, picks background and header sprites with fallbacks, fills the localized texts
 * and primes the progress bar. OnChronoTicked then rebuilds the remaining-time text from the same
 * progress bar value and clock choice. OnChronoEnded plays a sound and calls an optional callback.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using UnityEngine.Events;

using LorriTra.UI;
using LorriTra.DataModel;

namespace LorriTra
{
    /// <summary>
    /// Represent a HCDiscount on popups
    /// </summary>
	public class HCDiscountLayout : MonoBehaviour
	{
        /// <summary>
        /// Its value, taken from the discount bank, holds the endDate that every remaining-time
        /// calculation subtracts from.
        /// </summary>
        [SerializeField] TimeLimitProgressBar m_TimeProgressBar;
        [SerializeField] Text m_TitleOffer;
        [SerializeField] Text m_SubTitleOffer;
        [SerializeField] Text m_ChronoText;
        /// <summary>
        /// The grid whose ConstraintCount is set from its child count in SetHCDiscount.
        /// </summary>
        [SerializeField] MatrixLayout m_ContentLayout;
        [SerializeField] Image m_GlobalBackgroundImage;
        [SerializeField] Image m_BackgroundPopUpImage;
        [SerializeField] Image m_HeaderImage;
        [SerializeField] GameObject m_HeaderImageHolder;

        /// <summary>
        /// Fallback used only when the definition gives no global background ID; if this is
        /// unassigned too, the current sprite is kept.
        /// </summary>
        [SerializeField] Sprite m_DefaultGlobalBackgroundSprite;
        [SerializeField] string m_DefaultBackgroundPopUpImageID;
        [SerializeField] string m_DefaultHeaderImageID;

        /// <summary>
        /// Audio key played by OnChronoEnded.
        /// </summary>
        public string m_AudioToPlayWhenTimerEnded = "not setted";
        public string m_AudioToPlayWhenClicked = "not setted";

        /// <summary>
        /// Optional callback; left null when nobody needs to react to the end of the countdown.
        /// </summary>
        public UnityAction m_EventWhenChronoEnd;

        DiscountHC m_HCDiscountDefinition;
        /// <summary>
        /// Set by SetHCDiscount and read by OnChronoTicked, so ticks use the same clock as the
        /// first display.
        /// </summary>
        bool m_UseLocalTime;

        /// <summary>
        /// Sets an HC discount 
        /// </summary>
        public void SetHCDiscount(DiscountHC HCDiscountDefinition)
        {
            // Stored before the checks, so a null or disabled definition still replaces the
            // previous one while the UI is left unchanged.
            m_HCDiscountDefinition = HCDiscountDefinition;

            if (HCDiscountDefinition == null)
            {
                UnityEngine.Debug.LogError("Problem HCDiscount : null definition");                
                return;
            }

            // Returning here leaves grid, images, texts and chrono as they were.
            if (HCDiscountDefinition.isEnabled == 0)
            {
                UnityEngine.Debug.LogError("RETURN : you try to set a not-enabled HCDiscount !");
                return;
            }

            // Exactly 4 children give a constraint of 2 (a 2 by 2 grid); any other count, even 2
            // or 6, gives 3.
            if (m_ContentLayout.transform.childCount == 4)
            {
                m_ContentLayout.ConstraintCount = 2;
            }
            else
            {
                m_ContentLayout.ConstraintCount = 3;
            }

            // A timeReference of 1 selects the device's local clock; any other value uses UTC.
            m_UseLocalTime = HCDiscountDefinition.timeReference == 1; 

            // An ID that is set but unknown to Sprites leaves the current sprite unchanged.
            if (m_HCDiscountDefinition.globalBackgroundImageID == string.Empty || m_HCDiscountDefinition.globalBackgroundImageID == null)
            {
                if (m_DefaultGlobalBackgroundSprite != null)
                {
                    m_GlobalBackgroundImage.sprite = m_DefaultGlobalBackgroundSprite;
                }
            }
            else if (Sprites.HasSprite(m_HCDiscountDefinition.globalBackgroundImageID))
            {
                m_GlobalBackgroundImage.sprite = Sprites.GetSprite(m_HCDiscountDefinition.globalBackgroundImageID);
            }

            if(m_HCDiscountDefinition.backgroundPopUpImageID == string.Empty || m_HCDiscountDefinition.backgroundPopUpImageID == null)
            {
                if (Sprites.HasSprite(m_DefaultBackgroundPopUpImageID))
                {
                    m_BackgroundPopUpImage.sprite = Sprites.GetSprite(m_DefaultBackgroundPopUpImageID);
                }
            }
            else
            {
                // The call is made only when at least one of the two IDs exists in Sprites;
                // otherwise the sprite is not touched.
                if(Sprites.HasSprite(m_DefaultBackgroundPopUpImageID) || Sprites.HasSprite(m_HCDiscountDefinition.backgroundPopUpImageID))
                {
                    m_BackgroundPopUpImage.sprite = Util.GetSpriteOrDefault(m_HCDiscountDefinition.backgroundPopUpImageID, m_DefaultBackgroundPopUpImageID);
                }
            }

            // Without a header ID the whole holder is hidden; with one it is shown even if no
            // sprite is found below.
            if(m_HCDiscountDefinition.headerImageID == string.Empty || m_HCDiscountDefinition.headerImageID == null)
            {
                m_HeaderImageHolder.SetActive(false);
            }
            else
            {
                m_HeaderImageHolder.SetActive(true);

                if (Sprites.HasSprite(m_HCDiscountDefinition.headerImageID) || Sprites.HasSprite(m_DefaultHeaderImageID))
                {
                    Sprite headerSprite = Util.GetSpriteOrDefault(m_HCDiscountDefinition.headerImageID, m_DefaultHeaderImageID);

                    // Keeps the sprite's aspect: an 800 by 200 sprite gives ratio 4, so a 1000
                    // wide layout gets a 250 high header.
                    float ratio = headerSprite.rect.width / headerSprite.rect.height;
                    
                    // Width of the background reference rect
                    float width = (this.GetComponent<RectTransform>().rect.width);
                    // Height would be width / ratio
                    float height = width / ratio;

                    m_HeaderImage.rectTransform.sizeDelta = new Vector2(this.GetComponent<RectTransform>().rect.width, height);
                    m_HeaderImage.sprite = headerSprite;
                }
            }

            //populate texts
            m_TitleOffer.text = I18N.GetFormat(HCDiscountDefinition.title, false);
            m_SubTitleOffer.text = I18N.GetFormat(HCDiscountDefinition.subTitle, false);

            /////Chrono
            var lastTimeThisDiscountStarted = DiscountBankManager.Instance.GetLastTimeThisDiscountStarted(HCDiscountDefinition);
            // The progress bar value must be set before the chrono text, which reads its endDate.
            m_TimeProgressBar.value = lastTimeThisDiscountStarted;

            DateTime timeReference = DateTime.UtcNow;
            if (m_UseLocalTime)
            {
                timeReference = DateTime.Now;
            }

            // Remaining time is endDate minus now: an end at 12:00 with now at 10:30 formats a
            // span of 1 hour 30 minutes.
            m_ChronoText.text = I18N.Format("ID_HCDISCOUNT_ENDS_IN",
                UIUX.TimeSpanToSmartString( m_TimeProgressBar.value.endDate.Subtract(timeReference), 
                    DataModel.UIConfiguration.TimeDisplayConfiguration.Context.TimeLeftFull));
        }        

        public void OnChronoEnded()
        {
            Audio.Play(m_AudioToPlayWhenTimerEnded);

            // The null check lets the countdown end even when no callback was assigned.
            if(m_EventWhenChronoEnd != null)
            {
                m_EventWhenChronoEnd.Invoke();
            }
        }

        public void OnChronoTicked()
        {
            // Picks the same clock as SetHCDiscount through m_UseLocalTime, so that method must
            // have run first.
            DateTime timeRef = DateTime.UtcNow;
            if (m_UseLocalTime)
            {
                timeRef = DateTime.Now;
            }

            m_ChronoText.text = I18N.Format("ID_HCDISCOUNT_ENDS_IN", 
                UIUX.TimeSpanToSmartString( m_TimeProgressBar.value.endDate.Subtract(timeRef), 
                    UIConfiguration.TimeDisplayConfiguration.Context.TimeLeftFull));            
        }     
	}
}
