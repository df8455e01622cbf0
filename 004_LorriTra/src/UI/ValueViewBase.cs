/*
 * Base for components that hold a value and redraw from it. Setting value, value2 or value3, or
 * enabling the component, hands it to Scheduler as an _Scheduler.IUpdatable. PerformUpdate runs
 * the subclass's DoPerformUpdate only while IsActive holds. An optional coroutine also calls
 * PerformUpdate every m_RefreshDelay seconds; it is started from OnEnable or the refreshEnabled
 * setter and stopped on disable. The two- and three-value variants add further values that
 * schedule the same redraw.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.EventSystems;

namespace LorriTra.UI
{
  public abstract class ValueViewBase<TType> 
    : UIBehaviour
    , _Scheduler.IUpdatable
    , IValueView<TType> 
    , IListItem
  {
    #region Properties

    public bool refreshEnabled
    {
      get { return m_RefreshEnabled; }
      set
      {
        m_RefreshEnabled = value;
        // The field is stored as well, so a later OnEnable restarts the coroutine with the same
        // setting.
        SetRefreshEnabled(value);
      }
    }

    public TType value
    {
      get { return m_Value; }
      set
      {
        // In a debug build with m_DebugBreakPoint ticked, Debug.Break pauses the editor at each
        // assignment.
        if (Debug.isDebugBuild && m_DebugBreakPoint)
          Debug.Break();

        m_Value = value;
        Scheduler.Schedule(this);
      }
    }

    public virtual object data
    {
      get { return value; }
      set
      {
        // Accepts only a TType, or null when TType is a class. Anything else is silently ignored,
        // so an int view given the string "5" keeps its value.
        if (value is TType || (typeof(TType).IsClass && value == null))
          this.value = (TType)value;
      }
    }

    public bool isEven { get; set; }

    #endregion

    #region Serialized Fields
    [SerializeField] float m_RefreshDelay = 1f;
    [SerializeField] bool m_RefreshEnabled;
    [SerializeField] bool m_IgnoreTimeScale;
    [SerializeField] TType m_Value;
    [SerializeField] bool m_DebugBreakPoint;
    #endregion

    #region Private Members
    IEnumerator m_RefreshCoroutine;
    #endregion


    //========================================================================//

    #region Public Methods

    public abstract void DoPerformUpdate();

    public void PerformUpdate()
    {
      // Subclasses add conditions to IsActive, such as a required component, so DoPerformUpdate
      // can assume them.
      if (!IsActive())
        return;

      DoPerformUpdate();
    }

    #endregion


    //========================================================================//

    #region MonoBehaviour
    protected override void OnEnable()
    {
      base.OnEnable();
      Scheduler.Schedule(this);
      SetRefreshEnabled(m_RefreshEnabled);
    }

    protected override void OnDisable()
    {
      base.OnDisable();
      // Stops the refresh coroutine. The stored m_RefreshEnabled is kept, so the next enable can
      // restart it.
      SetRefreshEnabled(false);
    }
    #endregion


    //========================================================================//

    #region Private methods

    private void SetRefreshEnabled(bool refreshEnabled)
    {
      if (!refreshEnabled && m_RefreshCoroutine != null)
      {
        StopCoroutine(m_RefreshCoroutine);
        m_RefreshCoroutine = null;
      }
      else if (refreshEnabled && m_RefreshCoroutine == null && IsActive())
      {
        // The null check keeps a second coroutine from starting while one exists, and one starts
        // only while the view is active.
        m_RefreshCoroutine = RefreshCoroutine();
        StartCoroutine(m_RefreshCoroutine);
      }
    }

    IEnumerator RefreshCoroutine()
    {
      // Bound to the virtual IsActive, so conditions added by subclasses also end the loop.
      Func<bool> isActive = IsActive;

      while (isActive())
      {
        // The update comes before the wait, so the first refresh happens as soon as the coroutine
        // starts.
        PerformUpdate();

        // Properly wait independent of time scale (for UI Update interval)
        if (m_IgnoreTimeScale)
          yield return StartCoroutine(WaitForRealSeconds(m_RefreshDelay));
        else
          yield return new WaitForSeconds(m_RefreshDelay);
      }
    }

    private static IEnumerator WaitForRealSeconds(float time)
    {
      float start = Time.realtimeSinceStartup;
      // Real time ignores Time.timeScale, so refreshes continue while the game is paused with a
      // time scale of 0.
      while (Time.realtimeSinceStartup < start + time)
      {
        yield return null;
      }
    }
    #endregion
  }

  public abstract class ValueViewBase<TType1, TType2> : ValueViewBase<TType1>, IValueView<TType2>
  {
    #region Serialized Fields
    [SerializeField] TType2 m_Value2;
    #endregion


    #region Properties

    public TType2 value2
    {
      get { return m_Value2; }
      set
      {
        m_Value2 = value;
        Scheduler.Schedule(this);
      }
    }

    /// <summary>
    /// The explicit implementation routes IValueView&lt;TType2&gt; reads and writes to value2, so
    /// the same component can be fed through either interface.
    /// </summary>
    TType2 IValueView<TType2>.value
    {
      get { return value2; }
      set { value2 = value; }
    }
    #endregion
  }

  public abstract class ValueViewBase<TType1, TType2, TType3> : ValueViewBase<TType1, TType2>, IValueView<TType3>
  {
    #region Serialized Fields
    [SerializeField] TType3 m_Value3;
    #endregion


    #region Properties

    public TType3 value3
    {
      get { return m_Value3; }
      set
      {
        m_Value3 = value;
        Scheduler.Schedule(this);
      }
    }

    /// <summary>
    /// The same routing, for IValueView&lt;TType3&gt; into value3.
    /// </summary>
    TType3 IValueView<TType3>.value
    {
      get { return value3; }
      set { value3 = value; }
    }
    #endregion
  }
}
