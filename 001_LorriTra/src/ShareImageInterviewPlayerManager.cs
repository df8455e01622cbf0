/*
 * Runs the interview behind the share-image screen. LaunchInterview builds the flow from the
 * player's rank: it fills the answer buttons with random sentence keys and shows the gold-bar
 * reward. Clicking an answer builds a magazine cover on one of the configured layouts. Each share
 * button records whether the cover goes to Facebook or to the native share sheet and fires the
 * cover trigger. After that, EndOfAnimationCoverMagazine takes a screenshot, crops it to the cover
 * and starts the chosen share coroutine. Two flags hold the shared state: m_CanResetPlayerSentence
 * controls when answers may be rolled again, and m_CreditThisWeek allows only one currency credit
 * per roll of sentences.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using LorriTra;
using LorriTra.DataModel;
using Facebook.MiniJSON;
using UnityEngine;
using UnityEngine.UI;
using LorriTra.UI;

namespace LorriTra
{
    public class ShareImageInterviewPlayerManager : MonoBehaviour
    {				
		[Header("Animation/Animator")]
        [SerializeField] private Animator m_Animator = null;
		/// <summary>
		/// Each string names an animator parameter. The defaults apply unless the inspector
		/// overrides them.
		/// </summary>
		[SerializeField] private string m_LaunchInterviewTrigger = "LaunchInterview";
		[SerializeField] private string m_LaunchUltimateInterviewTrigger = "LaunchUltimateInterview";
		[SerializeField] private string m_CloseInterviewTrigger = "CloseInterview";
		[SerializeField] private string m_CloseUltimateInterviewTrigger = "CloseUltimateInterview";
		[SerializeField] private string m_ShowFrontCoverTrigger = "ShowFrontCover";
		[SerializeField] private string m_CoverMagazineTrigger = "CoverMagazine";
		[SerializeField] private string m_ShareMenuTrigger = "ShareMenu";
		[SerializeField] private string m_GetRewardTrigger = "GetReward";
		[SerializeField] private string m_CanGetRewardTrigger = "CanGetReward";
		[SerializeField] private string m_NoRewardTrigger = "NoReward";
		[SerializeField] private string m_LaunchAnswerEmptyTrigger = "LaunchAnswerEmpty";
		/// <summary>
		/// Set with SetInteger, not SetTrigger, so it holds the zero-based layout index.
		/// </summary>
		[SerializeField] private string m_LayoutTrigger = "Layout";
		[SerializeField] private string m_ShowFacebookLogger = "ShowFacebookLogger";
		[SerializeField] private string m_HideFacebookLogger = "HideFacebookLogger";

        [Header("Interview Choice")]
        [SerializeField] Text[] m_PlayerSentenceChoice = null;
        [SerializeField] Button[] m_ButtonPlayerChoice = null;
		[SerializeField] private I18NText m_InterviewIntroductionText = null;        
		[SerializeField] private I18NText m_InterviewOptionalText = null;        
		[SerializeField] private I18NText m_InterviewQuestionText = null;        
		[SerializeField] private I18NTextArgStringView m_MagazineName = null;
		[Header("GoldBar")]
		[SerializeField] private Text m_GoldBarRewardTextInterviewSection = null;
		[SerializeField] private Text m_GoldBarRewardTextShareSection = null;
        [Header("Layout")]
        [SerializeField] private InterviewFrontCoverLayout[] m_Layouts = null;

        [Header("Misc")]
        [SerializeField] private RectTransform m_coverMagazine = null;
        [SerializeField] private RectTransform m_headerFlow = null;
        [SerializeField] private NativeShare m_nativeShare = null;

		/// <summary>
		/// Taken from the clicked button's label, so it holds the translated text as shown rather
		/// than a key.
		/// </summary>
		private string m_PlayerSentenceSelected = string.Empty;
        /// <summary>
        /// True when the next InitPlayerAnswer may roll new sentences and clear the per-roll flags.
        /// It starts true, is cleared once sentences are rolled, and is set again by a choice or a
        /// mode change.
        /// </summary>
        private bool m_CanResetPlayerSentence = true;
        /// <summary>
        /// Set when the reward is credited. All three share paths check it, so an ordinary
        /// interview credits the currency at most once per roll of sentences.
        /// </summary>
        private bool m_CreditThisWeek = false;
        private bool m_ShareWithFacebook = false;
        private bool m_IsUltimateInterview = false;

        private ShareImageObject m_shareImageObject = null;
        private int m_PlayerHCReward = 0;

        /// <summary>
        /// Localization keys of the sentences on screen, kept so UpdateLanguage can translate them
        /// again.
        /// </summary>
        private List<string> m_ListSentences = new List<string>();

        private CoverMagazine m_CoverMagazine = null;

        /// <summary>
        /// Zero-based index into m_Layouts for the last cover. GetLayoutID adds one for analytics.
        /// </summary>
        private int m_LayoutSelected = 0;

        /// <summary>
        /// Cropped screenshot path, kept between UploadScreenShotOnServer and the permission
        /// callback that reads it.
        /// </summary>
        string m_pathToscreen;
        /// <summary>
        /// Makes OnDestroy remove only the listeners that Start actually added.
        /// </summary>
        private bool m_Registered = false;

        /// <summary>
        /// True after a cover was made, or before any roll, while no reward has been credited.
        /// False while sentences wait for a choice, and false once the reward is in.
        /// </summary>
        public bool PlayerQuitAndLostGain()
        {
            if(m_CanResetPlayerSentence && !m_CreditThisWeek)
            {           
                return true;
            }
            return false;
        }
		
        private void Start()
        {
            if (!m_Registered)
            {
                GlobalEvents.AddListener<string>(GlobalEventsIds.GEVENT_LANGUAGE_CHANGED, UpdateLanguage);
                GlobalEvents.AddListener<FacebookManager>(GlobalEventsIds.GEVENT_FACEBOOK_CONNECTION, OnFacebookUserInfoUpdated);

                m_Registered = true;

                // Each lambda captures its own buttonObj local, so every button passes its own
                // GameObject. Capturing the loop variable i instead would give every button the
                // final index.
                for (int i = 0; i < m_ButtonPlayerChoice.Length; i++)
                {
                    var buttonObj = m_ButtonPlayerChoice[i].gameObject;
                    m_ButtonPlayerChoice[i].onClick.AddListener(() => OnClickCreateFrontCover(buttonObj));
                }
            }
        }

        private void OnDestroy()
        {
            if (m_Registered)
            {
                GlobalEvents.RemoveListener<string>(GlobalEventsIds.GEVENT_LANGUAGE_CHANGED, UpdateLanguage);
                GlobalEvents.RemoveListener<FacebookManager>(GlobalEventsIds.GEVENT_FACEBOOK_CONNECTION, OnFacebookUserInfoUpdated);
            }
        }

        /// <summary>
        /// Triggered by the connection event. CreateFrontCoverMagazine makes the same check when
        /// the cover appears.
        /// </summary>
        public void OnFacebookUserInfoUpdated(FacebookManager facebookManager)
        {
            if (facebookManager.IsFacebookReady())
            {
                m_Animator.SetTrigger(m_HideFacebookLogger);
            }
            else
            {
                m_Animator.SetTrigger(m_ShowFacebookLogger);
            }
        }
		
		private void InitPlayerAnswer()
		{
            // A relaunch with no choice in between keeps the current sentences, so reopening the
            // screen cannot re-roll the answers.
            if (!m_CanResetPlayerSentence)
            {
                return;
            }
            m_CanResetPlayerSentence = false;
            // Clearing the credit flag here lets a new roll of sentences earn the reward again.
            m_CreditThisWeek = false;
            m_ShareWithFacebook = false;

			PlayerProfile playerProfile = Game.currentGameState.playerProfileDB.player;
            // Ultimate interviews use the rank stored for that interview, and ordinary ones use
            // the profile rank. A rank of 0 becomes 1000 before sentences are drawn.
            int rank =  m_IsUltimateInterview ? Game.currentGameState.interviewForAGivenRank : playerProfile.gameplay.rank;
            if(rank == 0)
                rank = 1000;
            List<string> ListSentences = m_shareImageObject.GetListOfRandomPlayerSentences(m_PlayerSentenceChoice.Length, rank, m_IsUltimateInterview);

			// The flag above is already false, so the old labels stay and later launches do not
			// roll again until a choice or a mode change.
			if(ListSentences == null)
			{
				Debug.LogError("List Error");
				return;
			}
			m_ListSentences = ListSentences;
			// Fills at most as many labels as exist. Extra sentences are ignored, and if fewer
			// come back, the remaining labels keep their old text.
			for(int i= 0; i<ListSentences.Count; i++)
			{
				if(i < m_PlayerSentenceChoice.Length)
                {
                    m_PlayerSentenceChoice[i].text = I18N.GetFormat(ListSentences[i]);
                }
				else
				{
					break;
				}
			}
		}

        /// <summary>
        /// Translates the stored keys again after a language change. The event's string argument is
        /// not read.
        /// </summary>
        private void UpdateLanguage(string useless)
        {
            for (int i = 0; i < m_ListSentences.Count; i++)
            {
                if (i < m_PlayerSentenceChoice.Length)
                {
                    m_PlayerSentenceChoice[i].text = I18N.GetFormat(m_ListSentences[i]);
                }
                else
                {
                    break;
                }
            }
        }


        /// <summary>
        /// Reads the configuration and the profile again on every launch, so the cover, reward and
        /// magazine name follow the current rank.
        /// </summary>
        private void InitFlow()
        {
            m_shareImageObject = GameConfiguration.shareImageObject;

            PlayerProfile playerProfile = Game.currentGameState.playerProfileDB.player;
            // The cover and the reward always use the profile rank, even in ultimate mode, where
            // the sentences use the stored interview rank.
            m_CoverMagazine = m_shareImageObject.GetCoverMagazine(playerProfile.gameplay.rank);
            m_PlayerHCReward = m_shareImageObject.GetReward(playerProfile.gameplay.rank);

            m_GoldBarRewardTextInterviewSection.text = m_PlayerHCReward.ToString();
            m_GoldBarRewardTextShareSection.text = m_PlayerHCReward.ToString();

			// Joins the translated top and bottom titles with a single space.
			string fullTitle = string.Format("{0} {1}", I18N.GetFormat(m_CoverMagazine.titleTopCoverMagazine), I18N.GetFormat(m_CoverMagazine.titleBottomCoverMagazine));
			m_MagazineName.value = fullTitle;
            // Must come after m_shareImageObject is assigned above, because the sentences are
            // drawn from it.
            InitPlayerAnswer();

            if (m_IsUltimateInterview)
            {
                m_InterviewIntroductionText.formatId = "ID_SHARE_IMAGE_ULTIMATE_INTERVIEW_INTRO";
                m_InterviewOptionalText.formatId = "ID_SHARE_IMAGE_ULTIMATE_INTERVIEW_OPTIONAL_TEXT";
                m_InterviewQuestionText.formatId = "ID_SHARE_IMAGE_ULTIMATE_INTERVIEW_QUESTION";
            }
            else
            {
                m_InterviewIntroductionText.formatId = "ID_SHARE_IMAGE_INTERVIEW_INTRO";
                m_InterviewOptionalText.formatId = "ID_SHARE_IMAGE_INTERVIEW_REWARD_INFORMATION";
                m_InterviewQuestionText.formatId = "ID_SHARE_IMAGE_INTERVIEW_QUESTION";
            }

            if(m_IsUltimateInterview)
                m_Animator.SetTrigger(m_LaunchUltimateInterviewTrigger);
            else
                m_Animator.SetTrigger(m_LaunchInterviewTrigger);

            m_Animator.SetTrigger(m_LaunchAnswerEmptyTrigger);//Just clear the dialoag
        }

        /// <summary>
        /// Clears pending triggers before the cover triggers are set, so triggers left from an
        /// earlier pass do not fire together with them.
        /// </summary>
        public void ResetAllTrigger()
        {
            m_Animator.ResetTrigger(m_LaunchInterviewTrigger);
            m_Animator.ResetTrigger(m_LaunchUltimateInterviewTrigger);
            m_Animator.ResetTrigger(m_CloseInterviewTrigger);
            m_Animator.ResetTrigger(m_ShowFrontCoverTrigger);
            m_Animator.ResetTrigger(m_LaunchInterviewTrigger);
            m_Animator.ResetTrigger(m_ShareMenuTrigger);
            m_Animator.ResetTrigger(m_GetRewardTrigger);
        }
        public void LaunchInterview(bool isUltimateInterview = false)
        {
            // Switching between ordinary and ultimate mode forces new sentences even if no choice
            // was made.
            if(isUltimateInterview != m_IsUltimateInterview)
                m_CanResetPlayerSentence = true;

            // The mode is stored before the checks below, so a launch that returns early still
            // changes it.
            m_IsUltimateInterview = isUltimateInterview;

            if(m_Animator == null)
            {
                return;
            }
            // Without a loaded profile or share configuration, the flow is not built and no sound
            // plays.
            if(Game.currentGameState == null || Game.currentGameState.playerProfileDB == null || Game.currentGameState.playerProfileDB.player == null || GameConfiguration.shareImageObject == null)
            {
                return;
            }
            InitFlow();

            Audio.Play("ID_AUDIO_INTERVIEW_LAUNCH_INTERVIEW");
        }

		private void CreateFrontCoverMagazine(GameObject buttonObj)
		{
            // Reads the first Text under the clicked button. If none is found, the previous
            // selection is reused; before any selection it is empty.
            Text sentenceSelected = buttonObj.GetComponentInChildren<Text>();
            if (sentenceSelected != null)
                m_PlayerSentenceSelected = sentenceSelected.text;
			
            int layoutSelected = 0;
            List<int> choicePossibility = null;

            // Picks the list of allowed layout numbers for the current condition. Any other
            // condition leaves the list null, which keeps layout index 0.
            switch (PersistentData.Instance.currentCondition)
            {
				case (InterviewCondition.NEW_SEASON_START):
                    choicePossibility = m_CoverMagazine.afterNewSeasonStart;
                    break;
				case InterviewCondition.UNLOCKING_RANK:
                    choicePossibility = m_CoverMagazine.afterUnlockingRank;
                    break;
                case InterviewCondition.UNLOCKING_TOURNAMENT_CATEGORY:
                    choicePossibility = m_CoverMagazine.afterUnlockingTournamentCategory;
                    break;
                case InterviewCondition.WINNING_CLAY_TOURNAMENT:
                    choicePossibility = m_CoverMagazine.afterWinningClayTournament;
                    break;
                case InterviewCondition.WINNING_GRASS_TOURNAMENT:
                    choicePossibility = m_CoverMagazine.afterWinningGrassTournament;
                    break;
                case InterviewCondition.WINNING_HARD_TOURNAMENT:
                    choicePossibility = m_CoverMagazine.afterWinningHardTournament;
                    break;
                case InterviewCondition.WINNING_INDOOR_TOURNAMENT:
                    choicePossibility = m_CoverMagazine.afterWinningIndoorTournament;
                    break;
                case InterviewCondition.ULTIMATE_INTERVIEW:
                    choicePossibility = m_CoverMagazine.ultimateInterview;
                    break;
                
                default:
                    break;
            }

            if (choicePossibility != null)
            {
                // The int overload of Random.Range excludes the maximum, so rand is between 0 and
                // Count-1. For an empty list it returns 0, which equals Count, so index 0 is used.
                // Example: for the list {3, 5}, rand 1 picks layout number 5, which is index 4.
                int rand = UnityEngine.Random.Range(0, choicePossibility.Count);
                if(rand >= choicePossibility.Count)
                    layoutSelected = 0;
                else
                    //-1 because in file .xlsx the first layout is 1
                    layoutSelected = choicePossibility[rand] - 1;
            }
           
            // A layout number beyond the configured layouts falls back to index 0. For example,
            // with 4 layouts, number 6 gives index 5, which is replaced by 0.
            if (layoutSelected >= m_Layouts.Length)
                layoutSelected = 0;

            m_Layouts[layoutSelected].InitFrontCover(I18N.GetFormat(m_CoverMagazine.titleTopCoverMagazine),
		        		                             I18N.GetFormat(m_CoverMagazine.titleBottomCoverMagazine),
                                                     I18N.GetFormat(m_CoverMagazine.subtitleCoverMagazine),
                                                     m_PlayerSentenceSelected);
            
            m_LayoutSelected = layoutSelected;

            // The reset comes first so that the close, reward and layout values set below start
            // from a clean trigger set.
            ResetAllTrigger();
            if (m_IsUltimateInterview)
            {
                m_Animator.SetTrigger(m_CloseUltimateInterviewTrigger);
            }
            else
            {
                m_Animator.SetTrigger(m_CloseInterviewTrigger);
            }
            
            // Ultimate interviews always take the no-reward path. Ordinary ones show the reward as
            // available until a share credits it.
            if(m_IsUltimateInterview)
                m_Animator.SetTrigger(m_NoRewardTrigger);
            else
                m_Animator.SetTrigger(m_CanGetRewardTrigger);
            m_Animator.SetInteger(m_LayoutTrigger, layoutSelected);

            // The same connection check as OnFacebookUserInfoUpdated, repeated here when the cover
            // appears.
            if (FacebookManager.Instance.IsFacebookReady())
            {
                m_Animator.SetTrigger(m_HideFacebookLogger);
            }
            else
            {
                m_Animator.SetTrigger(m_ShowFacebookLogger);
            }


            AppAnalytics.InterviewCoverScreenDisplayed(GetLayoutID(), PersistentData.Instance.currentCondition.ToString());
            Audio.Play("ID_AUDIO_INTERVIEW_COVER_MAGAZINE_DISPLAY");
		}	

        /// <summary>
        /// Uses the target chosen by the last share button. The screenshot may not be on disk yet
        /// when the coroutine starts, which is why both coroutines poll for the file.
        /// </summary>
        public void EndOfAnimationCoverMagazine()
        {
            string fileName = I18N.FormatWithoutFix("ID_SHARE_IMAGE_SCREENSHOT_FILE_NAME");            
            string screenShotPath = ScreenshotHelpers.TakeScreenShoot(fileName);

            if (m_ShareWithFacebook)
            {
                StartCoroutine(UploadScreenShotOnServer(screenShotPath));
            }
            else
            {
                StartCoroutine(ShareScreenShotOnSocialMedia(screenShotPath));
            }
        }

        private IEnumerator ShareScreenShotOnSocialMedia(string screenShotPath)
        {
            // Polls every 0.05 s with no upper bound, then waits 0.35 s more before cropping.
            while (!File.Exists(screenShotPath))
            {
                yield return new WaitForSeconds(0.05f);
            }

            yield return new WaitForSeconds(0.35f);

            // The file name comes from the localization table, so it can differ by language.
            string finalFileName = I18N.FormatWithoutFix("ID_SHARE_IMAGE_FINAL_SCREENSHOT_FILE_NAME");

            string pathToFinalScreen = CutScreenshot(screenShotPath, finalFileName);
            // Achievement progress counts a share only while the credit flag is unset. Ultimate
            // mode never sets that flag, so every ultimate share counts.
            if (!m_CreditThisWeek)
            {
                AchievementsManager.Instance.RefreshProgress(LorriTra.DataModel.TopSeedAchievement.AchievementValidationGroup.ShareInterviewNumberOfTime, 1);
            }

            // The flag is set together with the credit and the save, so a second share in the same
            // roll credits nothing. For example, with a reward of 50, the first share credits 50
            // and the second credits 0.
            if (!m_CreditThisWeek && !m_IsUltimateInterview)
            {
                m_CreditThisWeek = true;
                PlayerHelpers.GetManagedPlayerProfile().inventory.CreditHC(m_PlayerHCReward);
                Game.SaveGameState();

                m_Animator.SetTrigger(m_GetRewardTrigger);
            }
            // The share sheet opens whether or not a reward was credited.
            m_nativeShare.ShareScreenshot(pathToFinalScreen, I18N.FormatWithoutFix("ID_SHARE_IMAGE_SHARE_TEXT"), string.Empty);
            m_Animator.SetTrigger(m_ShareMenuTrigger);

            AppAnalytics.InterviewCoverShared(GetLayoutID(), PersistentData.Instance.currentCondition.ToString(), AppAnalytics.InterviewSocialNetwork.NoFacebook.ToString(), "N/A");
        }
				
        /// <summary>
        /// Like the native path, this waits for the file and crops it. The upload itself happens in
        /// CallbackPublishPermission, which reads the path saved in m_pathToscreen.
        /// </summary>
        public IEnumerator UploadScreenShotOnServer(string screenShotPath)
        {
            while (!File.Exists(screenShotPath))
            {
                yield return new WaitForSeconds(0.05f);
            }

            yield return new WaitForSeconds(0.35f);

            string finalFileName = I18N.GetFormat("ID_SHARE_IMAGE_FINAL_SCREENSHOT_FILE_NAME");

            string pathToFinalScreen = CutScreenshot(screenShotPath, finalFileName);
            m_pathToscreen = pathToFinalScreen;

            // If cropping returns null, nothing further happens on this path and no share-menu
            // trigger fires.
            if (pathToFinalScreen != null)
            {
                List<string> permissions = new List<string>()
                {
                    "publish_actions",
                };
                Facebook.Unity.FB.LogInWithPublishPermissions(permissions, CallbackPublishPermission);
               
            }
        }

        /// <summary>
        /// Reads the whole cropped file into memory and posts it to me/photos as the multipart
        /// field "image", using the stored path as the file name.
        /// </summary>
        public void CallbackPublishPermission(Facebook.Unity.ILoginResult result)
        {
            byte[] dataToUpload = File.ReadAllBytes(m_pathToscreen);

			var wwwForm = new WWWForm();
            wwwForm.AddBinaryData("image", dataToUpload, m_pathToscreen);

			Facebook.Unity.FB.API("me/photos", Facebook.Unity.HttpMethod.POST, CallBackAfteerUploadPicture, wwwForm);
        }

        /// <summary>
        /// Counts the share and credits the reward under the same flag rules as the native path.
        /// The result is only written to the debug log, and analytics records "OK".
        /// </summary>
        public void CallBackAfteerUploadPicture(Facebook.Unity.IGraphResult result)
        {
            LogManager.DebugLog("story = " + result.ToString(), "Default", false);

            if (!m_CreditThisWeek)
            {
                AchievementsManager.Instance.RefreshProgress(LorriTra.DataModel.TopSeedAchievement.AchievementValidationGroup.ShareInterviewNumberOfTime, 1);

            }

            if (!m_CreditThisWeek && !m_IsUltimateInterview)
            {
                LogManager.DebugLog("CREDIT", "Interview", true);
                m_CreditThisWeek = true;
                PlayerHelpers.GetManagedPlayerProfile().inventory.CreditHC(m_PlayerHCReward);
                Game.SaveGameState();

                m_Animator.SetTrigger(m_GetRewardTrigger);
            }

            AppAnalytics.InterviewCoverShared(GetLayoutID(), PersistentData.Instance.currentCondition.ToString(), AppAnalytics.InterviewSocialNetwork.Facebook.ToString(), "OK");

            m_Animator.SetTrigger(m_ShareMenuTrigger);            
        }

        /// <summary>
        /// Forwards the "source" entry's string to CallFacebookNativeShare. If that key is missing,
        /// nothing happens.
        /// </summary>
        public void CallbackGetSourcePictureAndPostIt(Facebook.Unity.IResult result)
        {
            if (result.ResultDictionary.ContainsKey("source"))
            {
                var file = result.ResultDictionary["source"];
                var sourceImage = file.ToString();
                LogManager.DebugLog("sourceImage = " + sourceImage, "Default", false);
                CallFacebookNativeShare(sourceImage);
            }
        }
		
        /// <summary>
        /// Converts canvas units to screen pixels. Width is pixelRect width × cover width / canvas
        /// width × x scale; for example, a 1080-pixel screen, a 720-unit canvas and a 600-unit
        /// cover at scale 1 give 900 pixels. Height is scaled the same way from the pixel height
        /// left after the header, and the header's pixel height is also passed on.
        /// </summary>
        private string CutScreenshot(string screenShotPath, string finalFileName, bool forFacebook = false)
        {
            Canvas tCanvas = m_coverMagazine.GetComponentInParent<Canvas>();
            RectTransform canvasRect = tCanvas.GetComponent<RectTransform>();

            float widthCanvas = canvasRect.rect.width;
            float heightCanvas = canvasRect.rect.height;

            float forcedFinalWidth = tCanvas.pixelRect.width * m_coverMagazine.rect.width / widthCanvas * m_coverMagazine.transform.localScale.x;
            float forcedMaxHeightFlowHeader = tCanvas.pixelRect.height * m_headerFlow.rect.height / heightCanvas * m_headerFlow.transform.localScale.y;
            float forcedFinalHeight = (tCanvas.pixelRect.height - forcedMaxHeightFlowHeader) * m_coverMagazine.rect.height / heightCanvas * m_coverMagazine.transform.localScale.y;

			string pathToFinalScreen = ScreenshotHelpers.ResizeScreenshotForInterview(screenShotPath, finalFileName, new Vector2(forcedFinalWidth, forcedFinalHeight), forcedMaxHeightFlowHeader, forFacebook);
            return pathToFinalScreen;
        }


        /// <summary>
        /// Expects a JSON object with a non-empty string under "content" and shares it as the photo
        /// URL. A failed request, a missing key or an empty value ends in UploadFileCallbackError.
        /// A reply that is not an object throws inside the try and ends there too.
        /// </summary>
        private void UploadFileCallback(WWW result, bool success, string errorContent)
        {
            try
            {
                LogManager.DebugLog("UploadFileCallback> RECEIVED: " + result.text + " / " + errorContent, "Interview", true);
                if (success)
                {
                    var receivedData = Json.Deserialize(result.text) as Dictionary<string, object>;
                    if (receivedData.ContainsKey("content"))
                    {
                        var source = receivedData["content"] as string;

                        if (source != "" && source != string.Empty)
                        {
                            LogManager.DebugLog("UploadFileCallback> SUCCESS " + source, "Interview", true);
                            CallFacebookNativeShare(source);
                            return;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Debug.LogError("UploadFileCallback> FAIL. Exception when retrieving & parsing server data. " + e.ToString());
                LogManager.DebugLog("UploadFileCallback> FAIL. Exception when retrieving & parsing server data. " + e.ToString(), "Interview", true);
            }

            UploadFileCallbackError();
        }

        private void UploadFileCallbackError()
        {
            Debug.LogWarning("UploadFileCallbackError> Upload error callback ");
            LogManager.DebugLog("UploadFileCallbackError> Upload error callback ", "Interview", true);
            m_Animator.SetTrigger(m_ShareMenuTrigger);
        }
		
		
        /// <summary>
        /// Builds the share from localized link, title, caption and description strings. The Uri
        /// constructor throws if urlPhoto or the localized link is not an absolute URI. If the SDK
        /// is not ready, it only returns to the share menu.
        /// </summary>
        private void CallFacebookNativeShare(string urlPhoto)
        {
            Uri shareUri = new Uri(I18N.FormatWithoutFix("ID_SHARE_IMAGE_SHARE_LINK"));
            string titleText = I18N.FormatWithoutFix("ID_SHARE_IMAGE_SHARE_TEXT_FB");
            string caption = I18N.FormatWithoutFix("ID_SHARE_IMAGE_CAPTION_SHARE_LINK");
            string description = I18N.FormatWithoutFix("ID_SHARE_IMAGE_SHARE_TEXT_DESCRIPTION");
			Uri url = new Uri(urlPhoto);

            if (FacebookManager.Instance.IsFacebookReady())
            {
                FacebookManager.Instance.ShareOnFacebook(shareUri, titleText, caption, description, url, CallbackShareInterviewOnFacebook);
            }
            else
            {
                m_Animator.SetTrigger(m_ShareMenuTrigger);
            }
        }

        /// <summary>
        /// A cancelled or failed share records "KO". Only the last branch credits the reward, under
        /// the same flag rule as the other share paths. Every branch ends on the share-menu
        /// trigger.
        /// </summary>
        public void CallbackShareInterviewOnFacebook(Facebook.Unity.IShareResult result)
        {
            if (result.Cancelled || !String.IsNullOrEmpty(result.Error))
            {
                LogManager.DebugLog("ShareLink Error: " + result.Error, "Interview", true);
                Debug.LogError("ShareLink Error: " + result.Error);
                AppAnalytics.InterviewCoverShared(GetLayoutID(), PersistentData.Instance.currentCondition.ToString(), AppAnalytics.InterviewSocialNetwork.Facebook.ToString(), "KO");
            }
            else if (!String.IsNullOrEmpty(result.PostId))
            {
                LogManager.DebugLog(result.PostId, "Interview", true);
                AppAnalytics.InterviewCoverShared(GetLayoutID(), PersistentData.Instance.currentCondition.ToString(), AppAnalytics.InterviewSocialNetwork.Facebook.ToString(), "KO");
            }
            else
            {
                LogManager.DebugLog("SUCCESS", "Interview", true);
                if (!m_CreditThisWeek && !m_IsUltimateInterview)
                {
                    LogManager.DebugLog("CREDIT", "Interview", true);
                    m_CreditThisWeek = true;
                    PlayerHelpers.GetManagedPlayerProfile().inventory.CreditHC(m_PlayerHCReward);
                    Game.SaveGameState();

                    m_Animator.SetTrigger(m_GetRewardTrigger);
                }

                AppAnalytics.InterviewCoverShared(GetLayoutID(), PersistentData.Instance.currentCondition.ToString(), AppAnalytics.InterviewSocialNetwork.Facebook.ToString(), "OK");
            }

            m_Animator.SetTrigger(m_ShareMenuTrigger);
        }

        /// <summary>
        /// A choice lets the next launch roll new sentences, and it updates the game state's
        /// interview counters before the cover is built.
        /// </summary>
        public void OnClickCreateFrontCover(GameObject buttonObj)
        {
            m_CanResetPlayerSentence = true;
            Game.currentGameState.stateButtonInterview = false;
            Game.currentGameState.nbInterviewDone++;
            Game.currentGameState.gaveInterviewThisWeek = true;
            CreateFrontCoverMagazine(buttonObj);
        }

        /// <summary>
        /// Each share button only records the target and fires the cover trigger. The share itself
        /// starts later, from EndOfAnimationCoverMagazine.
        /// </summary>
        public void OnClickShareImage()
        {
            m_ShareWithFacebook = false;
            m_Animator.SetTrigger(m_CoverMagazineTrigger);
            Audio.Play("ID_AUDIO_INTERVIEW_CLICK_BUTTON_SHARE");
        }

        public void OnClickShareInterviewOnFacebook()
        {
            m_ShareWithFacebook = true;
            m_Animator.SetTrigger(m_CoverMagazineTrigger);
            Audio.Play("ID_AUDIO_INTERVIEW_CLICK_BUTTON_SHARE");
        }

        public void OnClickCloseScreenShotMode()
        {
            m_Animator.SetTrigger(m_ShareMenuTrigger);
        }

        /// <summary>
        /// Turns the zero-based index back into the one-based layout number; for example, index 4
        /// gives 5.
        /// </summary>
        private int GetLayoutID()
        {
            return m_LayoutSelected + 1;
        }       
    }
}
