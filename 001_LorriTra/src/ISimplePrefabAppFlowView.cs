/*
 * A view owned by an AppFlow that can be shown and dismissed.
 */
namespace LorriTra
{
    public interface ISimplePrefabAppFlowView
    {
        AppFlow owner { get; set; }
        void Show();
        void DismissView();
    }
}
