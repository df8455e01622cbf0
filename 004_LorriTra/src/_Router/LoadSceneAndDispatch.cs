/*
 * Loads a scene additively in a coroutine and shows load progress on an Animator float each frame.
 * After the load it dispatches a configured URL, then unloads the scene that was active before.
 * Each stage is separated by an end-of-frame wait. The ManualProfiling calls time the load, the
 * dispatch and the unload.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.Profiling;
using UnityEngine.SceneManagement;

namespace LorriTra._Router
{
    public class LoadSceneAndDispatch : MonoBehaviour
    {
        #region Serialized Fields
        [SerializeField]
        private string      m_SceneToLoad   = string.Empty;
        [SerializeField]
        private string      m_URLToDispatch = string.Empty;
        [SerializeField]
        private int         m_ActiveSceneIndex  = -1;
        [SerializeField]
        private bool        m_UnloadPreviousSceneOnComplete = true;

        [Header("Progress Bar")]
        [SerializeField]
        private Animator    m_ProgressAnimator;
        [SerializeField]
        private string      m_AnimatorFloatProperty_Progress     = "Progress";
        #endregion

        private AsyncOperation
                            m_AsyncLoad;

        private void Update()
        {
            // m_AsyncLoad is never cleared, so progress keeps being written after the load ends.
            if(m_AsyncLoad != null && m_ProgressAnimator != null)
            {
                m_ProgressAnimator.SetFloat(m_AnimatorFloatProperty_Progress, m_AsyncLoad.progress);
            }
        }

        /// <summary>
        /// Run by the boot (BootApplication) once its checks are done.
        /// </summary>
        public IEnumerator StartGame()
        {
            // Read before the additive load, so this is the scene removed at the end.
            Scene previousScene = SceneManager.GetActiveScene();

            ManualProfiling.WatchSample("LOADING_SCENE_AND_DISPATCH_" + m_SceneToLoad);
            m_AsyncLoad = SceneManager.LoadSceneAsync(m_SceneToLoad, LoadSceneMode.Additive);
            yield return m_AsyncLoad;
            // Does nothing while ManualProfiling has m_HideProfiling set.
            ManualProfiling.EndSample("LOADING_SCENE_AND_DISPATCH_" + m_SceneToLoad);

            yield return new WaitForEndOfFrame();

            if(!string.IsNullOrEmpty(m_URLToDispatch))
            {
                ManualProfiling.WatchSample("DispatchTo " + m_SceneToLoad);
                Router.DispatchTo(new Request(m_URLToDispatch), true);
                ManualProfiling.EndSample("DispatchTo " + m_SceneToLoad);
            }

            yield return new WaitForEndOfFrame();

            // Skipped if the earlier scene is already invalid or unloaded.
            if(m_UnloadPreviousSceneOnComplete && previousScene.IsValid() && previousScene.isLoaded)
            {
                StartCoroutine(UnloadScene(previousScene));
            }
        }

        private IEnumerator UnloadScene(Scene scene)
        {
            ManualProfiling.WatchSample("UNLOADING_SCENE_" + scene.name);

            // The unload waits 0.1 seconds of scaled time.
            yield return new WaitForSeconds(0.1f);

            // Checked again because the scene may have gone during the wait.
            if(scene.IsValid() && scene.isLoaded)
            {
                SceneManager.UnloadSceneAsync(scene.buildIndex);
            }

            ManualProfiling.EndSample("UNLOADING_SCENE_" + scene.name);
        }
    }
}
