/*
 * Error popup shared by the save upload (send) and download (get) flows. Init stores four
 * callbacks and a source label and fills the popup texts, choosing localized keys or built-in
 * English and send or receive wording. The two result handlers sort a WWW result into no
 * connection, transfer failed, invalid save or success. They report the outcome to analytics under
 * the stored source and fire Animator "Show…" triggers. The OK buttons fire the matching
 * "Dismiss…" trigger and run the stored callback, so Init must run before a result or a click is
 * handled.
 */
using UnityEngine;
using UnityEngine.UI;
using LorriTra;

public class ErrorSendSave : MonoBehaviour
{
    /// <summary>
    /// Run by the OK buttons after the matching dismiss trigger fires; m_ToDoWhenOK runs only after
    /// a successful and valid download.
    /// </summary>
    private System.Action m_ToDoWhenClickNoConnexion;
    private System.Action m_ToDoWhenClickTransferFailed;
    private System.Action m_ToDoWhenClickInvalidSave;
    private System.Action m_ToDoWhenOK;

    [SerializeField]
    Text m_BodyNoConnexionText;
    [SerializeField]
    Text m_HeaderNoConnexionText;
    [SerializeField]
    Text m_ButtonNoConnexionText;

    [SerializeField]
    Text m_Body1TransferFailedText;
    [SerializeField]
    Text m_Body2TransferFailedText;
    [SerializeField]
    Text m_HeaderTransferFailedText;
    [SerializeField]
    Text m_ButtonTransferFailedText;

    [SerializeField]
    Text m_Body1InvalidSaveText;
    [SerializeField]
    Text m_Body2InvalidSavText;
    [SerializeField]
    Text m_HeaderInvalidSavText;
    [SerializeField]
    Text m_ButtonInvalidSavText;
    /// <summary>
    /// Label sent with every analytics event from either result handler.
    /// </summary>
    private string m_ThisTriggerSource = string.Empty;

    /// <summary>
    /// send picks upload or download wording and useI18N picks localization keys or built-in
    /// English, giving four text sets.
    /// </summary>
    public void Init(System.Action todoNoConnexion, System.Action todoTransferFailed, System.Action todoInvalidSave, System.Action todoWhenOK, string textBodyNoConnexion, string triggerSource, bool useI18N = false, bool send = true)
    {
        if (!gameObject.activeSelf)
        {
            gameObject.SetActive(true);
            Debug.LogError("Please set active " + gameObject.transform.parent + "/" + gameObject);
        }

        m_ThisTriggerSource = triggerSource;

        m_BodyNoConnexionText.text = textBodyNoConnexion;
        m_ToDoWhenClickNoConnexion = todoNoConnexion;
        m_ToDoWhenClickTransferFailed = todoTransferFailed;
        m_ToDoWhenClickInvalidSave = todoInvalidSave;
        m_ToDoWhenOK = todoWhenOK;

        // The send branches leave the invalid-save texts alone: only the get-save handler can show
        // that state.
        if (useI18N && send)
        {
            m_HeaderNoConnexionText.text = I18N.GetFormat("ID_SEND_SAVE_ERROR_NOCONNEXION_HEADER");
            m_ButtonNoConnexionText.text = I18N.GetFormat("ID_SEND_SAVE_ERROR_NOCONNEXION_BUTTON");
            m_BodyNoConnexionText.text = I18N.GetFormat("ID_SEND_SAVE_ERROR_NOCONNEXION_BODY");

            m_Body1TransferFailedText.text = I18N.GetFormat("ID_SEND_SAVE_ERROR_TRANSFERFAILED_BODY1");
            m_Body2TransferFailedText.text = I18N.GetFormat("ID_SEND_SAVE_ERROR_TRANSFERFAILED_BODY2");
            m_HeaderTransferFailedText.text = I18N.GetFormat("ID_SEND_SAVE_ERROR_TRANSFERFAILED_HEADER");
            m_ButtonTransferFailedText.text = I18N.GetFormat("ID_SEND_SAVE_ERROR_TRANSFERFAILED_BUTTON");
            return;
        }
        else if (useI18N && !send)
        {
            m_HeaderNoConnexionText.text = I18N.GetFormat("ID_GET_SAVE_ERROR_NOCONNEXION_HEADER");
            m_ButtonNoConnexionText.text = I18N.GetFormat("ID_GET_SAVE_ERROR_NOCONNEXION_BUTTON");
            m_BodyNoConnexionText.text = I18N.GetFormat("ID_GET_SAVE_ERROR_NOCONNEXION_BODY");

            m_Body1TransferFailedText.text = I18N.GetFormat("ID_GET_SAVE_ERROR_TRANSFERFAILED_BODY1");
            m_Body2TransferFailedText.text = I18N.GetFormat("ID_GET_SAVE_ERROR_TRANSFERFAILED_BODY2");
            m_HeaderTransferFailedText.text = I18N.GetFormat("ID_GET_SAVE_ERROR_TRANSFERFAILED_HEADER");
            m_ButtonTransferFailedText.text = I18N.GetFormat("ID_GET_SAVE_ERROR_TRANSFERFAILED_BUTTON");

            m_Body1InvalidSaveText.text = I18N.GetFormat("ID_GET_SAVE_ERROR_INVALIDFILE_BODY1");
            m_Body2InvalidSavText.text = I18N.GetFormat("ID_GET_SAVE_ERROR_INVALIDFILE_BODY2");
            m_HeaderInvalidSavText.text = I18N.GetFormat("ID_GET_SAVE_ERROR_INVALIDFILE_HEADER");
            m_ButtonInvalidSavText.text = I18N.GetFormat("ID_GET_SAVE_ERROR_INVALIDFILE_BUTTON");
            return;
        }
        else if (!useI18N && send)
        {
            m_HeaderNoConnexionText.text = "INTERNET CONNECTION REQUIRED";
            m_ButtonNoConnexionText.text = "OK";
            m_BodyNoConnexionText.text = "You need to be connected to the internet to send us your game save.";

            m_Body1TransferFailedText.text = "The game save transfer failed.";
            m_Body2TransferFailedText.text = "Error type \n'Internet connection lost during the transfer'";
            m_HeaderTransferFailedText.text = "TRANSFER FAILED";
            m_ButtonTransferFailedText.text = "OK";
        }
        else
        {
            m_HeaderNoConnexionText.text = "INTERNET CONNECTION REQUIRED";
            m_ButtonNoConnexionText.text = "OK";
            m_BodyNoConnexionText.text = "You need to be connected to the internet to receive your game save.";

            m_Body1TransferFailedText.text = "The game save transfer failed.";
            m_Body2TransferFailedText.text = "Error type \n'Internet connection lost during the transfer'";
            m_HeaderTransferFailedText.text = "TRANSFER FAILED";
            m_ButtonTransferFailedText.text = "OK";

            m_Body1InvalidSaveText.text = "The game save downloaded is not valid.";
            m_Body2InvalidSavText.text = "Error type \n'Internet connection lost during the transfer'";
            m_HeaderInvalidSavText.text = "INVALID SAVE";
            m_ButtonInvalidSavText.text = "OK";
        }
    }

    /// <summary>
    /// Upload result order: a WWW error means no connection, otherwise a false success means the
    /// transfer failed, otherwise it succeeded. Success shows no popup and only sets the session
    /// flag. Any exception is reported as a failed transfer.
    /// </summary>
    public void SetStateAfterCallbackSendSave(WWW result, bool success, string errorContent)
    {
        try
        {
            if (result.error != null)
            {
                AppAnalytics.gameSaveUploadFinished(m_ThisTriggerSource, "Error - No connection", PersistentData.Instance.m_AdvertisingIdModified);
                SetStateNoConnexion();
            }
            else if (!success)
            {
                AppAnalytics.gameSaveUploadFinished(m_ThisTriggerSource, "Error - Connection lost during upload", PersistentData.Instance.m_AdvertisingIdModified);
                SetStateTransferFailed();
            }
            else
            {
                // Records for the rest of the session that the save was sent.
                PersistentData.Instance.PlayerHasSentSaveThisSession = true;

                AppAnalytics.gameSaveUploadFinished(m_ThisTriggerSource, "OK", PersistentData.Instance.m_AdvertisingIdModified);
            }
        }
        catch (System.Exception e)
        {
            AppAnalytics.gameSaveUploadFinished(m_ThisTriggerSource, "Error - Connection lost during upload", PersistentData.Instance.m_AdvertisingIdModified);
            SetStateTransferFailed();
            Debug.LogError(e);
        }
    }

    /// <summary>
    /// Download result order: a WWW error means no connection, a false success means the transfer
    /// failed, and a file at DOWNLOADED_SAVEGAME_LOCATION that is not a valid game state means an
    /// invalid save. For example, success true with a file that fails validation logs the
    /// invalid-save event and shows ShowNotValid. A null result skips the first check.
    /// </summary>
    public void SetStateAfterCallbackGetSave(WWW result, bool success, string errorContent)
    {
        try
        {
            if (result != null && result.error != null)
            {
                AppAnalytics.gameSaveUploadFinished(m_ThisTriggerSource, "Error - No connection", PersistentData.Instance.m_AdvertisingIdModified);
                SetStateNoConnexion();
            }
            else if (!success)
            {
                AppAnalytics.gameSaveUploadFinished(m_ThisTriggerSource, "Error - Connection lost during download", PersistentData.Instance.m_AdvertisingIdModified);
                SetStateTransferFailed();
            }
            else if (!GetSaveFromDorrobex.IsFileValidGameState(UserData.DOWNLOADED_SAVEGAME_LOCATION))
            {
                AppAnalytics.gameSaveUploadFinished(m_ThisTriggerSource, "Error - Invalid save, connection maybe lost during download", PersistentData.Instance.m_AdvertisingIdModified);
                SetStateInvalidSave();
            }
            else
            {
                // Analytics goes through gameSaveUploadFinished for downloads as well; the status
                // strings name the download.
                AppAnalytics.gameSaveUploadFinished(m_ThisTriggerSource, "OK", PersistentData.Instance.m_AdvertisingIdModified);

                // m_ToDoWhenOK runs only here, after a valid file has been confirmed.
                if (m_ToDoWhenOK != null)
                {
                    m_ToDoWhenOK();
                }
            }
        }
        catch (System.Exception e)
        {
            //error are not necessary passed through the result
            Debug.LogError(e);
            AppAnalytics.gameSaveUploadFinished(m_ThisTriggerSource, "Error - Connection lost during download", PersistentData.Instance.m_AdvertisingIdModified);
            SetStateTransferFailed();
        }
    }




    void SetStateNoConnexion()
    {
        // Clearing a pending dismiss trigger first stops one left over from an earlier click from
        // closing the popup right after it is shown. The other two states do the same.
        GetComponent<Animator>().ResetTrigger("DismissNoConnexion");
        GetComponent<Animator>().SetTrigger("ShowNoConnexion");
    }

    void SetStateTransferFailed()
    {
        GetComponent<Animator>().ResetTrigger("DismissTransferFailed");
        GetComponent<Animator>().SetTrigger("ShowTransferFailed");
    }

    void SetStateInvalidSave()
    {
        GetComponent<Animator>().ResetTrigger("DismissNotValid");
        GetComponent<Animator>().SetTrigger("ShowNotValid");
    }

    public void OnClickOKNoConnexion()
    {
        // The dismiss trigger fires before the callback, so the popup begins closing even if no
        // callback is set; a missing callback is only logged.
        GetComponent<Animator>().SetTrigger("DismissNoConnexion");

        if (m_ToDoWhenClickNoConnexion != null)
        {
            m_ToDoWhenClickNoConnexion();
        }
        else
        {
            Debug.LogError("No OnClickOKNoConnexion callback");
        }
    }

    public void OnClickOKInvalidSave()
    {
        GetComponent<Animator>().SetTrigger("DismissNotValid");

        if (m_ToDoWhenClickInvalidSave != null)
        {
            m_ToDoWhenClickInvalidSave();
        }
        else
        {
            Debug.LogError("No OnClickOKInvalidSave callback");
        }
    }

    public void OnClickOKTransferFailed()
    {
        GetComponent<Animator>().SetTrigger("DismissTransferFailed");

        if (m_ToDoWhenClickTransferFailed != null)
        {
            m_ToDoWhenClickTransferFailed();
        }
        else
        {
            Debug.LogError("No OnClickOKTransferFailed callback");
        }
    }
}
