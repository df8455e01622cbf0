/*
 * Registers its serialized UIUXImpl with the UIUX facade when enabled and clears the facade when
 * disabled.
 */
using UnityEngine;

namespace LorriTra._UIUX
{
	[ScriptOrder(-300)]
	public class UnityUIUX : MonoBehaviour
	{
		[SerializeField] UIUXImpl m_Instance = new UIUXImpl();

		UIUXImpl service { get { return m_Instance; } }

		void OnEnable() {
			UIUX.Register (service);
		}

		void OnDisable() {
			UIUX.Unregister (service);
		}

	}
}
