/*
 * Loads a scene when a routed URL matches a configured pattern, then dispatches a follow-up route.
 * The component registers itself with Router while enabled and answers through OnURL. A matching
 * URL starts LoadingRoutine, which waits for the asynchronous scene load to finish and then sends
 * the follow-up request. The post values of the matching request are passed on only when
 * m_TransmitPostArguments is set. The stored routine marks a load in progress until the dispatch
 * is done.
 */
using LorriTra._Router;
using System.Collections;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace LorriTra
{
    public class LoadingRouteHandler : MonoBehaviour, IRouteHandler
    {
        [SerializeField]
        private string	m_HandledRoute			= string.Empty;
        [SerializeField]
        private string	m_LoadedLevelName		= string.Empty;
        [SerializeField]
        private string	m_DispatchOnCompleteRoute = string.Empty;
        [SerializeField]
        private bool	m_TransmitPostArguments	= true;

        private Regex	m_HandledRouteRegex;
        /// <summary>
        /// The regex is built on first use and kept, so later changes to m_HandledRoute are not
        /// seen. An empty pattern matches every URL.
        /// </summary>
        private Regex	handledRouteRegex
                            { get { return m_HandledRouteRegex ?? (m_HandledRouteRegex = new Regex(m_HandledRoute)); } }

        private IEnumerator
                        m_LoadingRoutine;
        private bool    isLoading { get { return m_LoadingRoutine != null; } }

        public bool OnURL(_Router.Request request)
        {
            // While a load runs, every URL is declined rather than queued.
            if(isLoading)
                return false;

            var match = handledRouteRegex.Match(request.url);
            if (match.Success)
            {
                m_LoadingRoutine = LoadingRoutine(m_LoadedLevelName, request);
                StartCoroutine(m_LoadingRoutine);
                return true;
            }

            return false;
        }

        private void OnEnable()
        {
            Router.Register(this, false);
        }

        private void OnDisable()
        {
            Router.Unregister(this);
        }

        private IEnumerator LoadingRoutine(string sceneName, _Router.Request sourceRequest)
        {
            AsyncOperation asyncOperation = SceneManager.LoadSceneAsync(sceneName);
            yield return asyncOperation;

            // Values are forwarded only when m_TransmitPostArguments is set.
            var followUp = new _Router.Request(m_DispatchOnCompleteRoute);
            Router.DispatchTo(m_TransmitPostArguments ? followUp.AddPostValuesFrom(sourceRequest) : followUp, true);
            // Cleared only after the follow-up dispatch, so OnURL keeps declining until the whole
            // sequence is over.
            m_LoadingRoutine = null;
        }
    }
}
