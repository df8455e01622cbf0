/*
 * Shows an int count as text and hides the graphics object when the count is 0. Any other count,
 * including a negative one, shows it.
 */
using UnityEngine;
using UnityEngine.UI;

namespace LorriTra.UI
{
  public class NotifcationCounter : ValueViewBase<int>
  {
    #region Serialized Fields
    [SerializeField] Text m_TextValue;
    [SerializeField] Transform m_GFX;
    #endregion


    #region Public Members

    public override void DoPerformUpdate()
    {
      if (m_TextValue)
        m_TextValue.text = value.ToString();

      if (m_GFX)
        m_GFX.gameObject.SetActive(value != 0);
    }
    #endregion
  }
}
