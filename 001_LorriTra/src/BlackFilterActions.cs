using System;
using UnityEngine;

/// <summary>
/// Sits on a black filter view and runs, once, what was asked to happen after the filter is
/// displayed. The view's show-complete event calls OnDisplayed.
/// </summary>
public class BlackFilterActions : MonoBehaviour
{
    public Action m_TodoAfterDisplay;

    public void OnDisplayed()
    {
        Action todo = m_TodoAfterDisplay;
        m_TodoAfterDisplay = null;
        if (todo != null)
        {
            todo();
        }
    }
}
