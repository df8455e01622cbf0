/*
 * Drives the save-upload popup through Animator triggers: Show1 for the prompt, Show2 once sending
 * is chosen, Show3 when the upload reaches full progress, plus email entry and a contact variant.
 * Initialize pre-fills a valid email from FacebookManager, sends display analytics and wires the
 * first ErrorSendSave in m_ErrorPopupParent with dismiss callbacks that end the popup.
 * StartUploading sets m_UploadStarted and asks SendSaveToDorrobex to send, passing that error
 * popup's callback; Update then copies DorrobexServerManager's shared progress into the fill
 * image. Every closing button dispatches back to '/home/settings'.
 */
using UnityEngine;
using UnityEngine.UI;
using LorriTra._Router;
using LorriTra.UI;

namespace LorriTra {
public class SendSaveAppFlowView : BaseAnimatorAppFlowView, ISimplePrefabAppFlowView
{
	[SerializeField] private InputField m_InputEmail = null;
	[SerializeField] private Image m_UploadingSave = null;
	private bool m_UploadStarted = false;
	[SerializeField] private UILimitedListNoData m_ErrorPopupParent = null;
	private string m_CurrentMailInputed = string.Empty;
	[SerializeField] private Text m_MailDisplay = null;
	private bool m_MailCorrectlyEntered = false;

    /// <summary>
    /// Polls the shared progress every frame; only an exact 1f ends the wait, and the value is
    /// reset to 0 so a later upload starts from zero.
    /// </summary>
    void Update()
    {
        if (m_UploadStarted)
        {
            m_UploadingSave.fillAmount = DorrobexServerManager.Instance.m_ProgressUploading;

            if(DorrobexServerManager.Instance.m_ProgressUploading == 1f)
            {
                DorrobexServerManager.Instance.m_ProgressUploading = 0f;
                m_UploadStarted = false;
                GetComponent<Animator>().SetTrigger("Show3");
            }
        }
    }

    public void OnDismissPopupNoConnexion()
    {
        OnClickButtonEnd();
    }

    public void OnDismissPopupTransferFailed()
    {
        OnClickButtonEnd();
    }

    internal void Initialize()
    {
        // Selects the show trigger for this variant; the contact variant sets a different one.
        m_AnimatorTriggerProperty_Show = "Show1";

        string l_MailFuBu = FacebookManager.Instance.FacebookEmail;

        // An empty or invalid email leaves the field for the player to fill; a valid one is copied
        // into both the stored value and the input field.
        if (l_MailFuBu == string.Empty || !SendSaveToDorrobex.Instance.IsValidEmail(l_MailFuBu))
        {
            m_MailCorrectlyEntered = false;
        }
        else
        {
            m_MailCorrectlyEntered = false;
            m_CurrentMailInputed = l_MailFuBu;
            m_InputEmail.text = l_MailFuBu;
        }

        // The input starts marked valid, in line with OnInputChanged, which never flags an empty
        // field.
        GetComponent<Animator>().SetBool("InputValid", true);

        string l_Source = "Settings";
        AppAnalytics.SendShowScreenEvent(AppAnalytics.ScreenName.gameSaveUploadPopup_Settings);
        AppAnalytics.gameSaveUploadPopupDisplayed(l_Source, PersistentData.Instance.m_AdvertisingIdModified, true);

        // The error popup list is enabled before its first instance is read; the contact variant
        // hides it instead.
        if(!m_ErrorPopupParent.gameObject.activeSelf) m_ErrorPopupParent.gameObject.SetActive(true);
        m_ErrorPopupParent.GetInstanceAtDataIndex(0).GetComponent<ErrorSendSave>().Init(OnDismissPopupNoConnexion, OnDismissPopupTransferFailed, null, null, I18N.Format("ID_SEND_SAVE_ERROR_NOCONNEXION_BODY_SEND"), l_Source, true, true);
    }

    internal void InitializePopupContactHelpshift()
    {
        m_AnimatorTriggerProperty_Show = "ShowPopupContactHelpshift";

        string l_Source = "Settings";
        AppAnalytics.SendShowScreenEvent(AppAnalytics.ScreenName.gameSaveUploadNotAvailablePopup);
        AppAnalytics.gameSaveUploadPopupDisplayed(l_Source, PersistentData.Instance.m_AdvertisingIdModified, false);

        if(m_ErrorPopupParent.gameObject.activeSelf) m_ErrorPopupParent.gameObject.SetActive(false);
    }

    internal void Terminate()
    {
    }

    internal void SetInactive()
    {
        if (gameObject.activeSelf)
            gameObject.SetActive(false);
    }

    /// <summary>
    /// The first ErrorSendSave instance receives the upload result, so Initialize must have set it
    /// up first.
    /// </summary>
    public void StartUploading()
    {
        m_UploadStarted = true;
        SendSaveToDorrobex l_SendSaveToDorrobexInstance = SendSaveToDorrobex.Instance;
        l_SendSaveToDorrobexInstance.SendSaveToServerCoroutined(m_ErrorPopupParent.GetInstanceAtDataIndex(0).GetComponent<ErrorSendSave>().SetStateAfterCallbackSendSave);
    }

    public void OnClickButtonOpenChatBoxHelpshift()
    {
        PlayerHelpers.GoToGDPRPopupIfNecessary(1, true, AppAnalytics.ScreenName.gameSaveUploadPopup_Settings, () =>
        {
            AppAnalytics.CustomerSupportScreenDisplayed(AppAnalytics.ScreenName.gameSaveUploadPopup_Settings.ToString(), "Helpshift");
            HelpshiftManager.Instance.ContactUs();
        });
    }

    public void OnClickButtonSendSave()
    {
        AppAnalytics.gameSaveUploadStarted("Settings", PersistentData.Instance.m_AdvertisingIdModified);
        // Resets the shared progress and the fill before Show2, so the next upload does not start
        // from an earlier value.
        DorrobexServerManager.Instance.m_ProgressUploading = 0f;
        m_UploadingSave.fillAmount = 0f;
        GetComponent<Animator>().SetTrigger("Show2");
    }

	public void OnClickButtonLater()
	{
        GetComponent<Animator>().SetTrigger("Dismiss1");
        Router.DispatchTo(new Request("/home/settings"), true);
	}

    public void OnClickClosePopupContactHelpshift()
    {
        GetComponent<Animator>().SetTrigger("DismissPopupContactHekpshift");
        Router.DispatchTo(new Request("/home/settings"), true);
    }

    public void OnClickButtonEnd()
    {
        GetComponent<Animator>().SetTrigger("Hide");
        Router.DispatchTo(new Request("/home/settings"), true);
    }

    public void OnClickButtonSendMail()
    {
        // Invalid emails do nothing; a valid one is sent on every click, while the display text
        // and MailEntered trigger are set only on the first valid send.
        if (SendSaveToDorrobex.Instance.IsValidEmail(m_CurrentMailInputed))
        {
            SendSaveToDorrobex.SendMailAdressToDorrobex(m_CurrentMailInputed);
            if (!m_MailCorrectlyEntered)
            {
                m_MailCorrectlyEntered = true;
                m_MailDisplay.text = m_CurrentMailInputed;
                GetComponent<Animator>().SetTrigger("MailEntered");
            }
        }
    }

    public void OnInputChanged()
    {
        m_CurrentMailInputed = m_InputEmail.text;
        // Empty input counts as valid for the animator flag, so only non-empty invalid text is
        // flagged.
        if (SendSaveToDorrobex.Instance.IsValidEmail(m_CurrentMailInputed)||m_CurrentMailInputed==string.Empty)
        {
            GetComponent<Animator>().SetBool("InputValid", true);
        }
        else
        {
            GetComponent<Animator>().SetBool("InputValid", false);
        }
    }
}
}
