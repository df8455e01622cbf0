/*
 * Keeps a single scene-placed component that hides its black filter, cloud info popup and
 * start-app restore popup when it initializes, then handles the player's start-app choice between
 * a new career and restoring one. Instance finds the component in the scene on first access and
 * runs Initialize if Start has not run yet, so callers find the popups hidden whichever comes
 * first. If no such component exists, Instance logs a warning and returns null. Choosing a new
 * career dismisses the restore popup and sets StartAppLoadingDone. Choosing restore dismisses it,
 * records the restoration state in PersistentData and shows the black filter.
 */
using UnityEngine;

namespace LorriTra
{
    /// <summary>
    /// Central part for iCloud management
    /// </summary>
    public class ICloudManager : MonoBehaviour
    {
        /// <summary>
        /// Cached by Instance after the first successful scene lookup; stays null until a component
        /// exists in the scene.
        /// </summary>
        private static ICloudManager m_Instance = null;

        #region Properties
        public static ICloudManager Instance
        {
            get
            {
                if (m_Instance == null)
                {
                    m_Instance = FindObjectOfType(typeof(ICloudManager)) as ICloudManager;
                    if (m_Instance == null)
                    {
                        Debug.LogWarning("ICloudManager> Cannot access ICloudManager, Not created yet.");
                        return null;
                    }
                }

                // Lets callers that reach Instance before Start still get the popups hidden; Start
                // calls Initialize again without this check, which only repeats the hiding.
                if (m_Instance != null && !m_Instance.m_Initialized)
                {
                    m_Instance.Initialize();
                }

                return m_Instance;
            }
        }

        public bool StartAppLoadingDone
        {
            get { return m_StartAppLoadingDone; }
        }
        #endregion

        #region Members Unity 
        private bool m_Initialized = false;
        private bool m_Registered = false;

        /// <summary>
        /// Set to true only by OnStartAppNewCareerRequested; the restore path leaves it unchanged.
        /// </summary>
        private bool m_StartAppLoadingDone;

        [SerializeField]
        private BaseAnimatorAppFlowView m_BlackFilter = null;
        [SerializeField]
        private CloudInfoPopup m_CloudInfoPopup = null;
        [SerializeField]
        private BaseAnimatorAppFlowView m_CloudStartAppRestorePopup = null;
        #endregion

        #region IOS 
        [SerializeField]
        private CloudFirstLoadingPopup m_CloudFirstLoadingPopup = null;
        #endregion

        void Start()
        {
            Initialize();
        }

        void Initialize()
        {
            m_Initialized = true;

            // Each serialized view is optional: a null reference is skipped, and only views that
            // are still active get deactivated.
            if (m_BlackFilter != null && m_BlackFilter.gameObject.activeSelf)
            {
                m_BlackFilter.gameObject.SetActive(false);
            }

            if(m_CloudInfoPopup != null && m_CloudInfoPopup.gameObject.activeSelf)
            {
                m_CloudInfoPopup.gameObject.SetActive(false);
            }

            if(m_CloudStartAppRestorePopup != null && m_CloudStartAppRestorePopup.gameObject.activeSelf)
            {
                m_CloudStartAppRestorePopup.gameObject.SetActive(false);
            }
        }
        
      

        public bool IsCloudSaveOlder()
        {
            return true;
        }

        #region UI
        public void DisplayBlackFilter()
        {
            m_BlackFilter.Show();
        }

        public void OnStartAppNewCareerRequested()
        {
            m_CloudStartAppRestorePopup.DismissView();
            m_StartAppLoadingDone = true;
        }

        public void OnStartAppRestoreCareerRequested()
        {
            m_CloudStartAppRestorePopup.DismissView();
            PersistentData.Instance.CloudPopUpCurrentState = DorrobexCloudPopupState.StartAppRestoration;
            DisplayBlackFilter();
        }
        #endregion
    }
}
