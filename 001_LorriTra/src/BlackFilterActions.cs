using System;
using UnityEngine;

/// <summary>
/// Sits on a black filter view and holds what was asked to happen after the filter is displayed.
/// </summary>
public class BlackFilterActions : MonoBehaviour
{
    public Action m_TodoAfterDisplay;
}
