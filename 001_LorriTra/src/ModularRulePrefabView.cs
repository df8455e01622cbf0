/*
 * Acts as one rule of a modular app flow that owns a single view, either instantiated from a
 * prefab under a GUI parent or found in the scene by path. Match reads typed values from the
 * request's post data and from inspector-set constant strings, and returns them through its out
 * parameter as a ValueToBind array. Dispatch accepts that array as args, writes each value into
 * the view and then shows it. Sibling extension components are gathered on the first dispatch and
 * notified on dispatch and dismiss, and optional sounds play on appear and disappear.
 */
namespace LorriTra
{
    using DataModel;
    using LorriTra.Internal;
    using System;
    using System.Collections.Generic;
    using System.Text.RegularExpressions;
    using UnityEngine;

    public class ModularRulePrefabView : MonoBehaviour, IModularAppFlowRule
    {
        #region Types

        /// <summary>
        /// Pairs a value with the type it was read or converted as, so UIHelpers.SetViewValue can
        /// route it to the view by that type.
        /// </summary>
        private struct ValueToBind
        {
            internal Type type;
            internal object value;
        }

        /// <summary>
        /// Selects how EnsureInstanceIsLive obtains m_Instance: by instantiating m_PrefabView, or
        /// by finding an existing object at m_PathToView. Any other value falls into the
        /// instantiation branch through the default label.
        /// </summary>
        private enum ViewInstanceMode
        {
            PrefabInstantiation = 0,
            InstanceInjection = 1
        }

        /// <summary>
        /// One post key to read from the request, and the mapped type to read it as; when required
        /// is set and the key is absent, Match returns false.
        /// </summary>
        [Serializable]
        private struct PostKeyToView
        {
            [SerializeField]
            internal string key;

            [SerializeField]
            internal TypeMap.TypeName typeName;

            [SerializeField]
            internal bool required;
        }

        /// <summary>
        /// A constant written as text and bound to the view on every match; Match parses it as an
        /// enum member name or converts it with Convert.ChangeType into the mapped type.
        /// </summary>
        [Serializable]
        private struct AdditionalDataToView
        {
            [SerializeField]
            internal string value;

            [SerializeField]
            internal TypeMap.TypeName typeName;
        }

        #endregion

        #region values

        [SerializeField]
        private ViewInstanceMode m_ViewInstanceMode;

        [Header("View Injection")]
        [SerializeField]
        private string m_PathToView = string.Empty;

        [Header("Prefab Instance")]
        [SerializeField]
        private Transform m_GUIParent;

        /// <summary>
        /// The path in m_PathToGUIParent is searched only when this is set and m_GUIParent is
        /// empty.
        /// </summary>
        [SerializeField]
        private bool m_SearchParent;

        [SerializeField]
        private string m_PathToGUIParent;

        [SerializeField]
        private BaseAnimatorAppFlowView m_PrefabView;

        /// <summary>
        /// When set, Dispatch reschedules the view's updatable components before values are bound
        /// and before Show.
        /// </summary>
        [SerializeField]
        private bool m_RefreshViewOnDispatch;

        [Header("View Data Binding")]
        [SerializeField]
        private PostKeyToView[] m_PostKeyToView = new PostKeyToView[0];

        [SerializeField]
        private AdditionalDataToView[] m_AdditionalDataToView = new AdditionalDataToView[0];

        /// <summary>
        /// An empty string means no sound plays; the same holds for m_SoundDisappears.
        /// </summary>
        [SerializeField]
        public string m_SoundAppears = string.Empty;

        [SerializeField]
        public string m_SoundDisappears = string.Empty;

        /// <summary>
        /// Dispatch copies this onto the instance's GenericPopUpDisplayView, but only when the
        /// instance has that component.
        /// </summary>
        [SerializeField]
        private AppAnalytics.ScreenName m_ScreenTriggerSource;

        /// <summary>
        /// The live view. It is null until EnsureInstanceIsLive creates or finds it, and Unity's
        /// overloaded null checks treat a destroyed view as missing.
        /// </summary>
        protected BaseAnimatorAppFlowView m_Instance;

        /// <summary>
        /// Stays null until the first Dispatch fills it, so a Dismiss before any dispatch notifies
        /// no extensions.
        /// </summary>
        private List<IModularRulePrefabViewExtension> m_Extensions;

        #endregion

        #region Methods

        /// <summary>
        /// Obtains the view without forcing it active, then deactivates it, so the view exists but
        /// stays hidden before any dispatch.
        /// </summary>
        public virtual void InitialDismiss()
        {
            if (EnsureInstanceIsLive(false))
            {
                if (m_Instance && m_Instance.gameObject.activeSelf)
                {
                    m_Instance.gameObject.SetActive(false);
                }
            }
        }

        /// <summary>
        /// Dismissing goes through EnsureInstanceIsLive, so it may create or find the view first.
        /// The disappear sound plays even when no view could be obtained.
        /// </summary>
        public virtual void Dismiss()
        {
            if (EnsureInstanceIsLive())
            {
                if (m_Instance)
                {
                    m_Instance.DismissView();
                }

                if (m_Extensions != null)
                {
                    for (int i = 0; i < m_Extensions.Count; i++)
                    {
                        m_Extensions[i].OnDismiss();
                    }
                }
            }

            if (m_SoundDisappears != string.Empty)
            {
                Audio.Play(m_SoundDisappears);
            }
        }

        /// <summary>
        /// Only a ValueToBind array, as produced by Match, is bound into the view. Any other args
        /// object is still handed unchanged to the extensions.
        /// </summary>
        public virtual void Dispatch(string mainRoute, bool isURLMatching, Match match, object args, _Router.Request request)
        {
            if (EnsureInstanceIsLive())
            {
                if (m_RefreshViewOnDispatch)
                {
                    RefreshInstance();
                }

                // The `as` cast yields null for null or foreign args, which skips binding.
                ValueToBind[] data = args as ValueToBind[];

                if (data != null)
                {
                    for (int i = 0; i < data.Length; i++)
                    {
                        UIHelpers.SetViewValue(data[i].type, m_Instance.transform, data[i].value);
                    }
                }

                this.m_Instance.Show();

                // The trigger source is set only on views that carry the pop-up display component.
                if (this.m_Instance.GetComponent<DataModelView.GenericPopUpDisplayView>() != null)
                    this.m_Instance.GetComponent<DataModelView.GenericPopUpDisplayView>().m_ScreenTriggerSource = m_ScreenTriggerSource;
            }

            // Extensions are collected from this GameObject once; components added later are not
            // picked up.
            if (m_Extensions == null)
            {
                m_Extensions = new List<IModularRulePrefabViewExtension>();
                GetComponents<IModularRulePrefabViewExtension>(m_Extensions);
            }

            // Extensions run even when no view could be obtained, and then receive a null
            // m_Instance.
            for (int i = 0; i < m_Extensions.Count; i++)
            {
                m_Extensions[i].OnDispatch(mainRoute, isURLMatching, match, args, request, m_Instance);
            }

            if (m_SoundAppears != string.Empty)
            {
                Audio.Play(m_SoundAppears);
            }
        }

        /// <summary>
        /// Returns true only when the URL matched and every required post key is present, but data
        /// is filled either way. Example: one missing required key plus one constant entry gives
        /// false together with a one-element array.
        /// </summary>
        public virtual bool Match(string mainRoute, bool isURLMatching, Match match, _Router.Request request, out object data)
        {
            bool isPassing = true;
            // The pooled list is copied with ToArray before it is released, so the returned data
            // never refers to the pooled list.
            List<ValueToBind> valuesToBind = ListPool<ValueToBind>.Get();

            for (int i = 0; i < m_PostKeyToView.Length; i++)
            {
                Type type = TypeMap.TypeDictionary[m_PostKeyToView[i].typeName];

                if (request.HasPostValue(type, m_PostKeyToView[i].key))
                {
                    ValueToBind value = new ValueToBind
                    {
                        type = type,
                        value = request.GetPost(type, m_PostKeyToView[i].key, null)
                    };
                    valuesToBind.Add(value);
                }
                else if (m_PostKeyToView[i].required)
                {
                    isPassing = false;
                }
            }

            // Constants are converted on every call. An enum name that does not parse, or text
            // Convert.ChangeType cannot convert, throws from this loop.
            for (int i = 0; i < m_AdditionalDataToView.Length; i++)
            {
                Type type = TypeMap.TypeDictionary[m_AdditionalDataToView[i].typeName];

                if (type.IsEnum)
                {
                    // Enum.Parse is needed because Convert.ChangeType cannot turn a string into an
                    // enum value.
                    object v = Enum.Parse(type, m_AdditionalDataToView[i].value);

                    ValueToBind value = new ValueToBind
                    {
                        type = type,
                        value = v
                    };
                    valuesToBind.Add(value);
                }
                else
                {
                    object convertedValue = Convert.ChangeType(m_AdditionalDataToView[i].value, type);

                    ValueToBind value = new ValueToBind
                    {
                        type = type,
                        value = convertedValue
                    };
                    valuesToBind.Add(value);
                }
            }


            // An empty list yields null rather than an empty array, which makes Dispatch skip
            // binding.
            data = valuesToBind.Count > 0 ? valuesToBind.ToArray() : null;
            ListPool<ValueToBind>.Release(valuesToBind);

            return isURLMatching && isPassing;
        }

        /// <summary>
        /// Only makes sure the view exists and is active ahead of Dispatch; the arguments are not
        /// used.
        /// </summary>
        public virtual void PrepareDispatch(string mainRoute, bool isURLMatching, Match match, object args, _Router.Request request)
        {
            EnsureInstanceIsLive();
        }

        public virtual void DispatchLost()
        {
        }

        /// <summary>
        /// Hands each IUpdatable component on the view's root object to the Scheduler. It does
        /// nothing when no view exists and never creates one.
        /// </summary>
        public void RefreshInstance()
        {
            if (m_Instance != null) // if the view is already loaded only
            {
                List<_Scheduler.IUpdatable> updatables = ListPool<_Scheduler.IUpdatable>.Get(); // we refresh the instance !
                m_Instance.GetComponents(updatables);

                for (int i = 0; i < updatables.Count; i++)
                {
                    Scheduler.Schedule(updatables[i]);
                }

                ListPool<_Scheduler.IUpdatable>.Release(updatables);
            }
        }

        /// <summary>
        /// Returns whether a view exists after the attempt, through UnityEngine.Object's bool
        /// conversion. setActive only affects a view instantiated during this call.
        /// </summary>
        protected bool EnsureInstanceIsLive(bool setActive = true)
        {
            switch (m_ViewInstanceMode)
            {
                case ModularRulePrefabView.ViewInstanceMode.PrefabInstantiation:
                default:
                    // If we have a direct reference to a view
                    if (!m_Instance && m_PrefabView)
                    {
                        Transform parentTransform = m_GUIParent;

                        // The path is searched only when no parent is assigned, a path is given
                        // and m_SearchParent is set. Otherwise a null parent places the instance
                        // at the scene root.
                        if (parentTransform == null && !string.IsNullOrEmpty(m_PathToGUIParent) && m_SearchParent) // If no direct reference, but a path exist
                        {
                            GameObject parentRef = GameObject.Find(m_PathToGUIParent);

                            if (parentRef)
                            {
                                parentTransform = parentRef.transform;
                            }
                        }

                        // This prefab has a direct reference. We instantiate from it
                        this.m_Instance = UnityEngine.Object.Instantiate<BaseAnimatorAppFlowView>(m_PrefabView, parentTransform, false);

                        if (setActive && !m_Instance.gameObject.activeSelf)
                        {
                            m_Instance.gameObject.SetActive(true);
                        }
                    }
                    break;

                case ModularRulePrefabView.ViewInstanceMode.InstanceInjection:
                    // The prefab has a NULL reference, so search the instance pool
                    if (!m_Instance || m_Instance == null || m_Instance.Equals(null))
                    {
                        if (!string.IsNullOrEmpty(m_PathToView))
                        {
                            // GameObject.Find returns only active objects, so an inactive view is
                            // looked for below among its parent's children.
                            GameObject go = GameObject.Find(m_PathToView);

                            if (go)
                            {
                                m_Instance = go.GetComponent<BaseAnimatorAppFlowView>();
                            }
                            else
                            {
                                // We didn't manage to find the object in the hierarchy?? here are some informations...

                                int lastIndex = m_PathToView.LastIndexOf("/", m_PathToView.Length);

                                // Example: the path "Canvas/Popup" gives lastIndex 6, parent
                                // "Canvas" and child "Popup". A path with no slash cannot be split
                                // and is only logged.
                                if (lastIndex < 0)
                                {
                                    UnityEngine.Debug.LogError("SimplePrefabAppFlow> Error using injection, could not find prefab at : " + m_PathToView);
                                    break;
                                }

                                string goName = m_PathToView.Remove(lastIndex);

                                GameObject goParent = GameObject.Find(goName);

                                if (goParent)
                                {
                                    string childName = m_PathToView.Remove(0, lastIndex + 1);

                                    // Only direct children are compared, by exact name, and the
                                    // first one that matches is used.
                                    foreach (Transform child in goParent.transform)
                                    {
                                        if (child.name == childName)
                                        {
                                            m_Instance = child.GetComponent<BaseAnimatorAppFlowView>();
                                            break;
                                        }
                                    }

                                    // If the parent itself is not found, nothing is logged and the
                                    // method returns false.
                                    if (m_Instance == null)
                                    {
                                        UnityEngine.Debug.LogError("SimplePrefabAppFlow> Error using injection, could not find prefab at : " + goName + " " + m_PathToView + " " + childName);
                                    }
                                }
                            }
                        }
                    }
                    break;
            }

            return m_Instance;
        }

        #endregion
    }
}
