/*
 * Closes the generic post-route value view over float as a concrete type.
 */
namespace LorriTra.UI
{
	public class FloatPostRouteValueView : PostRouteValueView<float>
	{
	}
}
