/*
 * Shows a LoadingQuote as three parts: a localized type label, a quote text in the application's
 * language with two colour strings formatted into it, and a sprite. DoPerformUpdate passes the
 * bound value to UpdateQuoteView, which can also be called directly with any quote. Each of the
 * three UI targets is optional and skipped when unassigned. While isEventInProgress is set, the
 * two serialized colour strings replace the quote's own colours.
 */
using LorriTra.DataModel;
using LorriTra.UI;
using UnityEngine;
using UnityEngine.UI;

namespace LorriTra.DataModelView {
    public class QuoteView : ValueViewBase<LoadingQuote> {
        [SerializeField] Text typeText;
        [SerializeField] Text  contentText;
        [SerializeField] Image sprite;
        [SerializeField] bool isEventInProgress;
        [SerializeField] string colorValueNameForEvent = "#db0019";
        [SerializeField] string colorValueTextForEvent = "#32160a";

        public override void DoPerformUpdate() {
            SetViewValues();
        }

        void SetViewValues() {
            // A view with no bound quote keeps whatever it displayed before.
            if(this.value == null) {
                return;
            }

            UpdateQuoteView(this.value);
        }

        public void UpdateQuoteView(LoadingQuote loadingQuote)
        {
            // Type display
            if (typeText)
            {
                typeText.text = I18N.Format(loadingQuote.type);
            }

            // Quote Display
            if (contentText)
            {
                // The US text is the fallback: English, and any language without its own case
                // below, ends up with it through the default branch.
                var quoteDescription = loadingQuote.formatUS;

                switch (TranslateToDevice.GetApplicationLanguageSystem())
                {
                    case SystemLanguage.French:
                        quoteDescription = loadingQuote.formatFR;
                        break;
                    case SystemLanguage.German:
                        quoteDescription = loadingQuote.formatGE;
                        break;
                    case SystemLanguage.Spanish:
                        quoteDescription = loadingQuote.formatES;
                        break;
                    case SystemLanguage.Italian:
                        quoteDescription = loadingQuote.formatIT;
                        break;
                    case SystemLanguage.Portuguese:
                        quoteDescription = loadingQuote.formatPTB;
                        break;
                    case SystemLanguage.Japanese:
                        quoteDescription = loadingQuote.formatJP;
                        break;
                    case SystemLanguage.Korean:
                        quoteDescription = loadingQuote.formatKO;
                        break;
                    case SystemLanguage.ChineseSimplified:
                    // Both the generic and the simplified Chinese settings read formatZH; only
                    // ChineseTraditional uses formatZHHK.
                    case SystemLanguage.Chinese:
                        quoteDescription = loadingQuote.formatZH;
                        break;
                    case SystemLanguage.ChineseTraditional:
                        quoteDescription = loadingQuote.formatZHHK;
                        break;
                    case SystemLanguage.Arabic:
                        // Arabic text goes through ArabicFixer before formatting, so the colour
                        // arguments inserted afterwards are not altered by it.
                        quoteDescription = ArabicSupport.ArabicFixer.Fix(loadingQuote.formatARSA);
                        break;
                    default:
                        quoteDescription = loadingQuote.formatUS;
                        break;

                }

                var colorName = string.Empty;
                var colorQuote = string.Empty;

                if (this.isEventInProgress)
                {
                    colorName = this.colorValueNameForEvent;
                    colorQuote = this.colorValueTextForEvent;
                }
                else
                {
                    colorQuote = loadingQuote.colorQuote;
                    colorName = loadingQuote.colorName;
                }

                // Placeholder {0} receives the quote colour and {1} the name colour, in that
                // order. A format string that uses a higher index makes string.Format throw a
                // FormatException.
                quoteDescription = string.Format(quoteDescription, colorQuote, colorName);

                contentText.text = quoteDescription;
            }

            // Display the Image
            if (sprite)
            {
                // The sprite is looked up by id on every update, so a changed spriteId shows on
                // the next refresh.
                sprite.sprite = Sprites.GetSprite(loadingQuote.spriteId);
            }
        }

        public void DestroyGameObject() {
            // Unity performs the actual destruction at the end of the current frame, not
            // immediately.
            GameObject.Destroy(this.gameObject);
        }

    }
}
