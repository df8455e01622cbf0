/*
 * Runs the screen that downloads a game save and hands it on to be applied. Initialize sets up the
 * first ErrorSendSave popup in m_ErrorPopupParent with this view's retry callbacks and
 * OnEndDownload as its success action. The download button checks that a file is available,
 * fetching the URL first if needed, then starts the "BeginDownload" animation. OnDownloadFlowReady
 * starts the transfer with the popup's get-save handler as callback. Update then copies the shared
 * download progress into the fill image until it reaches 1.
 */
using UnityEngine;
using UnityEngine.UI;

using LorriTra;

public class DownloadSaveFromDorrobexAppFlowView : BaseAnimatorAppFlowView, ISimplePrefabAppFlowView
{
    [SerializeField]
    private LorriTra.UI.UILimitedListNoData m_ErrorPopupParent;
    [SerializeField]
    private Image m_DownloadingSave = null;
    /// <summary>
    /// True only while a started download is being tracked; Update reads progress only while it is
    /// set.
    /// </summary>
    private bool m_DownloadStarted = false;

    void Update()
    {
        if (m_DownloadStarted)
        {
            m_DownloadingSave.fillAmount = DorrobexServerManager.Instance.m_ProgressDownloading;

            // Polling stops on exactly 1. The shared progress value is then reset to 0 so a later
            // download starts from an empty bar.
            if (DorrobexServerManager.Instance.m_ProgressDownloading == 1)
            {
                DorrobexServerManager.Instance.m_ProgressDownloading = 0;
                m_DownloadStarted = false;
            }
        }
    }

    public void OnEndDownload()
    {
        // Called by the popup only after a successful download of a valid save file; it routes on
        // to applying the save.
        Router.DispatchTo(new LorriTra._Router.Request("/home/settings/applysave"), true);
    }

    public void HideAfterDownload()
    {
        m_DownloadingSave.fillAmount = 1;
        GetComponent<Animator>().SetTrigger("HideDownload");
    }

    public void Terminate()
    {
    }

    public void Initialize()
    {
        GetSaveFromDorrobex.Instance.SettingsNotificationShouldAppear = false;

        if (!gameObject.activeSelf)
        {
            gameObject.SetActive(true);
        }

        if (!m_ErrorPopupParent.gameObject.activeSelf)
        {
            m_ErrorPopupParent.gameObject.SetActive(true);
            Debug.LogError("m_ErrorPopupParent not active");
        }

        // useI18N true and send false select the ID_GET_SAVE_* localized texts. "Settings" is the
        // source reported with each analytics event.
        m_ErrorPopupParent.GetInstanceAtDataIndex(0).GetComponent<ErrorSendSave>().Init(
            OnDismissPopupNoConnexion,
            OnDismissPopupTransferFailed,
            OnDismissPopupInvalidSave,
            OnEndDownload,
            "You need to be connected to the internet to get your game save"
            , "Settings", true, false
            );
    }

    public void OnDismissPopupNoConnexion()
    {
        // Restart calls Initialize, which reactivates this object and sets up the popup again, so
        // after dismissal the view is shown again ready for a new attempt. The other two dismiss
        // handlers do the same.
        SetInactive();
        Restart();
    }

    public void OnDismissPopupTransferFailed()
    {
        SetInactive();
        Restart();
    }

    public void OnDismissPopupInvalidSave()
    {
        SetInactive();
        Restart();
    }

    public void OnClickButtonDownloadSave()
    {
        // Without a file to download, the URL is requested again and this same handler is called
        // back to retry.
        if (!GetSaveFromDorrobex.Instance.HasPlayerAFileToDownload())
        {
            Debug.LogError("No URL found ! maybe internet error ?");
            GetSaveFromDorrobex.Instance.GetURLForBootThenCall(OnClickButtonDownloadSave);
            return;
        }

        m_DownloadingSave.fillAmount = 0;
        GetComponent<Animator>().SetTrigger("BeginDownload");
    }

    public void OnDownloadFlowReady()
    {
        if (GetSaveFromDorrobex.Instance.HasPlayerAFileToDownload())
        {
            // Set before the transfer starts so that Update begins tracking its progress.
            m_DownloadStarted = true;
            // The popup decides the outcome: an error state, or OnEndDownload once the file is
            // valid.
            GetSaveFromDorrobex.Instance.DownloadSaveFile(m_ErrorPopupParent.GetInstanceAtDataIndex(0).GetComponent<ErrorSendSave>().SetStateAfterCallbackGetSave);
        }
    }

    public void OnClickButtonStartGame()
    {
        GetComponent<Animator>().SetTrigger("Hide1");
        Router.DispatchTo(new LorriTra._Router.Request("/home/settings"), true);
    }

    public void OnEnd()
    {
    }

    internal void SetInactive()
    {
        if (gameObject.activeSelf)
        {
            gameObject.SetActive(false);
        }
    }

    internal void SetActive()
    {
        if (!gameObject.activeSelf)
        {
            gameObject.SetActive(true);
        }
    }

    public void Restart()
    {
        Initialize();
    }
}
