/*
 * A concrete int version of the localized text value view.
 */
using UnityEngine;
using UnityEngine.UI;

namespace LorriTra.UI
{
    [RequireComponent(typeof(Text))]
    public class I18NTextIntView : I18NTextValueView<int>
    {
    }
}
