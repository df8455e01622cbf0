using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace LorriTra
{
    /// <summary>
    /// Instagram follow popup. It rewards premium currency the first time the player returns to the
    /// app after Instagram was opened.
    /// </summary>
    public class FUOIPopupAppFlowView : BaseAnimatorAppFlowView, ISimplePrefabAppFlowView
    {
        [Header("Graphic elements")]
        [SerializeField]
        private Image m_InstagramPortrait;
        [SerializeField]
        private Image m_TopSeedInstagramAccount;
        [SerializeField]
        private Image m_VerifiedAccount;
        [SerializeField]
        private Image m_InstagramBenefits;

        [Header("Currency reward")]
        [SerializeField]
        private Text m_CurrencyRewardFollow;

        /// <summary>
        /// Static, so the flag set by the static Open methods is seen by OnApplicationFocus. It is
        /// set when Instagram is opened and consumed when focus returns.
        /// </summary>
        private static bool m_rewardEarned = false;

        public void Initialize()
        {
            if(!Game.isAvailable || Game.currentGameState == null)
            {
                return;
            }

            //create a socialInfo node if the save game was created before the addition of the Game.Gamestate.SocialInfo definiton
            if (Game.currentGameState.socialInfo == null)
            {
                Game.currentGameState.socialInfo = new DataModel.GameState.SocialInfo();
            }

            if (Game.currentGameState.socialInfo.instagramPopupStatus == null)
            {
                Game.currentGameState.socialInfo.instagramPopupStatus = new DataModel.GameState.InstagramPopupStatus();
            }

            if (GameConfiguration.fuoiLayoutObject == null || GameConfiguration.fuoiLayoutObject.definitions.Length == 0)
            {
                Debug.LogError("fuoiLayoutObject has not been instantiated");
                return;
            }

            if (GameConfiguration.baseFUOIPopupProbabilitiesObject == null || GameConfiguration.baseFUOIPopupProbabilitiesObject.definitions.Length == 0)
            {
                Debug.LogError("baseFUOIPopupProbabilitiesObject has not been instantiated");
                return;
            }            

            if (m_InstagramPortrait != null)
            {
                m_InstagramPortrait.sprite = Sprites.GetSprite(GameConfiguration.fuoiLayoutObject.definitions[0].instagramTopLeftPortraitImagePath);
            }

            if (m_TopSeedInstagramAccount != null)
            {
                m_TopSeedInstagramAccount.sprite = Sprites.GetSprite(GameConfiguration.fuoiLayoutObject.definitions[0].instagramTSAccountImagePath);
            }

            if (m_VerifiedAccount != null)
            {
                m_VerifiedAccount.sprite = Sprites.GetSprite(GameConfiguration.fuoiLayoutObject.definitions[0].instagramVerifiedAccountImagePath);
            }

            if (m_InstagramBenefits != null)
            {
                m_InstagramBenefits.sprite = Sprites.GetSprite(GameConfiguration.fuoiLayoutObject.definitions[0].instagramBenefitsImagePath);
            }
            
            //make sure the "never ask again" button appears if it is needed
            if (Game.currentGameState.socialInfo.instagramPopupStatus.numberOfTimeDisplayed >= GameConfiguration.baseFUOIPopupProbabilitiesObject.definitions[0].minimumNbOfDisplayBeforeNeverAskAgainButtonIsAvailable)
            {
                animator.SetTrigger("3ButtonsDisplay");
            }
            else
            {
                animator.SetTrigger("2ButtonsDisplay");
            }

            // The currency reward text is shown only until the first follow has been rewarded.
            if (Game.currentGameState.socialInfo.instagramPopupStatus.instagramFollowed == false)
            {
                m_CurrencyRewardFollow.text = string.Format(I18N.GetFormat("ID_INSTAGRAM_SETTING_FIRST_FOLLOW_BUTTON", false), GameConfiguration.fuoiLayoutObject.GetFirstFollowHCAmount().ToString());
                animator.SetTrigger("FollowUsButtonWithCurrency");
            }
            
            if(GameConfiguration.fuoiLayoutObject.definitions[0].instagramVerifiedAccountImageDisplay == true)
            {
                animator.SetTrigger("VerifiedIconShow");
            }

            //track the source of the popup (settings or Match/worldmap)
            string previousScreenURL = GetPreviousScreenURL();
            if (previousScreenURL == "/home/settings")
            {
                AppAnalytics.instagramPopupDisplayed(AppAnalytics.InstaPopupSource.Settings.ToString());
            }
            else
            {
                AppAnalytics.instagramPopupDisplayed(AppAnalytics.InstaPopupSource.WorldMap.ToString());
            }
            Audio.Play("ID_AUDIO_INSTAGRAM_POPUP_APPEARS");
        }

        public override void DismissView()
        {
			base.DismissView();

            //go back to the screen before the FUOI popup was displayed
            string previousScreenURL = GetPreviousScreenURL();

            _Router.Request request = new _Router.Request(previousScreenURL);
            Router.DispatchTo(request);

            Audio.Play("ID_AUDIO_INSTAGRAM_POPUP_CLOSES");
        }
        
        /// <summary>
        /// Saved at once so the choice survives the app being closed.
        /// </summary>
        public void OnNeverAgainRequest()
        {
            Game.currentGameState.socialInfo.instagramPopupStatus.neverAskAgain = true;
            Game.SaveGameState();

            DismissView();
        }
        
        /// <summary>
        /// Open Instagram specific account or default TopSeed's account based on accountID parameter
        /// </summary>
        /// <param name="accountID"></param>
        public static void OpenInstagram(string accountID = null)
        {
            // Reset reward flag
            m_rewardEarned = false;

            /*-- first check internet connection is ok - if not, just send user to one of those "Oops! Something went wrong" pop-ups that are used to communicate that there wasn’t internet/connexion to server was lost--*/
            if (PersistentData.Instance.InternetAvailability == false)
            {
                string previousScreenURL = GetPreviousScreenURL();
                if (previousScreenURL == "/home/settings")
                {
                    AppAnalytics.instagramFollowButtonClicked(AppAnalytics.InstaPopupSource.Settings.ToString(), AppAnalytics.InstaFollowPopupResult.Fail.ToString());
                }
                else
                {
                    AppAnalytics.instagramFollowButtonClicked(AppAnalytics.InstaPopupSource.WorldMap.ToString(), AppAnalytics.InstaFollowPopupResult.Fail.ToString());
                }

                Router.DispatchTo(new _Router.Request("/home/FUOINoConnectionPopup"));
                return;
            }

            if(accountID == null)
            {
                //by default open the account defined in the configuration
                if (GameConfiguration.fuoiLayoutObject != null)
                {
                    accountID = GameConfiguration.fuoiLayoutObject.GetInstagramAccountID();
                }
                //otherwise fall back to the default account
                else
                {
                    accountID = "example_official";
                }
            }

            // Any exception, including the Android Java calls failing on other platforms, falls
            // back to the web page, and the reward is still flagged.
            try
            {
                openInstagramOnAndroid(accountID);
            }
            catch (Exception error)
            {
                Debug.LogError("FUOIPopup - Attempt to open Instagram failed: " + error);

                //Make sure to still reward the player if they go to the page via the browser and then come back to the game app. Example: on iOS openInstagramOnAndroid would fail and the user could fall back on the default web instagram account. We still want him to be rewarded.
                Debug.LogError("FUOIPopup - Resorting to simple OpenUrl");
                string facebookPageUrl = "https://www.instagram.com/" + accountID;
                Application.OpenURL(facebookPageUrl);
                m_rewardEarned = true;
            }
        }
        
        /// <summary>
        /// Open the Instagram account page on iOS
        /// </summary>
        /// <param name="accountID"></param>
        public static bool openInstagramOnIOS(string accountID)
        {
            try
            {
                Application.OpenURL("https://www.instagram.com/" + accountID);
                m_rewardEarned = true;
                return true;
            }
            catch (Exception error)
            {
                Debug.Log("FUOIPopup - Attempt to open Instagram on iOS failed: " + error);
                return false;
            }
        }

        /// <summary>
        /// Call android instagram app to launch native App
        /// </summary>
        /// <param name="accountID"></param>
        public static bool openInstagramOnAndroid(string accountID)
        {
			string instaPackage = GameConfiguration.fuoiLayoutObject.GetInstagramPackageName();

            string instaUrl = "instagram://user?username=" + accountID;

            AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            AndroidJavaObject currentActivity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");

            AndroidJavaObject packageManager = currentActivity.Call<AndroidJavaObject>("getPackageManager");
            AndroidJavaClass unityIntent = new AndroidJavaClass("android.content.Intent");
            string actionView = unityIntent.GetStatic<string>("ACTION_VIEW");
            AndroidJavaClass unityURI = new AndroidJavaClass("android.net.Uri");
            AndroidJavaObject uri = unityURI.CallStatic<AndroidJavaObject>("parse", instaUrl);

            AndroidJavaObject intent = new AndroidJavaObject("android.content.Intent", actionView, uri);

            try
            {
                // Check if the package is present 
                AndroidJavaObject launchIntent = packageManager.Call<AndroidJavaObject>("getPackageInfo", instaPackage, 0);
                if (launchIntent != null)
                {
                    // If available, set the pakage name and start activity
                    intent.Call<AndroidJavaObject>("setPackage", instaPackage);
                    currentActivity.Call("startActivity", intent);
                }
            }
            catch (Exception e)
            {
                // In case of error, warn it
                Debug.LogWarning("Failed to open app: " + e.Message);
                Application.OpenURL("https://www.instagram.com/" + accountID);
            }

            m_rewardEarned = true;
            return true;
        }

        /// <summary>
        /// The flag stops the focus event from rewarding more than once. The currency is credited,
        /// and followed and neverAskAgain are set and saved, only the first time. The flag is
        /// cleared only in that branch, and the view is dismissed in both cases.
        /// </summary>
        void OnApplicationFocus(bool focus)
        {
            // Added flag to prevent multiple firing of event (initial firing when opening instagram)
            if (focus && m_rewardEarned)
            {
                string previousScreenURL = GetPreviousScreenURL();
                if (previousScreenURL == "/home/settings")
                {
                    AppAnalytics.instagramFollowButtonClicked(AppAnalytics.InstaPopupSource.Settings.ToString(), AppAnalytics.InstaFollowPopupResult.Success.ToString());
                }
                else
                {
                    AppAnalytics.instagramFollowButtonClicked(AppAnalytics.InstaPopupSource.WorldMap.ToString(), AppAnalytics.InstaFollowPopupResult.Success.ToString());
                }

                if (Game.currentGameState.socialInfo.instagramPopupStatus.instagramFollowed == false)
                {
                    PlayerHelpers.GetManagedPlayerProfile().inventory.CreditHC(GameConfiguration.fuoiLayoutObject.GetFirstFollowHCAmount());
                    Game.currentGameState.socialInfo.instagramPopupStatus.instagramFollowed = true;
                    Game.currentGameState.socialInfo.instagramPopupStatus.neverAskAgain = true;
                    m_rewardEarned = false;
                    Game.SaveGameState();
                }

                DismissView();
            }            
        }

        public void OnButtonClickPlayAudio()
        {
            Audio.Play("ID_AUDIO_INSTAGRAM_FOLLOW_BUTTON");
        }

        /// <summary>
        /// Button Function to click it when the follow button is pressed
        /// </summary>
        public void OnFollowButtonPressed()
        {
            //first check internet connection is ok - if not, just send user to one of those "Oops! Something went wrong" pop-ups that are used to communicate that there wasn’t internet/connexion to server was lost
            if (PersistentData.Instance.InternetAvailability == false)
            {
                string previousScreenURL = GetPreviousScreenURL();
                if (previousScreenURL == "/home/settings")
                {
                    AppAnalytics.instagramFollowButtonClicked(AppAnalytics.InstaPopupSource.Settings.ToString(), AppAnalytics.InstaFollowPopupResult.Fail.ToString());
                }
                else
                {
                    AppAnalytics.instagramFollowButtonClicked(AppAnalytics.InstaPopupSource.WorldMap.ToString(), AppAnalytics.InstaFollowPopupResult.Fail.ToString());
                }

                Router.DispatchTo(new _Router.Request("/home/FUOINoConnectionPopup"));
                return;
            }

            /* First, we open the account in the social app */
            OpenInstagram();
        }        

        /// <summary>
        /// get the previous screen URL default is worldmap
        /// </summary>
        /// <returns></returns>
        private static string GetPreviousScreenURL()
        {
            List<_Router.Request> history = Router.instance.history;
            
            if (history.Count >= 1)
            {
                int i = history.Count - 1;
                string url;
                do
                {
                    url = history[i].url;
                    --i;
                }
                while (url == "/home/FUOIPopup" && i >= 0);

                if (url == "/home/FUOIPopup" || !url.StartsWith("/home"))
                {
                    url = "/home";
                }

                return url;
            }

            return "/home";
        }
    }
}
