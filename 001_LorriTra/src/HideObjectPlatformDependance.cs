/*
 * Shows or hides one GameObject at Start from the Android flag of a BetaOnOffObject, using
 * GameConfiguration's copy when it exists.
 */
using UnityEngine;
using LorriTra;

public class HideObjectPlatformDependance : MonoBehaviour
{
	[SerializeField]
	private GameObject gameObjectToTurnOnOff;

	[SerializeField]
	private BetaOnOffObject m_BetaOnOffObject;

	void Start ()
	{
		BetaOnOffObject tempBetaConfig = GameConfiguration.betaOnOffObject;
		if(tempBetaConfig != null)
		{
			m_BetaOnOffObject = tempBetaConfig;
		}

		// Any flag other than 0 or 1 leaves the object's active state unchanged.
		switch(m_BetaOnOffObject.GetPlatformBetaOnOff(BetaOnOffObject.platform.ANDROID))
		{
		case 0:
			gameObjectToTurnOnOff.SetActive(false);
			break;
		case 1:
			gameObjectToTurnOnOff.SetActive(true);
			break;
		}
	}
}
