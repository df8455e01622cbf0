namespace LorriTra
{
    using System.Collections;
    using UnityEngine;
    using UnityEngine.SceneManagement;
    using LorriTra._Router;

    /// <summary>
    /// Loads its scene additively and makes it the active one, then exits; the same route with
    /// "#unload" unloads it. Loading progress is published for the transition screen.
    /// </summary>
    public class LoadingFlow : AppFlow<bool>
    {
        private const string HASH_UNLOAD = "#unload";

        [Header("Scene")]
        [SerializeField]
        private string m_SceneName = "Tennis_Stadium";

        private static float s_LoadingProgress;

        private bool m_IsSceneLoaded;
        private bool m_IsLoading;

        /// <summary>
        /// Progress of the scene load under way, from 0 to 1.
        /// </summary>
        internal static float LoadingProgress
        {
            get { return s_LoadingProgress; }
        }

        internal bool isSceneLoaded
        {
            get { return m_IsSceneLoaded; }
        }

        internal override void PrepareDispatch(Request request)
        {
        }

        /// <summary>
        /// A load asked while the scene is loaded or loading does nothing.
        /// </summary>
        internal override void Dispatch(Request request)
        {
            if (request.hash == HASH_UNLOAD)
            {
                if (m_IsSceneLoaded)
                {
                    StartCoroutine(UnloadScene());
                }
                return;
            }

            if (!m_IsSceneLoaded && !m_IsLoading)
            {
                StartCoroutine(LoadScene());
            }
        }

        private IEnumerator LoadScene()
        {
            m_IsLoading = true;
            s_LoadingProgress = 0f;

            AsyncOperation operation = SceneManager.LoadSceneAsync(m_SceneName, LoadSceneMode.Additive);
            while (!operation.isDone)
            {
                s_LoadingProgress = operation.progress;
                yield return null;
            }

            SceneManager.SetActiveScene(SceneManager.GetSceneByName(m_SceneName));
            s_LoadingProgress = 1f;
            m_IsLoading = false;
            m_IsSceneLoaded = true;

            // The transition screen plays its end as the scene is ready.
            GlobalEvents.PushEvent<bool>(GlobalEventsIds.GEVENT_END_TRANSITION, true);
            ExitFlow(true);
        }

        private IEnumerator UnloadScene()
        {
            m_IsSceneLoaded = false;
            yield return SceneManager.UnloadSceneAsync(m_SceneName);
        }
    }
}
