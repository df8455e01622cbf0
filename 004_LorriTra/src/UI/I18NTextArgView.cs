/*
 * Closes I18NTextArgValueView over string, int, float and bool so each can be added as a
 * component, since Unity does not attach generic components. None of them adds behaviour.
 */
using UnityEngine;
using UnityEngine.UI;

namespace LorriTra.UI
{
  public class I18NTextArgStringView : I18NTextArgValueView<string>
  {
    #region Public Members
    #endregion
  }

  public class I18NTextArgIntView : I18NTextArgValueView<int>
  {
    #region Public Members
    #endregion
  }

  public class I18NTextArgFloatView : I18NTextArgValueView<float>
  {
    #region Public Members
    #endregion
  }

  public class I18NTextArgBoolView : I18NTextArgValueView<bool>
  {
    #region Public Members
    #endregion
  }

}
