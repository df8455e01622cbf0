/*
 * Static facade over one IUIUX service. TimeSpanToSmartString forwards to it or, with no service,
 * logs a warning and returns null; LoadBundle silently does nothing. Unregister clears the slot
 * whatever instance it is passed.
 */
using LorriTra._UIUX;
using UnityEngine;

namespace LorriTra
{
	public class UIUX
	{
		public static IUIUX instance { get; private set; }
		public static bool isAvailable { get { return instance != null; } }

		public static string TimeSpanToSmartString (System.TimeSpan timeSpan, DataModel.UIConfiguration.TimeDisplayConfiguration.Context context) {
			if(instance != null) {
				return instance.TimeSpanToSmartString (timeSpan, context);
			}

			Debug.LogWarning ("Access to unavailable service: UIUX");
			return default(string);
		}

		public static void LoadBundle (AssetBundle bundle) {
			if(instance != null) {
				instance.LoadBundle (bundle);
			}
		}

		internal static void Register (IUIUX value) {
			instance = value;
		}

		internal static void Unregister (IUIUX value) {
			instance = null;
		}

	}
}
