/*
 * Names the generic pop-up states, with Invalid as the default zero value.
 */
namespace LorriTra.DataModelView
{
    public enum GenericPopUpAnimationState
    {
        Invalid,
        
        DisplayNoSC,
        DisplayNoEnergy,
        DisplayNoHC
    }
}
