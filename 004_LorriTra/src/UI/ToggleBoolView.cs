/*
 * Mirrors a bool onto the Toggle on the same object. The Toggle is fetched and cached on first
 * use, or again after it is destroyed.
 */
using UnityEngine;
using UnityEngine.UI;

namespace LorriTra.UI
{
  [RequireComponent(typeof(Toggle))]
  public class ToggleBoolView : ValueViewBase<bool>
  {
    //========================================================================//

    #region Private Members

    Toggle m_Toggle;

    #endregion

    #region Properties

    private Toggle toggle
    {
      get
      {
        Toggle result = (m_Toggle != null && !m_Toggle.Equals(null)) ?
          m_Toggle : (m_Toggle = GetComponent<Toggle>());
        return result;
      }
    }

    #endregion

    #region Public Members

    public override void DoPerformUpdate()
    {
      // Setting isOn raises the Toggle's onValueChanged when the state changes, so its listeners
      // run.
      toggle.isOn = value;
    }

    #endregion
  }
}
