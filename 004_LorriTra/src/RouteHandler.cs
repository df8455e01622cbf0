/*
 * Reacts to router URLs by matching them against a list of regular expressions, managing one view
 * built from a prefab, and forwarding capture groups to inspector events. It registers with the
 * static Router while enabled and, on enable, can replay the newest history entry. On a match the
 * view is instantiated once, parented (optionally through a temporary parent until the end of the
 * frame), and fed the groups and post parameters; the view's ready events call back here to show
 * it or to destroy it. When no pattern matches, the view is either animated out and destroyed or
 * just hidden, depending on m_DoNotDestroy.
 */
using System;
using System.Collections;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.Events;

namespace LorriTra {

    public class RouteHandler : MonoBehaviour, _Router.IRouteHandler {

        [Serializable]
        public class StringEvent : UnityEvent<string> { }

        [Header("URL")]
        [SerializeField]
        private string[] m_HandledRegexps = new string[0];
        [SerializeField]
        private bool m_HandlePreviousURLOnEnable = true;

        [Header("PrefabView")]
        [SerializeField]
        private RouteView m_ViewPrefab = null;
        [SerializeField]
        private string m_ParentPath = string.Empty;
        [SerializeField]
        private string m_TemporaryParentPath = string.Empty;
        [SerializeField]
        private bool m_DoNotDestroy = false;
        private RouteView m_ViewInstance = null;

        [Header("Events")]
        public StringEvent[] onURLHandled = new StringEvent[0];
        public RouteNamedGroup[] onURLGroupHandled = new RouteNamedGroup[0];
        public UnityEvent onNoURLHandled = new UnityEvent();

        /// <summary>
        /// Unity's overloaded == reports a destroyed component as null, so a handler destroyed
        /// while still in the router's list answers false instead of touching dead state.
        /// </summary>
        public bool OnURL(_Router.Request request)
        {
            if (this == null)
                return false;
            return PerformOnURL(request);
        }

        private void OnEnable()
        {
            // Registered without callLastRoute; the replay below is done here instead, and only
            // when m_HandlePreviousURLOnEnable is set.
            Router.Register(this);
            if (m_HandlePreviousURLOnEnable && Router.history != null && Router.history.Count > 0)
            {
                // Router.history returns null when no router is registered, so this is skipped
                // then.
                _Router.Request lastRequest = Router.history[Router.history.Count - 1];
                OnURL(lastRequest);
            }
        }

        private void OnDisable()
        {
            Router.Unregister(this);
        }

        #region View

        private void OnViewReadyToShow()
        {
            m_ViewInstance.Show();
        }

        /// <summary>
        /// Called by the view once its hide transition ends. Listeners are removed before
        /// destroying so the dead view keeps no references back to this handler, and clearing the
        /// field lets the next match build a fresh view.
        /// </summary>
        private void OnViewReadyToDestroy()
        {
            m_ViewInstance.onReadyToShow.RemoveListener(OnViewReadyToShow);
            m_ViewInstance.onReadyToDestroy.RemoveListener(OnViewReadyToDestroy);

            Destroy(m_ViewInstance.gameObject);

            m_ViewInstance = null;
        }

        /// <summary>
        /// Also callable from the component's context menu in the editor. The view goes under the
        /// object found at m_ParentPath, or under this handler when that path is empty or not found
        /// among active objects by GameObject.Find.
        /// </summary>
        [ContextMenu("Instantiate View")]
        private void InstantiateView()
        {
            m_ViewInstance = (RouteView)InstantiateMethod(m_ViewPrefab);
            m_ViewInstance.name = m_ViewPrefab.name + " (view)";

            Transform parent = transform;
            if (!string.IsNullOrEmpty(m_ParentPath))
            {
                GameObject parentTransformPath = GameObject.Find(m_ParentPath);
                if (parentTransformPath != null)
                    parent = parentTransformPath.transform;
            }

            Transform parentTransform = null;
            if (!string.IsNullOrEmpty(m_TemporaryParentPath))
            {
                GameObject tmpParent = GameObject.Find(m_TemporaryParentPath);
                if (tmpParent != null)
                    parentTransform = tmpParent.transform;
            }
            // With a temporary parent, the view sits there until the end of the frame and is then
            // moved to the final parent by SetParentNextFrame.
            if (parentTransform)
            {
                m_ViewInstance.transform.SetParent(parentTransform, false);
                StartCoroutine(SetParentNextFrame(m_ViewInstance.transform, parent));
            }
            else
            {
                m_ViewInstance.transform.SetParent(parent, false);
            }

            RectTransform rectTransform = m_ViewInstance.transform as RectTransform;
            // Stretches a UI view to fill its parent: anchors at 0 and 1 with zero sizeDelta, and
            // local z reset to 0.
            if (rectTransform != null)
            {
                rectTransform.anchorMin = Vector2.zero;
                rectTransform.anchorMax = Vector2.one;
                rectTransform.sizeDelta = Vector2.zero;
                rectTransform.anchoredPosition = Vector2.one * 0.5f;
                rectTransform.localPosition = new Vector3(rectTransform.localPosition.x, rectTransform.localPosition.y, 0);
            }

            m_ViewPrefab.transform.localScale = Vector3.one;
        }

        /// <summary>
        /// Instantiation goes through this replaceable static delegate, which defaults to
        /// UnityEngine.Object.Instantiate.
        /// </summary>
        internal static InstantiateMethodType<UnityEngine.Object> InstantiateMethod = UnityEngine.Object.Instantiate;

        internal delegate TType InstantiateMethodType<TType>(TType obj) where TType : UnityEngine.Object;

        #endregion

        /// <summary>
        /// Patterns are tried in array order and the first match stops the loop, so only one
        /// pattern's groups reach the view and events. With an empty array nothing matches and the
        /// no-match branch runs.
        /// </summary>
        private bool PerformOnURL(_Router.Request request)
        {
            bool foundMatch = false;
            foreach (string regexp in m_HandledRegexps)
            {
                foundMatch = TryMatchRegex(request, regexp);
                if (foundMatch)
                    break;
            }

            if (!foundMatch)
            {
                if (m_ViewInstance != null)
                {
                    if (!m_DoNotDestroy)
                    {
                        m_ViewInstance.BeforeDestroy();
                    }
                    else
                    {
                        // Hide, don't destroy.
                        m_ViewInstance.Hide();
                    }
                }
                onNoURLHandled.Invoke();
            }

            return foundMatch;
        }

        private bool TryMatchRegex(_Router.Request request, string regexp)
        {
            // Regex.Match searches anywhere in the URL, so "/shop" also matches "/shop/cart"
            // unless the pattern is anchored with ^ and $. A new Regex is built for every pattern
            // on every request.
            Regex regex = new Regex(regexp);
            Match match = regex.Match(request.url);

            if (match.Success)
            {
                // The view is created before the groups are processed so it can receive them on
                // the very first match.
                InitializeView();
                ProcessRegexpMatch(match, request);
            }

            return match.Success;
        }

        private void InitializeView()
        {
            // Only one view exists at a time and later matches reuse it. Subscribing right after
            // OnInstantiated still catches onReadyToShow, because the view raises it at the end of
            // the frame.
            if (m_ViewInstance == null && m_ViewPrefab != null)
            {
                InstantiateView();
                m_ViewInstance.OnInstantiated();
                m_ViewInstance.onReadyToShow.AddListener(OnViewReadyToShow);
                m_ViewInstance.onReadyToDestroy.AddListener(OnViewReadyToDestroy);
            }
        }

        private void ProcessRegexpMatch(Match match, _Router.Request request)
        {
            if (m_ViewInstance != null)
            {
                // Parameter events fire before PostParameters is assigned, so the view's
                // ProcessPostParameters runs after them.
                m_ViewInstance.SetAndTrigger(match.Groups);
                m_ViewInstance.PostParameters = request.ToDictionary();
            }

            // Group 0 is the whole match. For pattern ^/item/(\d+)$ and URL /item/42,
            // onURLHandled[0] gets "/item/42" and onURLHandled[1] gets "42"; events beyond the
            // group count are not invoked.
            for (int i = 0; i < onURLHandled.Length && i < match.Groups.Count; i++)
            {
                onURLHandled[i].Invoke(match.Groups[i].Value);
            }

            for (int i = 0; i < onURLGroupHandled.Length; i++)
            {
                // An unknown group name yields a group that is not successful, so its event is
                // skipped, as is an optional group that took no part in the match.
                Group namedGroup = match.Groups[onURLGroupHandled[i].namedGroup];
                if (namedGroup.Success)
                {
                    onURLGroupHandled[i].onTrigger.Invoke(namedGroup.Value);
                }
            }
        }

        /// <summary>
        /// WaitForEndOfFrame resumes after the current frame has rendered, so the reparent happens
        /// then.
        /// </summary>
        private IEnumerator SetParentNextFrame(Transform target, Transform newParent)
        {
            if (!target)
                yield break;

            yield return new WaitForEndOfFrame();

            target.SetParent(newParent, false);
        }
    }
}
