/*
 * Static access point for one IDevTools service. GetSetting forwards to the registered service;
 * with none registered, it logs a warning and returns the default value of TSetting.
 */
using LorriTra._DevTools;
using UnityEngine;

namespace LorriTra
{
	public class DevTools
	{
		public static IDevTools instance { get; private set; }
		public static bool isAvailable { get { return instance != null; } }

		/// <summary>
		/// Retrieve the setting object containing a setting of provided type.
		/// </summary>
		public static TSetting GetSetting<TSetting>() {
			if(instance != null) {
				return instance.GetSetting<TSetting>();
			}

			Debug.LogWarning ("Access to unavailable service: DevTools");
			return default(TSetting);
		}

		internal static void Register (IDevTools value) {
			instance = value;
		}

		internal static void Unregister (IDevTools value) {
			// Ignores its argument and always clears the slot, whichever service is current.
			instance = null;
		}

	}
}
