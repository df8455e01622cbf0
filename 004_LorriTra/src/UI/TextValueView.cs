/*
 * Writes the value into the Text on this object through a composite format string whose {0} slot
 * takes the value.
 */
using UnityEngine;
using UnityEngine.UI;

namespace LorriTra.UI
{
  [RequireComponent(typeof(Text))]
  public class TextValueView<TType> : ValueViewBase<TType>
  {
    #region Serialized Fields
    [SerializeField] string m_Format = "{0}";
    #endregion

    #region Private Members
    Text m_TextComponent;
    #endregion

    #region Properties
    protected string format { get { return m_Format; } }
    protected Text textComponent { get { return m_TextComponent ?? (m_TextComponent = GetComponent<Text>()); } }
    #endregion

    #region Public Members

    public override bool IsActive()
    {
      // Without a Text component the base PerformUpdate skips DoPerformUpdate.
      return base.IsActive() && textComponent;
    }
    /// <summary>
    /// Replaces the format and redraws the value with it.
    /// </summary>
    public void SetFormat(string newFormat)
    {
      m_Format = newFormat;
      Scheduler.Schedule(this);
    }

    public override void DoPerformUpdate()
    {
      // The format "{0} pts" with 5 shows "5 pts". A malformed format, such as one with a lone
      // brace, makes string.Format throw.
      textComponent.text = string.Format(format, value);
    }
    #endregion
  }
}
