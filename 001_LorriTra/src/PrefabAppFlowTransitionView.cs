/*
 * Drives a flow transition with an Animator. StartTransition stores the flows, the request and the
 * callbacks, then fires the start trigger; the public DismissFromFlow, PrepareNextFlow and
 * SendSuccess methods advance the handover but are not called from this class. While enabled, the
 * view listens for the end-of-transition global event, which sets the Success trigger and fills
 * the loading bar; Update keeps copying LoadingFlow.LoadingProgress into it. On success, an
 * optional asset context switch completes first, then the callbacks run, then the next flow is
 * dispatched and the object is destroyed.
 */
namespace LorriTra
{
    using System;
    using UnityEngine;
    using UnityEngine.Events;

    public class PrefabAppFlowTransitionView : MonoBehaviour
    {
        #region Values

        [SerializeField]
        private string m_AnimatorTriggerProperty_Start = "Start";

        [SerializeField]
        private bool m_DestroyOnComplete = true;

        /// <summary>
        /// Not serialized; StartTransition sets it for each transition.
        /// </summary>
        private bool m_MustUnloadUnusedAsset = false;

        [SerializeField]
        private LoadingFlowView m_LoadingFlow;

        private Animator m_Animator;

        private AppFlow m_NextAppFlow;

        private AppFlow m_CurrentAppFlow;

        private _Router.Request m_Request;

        private Action m_OnComplete;

        private Action<AppFlow> m_OnSuccess;

        [SerializeField]
        private LoadableAssetDictionnaryManager.ContextLoadDictionnary m_ContextLoadDictionnarySprite;

        #endregion

        #region Properties

        /// <summary>
        /// Returns the cached Animator and fetches it again if the cached one was destroyed.
        /// </summary>
        private Animator animator
        {
            get
            {
                Animator animator;

                if (m_Animator != null && !m_Animator.Equals(null))
                {
                    animator = m_Animator;
                }
                else
                {
                    animator = this.m_Animator = GetComponent<Animator>();
                }

                return animator;
            }
        }

        internal PrefabAppFlowTransition owner
        {
            get;
            set;
        }

        #endregion

        #region Methods

        private void OnEnable()
        {
            GlobalEvents.AddListener<bool>(GlobalEventsIds.GEVENT_END_TRANSITION, OnLoadDone);
        }

        private void OnDisable()
        {
            GlobalEvents.RemoveListener<bool>(GlobalEventsIds.GEVENT_END_TRANSITION, OnLoadDone);
        }

        /// <summary>
        /// The bool payload is ignored. The trigger is set only while this object is active, and it
        /// uses a fresh GetComponent instead of the cached animator property.
        /// </summary>
        private void OnLoadDone(bool useless)
        {
            if (gameObject.activeSelf)
                GetComponent<Animator>().SetTrigger("Success");

            if (m_LoadingFlow != null)
            {
                m_LoadingFlow.SetProgress(1);
            }
        }

        public void DismissFromFlow()
        {
            if (m_CurrentAppFlow)
            {
                m_CurrentAppFlow.Dismiss();
            }
        }

        public void PrepareNextFlow()
        {
            if (m_NextAppFlow && m_Request != null)
            {
                m_NextAppFlow.PrepareDispatch(m_Request);
            }
        }

        public void Update()
        {
            if (m_LoadingFlow != null)
            {
                m_LoadingFlow.SetProgress(LoadingFlow.LoadingProgress);
            }
        }

        /// <summary>
        /// With a context other than none, OnSuccess waits until the asset dictionary's context
        /// change reports completion.
        /// </summary>
        public void SendSuccess()
        {
            if (m_ContextLoadDictionnarySprite != LoadableAssetDictionnaryManager.ContextLoadDictionnary.none)
            {
                LoadableAssetDictionnaryManager.Instance.ChangeContext(m_ContextLoadDictionnarySprite, null, () =>
                {
                    OnSuccess();
                });
            }
            else
            {
                OnSuccess();
            }
        }

        /// <summary>
        /// Success and complete callbacks run before the next flow is dispatched. Each is wrapped
        /// so that an exception is logged as a warning without stopping the steps after it.
        /// </summary>
        private void OnSuccess()
        {
            if (m_MustUnloadUnusedAsset)
            {
                Resources.UnloadUnusedAssets();
            }

            if (m_OnSuccess != null)
            {
                try
                {
                    m_OnSuccess(m_NextAppFlow);
                }
                catch (System.Exception e)
                {
                    Debug.LogWarning(e);
                }
            }

            if (m_OnComplete != null)
            {
                try
                {
                    m_OnComplete();
                }
                catch (System.Exception e)
                {
                    Debug.LogWarning(e);
                }
            }

            // The next flow is dispatched here, not in the owning transition, and only when both a
            // flow and a request were stored.
            if (m_NextAppFlow && m_Request != null)
            {
                // On dispatch si on a ce qu'il faut
                m_NextAppFlow.Dispatch(m_Request);
            }

            // Destroying the object makes the owner's instance check read as gone, so the next
            // transition can run.
            if (this.m_DestroyOnComplete)
            {
                UnityEngine.Object.Destroy(gameObject);
            }
        }

        #endregion

        #region Core

        /// <summary>
        /// If the animator is missing or disabled, the state is stored but nothing advances and no
        /// callback fires.
        /// </summary>
        internal void StartTransition(AppFlow currentAppFlow, AppFlow nextAppFlow, _Router.Request request, Action<AppFlow> onSuccess, Action onComplete, bool mustUnloadUnusedAsset)
        {
            m_CurrentAppFlow = currentAppFlow;
            m_NextAppFlow = nextAppFlow;
            m_Request = request;
            m_OnComplete = onComplete;
            m_OnSuccess = onSuccess;
            m_MustUnloadUnusedAsset = mustUnloadUnusedAsset;

            if (!animator || !animator.isActiveAndEnabled)
            {
                Debug.LogWarning("Missing animator on PrefabAppFlowTransitionView", this);
                return;
            }

            animator.SetTrigger(m_AnimatorTriggerProperty_Start);
        }

        #endregion

        #region Sound

        public void LaunchSoundElementsMoves()
        {
            Audio.Play("ID_AUDIO_LOADING_MOVES");
        }

        public void LaunchSoundElementsPositionned()
        {
            Audio.Play("ID_AUDIO_LOADING_POSITIONNED");
        }

        #endregion
    }
}
