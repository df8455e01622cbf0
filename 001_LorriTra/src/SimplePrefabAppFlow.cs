/*
 * Base for app flows whose UI is a single TView component. The view is either instantiated from a
 * prefab under a GUI parent or, with injection on, found in the scene by path. PrepareDispatch and
 * Dispatch both ensure the view exists; Dispatch then shows it, optionally reschedules its
 * updatable components and plays a sound. InitialDismiss hides the view, and Dismiss runs the base
 * flow's dismissal before the view's. A coroutine can also take the view from an additively loaded
 * scene, with OnCreateAndLoadInstanceCompleted as the hook for subclasses.
 */
namespace LorriTra
{
    using LorriTra.Internal;
    using System.Collections;
    using UnityEngine;
    using UnityEngine.SceneManagement;

    /// <summary>
    /// TView supplies the Show, DismissView and owner members used below through the view
    /// interface.
    /// </summary>
    public abstract class SimplePrefabAppFlow<TExit, TView>
        : AppFlow<TExit>
        where TView : MonoBehaviour, ISimplePrefabAppFlowView
    {
        #region Values

        [Header("Prefab View")]

        [SerializeField]
        private Transform m_GUIParent;

        /// <summary>
        /// Consulted only when m_GUIParent is empty and m_ParentPath is set.
        /// </summary>
        [SerializeField]
        private bool m_SearchParent;

        [SerializeField]
        private TView m_PrefabView;

        [SerializeField]
        private bool m_RefreshViewOnDispatch;

        [Header("View Injection")]

        [SerializeField]
        private bool m_UseInjection;

        [SerializeField]
        private string m_ParentPath = string.Empty;

        /// <summary>
        /// Read only by LoadFromSceneAndCreatePrefab, and only when no prefab is referenced.
        /// </summary>
        [SerializeField]
        private string m_PrefabSceneName = string.Empty;

        /// <summary>
        /// When set, both dismiss paths create or find a missing view before acting on it.
        /// </summary>
        [SerializeField]
        private bool m_ForceInstantiateOnDismiss = true;

        /// <summary>
        /// Null until obtained; Unity's null checks treat a destroyed view as absent.
        /// </summary>
        protected TView m_Instance;

        [SerializeField]
        private string m_PathToView = string.Empty;

        [Header("Sound")]

        [SerializeField]
        public string m_SoundAppears = string.Empty;

        [SerializeField]
        public string m_SoundDisappears = string.Empty;

        #endregion

        #region Method

        internal override void PrepareDispatch(_Router.Request request)
        {
            EnsureInstanceIsLive();
        }

        internal override void Dispatch(_Router.Request request)
        {
            // Nothing is shown and no sound plays when no view can be obtained.
            if (!EnsureInstanceIsLive())
            {
                return;
            }

            m_Instance.Show();
            // Unlike the modular rule, the refresh here comes after Show.
            if (m_RefreshViewOnDispatch)
            {
                RefreshInstance();
            }

            // Play audio element
            if (m_SoundAppears != string.Empty)
            {
                Audio.Play(this.m_SoundAppears);
            }
        }

        /// <summary>
        /// setActive is false, so a view created here is not activated before it is hidden. With
        /// m_ForceInstantiateOnDismiss off, only an existing view is hidden.
        /// </summary>
        internal override void InitialDismiss()
        {
            if (m_ForceInstantiateOnDismiss)
            {
                EnsureInstanceIsLive(false);
            }

            if (m_Instance != null && m_Instance.gameObject.activeSelf)
            {
                m_Instance.gameObject.SetActive(false);
            }
        }

        internal override void Dismiss()
        {
            // The base dismissal runs before the view is obtained or dismissed. Unlike Dispatch,
            // the disappear sound plays even when no view exists.
            base.Dismiss();

            if (m_ForceInstantiateOnDismiss)
            {
                EnsureInstanceIsLive();
            }

            if (m_Instance != null)
            {
                m_Instance.DismissView();
            }

            // Play audio element
            if (m_SoundDisappears != string.Empty)
            {
                Audio.Play(this.m_SoundDisappears);
            }

        }

        /// <summary>
        /// A coroutine that must be started with StartCoroutine. It waits for the additive scene
        /// load, then takes the view from an active object tagged CalendarMainPage in that scene.
        /// </summary>
        protected IEnumerator LoadFromSceneAndCreatePrefab()
        {
            // With a view already present, the completion hook fires at once. With no view but a
            // referenced prefab, or no scene name, the hook is not called.
            if (this.m_Instance == null)
            {
                // Prefab load           
                if (this.m_PrefabView == null && !string.IsNullOrEmpty(this.m_PrefabSceneName))
                {
                    AsyncOperation asyncLoad = SceneManager.LoadSceneAsync(this.m_PrefabSceneName, LoadSceneMode.Additive);
                    yield return asyncLoad;

                    GameObject prefabGameObject = GameObject.FindGameObjectWithTag("CalendarMainPage");
                    this.m_Instance = prefabGameObject.GetComponent<TView>();

                    // If we have a broken paysage
                    if (this.m_Instance == null)
                    {
                        Debug.LogWarning("SimplePrefabAppFlow> Error prefab loading failed with scene : " + this.m_PrefabSceneName);
                        yield break;
                    }

                    // SetParent with worldPositionStays false keeps the view's local layout under
                    // its new parent.
                    this.m_Instance.gameObject.SetActive(true);

                    Transform targetParent = this.m_GUIParent;
                    if (this.m_SearchParent && targetParent == null && !string.IsNullOrEmpty(m_ParentPath)) // If there is not direct reference, but a parent path.
                    {
                        GameObject find = GameObject.Find(this.m_ParentPath);

                        if (find)
                        {
                            targetParent = find.transform;
                        }
                    }

                    this.m_Instance.transform.SetParent(targetParent, false);

                    // owner is set on the scene-load and instantiation paths, but not on views
                    // found by injection.
                    this.m_Instance.owner = this;

                    OnCreateAndLoadInstanceCompleted();
                }
            }
            else
            {
                OnCreateAndLoadInstanceCompleted();
            }

            yield return null;
        }

        protected virtual void OnCreateAndLoadInstanceCompleted()
        {
        }

        /// <summary>
        /// Returns whether a view exists afterwards. Injection mode never instantiates, and
        /// instance mode never searches the scene for the view itself.
        /// </summary>
        protected bool EnsureInstanceIsLive(bool setActive = true)
        {
            if (m_UseInjection) // For injection here, simple. We search the instance with the path to view.
            {
                // The prefab has a NULL reference, so search the instance pool
                if (!this.m_Instance || m_Instance == null || this.m_Instance.Equals(null))
                {
                    if (!string.IsNullOrEmpty(this.m_PathToView))
                    {
                        // GameObject.Find skips inactive objects, so an inactive view is looked
                        // for among its parent's direct children instead.
                        GameObject go = GameObject.Find(this.m_PathToView);

                        if (go)
                        {
                            this.m_Instance = go.GetComponent<TView>();
                        }
                        else
                        {
                            // We didn't manage to find the object in the hierarchy?? here are some informations...

                            int lastIndex = m_PathToView.LastIndexOf("/", m_PathToView.Length);

                            // Example: "UI/Panels/Shop" splits at index 9 into parent "UI/Panels"
                            // and child "Shop". A path without a slash gives no parent, and the
                            // search ends without a log.
                            string goName = lastIndex >= 0 ? m_PathToView.Remove(lastIndex) : null;

                            GameObject goParent = goName != null ? GameObject.Find(goName) : null;

                            if (goParent)
                            {
                                string childName = m_PathToView.Remove(0, lastIndex + 1);

                                // Only direct children are compared, by exact name, and the first
                                // one that matches is used.
                                foreach (Transform child in goParent.transform)
                                {
                                    if (child.name == childName)
                                    {
                                        this.m_Instance = child.GetComponent<TView>();
                                        break;
                                    }
                                }

                                if (m_Instance == null)
                                {
                                    UnityEngine.Debug.LogError("SimplePrefabAppFlow> Error using injection, could not find prefab at : " + m_PathToView + " " + childName);
                                }
                            }
                        }
                    }
                }
            }
            else // For instance Mode, we search have a prefab view reference.
            {
                // If we have a direct reference to a view
                if (!m_Instance && m_PrefabView)
                {
                    Transform parentTransform = m_GUIParent;

                    if (m_SearchParent && parentTransform == null && !string.IsNullOrEmpty(m_ParentPath)) // If no direct reference, but a path exist
                    {
                        GameObject parentRef = GameObject.Find(m_ParentPath);

                        if (parentRef)
                        {
                            parentTransform = parentRef.transform;
                        }
                    }

                    // This prefab has a direct reference. We instantiate from it
                    this.m_Instance = Instantiate(m_PrefabView, parentTransform, false);
                    // setActive matters only here, for a view instantiated during this call.
                    if (!m_Instance.gameObject.activeSelf && setActive)
                    {
                        m_Instance.gameObject.SetActive(true);
                    }

                    this.m_Instance.owner = this;
                }
            }

            return m_Instance;
        }

        /// <summary>
        /// Hands each IUpdatable component on the view's root object to the Scheduler. It does
        /// nothing without a view and never creates one.
        /// </summary>
        private void RefreshInstance()
        {
            if (m_Instance != null) // if the view is already loaded only
            {
                System.Collections.Generic.List<_Scheduler.IUpdatable> updatables = ListPool<_Scheduler.IUpdatable>.Get(); // we refresh the instance !
                m_Instance.GetComponents(updatables);

                for (int i = 0; i < updatables.Count; i++)
                {
                    Scheduler.Schedule(updatables[i]);
                }

                ListPool<_Scheduler.IUpdatable>.Release(updatables);
            }
        }

        #endregion
    }
}
