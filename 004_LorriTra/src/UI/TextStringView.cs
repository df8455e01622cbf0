using UnityEngine;
using UnityEngine.UI;

namespace LorriTra.UI
{
  /// <summary>
  /// Non-generic so it can be added as a component: the Text that a view's string value (a name, a place) is shown on.
  /// </summary>
  [RequireComponent(typeof(Text))]
  public class TextStringView : TextValueView<string>
  {
  }
}
