/*
 * Drives the three profile tabs (record, statistics, achievements) and their buttons through
 * animator triggers. TabClicked is the entry point. It stores the shown tab in m_CurrentState and
 * uses instant triggers when nothing is shown yet or the same tab is chosen again, and animated
 * Hide/Show triggers when switching tabs. TriggerDefaultCategory picks the opening tab by invoking
 * a button's onClick, so that button's listeners run as if it were clicked. Each tab maps to a
 * fixed pair: a panel animator and the LateUpdateAnimatorTrigger on its button. Each show and hide
 * helper repeats that same mapping.
 */
using UnityEngine;
using UnityEngine.UI;

public class PlayerProfileTabAnimator : MonoBehaviour
{
    [SerializeField]
    private Button m_ButtonRecord;
    [SerializeField]
    private Button m_ButtonStats;
    [SerializeField]
    private Button m_ButtonAchievement;

    [SerializeField]
    private LorriTra.LateUpdateAnimatorTrigger m_RecordAnimator;
    [SerializeField]
    private LorriTra.LateUpdateAnimatorTrigger m_StatsAnimator;
    [SerializeField]
    private LorriTra.LateUpdateAnimatorTrigger m_AchievementsAnimator;
	

	/// <summary>
	/// None means no tab has been shown since the last reset. TabClicked reads it to choose between
	/// instant and animated transitions, and HideCurrentTab reads it to know which pair to hide.
	/// </summary>
	private PlayerPortraitState m_CurrentState = PlayerPortraitState.None;

    public void TriggerDefaultCategory()
    {
        // An achievements tab that is already open is kept as it is, and no default tab is forced
        // over it.
        if (m_CurrentState == PlayerPortraitState.Achievement)
        {
            return;
        }

        // Resetting to None makes the next TabClicked take the instant path, hiding the other tabs
        // at once instead of animating a hide of the previous tab.
        m_CurrentState = PlayerPortraitState.None;

        var appFlowView = gameObject.GetComponent<LorriTra.PlayerProfileAppFlowView>();

		// A pending achievement takes priority over the configured first tab, unless the flow view
		// is showing an old career. The check needs the PlayerProfileAppFlowView on this same
		// GameObject; without it the achievement shortcut never fires.
		if (LorriTra.AchievementsManager.Instance.HasPlayerAnAchievementToCollect() && appFlowView != null && !appFlowView.m_OldCareerDisplayed)
		{
			m_ButtonAchievement.onClick.Invoke();
			return;
		}
		
        // If the profile parameters or their definition are missing, no tab is invoked at all.
        if (LorriTra.GameConfiguration.playerProfileParametersObject != null &&
            LorriTra.GameConfiguration.playerProfileParametersObject.definition != null)
        {

            var defaultTab = LorriTra.GameConfiguration.playerProfileParametersObject.definition.firstTab;

            switch (defaultTab)
            {
                case LorriTra.DataModel.DefaultTab.RECORD:
                    m_ButtonRecord.onClick.Invoke();
                    break;
                case LorriTra.DataModel.DefaultTab.STATS:
                    m_ButtonStats.onClick.Invoke();
                    break;
                // Any first-tab value other than STATS, including RECORD, opens the record tab.
                default:
                    m_ButtonRecord.onClick.Invoke();
                    break;
            }
        }
    }

    public void TabClicked(PlayerPortraitState newState)
    {
        // None is not a real tab, so it is ignored and the state is not changed.
        if (newState == PlayerPortraitState.None)
        {
            return;
        }
        // From None, or when the same tab is clicked again, there is nothing to animate out. So
        // the other two tabs are snapped hidden and this one is snapped shown. For example, Record
        // then Statistics takes the animated branch, while Record then Record takes this one.
        if (m_CurrentState == PlayerPortraitState.None ||
            m_CurrentState == newState)
        {
            HideInstantAllBut(newState);
            ShowInstantTab(newState);


        }
        else
        {
            HideCurrentTab();
            ShowTab(newState);
        }

        // The state is updated only after the hide helper has read the old value, because
        // HideCurrentTab chooses what to hide from m_CurrentState.
        m_CurrentState = newState;


        // Each accepted click is reported with the tab's enum name as the screen detail, including
        // repeat clicks on the same tab.
        LorriTra.AppAnalytics.ShowScreen(LorriTra.AppAnalytics.ScreenName.PlayerProfile, m_CurrentState.ToString(), string.Empty, string.Empty);
    }

    /// <summary>
    /// Animator triggers stay set until a transition consumes them. Clearing all four keeps a
    /// leftover trigger from an earlier click from firing after the new one.
    /// </summary>
    private void ResetAllTriggersTab(Animator tabToReset)
    {
        tabToReset.ResetTrigger("InstantShow");
        tabToReset.ResetTrigger("Show");
        tabToReset.ResetTrigger("InstantHide");
        tabToReset.ResetTrigger("Hide");

    }

    /// <summary>
    /// Does the same clearing for the button's on/off triggers.
    /// </summary>
    private void ResetAllTriggersButton(Animator buttonToReset)
    {
        buttonToReset.ResetTrigger("InstantOn");
        buttonToReset.ResetTrigger("ButtonOn");
        buttonToReset.ResetTrigger("InstantOff");
        buttonToReset.ResetTrigger("ButtonOff");
    }

    private void ShowInstantTab(PlayerPortraitState newState)
    {
        // Both references must resolve before any trigger is sent. If the button has no
        // LateUpdateAnimatorTrigger, GetComponent gives null and the method returns without
        // changing anything.
        LorriTra.LateUpdateAnimatorTrigger buttonToActivate = null;
        LorriTra.LateUpdateAnimatorTrigger tabToActivate = null;

        switch (newState)
        {
            case PlayerPortraitState.Achievement:
                tabToActivate = m_AchievementsAnimator;
                buttonToActivate = m_ButtonAchievement.GetComponent<LorriTra.LateUpdateAnimatorTrigger>();
                break;
            case PlayerPortraitState.Record:
                tabToActivate = m_RecordAnimator;
                buttonToActivate = m_ButtonRecord.GetComponent<LorriTra.LateUpdateAnimatorTrigger>();
                break;
            case PlayerPortraitState.Statistics:
                tabToActivate = m_StatsAnimator;
                buttonToActivate = m_ButtonStats.GetComponent<LorriTra.LateUpdateAnimatorTrigger>();
                break;

            // The default case covers values other than the three tabs and falls back to the
            // achievements pair.
            default:
                tabToActivate = m_AchievementsAnimator;
                buttonToActivate = m_ButtonAchievement.GetComponent<LorriTra.LateUpdateAnimatorTrigger>();
                break;
        }

        if (tabToActivate == null || buttonToActivate == null)
        {
            return;
        }

        // The instant show sets triggers without clearing earlier ones first, unlike ShowTab.
        tabToActivate.SetTrigger("InstantShow");
        buttonToActivate.SetTrigger("InstantOn");
    }


    private void ShowTab(PlayerPortraitState newState)
    {
        LorriTra.LateUpdateAnimatorTrigger buttonToActivate = null;
        LorriTra.LateUpdateAnimatorTrigger tabToActivate = null;

        switch (newState)
        {
            case PlayerPortraitState.Achievement:
                tabToActivate = m_AchievementsAnimator;
                buttonToActivate = m_ButtonAchievement.GetComponent<LorriTra.LateUpdateAnimatorTrigger>();
                break;
            case PlayerPortraitState.Record:
                tabToActivate = m_RecordAnimator;
                buttonToActivate = m_ButtonRecord.GetComponent<LorriTra.LateUpdateAnimatorTrigger>();
                break;
            case PlayerPortraitState.Statistics:
                tabToActivate = m_StatsAnimator;
                buttonToActivate = m_ButtonStats.GetComponent<LorriTra.LateUpdateAnimatorTrigger>();
                break;

            default:
                tabToActivate = m_AchievementsAnimator;
                buttonToActivate = m_ButtonAchievement.GetComponent<LorriTra.LateUpdateAnimatorTrigger>();
                break;
        }

        if (tabToActivate == null || buttonToActivate == null)
        {
            return;
        }

        // Pending triggers are cleared on the underlying Animator before the new ones are set
        // through the LateUpdateAnimatorTrigger.
        ResetAllTriggersTab(tabToActivate.GetComponent<Animator>());
        ResetAllTriggersButton(buttonToActivate.GetComponent<Animator>());

        tabToActivate.SetTrigger("Show");
        buttonToActivate.SetTrigger("ButtonOn");

    }

    private void HideCurrentTab()
    {
        LorriTra.LateUpdateAnimatorTrigger buttonToDeactivate = null;
        LorriTra.LateUpdateAnimatorTrigger tabToDeactivate = null;

        // This switches on the stored current state rather than a parameter, so it must run before
        // m_CurrentState is overwritten.
        switch (m_CurrentState)
        {
            case PlayerPortraitState.Achievement:
                tabToDeactivate = m_AchievementsAnimator;
                buttonToDeactivate = m_ButtonAchievement.GetComponent<LorriTra.LateUpdateAnimatorTrigger>();
                break;
            case PlayerPortraitState.Record:
                tabToDeactivate = m_RecordAnimator;
                buttonToDeactivate = m_ButtonRecord.GetComponent<LorriTra.LateUpdateAnimatorTrigger>();
                break;
            case PlayerPortraitState.Statistics:
                tabToDeactivate = m_StatsAnimator;
                buttonToDeactivate = m_ButtonStats.GetComponent<LorriTra.LateUpdateAnimatorTrigger>();
                break;

            default:
                tabToDeactivate = m_AchievementsAnimator;
                buttonToDeactivate = m_ButtonAchievement.GetComponent<LorriTra.LateUpdateAnimatorTrigger>();

                break;
        }

        if (tabToDeactivate == null || buttonToDeactivate == null)
        {
            return;
        }

        ResetAllTriggersTab(tabToDeactivate.GetComponent<Animator>());
        ResetAllTriggersButton(buttonToDeactivate.GetComponent<Animator>());

        // The old tab animates out and its button turns off, while ShowTab animates the new pair
        // in.
        tabToDeactivate.SetTrigger("Hide");
        buttonToDeactivate.SetTrigger("ButtonOff");

    }

    /// <summary>
    /// Hides the two tabs other than the new one, keyed on newState, so it also works with no
    /// current tab.
    /// </summary>
    private void HideInstantAllBut(PlayerPortraitState newState)
    {

        // None or any other value hides nothing. All three named cases send InstantHide to two
        // panels and InstantOff to their buttons.
        switch (newState)
        {
            case PlayerPortraitState.Achievement:
            {
                m_StatsAnimator.SetTrigger("InstantHide");
                m_ButtonStats.GetComponent<LorriTra.LateUpdateAnimatorTrigger>().SetTrigger("InstantOff");
                m_RecordAnimator.SetTrigger("InstantHide");
                m_ButtonRecord.GetComponent<LorriTra.LateUpdateAnimatorTrigger>().SetTrigger("InstantOff");
            }
                break;
            case PlayerPortraitState.Record:
            {
                m_StatsAnimator.SetTrigger("InstantHide");
                m_ButtonStats.GetComponent<LorriTra.LateUpdateAnimatorTrigger>().SetTrigger("InstantOff");
                m_AchievementsAnimator.SetTrigger("InstantHide");
                m_ButtonAchievement.GetComponent<LorriTra.LateUpdateAnimatorTrigger>().SetTrigger("InstantOff");
            }
                break;
            case PlayerPortraitState.Statistics:
            {
                m_AchievementsAnimator.SetTrigger("InstantHide");
                m_ButtonAchievement.GetComponent<LorriTra.LateUpdateAnimatorTrigger>().SetTrigger("InstantOff");
                m_RecordAnimator.SetTrigger("InstantHide");
                m_ButtonRecord.GetComponent<LorriTra.LateUpdateAnimatorTrigger>().SetTrigger("InstantOff");
            }
                break;

            default:
                break;
        }
    }

}
