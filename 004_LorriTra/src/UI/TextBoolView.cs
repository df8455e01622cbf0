/*
 * Concrete bool type so the generic text view can be attached as a component.
 */
using UnityEngine;
using UnityEngine.UI;

namespace LorriTra.UI
{
    [RequireComponent(typeof(Text))]
    public class TextBoolView : TextValueView<bool>
    {
    }
}
