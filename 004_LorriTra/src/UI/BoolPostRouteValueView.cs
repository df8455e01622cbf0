/*
 * Closes the generic post-route value view over bool as a concrete type.
 */
namespace LorriTra.UI
{
	public class BoolPostRouteValueView : PostRouteValueView<bool>
	{
	}
}
