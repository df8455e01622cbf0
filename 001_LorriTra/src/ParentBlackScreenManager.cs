/*
 * Owns a black filter view that is hidden once at startup and later shown or dismissed on request.
 * Initialize does its work only once, so it can also be called before Start. When a callback is
 * given, it is stored on the filter's BlackFilterActions before the filter is shown.
 */
using UnityEngine;
using System;

namespace LorriTra
{
[ScriptOrder(-50)]
public class ParentBlackScreenManager : MonoBehaviour {

    [SerializeField]
    public BaseAnimatorAppFlowView m_BlackFilter;

    protected bool m_Initialized = false;
	// Use this for initialization
	void Start () {
        Initialize();
	}
	
	public void Initialize()
    {
        if (!m_Initialized)
        {
            m_Initialized = true;
            m_BlackFilter.gameObject.SetActive(false);
        }
    }

    public void DisplayBlackFilter()
    {
        this.m_BlackFilter.Show();
    }

    public void DisplayBlackFilter(Action todoAfterShow)
    {
        try
        {
            m_BlackFilter.GetComponent<global::BlackFilterActions>().m_TodoAfterDisplay = todoAfterShow;
            this.DisplayBlackFilter();
        }
        catch (Exception e)
        {
            // Any exception while storing the callback or showing the filter is logged, and the
            // filter is dismissed instead.
            Debug.LogError("exception " + e + ", hiding filter");
            this.HideBlackFilter();
        }
    }

    public void HideBlackFilter()
    {
        m_BlackFilter.DismissView();
    }
}
}
