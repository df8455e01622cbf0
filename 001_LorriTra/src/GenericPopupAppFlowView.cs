/*
 * Animator-based popup view that adds nothing to BaseAnimatorAppFlowView.
 */
namespace LorriTra
{
    public class GenericPopupAppFlowView : BaseAnimatorAppFlowView
    {
    }
}
