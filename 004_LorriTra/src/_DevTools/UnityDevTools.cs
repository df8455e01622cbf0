/*
 * Registers its serialized DevToolsImpl with the DevTools facade on enable and clears the facade
 * on disable.
 */
using LorriTra._DevTools;
using UnityEngine;

namespace LorriTra._DevTools
{
	[ScriptOrder(-50)]
	public class UnityDevTools : MonoBehaviour
	{
		[SerializeField] DevToolsImpl m_Instance = new DevToolsImpl();

		DevToolsImpl service { get { return m_Instance; } }

		void OnEnable() {
			DevTools.Register (service);
		}

		void OnDisable() {
			DevTools.Unregister (service);
		}

	}
}
