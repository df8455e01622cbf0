/*
 * Runs a boot-time popup that downloads the player's game save from a server, shows its progress
 * and then opens a popup to apply it. BootInitialize stores a follow-up action and sets up the
 * first ErrorSendSave entry with three dismissal callbacks and a completion callback. Each
 * dismissal hides this object and reinitializes it with the same follow-up action. The download
 * button fetches a URL when no file is ready, or plays the BeginDownload animation.
 * OnDownloadFlowReady starts the download, and Update copies its progress into the fill image.
 * AppliedDone hides the popup and runs the stored follow-up action.
 */
using UnityEngine;
using UnityEngine.UI;
using LorriTra;
using LorriTra.UI;
using System;

public class GetSavePopupBoot : MonoBehaviour
{
    [SerializeField]
    UILimitedListNoData m_ErrorPopupParent;
    [SerializeField]
    UnityEngine.UI.Image m_DownloadingSave;

    Action m_ToDoAfter = null;
    bool m_DownloadStarted = false;
    [SerializeField]
    ApplySavePopup m_ApplySavePopup;

    void Update()
    {
        if (m_DownloadStarted)
        {
            m_DownloadingSave.fillAmount = DorrobexServerManager.Instance.m_ProgressDownloading;
            // The progress must equal 1 exactly for polling to stop. Resetting the shared value to
            // 0 means a later download does not begin with its bar already full.
            if (DorrobexServerManager.Instance.m_ProgressDownloading == 1)
            {
                DorrobexServerManager.Instance.m_ProgressDownloading = 0f;
                m_DownloadStarted = false;
            }
        }
    }

    public void OnEndDownload()
    {
        m_ApplySavePopup.Initialize();
        m_ApplySavePopup.gameObject.SetActive(true);
    }

    public void HideAfterDownload() 
    {
        m_DownloadingSave.fillAmount = 1f;
        GetComponent<Animator>().SetTrigger("HideDownload");
    }

    public void BootInitialize( Action toDoAfter )
    {
        if (m_ApplySavePopup.gameObject.activeSelf)
        {
            m_ApplySavePopup.gameObject.SetActive(false);
        }

        if (gameObject.activeSelf == false)
        {
            gameObject.SetActive(true);
        }

        if (m_ErrorPopupParent.gameObject.activeSelf == false)
        {
            m_ErrorPopupParent.gameObject.SetActive(true);
            Debug.LogError("m_ErrorPopupParent not active");
        }

        m_ToDoAfter = toDoAfter;

        // The same first list entry is used again in OnDownloadFlowReady, so its download callback
        // reaches the popup set up here.
        m_ErrorPopupParent.GetInstanceAtDataIndex(0).GetComponent<ErrorSendSave>().Init(OnDismissPopupNoConnexion, OnDismissPopupTransferFailed, OnDismissPopupInvalidSave, OnEndDownload, "You need to be connected to the internet to get your game save", "1stLoading", false, false);
    }

    public void OnDismissPopupNoConnexion()
    {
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
        if (GetSaveFromDorrobex.Instance.HasPlayerAFileToDownload() == false)
        {
            // When no file is known yet, the method passes itself as the callback, so the click is
            // retried once the URL request finishes.
            GetSaveFromDorrobex.Instance.GetURLForBootThenCall( OnClickButtonDownloadSave );
        }
        else
        {
            m_DownloadingSave.fillAmount = 0f;
            GetComponent<Animator>().SetTrigger("BeginDownload");  
        }
    }

    public void OnDownloadFlowReady()
    {
        if (GetSaveFromDorrobex.Instance.HasPlayerAFileToDownload())
        {
            m_DownloadStarted = true;
            GetSaveFromDorrobex.Instance.DownloadSaveFile(m_ErrorPopupParent.GetInstanceAtDataIndex(0).GetComponent<ErrorSendSave>().SetStateAfterCallbackGetSave);
        }
    }

    public void OnClickButtonStartGame()
    {
        GetComponent<Animator>().SetTrigger("Hide1");
    }

    public void OnEnd()
    {
        if (m_ToDoAfter != null)
        {
            m_ToDoAfter();
        }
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
        if (gameObject.activeSelf == false)
        {
            gameObject.SetActive(true);
        }
    }

     public void AppliedDone()
     {
         SetInactive();
         OnEnd();
     }

     public void Restart()
     {
         // Passing the stored action back in keeps the same follow-up after each dismissal.
         BootInitialize( m_ToDoAfter);
     }
}
