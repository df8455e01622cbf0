/*
 * Closes TextValueView over int so it can be added as a component.
 */
using UnityEngine;
using UnityEngine.UI;

namespace LorriTra.UI
{
  [RequireComponent(typeof(Text))]
  public class TextIntView : TextValueView<int>
  {
    #region Public Members
    #endregion
  }
}
