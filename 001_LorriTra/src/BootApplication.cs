/*
 * Decides at startup whether to offer save recovery before the game launches. Init hides both boot
 * popups and asks SendSaveToDorrobex whether the previous boot crashed. After a crash it raises
 * the crash counter and waits for GetSaveFromDorrobex to fetch a URL, which then calls
 * InitAfterURL; otherwise it resets both counters and starts normally. After a crash, a
 * downloadable save shows the get-save popup, else an allowed upload shows the send-save popup,
 * else the game starts anyway. Every route ends in InitGame, either as the popup's completion
 * callback or through InitNormal.
 */
using UnityEngine;
using LorriTra;

namespace LorriTra {
public class BootApplication : MonoBehaviour {
    [SerializeField] private LorriTra._Router.LoadSceneAndDispatch m_ScenesLoader = null;
    [SerializeField] private GetSavePopupBoot m_GetSavePopupBoot = null;
    [SerializeField] private SendSavePopupBoot m_SendSavePopup = null;
    /// <summary>
    /// Set by Init from the crash check and read again by InitAfterURL once the URL callback fires.
    /// </summary>
    private bool m_HasCrashedOnBoot = false;

    void Start()
    {
        Init();
    }

	public void Init()
    {
        // A missing inspector reference is logged and then searched for in the scene, because both
        // popups are used without further null checks below.
        if (m_SendSavePopup == null)
        {
            Debug.LogError("CRITICAL : Need SendSavePopupBoot in Boot");
            m_SendSavePopup = FindObjectOfType<SendSavePopupBoot>();
        }
        if (m_GetSavePopupBoot == null)
        {
            Debug.LogError("CRITICAL : Need GetSavePopupBoot in Boot");
            m_GetSavePopupBoot = FindObjectOfType<GetSavePopupBoot>();
        }

        m_SendSavePopup.SetInactive();
        m_GetSavePopupBoot.SetInactive();

        m_HasCrashedOnBoot = SendSaveToDorrobex.Instance.InitializeThenGetIfNeedSaveSending();

        if (m_HasCrashedOnBoot)
        {
            SendSaveToDorrobex.Instance.NumberTimeCrahsedSinceSentSave = SendSaveToDorrobex.Instance.NumberTimeCrahsedSinceSentSave + 1;
            GetSaveFromDorrobex.Instance.GetURLForBootThenCall(InitAfterURL);
        }
        else
        {
            SendSaveToDorrobex.Instance.NumberTimeCrahsedSinceSentSave = 0;
            SendSaveToDorrobex.Instance.NumberTimePlayerSentSave = 0;
            InitNormal();
        }
    }

    private void InitAfterURL()
    {
        if (m_HasCrashedOnBoot)
        {
            // check if there is a downlaodable save

            if (GetSaveFromDorrobex.Instance.HasPlayerAFileToDownload())
            {
                m_GetSavePopupBoot.SetActive();
                m_SendSavePopup.SetInactive();
                m_GetSavePopupBoot.BootInitialize(InitGame);
            }
            else
            {
                if(SendSaveToDorrobex.Instance.CanPlayerSendSave())
                {
                    m_GetSavePopupBoot.SetInactive();
                    m_SendSavePopup.SetActive();
                    m_SendSavePopup.BootInitialize(InitGame);
                }
                else
                {
                    Debug.LogError("Has crashed last time, will likely crash");
                    InitNormal();
                }
            }
        }
        else
        {
            InitNormal();
        }
    }

    public void InitNormal()
    {
        m_GetSavePopupBoot.SetInactive();
        m_SendSavePopup.SetInactive();
        InitGame();
    }

    private void InitGame()
    {
        // Records the Boot point through SendSaveToDorrobex; every boot route reaches this before
        // the scene loader coroutine starts.
        SendSaveToDorrobex.Instance.SetPlayerPrefAsPointAttained(SendSaveToDorrobex.BootPointAchieved.Boot);
        PlayerHelpers.InitializeBootDate();

        Input.multiTouchEnabled = false;

        PersistentData.Instance.StartLoadingScreenAnalytics(AppAnalytics.ScreenName.LoadingInit);
        StartCoroutine(m_ScenesLoader.StartGame());
    }
}
}
