/*
 * Gives a flow a typed exit. ExitFlow dismisses the flow if m_DismissOnExit is set, then raises
 * the serialized exit event with the status, then dispatches the default exit route if one is set.
 */
using System;
using UnityEngine;
using UnityEngine.Events;

namespace LorriTra
{
	public abstract class AppFlow<TExit> : AppFlow
	{
		[Serializable]
		public class ExitEvent : UnityEvent<TExit>
		{
		}

		[Header("Exit Behaviour")]
		[SerializeField]
		[Tooltip("If not empty, this route will be triggered when the flow exits")]
		public string m_DefaultExitRoute = string.Empty;
		[SerializeField]
		protected bool m_DismissOnExit = true;
		[SerializeField]
		private ExitEvent m_OnExit = new ExitEvent();

		internal ExitEvent onExit
		{
			get { return m_OnExit; }
		}

		public virtual void ExitFlow(TExit exitStatus)
		{
			if (m_DismissOnExit)
			{
				Dismiss();
			}

			onExit.Invoke(exitStatus);

			// The route is dispatched only after the exit listeners have run, so they see the flow
			// already dismissed.
			if (!string.IsNullOrEmpty(m_DefaultExitRoute))
			{
				Router.DispatchTo(new _Router.Request(m_DefaultExitRoute), true);
			}
		}
	}
}
