/*
 * Colours the Text on this object with one of two colours chosen by a bool, and optionally sets an
 * Outline's colour the same way.
 */
using UnityEngine;
using UnityEngine.UI;

namespace LorriTra.UI
{
  [RequireComponent(typeof(Text))]
  public class TextColorBoolView : ValueViewBase<bool>
  {
    #region Serialized Fields
    [SerializeField] bool m_OverrideOutlineColor;
    [SerializeField] Color m_TrueColor = Color.white;
    [SerializeField] Color m_FalseColor = Color.black;
    [SerializeField] Color m_OutlineTrueColor = Color.black;
    [SerializeField] Color m_OutlineFalseColor = Color.white;
    #endregion


    #region Private Members
    private Text m_Text;
    #endregion

    #region Properties

    Text textComp
    {
      get { return m_Text ?? (m_Text = GetComponent<Text>()); }
    }

    #endregion

    #region Public Members

    public override void DoPerformUpdate()
    {
      // m_Text is filled only by textComp, which IsActive calls before PerformUpdate reaches this
      // method, so this relies on that check having run first.
      m_Text.color = value ? m_TrueColor : m_FalseColor;

      if (m_OverrideOutlineColor)
      {
        // The Outline is looked up on every update. If there is none, only the text colour
        // changes.
        Outline outline = GetComponent<Outline>();
        if (outline != null)
          outline.effectColor = value ? m_OutlineTrueColor : m_OutlineFalseColor;
      }
    }

    public override bool IsActive()
    {
      return base.IsActive() && textComp;
    }

    #endregion
  }
}
