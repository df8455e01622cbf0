/*
 * Invokes onAwake once, m_Delay seconds after Awake, from a coroutine that Awake starts on this
 * component.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.Events;

namespace LorriTra {
	public class AwakeEvent : MonoBehaviour {
		[SerializeField] float m_Delay = 0f;
		public UnityEvent onAwake = new UnityEvent ();
		void Awake() {
			StartCoroutine (DelayAwake ());
		}

		IEnumerator DelayAwake() {
			yield return new WaitForSeconds (m_Delay);
			onAwake.Invoke ();
		}
	}
}
