/*
 * Switches groups of UI objects on and off in response to four global bool events. Two of the
 * events turn the "while in bank" objects and animators off once a show completes and back on when
 * a hide starts. The other two show or hide the header and footer objects. Listeners are
 * registered once in Start, guarded by m_Registered, and removed in OnDestroy only if they were
 * registered. Every handler ignores its bool payload.
 */
using UnityEngine;
using System.Collections.Generic;
using ProtoBuf;

using LorriTra.Tennis;

namespace LorriTra
{
public class OptimizationUiEventsAction : MonoBehaviour
{
    /// <summary>
    /// This is optional. When assigned, its last selected button is reactivated as the hide starts.
    /// </summary>
    public MainMenuNavigationBar m_MainMenuNavigationBar;

    /// <summary>
    /// These objects are switched off on GEVENT_SHOW_COMPLETE_REQUEST_DEACTIVATE and back on at
    /// GEVENT_HIDE_STARTED_REQUEST_ACTIVATE.
    /// </summary>
    public List<GameObject> m_ToDeactivateObjectWhileInBank = new List<GameObject>();
    /// <summary>
    /// These follow the same two events, but the GameObject holding each Animator is toggled
    /// directly, and reactivation also fires its "Show" trigger.
    /// </summary>
    public List<Animator> m_ToDeactivateAnimatorWhileInBank = new List<Animator>();
    /// <summary>
    /// These are driven only by the header and footer events, independently of the bank lists.
    /// </summary>
    public List<GameObject> m_ToDeactivateFooterHeader = new List<GameObject>();
    /// <summary>
    /// The flag stops listeners from being added twice and tells OnDestroy whether there is
    /// anything to remove. An object destroyed before Start registers nothing and removes nothing.
    /// </summary>
    private bool m_Registered = false;

    void Start()
	{
        if (!m_Registered)
        {
            GlobalEvents.AddListener<bool>(GlobalEventsIds.GEVENT_SHOW_COMPLETE_REQUEST_DEACTIVATE,OnShowCompleteRequestDeactivate);
            GlobalEvents.AddListener<bool>(GlobalEventsIds.GEVENT_HIDE_STARTED_REQUEST_ACTIVATE, OnHideStartedRequestActivate);
            GlobalEvents.AddListener<bool>(GlobalEventsIds.GEVENT_NEED_SHOW_HEADER_FOOTER, OnShowNeededFooterHeader);
            GlobalEvents.AddListener<bool>(GlobalEventsIds.GEVENT_NEED_HIDE_HEADER_FOOTER, OnHideNeededFooterHeader);
            m_Registered = true;
        }
	}

    void OnDestroy()
    {
        if (m_Registered)
        {
            GlobalEvents.RemoveListener<bool>(GlobalEventsIds.GEVENT_SHOW_COMPLETE_REQUEST_DEACTIVATE, OnShowCompleteRequestDeactivate);
            GlobalEvents.RemoveListener<bool>(GlobalEventsIds.GEVENT_HIDE_STARTED_REQUEST_ACTIVATE, OnHideStartedRequestActivate);
            GlobalEvents.RemoveListener<bool>(GlobalEventsIds.GEVENT_NEED_SHOW_HEADER_FOOTER, OnShowNeededFooterHeader);
            GlobalEvents.RemoveListener<bool>(GlobalEventsIds.GEVENT_NEED_HIDE_HEADER_FOOTER, OnHideNeededFooterHeader);
        }
    }

    public void OnShowNeededFooterHeader(bool placeHolder)
    {
        foreach (GameObject objectToDeactivate in m_ToDeactivateFooterHeader)
        {
            global::Util.SetGameObjectActive(objectToDeactivate, true);
        }
    }

    public void OnHideNeededFooterHeader(bool placeHolder)
    {
        foreach (GameObject objectToDeactivate in m_ToDeactivateFooterHeader)
        {
            global::Util.SetGameObjectActive(objectToDeactivate, false);
        }
    }

    public void OnShowCompleteRequestDeactivate(bool placeHolder)
    {
        foreach (GameObject objectToDeactivate in m_ToDeactivateObjectWhileInBank)
        {
            global::Util.SetGameObjectActive(objectToDeactivate, false);
        }

        // This deactivates the whole GameObject that holds each Animator, not just the Animator
        // component.
        foreach (Animator animatorToDeactivate in m_ToDeactivateAnimatorWhileInBank)
        {
            animatorToDeactivate.gameObject.SetActive(false);
        }


    }

    public void OnHideStartedRequestActivate(bool placeHolder)
    {
        foreach (GameObject objectToDeactivate in m_ToDeactivateObjectWhileInBank)
        {
            global::Util.SetGameObjectActive(objectToDeactivate, true);
        }

        foreach (Animator animatorToDeactivate in m_ToDeactivateAnimatorWhileInBank)
        {
            animatorToDeactivate.gameObject.SetActive(true);
            // The trigger is set after SetActive(true), so it lands on an Animator whose
            // GameObject is already active again.
            animatorToDeactivate.SetTrigger("Show");
        }

        if (m_MainMenuNavigationBar != null)
        {
            m_MainMenuNavigationBar.ReActivateLastButtonSelected();
        }
    }
}
}
