using UnityEngine;

namespace LorriTra
{
	public class RestorePurchase : MonoBehaviour
	{
		// Use this for initialization
		void Start ()
		{
			bool active = false;
			#if (UNITY_IOS)
			active = false;
			#elif UNITY_ANDROID
			active = true;
			#endif

			gameObject.SetActive (active);
		}

		public void OnRestorePurchaseButton ()
		{
			LorriTra.BankManager.Instance.RestorePurchases ();
		}
	}
}
