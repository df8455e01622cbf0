/*
 * Drives the animated buttons of the main menu's bottom bar, the arrow shown after the tutorial,
 * and the footer's chest, discount and event feedbacks. ToggleByIndex and ToggleByName set the
 * IsOn flag, fire a Pressed trigger on the chosen item and record it in m_LastButtonSelected.
 * Global events for language change, world-map display, external purchase and bank dismissal
 * refresh the bar. When the world-map button is the recorded selection, the purchase and dismissal
 * handlers route to /home outside the tennis stadium scene. Start adds the listeners and OnDestroy
 * removes them.
 */
using UnityEngine;
using UnityEngine.UI;
using LorriTra;
using LorriTra._Router;
using LorriTra.DataModel;
using LorriTra.DataModelView;

/// <summary>
/// MainMenuNavigationBar
/// Handle the Bar at the bottom of the Bank Screen when going out of FTUE, to Option of game.
/// </summary>

public class MainMenuNavigationBar : MonoBehaviour
{
    [SerializeField]
    private Animator[] m_Items = new Animator[0];
    [SerializeField]
    private GameObject m_PostFTUEArrow;
    [SerializeField]
    private Animator m_StartAnimator;
    [SerializeField]
    private Animator m_WorldMapAnimator;
    [SerializeField]
    private GameObject m_FTUEButtonWhoDisableArrow;
    [SerializeField]
    private string m_AnimatorBoolProperty_IsOn = "IsOn";
    [SerializeField]
    private string m_AnimatorBoolProperty_ShowFTUEBackground = "ShowFTUEBackground";

    [SerializeField]
    private InGameNotificationDisplayZone m_InGameNotificationChest;
    
    /// <summary>
    /// Set once Start has added the global listeners, so OnDestroy removes only listeners that were
    /// registered.
    /// </summary>
    private bool m_Registered;
    /// <summary>
    /// Most recent selection. It is compared with m_WorldMapAnimator to decide whether to route
    /// home, and ReActivateLastButtonSelected replays it.
    /// </summary>
    private Animator m_LastButtonSelected;

    [SerializeField]
    private GameObject m_ButtonDiscountFooter;
    [SerializeField]
    private Text m_DiscountFeedbackText;

    [SerializeField]
    private Image m_EventImageTopOfFooter;


    private void Start()
    {
        m_LastButtonSelected = m_StartAnimator;
        PostFTUEArrowSetActive(false);

        InitialButtonSetup();
        IntiateFeedbacks();

        if (!m_Registered)
        {
            GlobalEvents.AddListener<string>(GlobalEventsIds.GEVENT_LANGUAGE_CHANGED, UpdateAfterLangueChange);
            GlobalEvents.AddListener<WorldMapFlowView>(GlobalEventsIds.GEVENT_WORLDMAP_SHOWED, OnWorldMapShowed);
            GlobalEvents.AddListener<string>(GlobalEventsIds.GEVENT_EXTERNAL_PURCHASE_COMPLETE, OnExternalPurchaseCompleted);
            GlobalEvents.AddListener<bool>(GlobalEventsIds.GEVENT_BANK_DISMISSED, OnBankDismissed);
            m_Registered = true;
        }
    }

    private void OnDestroy()
    {
        if (m_Registered)
        {
            GlobalEvents.RemoveListener<string>(GlobalEventsIds.GEVENT_LANGUAGE_CHANGED, UpdateAfterLangueChange);
            GlobalEvents.RemoveListener<WorldMapFlowView>(GlobalEventsIds.GEVENT_WORLDMAP_SHOWED, OnWorldMapShowed);
            GlobalEvents.RemoveListener<string>(GlobalEventsIds.GEVENT_EXTERNAL_PURCHASE_COMPLETE, OnExternalPurchaseCompleted);
            GlobalEvents.RemoveListener<bool>(GlobalEventsIds.GEVENT_BANK_DISMISSED, OnBankDismissed);

        }
    }

    /// <summary>
    /// Makes each item's child I18NText refresh so the labels follow the new language.
    /// </summary>
    private void UpdateAfterLangueChange(string idNewLanguage)
    {
        for (int i = 0; i < m_Items.Length; i++)
        {
            LorriTra.UI.I18NText text = m_Items[i].GetComponentInChildren<LorriTra.UI.I18NText>();
            if (text != null)
            {
                text.PerformUpdate(true);   
            }
        }
    }

    public void PostFTUEArrowSetActive(bool active)
    {
        if (m_PostFTUEArrow != null)
        {
            m_PostFTUEArrow.SetActive(active);
        }
    }

    /// <summary>
    /// Moves the chosen item to the last sibling, so it draws above the others. Hides the tutorial
    /// arrow when its name matches m_FTUEButtonWhoDisableArrow. Animator flags change only on
    /// active, enabled items: IsOn is true for the chosen index and false for the rest, and the
    /// chosen item also gets the Pressed trigger.
    /// </summary>
    public void ToggleByIndex(int index)
    {
        for (int i = 0; i < m_Items.Length; i++)
        {
            if (i == index)
            {
                m_Items[i].transform.SetAsLastSibling();

                if (m_Items[i].name == m_FTUEButtonWhoDisableArrow.name)
                {
                    PostFTUEArrowSetActive(false);
                }

                m_LastButtonSelected = m_Items[i];
            }

            if (m_Items[i] != null && m_Items[i].isActiveAndEnabled)
            {
                m_Items[i].SetBool(m_AnimatorBoolProperty_IsOn, i == index);

                if (i == index)
                {
                    // Launch anim reactivate trigger
                    m_Items[i].SetTrigger("Pressed");
                }
            }
        }
    }

    /// <summary>
    /// Works like ToggleByIndex but matches by name and has no active check. Every item with that
    /// name is marked on, and the last one becomes the recorded selection.
    /// </summary>
    public void ToggleByName(string name)
    {
        for (int i = 0; i < m_Items.Length; i++)
        {
            if (m_Items[i].name == name)
            {
                m_Items[i].transform.SetAsLastSibling();

                if (m_Items[i].name == m_FTUEButtonWhoDisableArrow.name)
                {
                    PostFTUEArrowSetActive(false);
                }

                m_LastButtonSelected = m_Items[i];
            }

            m_Items[i].SetBool(m_AnimatorBoolProperty_IsOn, m_Items[i].name == name);

            if (m_Items[i].name == name)
            {
                // Launch anim reactivate trigger
                m_Items[i].SetTrigger("Pressed");
            }
        }
    }

    /// <summary>
    /// Shows the tutorial background on active items whose name matches and clears it on the other
    /// active items.
    /// </summary>
    public void ToggleFTUEBackgroundByName(string name)
    {
        for (int i = 0; i < m_Items.Length; i++)
        {
            if (m_Items[i] != null && m_Items[i].isActiveAndEnabled)
            {
                m_Items[i].SetBool(m_AnimatorBoolProperty_ShowFTUEBackground, m_Items[i].name == name);
            }
        }
    }

    public void OnWorldMapShowed(WorldMapFlowView worldMapFlowView)
    {
        //Fix for bug when switching back from worldmap to bank
        if (m_LastButtonSelected == null || m_LastButtonSelected != m_StartAnimator)
        {
            // Makes the start button the selection again when the world map appears while another
            // button is recorded.
            InitialButtonSetup();
        }
        
        IntiateFeedbacks();

        //Tournament event image on world map
        InGameEventLayoutConfiguration layout = InGameEventsManager.Instance.GetFirstEventLayoutConfig();
        // Uses the first event layout's bottom asset for the footer image, or an empty string when
        // there is no layout.
        InGameEventsManager.Instance.ActivateImageForTournamentEvent( null, m_EventImageTopOfFooter, layout != null ? layout.horizontalLargeAsset1Bot : string.Empty, true);
    }

    private void OnExternalPurchaseCompleted(string purchaseId)
    {
        // Requires an exact scene name match, while OnBankDismissed only checks that the name
        // contains it.
        if (m_WorldMapAnimator == m_LastButtonSelected)
        {
            if (!UnityEngine.SceneManagement.SceneManager.GetActiveScene().name.Equals("Tennis_Stadium"))
            {
                if (this.isActiveAndEnabled)
                    Router.DispatchTo(new Request("/home"), true);
            }
        }
    }

    /// <summary>
    /// Selects the start button only when it is in m_Items and active, and clears its tutorial
    /// background.
    /// </summary>
    public void InitialButtonSetup()
    {
        for (int i = 0; i < m_Items.Length; i++)
        {
            if (m_Items[i] == m_StartAnimator && m_Items[i].isActiveAndEnabled)
            {
                ToggleByIndex(i);
                m_LastButtonSelected = m_StartAnimator;
                m_Items[i].SetBool(m_AnimatorBoolProperty_ShowFTUEBackground, false);
            }
        }
    }

    /// <summary>
    /// Takes the best-deal text from the first bank chest whose campaign has a non-empty one. The
    /// discount footer is switched only when the wanted state differs from its current one.
    /// </summary>
    private void IntiateFeedbacks()
    {
        //Update feedback for worldmap chest
        if (m_InGameNotificationChest != null)
        {
            var chestsToDisplay = ChestInBankManager.Instance.GetCampaignsAndPremiumChestsToDisplayInBank();
            foreach(var chest in chestsToDisplay)
            {
                if(chest.campaign.worldMapBestDealText != string.Empty)
                {
                    m_InGameNotificationChest.BestDealLocalizationIdOverride = chest.campaign.worldMapBestDealText;
                    break;
                }
            }
        }
        
        bool displayFeedback = DiscountBankManager.Instance.ShouldBeDisplayed(true, m_DiscountFeedbackText);
        if (displayFeedback != m_ButtonDiscountFooter.activeSelf)
        {
            m_ButtonDiscountFooter.SetActive(displayFeedback);
        }
    }

    /// <summary>
    /// Applies IsOn and Pressed to the last selection again without touching the other items.
    /// </summary>
    public void ReActivateLastButtonSelected()
    {
        if (m_LastButtonSelected != null)
        {
            m_LastButtonSelected.SetBool(m_AnimatorBoolProperty_IsOn, true);
            m_LastButtonSelected.SetTrigger("Pressed");
        }
    }

    /// <summary>
    /// Refreshes the feedbacks, then routes home when the world-map button was the last selection
    /// and the active scene name does not contain the stadium name.
    /// </summary>
    public void OnBankDismissed(bool dummy)
    {
        IntiateFeedbacks();

        if (m_LastButtonSelected != null)
        {
            if (!UnityEngine.SceneManagement.SceneManager.GetActiveScene().name.Contains("Tennis_Stadium"))
            {
                if (m_WorldMapAnimator == m_LastButtonSelected)
                {
                    Router.DispatchTo(new Request("/home"), true);
                }
            }
        }
    }
}
