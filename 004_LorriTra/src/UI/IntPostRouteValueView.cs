/*
 * A concrete int version of the post-route value view.
 */
namespace LorriTra.UI
{
	public class IntPostRouteValueView : PostRouteValueView<int>
	{
	}
}
