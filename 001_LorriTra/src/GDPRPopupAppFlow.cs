/*
 * A route flow that shows the GDPR consent popup prefab using the default matching rule.
 */
namespace LorriTra
{
	public class GDPRPopupAppFlow : SimplePrefabAppFlow<bool, GDPRPopupAppFlowView>
	{
	}
}
