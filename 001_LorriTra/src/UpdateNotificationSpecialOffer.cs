/*
 * Initializes the special offer notification button on the first item of a UILimitedListNoData,
 * passing whether its parent must be active.
 */
using LorriTra;
using LorriTra.UI;
using UnityEngine;

[RequireComponent(typeof(UILimitedListNoData))]
public class UpdateNotificationSpecialOffer : MonoBehaviour
{
	[SerializeField]
	private bool m_ParentMustActive;

	public void UpdateNotification()
	{
		// RequireComponent ensures the list component exists, but the item at data index 0 can
		// still be missing, and then only an error is logged.
		Transform instanceAtDataIndex = GetComponent<UILimitedListNoData>().GetInstanceAtDataIndex(0);
		if (instanceAtDataIndex != null && instanceAtDataIndex.GetComponent<SpecialOfferNotificationButton>() != null)
		{
			instanceAtDataIndex.GetComponent<SpecialOfferNotificationButton>().Initialize(m_ParentMustActive);
		}
		else
		{
			Debug.LogError("Can't find SpecialOfferNotificationButton " + base.gameObject.name + " " + instanceAtDataIndex);
		}
	}
}
