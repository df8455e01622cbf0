/*
 * Base for views that write their value into one Animator parameter. The Animator is taken from
 * the same object unless one is assigned, and the parameter is addressed by a hash of
 * m_PropertyName.
 */
using UnityEngine;
using UnityEngine.Events;

namespace LorriTra.UI
{
  public abstract class AnimatorValueView<TType> : ValueViewBase<TType>
  {
    #region Serialized Fields
    [SerializeField] Animator m_Animator;
    [SerializeField] string m_PropertyName = string.Empty;
    #endregion

    #region Private Members
    /// <summary>
    /// -1 marks the hash as not yet computed. Once computed it is kept, so changing m_PropertyName
    /// afterward has no effect.
    /// </summary>
    int m_PropertyHash = -1;
    #endregion


    #region Protected properties

    protected Animator animator
    {
      get { return m_Animator ?? (m_Animator = GetComponent<Animator>()); }
      set
      {
        m_Animator = value;
        Scheduler.Schedule((_Scheduler.IUpdatable)this);
      }
    }

    protected int propertyHash
    {
      get { return m_PropertyHash != -1 ? m_PropertyHash : (m_PropertyHash = Animator.StringToHash(m_PropertyName)); }
    }
    #endregion

    #region Public Members

    public override bool IsActive()
    {
      // Without a usable Animator the base PerformUpdate skips DoPerformUpdate, which lets
      // subclasses use animator without a null check.
      return base.IsActive() && animator && animator.isActiveAndEnabled;
    }
    #endregion
  }
}
