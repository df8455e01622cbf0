/*
 * Shows the bank's purchase status popup. DisplayBankPopup sets both messages, whether the close
 * button can be pressed, an icon trigger and a sound picked from the product id, and can play the
 * show animation. While the close button cannot be pressed the popup counts as waiting, and Update
 * counts frames until a time-out replaces it with a tappable failure message for the same product.
 * WaitHasBeenDisplayed passes control back to InAppManager, and the close button pushes a
 * dismissal event.
 */
using LorriTra.DataModel;
using UnityEngine;
using UnityEngine.UI;

namespace LorriTra
{
    public class BankPopup : MonoBehaviour
    {
        public enum IconState
        {
            Success,
            Fail,
            Wait
        }

        // Units are in seconds, which will be 'translated' to frames as this component is updated immediately after each game logic update
        private float m_TimeOutDelay       = 10.0f;
        /// <summary>
        /// Counts frames rather than seconds. Update compares it against m_TimeOutDelay, and every
        /// DisplayBankPopup call resets it to zero.
        /// </summary>
        private float m_TimeOutDelayCurrent = 0;

        [SerializeField]
        private BaseAnimatorAppFlowView m_BankPopUpAnimator    = null;
        [SerializeField]
        private Button                  m_ClosePopUpButton     = null;
        [SerializeField]
        private Text                    m_UpperText            = null;
        [SerializeField]
        private Text                    m_LowerText            = null;
        [SerializeField]
        private Text                    m_SaveCloudText        = null;
        [SerializeField]
        private string                  m_IconSuccessTrigger   = "IconSuccess";
        [SerializeField]
        private string                  m_IconFailTrigger      = "IconFail";
        [SerializeField]
        private string                  m_IconWaitTrigger      = "IconWait";

        /// <summary>
        /// Must be assigned for WaitHasBeenDisplayed to continue a purchase.
        /// </summary>
        public InAppManager m_InAppManager = null;

        /// <summary>
        /// Kept so the time-out message in Update can name the same product as the popup it
        /// replaces.
        /// </summary>
        private string m_ProductID = string.Empty;

        public void DisplayBankPopup(string upperText, string lowerText, bool interactable, bool skipAnimation, IconState state, string productId)
        {
            m_ProductID = productId;
            // The popup object is activated even when skipAnimation is true; only the Show
            // animation is skipped.
            m_BankPopUpAnimator.gameObject.SetActive(true);

            LogManager.DebugLog(upperText + "\n" + lowerText, "Bank", false);
            m_SaveCloudText.gameObject.SetActive(false);
            Animator animator = GetComponent<Animator>();
            // All three icon triggers are reset first, so a trigger left over from an earlier call
            // cannot fire together with the new state.
            if (animator != null)
            {
                animator.ResetTrigger(m_IconSuccessTrigger);
                animator.ResetTrigger(m_IconFailTrigger);
                animator.ResetTrigger(m_IconWaitTrigger);

                switch (state)
                {
                    case IconState.Success:
                        animator.SetTrigger(m_IconSuccessTrigger);
                        // ID_PACK_HC must be tested before ID_PACK, because any id containing
                        // ID_PACK_HC also contains ID_PACK. For example, ID_PACK_HC_SMALL plays
                        // the HC sound and not the starter pack sound. productId must not be null
                        // in the Success and Fail states, since Contains is called on it.
                        if (productId.Contains("ID_PACK_HC"))
                        {
                            Audio.Play("ID_AUDIO_SFX_BANK_HC_SUCCEDED");
                        }
                        else if (productId.Contains("ID_TRADE_HC"))
                        {
                            Audio.Play("ID_AUDIO_SFX_BANK_SC_SUCCEDED");
                        }
                        else if (productId.Contains("ID_PACK"))
                        {
                            Audio.Play("ID_STARTER_PACK_PURCHASE_SUCCEDED");
                        }
                        // The cloud save text appears only on success; every call hides it first.
                        m_SaveCloudText.gameObject.SetActive(true);
                        break;

                    case IconState.Fail:
                        animator.SetTrigger(m_IconFailTrigger);
                        if (productId.Contains("ID_PACK_HC"))
                        {
                            Audio.Play("ID_AUDIO_SFX_BANK_HC_FAILED");
                        }
                        else if (productId.Contains("ID_TRADE_HC"))
                        {
                            Audio.Play("ID_AUDIO_SFX_BANK_SC_FAILED");
                        }
                        else if (productId.Contains("ID_PACK"))
                        {
                            Audio.Play("ID_STARTER_PACK_PURCHASE_FAILED");
                        }
                        break;

                    // Waiting has no sound. Pairing it with a non-interactable close button starts
                    // the time-out in Update.
                    case IconState.Wait:
                        animator.SetTrigger(m_IconWaitTrigger);
                        break;

                    default:
                        Debug.LogWarning("BankPopup> Error, invalid icon state");
                        break;
                }
            }

            m_ClosePopUpButton.interactable = interactable;

            m_UpperText.text = upperText;
            m_LowerText.text = lowerText;

            // Restarts the time-out, so every new message gets the full delay.
            m_TimeOutDelayCurrent = 0.0f;

            if (!skipAnimation)
            {
                m_BankPopUpAnimator.Show();
            }
        }

        public void WaitHasBeenDisplayed()
        {
            // Does nothing until the bank manager exists and reports itself initialized.
            if (BankManager.Instance == null || !BankManager.Instance.Initialized)
            {
                return;
            }

            m_InAppManager.BuyProductAfterWaitDisplayed();
        }

        public void Hide()
        {
            // Only deactivates the popup object. Texts, the stored product id and the counter stay
            // as they are.
            m_BankPopUpAnimator.gameObject.SetActive(false);
        }

        // Called by the "Confirm" close button
        public void SendEventPopUpHasBeenDismissed()
        {
            // Broadcasts the dismissal with the value true to any listener of this global event.
            GlobalEvents.PushEvent("GEVENT_POPUP_CONFIRM_PURCHASE_DISMISSED", true);
        }

        private void Update()
        {
            // Counting runs only while the player cannot close the popup, which is the waiting
            // case.
            if (!m_ClosePopUpButton.interactable)
            {
                m_TimeOutDelayCurrent++;

                // Conversion frame to second using game's framerate
                if (m_TimeOutDelayCurrent / 30 > m_TimeOutDelay)
                {
                    // Reached once the counter exceeds 300 (10 seconds times 30 frames). At 30
                    // frames per second that is the 301st waiting frame. The message is
                    // redisplayed as a Fail with an interactable button and no animation, so
                    // counting stops after it.
                    DisplayBankPopup(I18N.GetFormat("ID_BANK_MESSAGE_IAP_TIME_OUT"),
                                     I18N.GetFormat("ID_BANK_MESSAGE_IAP_TAP"),
                                     true, true, IconState.Fail, m_ProductID);
                }
            }
        }
    }
}
