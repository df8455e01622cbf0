/*
 * Handles the Android Escape key for a screen by routing to another URL. Each frame Update passes
 * only once the first-time tutorial is complete and no flagged popup or cloud-save load owns the
 * key; GoTo then checks that the router's current URL is one this component is enabled on. GoTo
 * first tries an alternate target keyed on the previous history entry. Otherwise it runs the
 * m_ToDoWhernBack callback and goes back one history entry or to m_URL. All navigation reads
 * Router.instance.history, whose last entry is the current URL.
 */
using System.Collections.Generic;
using static LorriTra.DataModel.AppStatistics.FTUE;
using UnityEngine;

namespace LorriTra
{
    public class BackButtonAndroid : MonoBehaviour
    {
        public static bool BlockBackButtonBecauseCloud = false;

        #region Serialize

        [SerializeField]
        private string m_URL = string.Empty;
        [SerializeField]
        private string[] m_EnableOnURLS;
        [SerializeField]
        [Tooltip("The backbutton go to the previous URL and not specific URL")]
        private bool m_CanGoPreviousUrl;
        [SerializeField]
        [Tooltip("If url is format with parameter (ie name of tournament) use this to avoid each particular case")]
        private bool m_CanContainOnlyPartOfURL;

        /// <summary>
        /// Paired by index with m_AlternateUrlsHistoryConditions: entry i is the destination used
        /// when the previous URL equals condition i. Both arrays must have equal length or GoTo
        /// skips the alternates.
        /// </summary>
        [SerializeField]
        private string[] m_AlternateUrls = new string[1]{ string.Empty };
        [SerializeField]
        private string[] m_AlternateUrlsHistoryConditions = new string[1]{ string.Empty };

        [Header("PARTICULAR CASE")]
        [SerializeField]
        private bool m_CheckBankMainPage;
        [SerializeField]
        [Tooltip("Particular case if popup go front of current flow")]
        private bool m_CheckConfirmBuyPopup;
        [SerializeField]
        [Tooltip("Particular case if popup go front of current flow")]
        private bool m_CheckNotEnoughSCPopup;
        [SerializeField]
        [Tooltip("Particular case if popup go front of current flow")]
        private bool m_CheckTwister;
        [SerializeField]
        private bool m_CheckFacebook;

        [SerializeField]
        private bool m_RecordInHistory = true;
        #endregion
        #region Properties

        public string[] EnableOnURL { get => m_EnableOnURLS; set => m_EnableOnURLS = value; }
        public string URL { get => m_URL; set => m_URL = value; }
        public bool recordInHistory { get => m_RecordInHistory; set => m_RecordInHistory = value; }
        #endregion

        #region Delegate
        public System.Action m_ToDoWhernBack;
        #endregion
        private void Update()
        {
            if (!PlayerHelpers.WasFtuePerformed(FTUEType.FTUECompleted, true))
                return;

            if (ParticularCase())
                return;

            if (Input.GetKeyUp(KeyCode.Escape))
            {
                // The press is recorded with PersistentData before navigating, whether or not GoTo
                // ends up dispatching anything.
                PersistentData.Instance.PushBackButton();
                GoTo();
            }
        }

        /// <summary>
        /// Returns true when something else should own the back key this frame. Each popup check
        /// runs only when its inspector flag is set and its manager exists; the cloud-save check at
        /// the end applies to every instance regardless of flags.
        /// </summary>
        private bool ParticularCase()
        {
            if (m_CheckBankMainPage && BankManager.Instance != null && BankManager.Instance.BankMainPageIsActive())
                return true;

            if (m_CheckConfirmBuyPopup && BankManager.Instance != null && BankManager.Instance.BankConfirmBuyPopupIsActive())
                return true;

            if (m_CheckNotEnoughSCPopup && BankManager.Instance != null && BankManager.Instance.BankNotEnoughSCPopupIsActive())
                return true;

            if (m_CheckTwister && BackButtonAndroidTwisterInvokeButton.TwisterBackButtonEnable())
                return true;

            if (m_CheckFacebook && FacebookManager.Instance != null && FacebookManager.Instance.FacebookPopupsActive())
                return true;

            if (PersistentData.Instance.IsCloudSaveCurrentlyLoaded)
                return true;

            return false;
        }

        protected virtual bool OnEnableURL() 
		{
			if (Router.isAvailable) 
			{
                List<_Router.Request> historyURLs = Router.instance.history;
                // The last history entry is the current URL, so the history must hold at least one
                // entry here.
                string currentURL = historyURLs[historyURLs.Count - 1].url;

                for (int i = 0; i < m_EnableOnURLS.Length; i++)
				{
                    if (currentURL.Equals(m_EnableOnURLS[i]))
						return true;

                    // Substring matching lets one entry cover parameterised URLs: an entry "abc"
                    // also enables the button on "abc/42".
                    if (m_CanContainOnlyPartOfURL && currentURL.Contains(m_EnableOnURLS[i]))
                        return true;
                }
			}
			return false;
		}

		protected virtual void GoTo() 
		{
            if (Router.isAvailable && OnEnableURL())
			{
                // Mismatched arrays only log a warning; control then falls through to the callback
                // and default navigation below.
                if (m_AlternateUrls.Length != m_AlternateUrlsHistoryConditions.Length)
                {
                    Debug.LogWarning("BackButtonAndroid: the List AlternateUrls and AlternateUrlsHistoryConditions are not the same size, please make sure they have the same number of elements");
                }
                else
                {
                    if (Router.instance.history.Count > 1)
                    {
                        List<_Router.Request> historyURLs = Router.instance.history;
                        // History [A, B, C] gives previousURL B; with conditions {"B"} and
                        // alternates {"X"}, the loop stops at index 0 and X is dispatched.
                        string previousURL = historyURLs[historyURLs.Count - 2].url;

                        string alternateUrl = string.Empty;
                        bool found = false;
                        for (int i = 0; i < m_AlternateUrls.Length; i++)
                        {
                            if (m_AlternateUrlsHistoryConditions[i] == previousURL)
                            {
                                alternateUrl = m_AlternateUrls[i];
                                found = true;
                                break;
                            }
                        }

                        if (found)
                        {
                            Router.DispatchTo(new _Router.Request(alternateUrl), m_RecordInHistory);
                            // Returning here skips m_ToDoWhernBack, so the callback only runs on
                            // the default path.
                            return;
                        }
                    }
                }
                if (m_ToDoWhernBack != null)
                {
                    m_ToDoWhernBack.Invoke();
                }

                // Going back needs at least two entries; with fewer, or when m_CanGoPreviousUrl is
                // false, the fixed m_URL is dispatched instead.
                if (m_CanGoPreviousUrl && Router.instance.history.Count >= 2)
                {
                    List<_Router.Request> historyURLs = Router.instance.history;
                    string previousURL = historyURLs[historyURLs.Count - 2].url;
                    _Router.Request request = new _Router.Request(previousURL);
                    Router.DispatchTo(request, m_RecordInHistory);

                }
                else
                {
                    _Router.Request request = new _Router.Request(m_URL);
                    Router.DispatchTo(request, m_RecordInHistory);
                }
            }
		}	

    }
}
