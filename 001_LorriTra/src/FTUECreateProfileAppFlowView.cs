/*
 * Animator-based view paired with the profile-creation FTUE flow, adding nothing.
 */
using LorriTra.UI;


namespace LorriTra
{
    public class FTUECreateProfileAppFlowView : BaseAnimatorAppFlowView
    {
    }
}
