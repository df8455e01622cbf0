/*
 * Base of a tree of route handlers. Each flow matches request URLs against its main route, either
 * by exact string equality or as a regex, optionally gated by a URL whitelist. Awake copies the
 * serialized subflows into a runtime list. Subclasses pick a matching child with
 * GetSubflowForRequest and hand the request down with ForwardToSubflow. Only one child is tracked
 * as forwarded at a time, and switching to another child or to none dismisses the previous one.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Linq;
using UnityEngine;
using UnityEngine.Serialization;

namespace LorriTra
{
	public abstract class AppFlow : MonoBehaviour
	{
		[Header("Main Route")]
		[SerializeField]
		[FormerlySerializedAs("m_BaseURL")]
		private string m_MainRoute = "/root";
		[SerializeField]
		private bool m_IsMainRouteRegex;
		[SerializeField]
		private List<string> m_WhiteListURL = new List<string>();

		[Header("Subflows")]
		[SerializeField]
		private AppFlow[] m_Subflows = new AppFlow[0];
		private List<AppFlow> m_RuntimeSubflows = new List<AppFlow>();

		private Regex m_MainRouteRegex;

		internal string mainRoute
		{
			get { return m_MainRoute; }
		}

		internal Regex mainRouteRegex
		{
			// Compiled on first access and cached, so the pattern is not rebuilt afterwards.
			get { return m_MainRouteRegex ?? (m_MainRouteRegex = new Regex(m_MainRoute)); }
		}

		protected virtual List<AppFlow> subflows
		{
			get { return m_RuntimeSubflows; }
		}

		protected AppFlow lastForwardedFlow
		{
			get { return m_LastForwardedFlow; }
			set
			{
				// Dismiss old forwarded flow if new one is different; the new one is recorded first, so a
				// request that the dismissal forwards again finds it current.
				if (m_LastForwardedFlow != value)
				{
					AppFlow oldFlow = m_LastForwardedFlow;
					m_LastForwardedFlow = value;

					if (oldFlow)
					{
						oldFlow.Dismiss();
					}
				}
			}
		}

		internal bool BaseMatch(_Router.Request request)
		{
			// If a whitelist is specified, the URL must contain one of its entries
			if (m_WhiteListURL.Count > 0)
			{
				// This is a substring test on the base URL. With the entry "/shop",
				// "/app/shop/item" goes on to Match, while a URL that contains no entry returns
				// false without trying Match.
				foreach (var whiteListEntry in m_WhiteListURL)
				{
					if (request.baseURL.Contains(whiteListEntry))
						return Match(request);
				}

				return false;
			}
			else
			{
				return Match(request);
			}
		}

		internal virtual bool Match(_Router.Request request)
		{
			return IsURLMatching(request.baseURL);
		}

		AppFlow m_LastForwardedFlow;

		internal virtual void InitialDismiss()
		{
			for (int i = 0; i < subflows.Count; ++i)
			{
				subflows[i].InitialDismiss();
			}
		}

		internal virtual void Dismiss()
		{
			for (int i = 0; i < subflows.Count; ++i)
			{
				subflows[i].Dismiss();
			}
		}

		internal abstract void Dispatch(_Router.Request request);

		internal abstract void PrepareDispatch(_Router.Request request);

		protected void DismissSubflows()
		{
			lastForwardedFlow = null;
		}

		protected void ForwardToSubflow(AppFlow subflow, _Router.Request request)
		{
			lastForwardedFlow = subflow;

			if (subflow)
			{
				subflow.Dispatch(request);
			}
		}

		protected AppFlow GetSubflowForRequest(_Router.Request request)
		{
			for (int i = 0; i < subflows.Count; ++i)
			{
				// Returns the first child in list order that matches; null entries are skipped.
				if (subflows[i] && subflows[i].Match(request))
				{
					return subflows[i];
				}
			}

			return null;
		}

		protected bool IsURLMatching(string url, out Match match)
		{
			if (m_IsMainRouteRegex)
			{
				match = mainRouteRegex.Match(url);
				return match.Success;
			}
			else
			{
				// Non-regex mode compares the whole URL exactly and reports an empty match.
				match = System.Text.RegularExpressions.Match.Empty;
				return url == mainRoute;
			}
		}

		protected bool IsURLMatching(string url)
		{
			Match match;
			return IsURLMatching(url, out match);
		}

		protected virtual void Awake()
		{
			subflows.AddRange(m_Subflows);
		}

		protected void InitializeFlow(AppFlow appFlow)
		{
			// The pooled list is filled with every active AppFlow on appFlow's object and below
			// it. Each of them gets InitialDismiss before appFlow's own call.
			var flowComponents = LorriTra.Internal.ListPool<AppFlow>.Get();
			appFlow.GetComponentsInChildren(flowComponents);
			for (int j = 0; j < flowComponents.Count; ++j)
			{
				flowComponents[j].InitialDismiss();
			}

			appFlow.InitialDismiss();
		}
	}
}
