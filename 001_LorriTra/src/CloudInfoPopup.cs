/*
 * Drives one reusable cloud-save pop-up that shows different screens: service unavailable, try
 * again later, no cloud file, restore and upload confirmations, their results, no internet, and a
 * Facebook autosave conflict. Each Display method follows the same sequence. It resets shared
 * elements, records the platform in PersistentData, swaps the platform sprites, lays out buttons
 * and images, and sets localized texts. It then calls Show, clears the status icons and turns on
 * its own, and finally stores the screen's state in
 * PersistentData.Instance.CloudPopUpCurrentState. OnConfirmButtonPressed and OnCancelButtonPressed
 * read that stored state to decide what a button press means, so the state must be set before any
 * button is pressed.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.UI;
using LorriTra.UI;

namespace LorriTra
{
    /// <summary>
    /// The cloud pop-up
    /// </summary>
    public class CloudInfoPopup : MonoBehaviour
    {
        /// <summary>
        /// Button OK shared with buttonCancel
        /// </summary>
        [SerializeField]
        private GameObject m_ButtonOk;
        /// <summary>
        /// Shown only on the confirm-restore, confirm-upload and autosave-conflict screens; every
        /// other Display method hides it.
        /// </summary>
        [SerializeField]
        private GameObject m_ButtonCancel;
        /// <summary>
        /// SetBackButton(false) makes it non-interactable on the restore-success and
        /// autosave-conflict screens; every other screen sets it interactable.
        /// </summary>
        [SerializeField]
        private Button m_BackgroundButton;

        // Shared components
        [SerializeField]
        private BackButtonAndroidInvokeButton m_BackButtonAndroid;
        [SerializeField]
        private Text m_TitleText;
        [SerializeField]
        private Text m_DescriptionText;
        [SerializeField]
        private Text m_OkText;
        [SerializeField]
        private Text m_CancelText;
        [SerializeField]
        private BaseAnimatorAppFlowView m_Animator;

        /// <summary>
        /// Large platform image that alternates with m_SaveInfoContainer: each Display method shows
        /// exactly one of the two.
        /// </summary>
        [SerializeField]
        private Image m_CloudImage;
        /// <summary>
        /// HideAllLogos turns this off; only the not-available, try-again and no-file screens turn
        /// it back on afterwards.
        /// </summary>
        [SerializeField]
        private Image m_SmallCloudImage;
        [SerializeField]
        private Image m_SuccessImage;
        [SerializeField]
        private Image m_FailImage;
        [SerializeField]
        private Image m_SaveImage;
        [SerializeField]
        private Image m_LoadImage;
        [SerializeField]
        private Image m_WarningImage;
        [SerializeField]
        private Image m_FacebookImage;

        /// <summary>
        /// Shown only on the restore-success screen; every other screen hides it.
        /// </summary>
        [SerializeField]
        private GameObject m_ContactUs;
        /// <summary>
        /// ResetPopupElements hides this on every screen, and only the autosave-conflict screen
        /// shows it.
        /// </summary>
        [SerializeField]
        private Text m_AutosaveConflictInfosText;
        /// <summary>
        /// UpdateCloudSprites passes the current platform to each entry so that it can swap its own
        /// image.
        /// </summary>
        [SerializeField]
        private List<CloudPlatformSprite> m_CloudPlatformSprites;
        /// <summary>
        /// Shown on the confirm-restore and conflict screens, and on the upload screen when its
        /// flag is true. No method here fills its contents.
        /// </summary>
        [SerializeField]
        private UILimitedListNoData m_SaveInfoContainer;

        /// <summary>
        /// Ok accent color handling
        /// </summary>
        [SerializeField]
        private GameObject m_OkButton;
        /// <summary>
        /// SetGreyOkButton also uses this state's highlightedSprite as the image's resting sprite,
        /// so it sets the button's normal look as well.
        /// </summary>
        [Header("Grey Button")]
        [SerializeField]
        private UnityEngine.UI.SpriteState m_GreyButton;
        /// <summary>
        /// SetYellowOkButton uses this state in the same way, giving its highlightedSprite as the
        /// resting sprite.
        /// </summary>
        [Header("Yellow Button")]
        [SerializeField]
        private UnityEngine.UI.SpriteState m_YellowButton;

        /// <summary>
        /// Container to display selected save infos
        /// </summary>
        public UILimitedListNoData SaveInfoContainer { get { return m_SaveInfoContainer; } }

        /// <summary>
        /// Hides all images in the popup, namely login status/cloud save status icons
        /// </summary>
        private void HideAllLogos()
        {
            // Only status icons are cleared here. m_CloudImage and m_SaveInfoContainer are set by
            // each Display method, which calls this after Show and then re-enables its own icon,
            // so icons from an earlier screen do not stay visible.
            m_SmallCloudImage.gameObject.SetActive(false);

            // Load & Sav in cloud success
            m_SuccessImage.gameObject.SetActive(false);

            // Load & Save in cloud fail (not logged in, timeout, missing save,...)
            m_FailImage.gameObject.SetActive(false);

            // Questions for upload of saves
            m_SaveImage.gameObject.SetActive(false);

            // Questions for download of saves
            m_LoadImage.gameObject.SetActive(false);

            // General warning sign
            m_WarningImage.gameObject.SetActive(false);

            // Facebook specific background
            m_FacebookImage.gameObject.SetActive(false);
        }

        /// <summary>
        /// Changes the ok button sprite to appear as active
        /// </summary>
        private void SetYellowOkButton()
        {
            // Both components are optional and a missing one is skipped. The highlighted sprite
            // becomes the base sprite, so the yellow look shows before any interaction.
            Image buttonImage = m_OkButton.GetComponent<Image>();

            if (buttonImage != null)
            {
                buttonImage.sprite = m_YellowButton.highlightedSprite;
            }

            Button button = m_OkButton.GetComponent<Button>();

            if (button != null)
            {
                // Assigning the whole SpriteState replaces all transition sprites in one step.
                button.spriteState = m_YellowButton;
            }
        }

        /// <summary>
        /// Mirror of SetYellowOkButton using the grey sprite state. The result and information
        /// screens call it so the OK button looks neutral.
        /// </summary>
        private void SetGreyOkButton()
        {
            Image buttonImage = m_OkButton.GetComponent<Image>();

            if (buttonImage != null)
            {
                buttonImage.sprite = m_GreyButton.highlightedSprite;
            }

            Button button = m_OkButton.GetComponent<Button>();

            if (button != null)
            {
                button.spriteState = m_GreyButton;
            }
        }

        /// <summary>
        /// Toggles both ways of leaving the pop-up without a button: the background button and, if
        /// present, the Android back-key handler.
        /// </summary>
        private void SetBackButton(bool enabled)
        {
            m_BackgroundButton.interactable = enabled;

            if (m_BackButtonAndroid != null)
            {
                m_BackButtonAndroid.enabled = enabled;
            }
        }

        /// <summary>
        /// Screen to appear when the cloud is not available
        /// </summary>
        public void DisplayCloudNotAvailablePopUp(CloudPlatform cloudPlatform)
        {
            // ResetPopupElements runs first so the cancel label, description alignment and
            // conflict text left by the conflict screen are restored before this screen writes its
            // own text.
            ResetPopupElements(cloudPlatform);
            // Every Display method writes this shared value, so it always holds the platform of
            // the most recently shown screen.
            PersistentData.Instance.LastCloudPlatform = cloudPlatform;
            UpdateCloudSprites(cloudPlatform);

            // Single-button layout: info container off, large cloud image on, only OK shown, back
            // and background enabled.
            m_SaveInfoContainer.gameObject.SetActive(false);
            m_CloudImage.gameObject.SetActive(true);
            m_ButtonOk.SetActive(true);
            m_ButtonCancel.SetActive(false);
            SetBackButton(true);

            m_TitleText.text = DorrobexConstants.GetCloudLocalization(cloudPlatform,CloudMessage.NotAvailableTitle);
            m_DescriptionText.text = DorrobexConstants.GetCloudLocalization(cloudPlatform,CloudMessage.NotAvailableDesc);
            m_OkText.text = DorrobexConstants.GetCloudLocalization(cloudPlatform, CloudMessage.OkMessage);
            // Show is called before HideAllLogos. The small cloud image is re-enabled afterwards
            // because HideAllLogos turns it off.
            m_Animator.Show();
            HideAllLogos();
            SetGreyOkButton();

            m_SmallCloudImage.gameObject.SetActive(true);

            // Hide contact information
            m_ContactUs.SetActive(false);

            // Written last. OnConfirmButtonPressed and OnCancelButtonPressed read it, and in this
            // state confirm only dismisses while cancel does nothing.
            PersistentData.Instance.CloudPopUpCurrentState = DorrobexCloudPopupState.CloudNotAvailable;
        }

        /// <summary>
        /// Screen to display during restore/upload operations, to inform the player that it should have a patience
        /// </summary>
        public void DisplayCloudTryAgainLaterPopUp(CloudPlatform cloudPlatform)
        {
            // Same layout and steps as the not-available screen; only the message keys and the
            // stored state differ.
            ResetPopupElements(cloudPlatform);
            PersistentData.Instance.LastCloudPlatform = cloudPlatform;
            UpdateCloudSprites(cloudPlatform);

            m_SaveInfoContainer.gameObject.SetActive(false);
            m_CloudImage.gameObject.SetActive(true);
            m_ButtonOk.SetActive(true);
            m_ButtonCancel.SetActive(false);
            SetBackButton(true);

            m_TitleText.text = DorrobexConstants.GetCloudLocalization(cloudPlatform,CloudMessage.TryAgainTitle);
            m_DescriptionText.text = DorrobexConstants.GetCloudLocalization(cloudPlatform,CloudMessage.TryAgainDesc);
            m_OkText.text = DorrobexConstants.GetCloudLocalization(cloudPlatform, CloudMessage.OkMessage);
            m_Animator.Show();
            HideAllLogos();
            SetGreyOkButton();

            m_SmallCloudImage.gameObject.SetActive(true);

            // Hide contact information
            m_ContactUs.SetActive(false);

            PersistentData.Instance.CloudPopUpCurrentState = DorrobexCloudPopupState.CloudTryAgainLater;
        }

        /// <summary>
        /// Screen shown when there is no save file in the cloud
        /// </summary>
        public void DisplayNoFileInCloudPopUp(CloudPlatform cloudPlatform)
        {
            // Same layout as the not-available screen, with the no-file message keys and the
            // NoFileInCloud state.
            ResetPopupElements(cloudPlatform);
            PersistentData.Instance.LastCloudPlatform = cloudPlatform;
            UpdateCloudSprites(cloudPlatform);

            m_SaveInfoContainer.gameObject.SetActive(false);
            m_CloudImage.gameObject.SetActive(true);
            m_ButtonOk.SetActive(true);
            m_ButtonCancel.SetActive(false);
            SetBackButton(true);


            m_TitleText.text = DorrobexConstants.GetCloudLocalization(cloudPlatform,CloudMessage.NoFileInCloudTitle);
            m_DescriptionText.text = DorrobexConstants.GetCloudLocalization(cloudPlatform,CloudMessage.NoFileInCloudDesc);
            m_OkText.text = DorrobexConstants.GetCloudLocalization(cloudPlatform, CloudMessage.OkMessage);
            m_Animator.Show();
            HideAllLogos();
            SetGreyOkButton();

            m_SmallCloudImage.gameObject.SetActive(true);

            // Hide contact information
            m_ContactUs.SetActive(false);

            PersistentData.Instance.CloudPopUpCurrentState = DorrobexCloudPopupState.NoFileInCloud;
        }

        /// <summary>
        /// Asks confirmation to restore the "last saved game" from Cloud, replacing any existing local saves
        /// </summary>
        public void DisplayConfirmRestoreSaveFromCloudPopUp(CloudPlatform cloudPlatform)
        {
            ResetPopupElements(cloudPlatform);
            PersistentData.Instance.LastCloudPlatform = cloudPlatform;
            UpdateCloudSprites(cloudPlatform);

            // The save info container replaces the large cloud image on this screen. This method
            // does not fill it.
            m_SaveInfoContainer.gameObject.SetActive(true);
            m_CloudImage.gameObject.SetActive(false);

            // Chooses both the description and the OK colour. If the cloud save is older, OK stays
            // grey and the device-recent text is shown; otherwise OK turns yellow and the
            // cloud-recent text is shown.
            bool isCloudSaveOlder = PersistentData.Instance.IsCloudSaveOlder(cloudPlatform);

            m_ButtonOk.SetActive(true);
            m_ButtonCancel.SetActive(true);
            SetBackButton(true);

            m_TitleText.text = DorrobexConstants.GetCloudLocalization(cloudPlatform,CloudMessage.ConfirmRestoreTitle);
            if (isCloudSaveOlder)
            {
                SetGreyOkButton();
                m_DescriptionText.text = DorrobexConstants.GetCloudLocalization(cloudPlatform,CloudMessage.ConfirmRestoreDeviceRecent);
            }
            else
            {
                SetYellowOkButton();
                m_DescriptionText.text = DorrobexConstants.GetCloudLocalization(cloudPlatform,CloudMessage.ConfirmRestoreCloudRecent);
            }

            m_OkText.text = DorrobexConstants.GetCloudLocalization(cloudPlatform,CloudMessage.ConfirmRestoreOk);
            m_Animator.Show();
            HideAllLogos();
            // The load icon marks this as a download question.
            m_LoadImage.gameObject.SetActive(true);
            
            m_ContactUs.SetActive(false);

            // Confirming in this state logs the restore start, shows the cloud manager's black
            // filter and dismisses, leaving this state unchanged.
            PersistentData.Instance.CloudPopUpCurrentState = DorrobexCloudPopupState.ConfirmRestoreSave;
        }

        /// <summary>
        /// Displays the restore save fail.
        /// </summary>
        public void DisplayRestoreSaveFail(CloudPlatform cloudPlatform)
        {
            ResetPopupElements(cloudPlatform);
            PersistentData.Instance.LastCloudPlatform = cloudPlatform;
            UpdateCloudSprites(cloudPlatform);

            m_SaveInfoContainer.gameObject.SetActive(false);
            m_CloudImage.gameObject.SetActive(true);
            m_ButtonOk.SetActive(true);
            m_ButtonCancel.SetActive(false);
            SetBackButton(true);

            m_TitleText.text = DorrobexConstants.GetCloudLocalization(cloudPlatform,CloudMessage.RestoreSaveFailTitle);
            m_DescriptionText.text = DorrobexConstants.GetCloudLocalization(cloudPlatform,CloudMessage.RestoreSaveFailDesc);
            m_OkText.text = DorrobexConstants.GetCloudLocalization(cloudPlatform, CloudMessage.OkMessage);
            m_Animator.Show();
            HideAllLogos();
            // Single-button failure screen; the fail icon is re-enabled after HideAllLogos cleared
            // it.
            m_FailImage.gameObject.SetActive(true);
            SetGreyOkButton();

            // Hide contact information
            m_ContactUs.SetActive(false);

            // Confirm only dismisses in this state, and cancel has no effect.
            PersistentData.Instance.CloudPopUpCurrentState = DorrobexCloudPopupState.SaveRestorationFailed;
        }

        /// <summary>
        /// Restore successful.
        /// 
        /// Allows to contact the developer from there
        /// </summary>
        public void DisplayRestoreSaveSuccess(CloudPlatform cloudPlatform)
        {
            ResetPopupElements(cloudPlatform);
            PersistentData.Instance.LastCloudPlatform = cloudPlatform;
            UpdateCloudSprites(cloudPlatform);

            m_SaveInfoContainer.gameObject.SetActive(false);
            m_CloudImage.gameObject.SetActive(true);

            // End of the process, this pop up can't be cancelled
            m_ButtonOk.SetActive(false);
            m_ButtonCancel.SetActive(false);
            // With OK and Cancel hidden and background and Android back disabled, this class
            // offers no button path to close the screen.
            SetBackButton(false);

            m_TitleText.text = DorrobexConstants.GetCloudLocalization(cloudPlatform,CloudMessage.RestoreSuccessTitle);
            m_DescriptionText.text = DorrobexConstants.GetCloudLocalization(cloudPlatform,CloudMessage.RestoreSuccessDesc);
            m_OkText.text = DorrobexConstants.GetCloudLocalization(cloudPlatform, CloudMessage.OkMessage);
            m_Animator.Show();
            HideAllLogos();
            m_SuccessImage.gameObject.SetActive(true);
            SetGreyOkButton();

            // Display contact information
            m_ContactUs.SetActive(true);

            // Confirm and cancel do nothing specific for this state.
            PersistentData.Instance.CloudPopUpCurrentState = DorrobexCloudPopupState.SaveRestored;

            // Restore save ok, so save is loaded indeed.
            PersistentData.Instance.IsCloudSaveCurrentlyLoaded = true;
        }

        /// <summary>
        /// Displays the confirm upload save to cloud pop up.
        /// </summary>
        public void DisplayConfirmUploadSaveToCloudPopUp(bool activeSaveInfo, CloudPlatform cloudPlatform)
        {

            // activeSaveInfo chooses between the save info container and the large cloud image;
            // exactly one of them is shown.
            ResetPopupElements(cloudPlatform);
            PersistentData.Instance.LastCloudPlatform = cloudPlatform;
            UpdateCloudSprites(cloudPlatform);

            m_SaveInfoContainer.gameObject.SetActive(activeSaveInfo);
            m_CloudImage.gameObject.SetActive(!activeSaveInfo);

            // The colour logic is the reverse of the restore screen. OK is yellow with the
            // device-recent text when the cloud save is older, and grey with the cloud-recent text
            // otherwise.
            bool isCloudSaveOlder = PersistentData.Instance.IsCloudSaveOlder(cloudPlatform);

            m_ButtonOk.SetActive(true);
            m_ButtonCancel.SetActive(true);
            SetBackButton(true);

            m_TitleText.text = DorrobexConstants.GetCloudLocalization(cloudPlatform, CloudMessage.UploadSaveTitle);
            if (isCloudSaveOlder)
            {
                SetYellowOkButton();
                m_DescriptionText.text = DorrobexConstants.GetCloudLocalization(cloudPlatform, CloudMessage.UploadSaveDeviceRecent);
            }
            else
            {
                SetGreyOkButton();
                m_DescriptionText.text = DorrobexConstants.GetCloudLocalization(cloudPlatform, CloudMessage.UploadSaveCloudRecent);
            }

            m_OkText.text = DorrobexConstants.GetCloudLocalization(cloudPlatform,CloudMessage.UploadOk);
            m_Animator.Show();
            HideAllLogos();
            m_SaveImage.gameObject.SetActive(true);

            m_ContactUs.SetActive(false);

            // Confirming in this state switches the stored state to RequestSaveToCloud before
            // dismissing.
            PersistentData.Instance.CloudPopUpCurrentState = DorrobexCloudPopupState.ConfirmUploadSaveToCloud;
        }

        /// <summary>
        /// Screen informing the user the upload went well
        /// </summary>
        public void DisplayUploadToCloudSuccess(CloudPlatform cloudPlatform)
        {
            // Single-button success screen with the success icon. Unlike restore success, it keeps
            // OK and back enabled and shows no contact information.
            ResetPopupElements(cloudPlatform);
            PersistentData.Instance.LastCloudPlatform = cloudPlatform;
            UpdateCloudSprites(cloudPlatform);

            m_SaveInfoContainer.gameObject.SetActive(false);
            m_CloudImage.gameObject.SetActive(true);
            m_ButtonOk.SetActive(true);
            m_ButtonCancel.SetActive(false);
            SetBackButton(true);


            m_TitleText.text = DorrobexConstants.GetCloudLocalization(cloudPlatform,CloudMessage.SaveSuccessTitle);
            m_DescriptionText.text = DorrobexConstants.GetCloudLocalization(cloudPlatform,CloudMessage.SaveSuccessDesc);
            m_OkText.text = DorrobexConstants.GetCloudLocalization(cloudPlatform, CloudMessage.OkMessage);
            m_Animator.Show();
            HideAllLogos();
            m_SuccessImage.gameObject.SetActive(true);
            SetGreyOkButton();

            m_ContactUs.SetActive(false);

            PersistentData.Instance.CloudPopUpCurrentState = DorrobexCloudPopupState.UploadToCloudSuccess;
        }

        /// <summary>
        /// Any kind of fail when upload. Most likely network timeout, but easier to consider if upload goes wrong
        /// </summary>
        public void DisplayUploadToCloudFail(CloudPlatform cloudPlatform)
        {
            // Single-button failure screen, laid out like the restore failure but with upload keys
            // and its own state.
            ResetPopupElements(cloudPlatform);
            PersistentData.Instance.LastCloudPlatform = cloudPlatform;
            UpdateCloudSprites(cloudPlatform);

            m_SaveInfoContainer.gameObject.SetActive(false);
            m_CloudImage.gameObject.SetActive(true);
            m_ButtonOk.SetActive(true);
            m_ButtonCancel.SetActive(false);
            SetBackButton(true);


            m_TitleText.text = DorrobexConstants.GetCloudLocalization(cloudPlatform, CloudMessage.UploadSaveFailTitle);
            m_DescriptionText.text = DorrobexConstants.GetCloudLocalization(cloudPlatform, CloudMessage.UploadSaveFailDesc);
            m_OkText.text = DorrobexConstants.GetCloudLocalization(cloudPlatform, CloudMessage.OkMessage);
            m_Animator.Show();
            HideAllLogos();
            m_FailImage.gameObject.SetActive(true);
            SetGreyOkButton();

            m_ContactUs.SetActive(false);



            PersistentData.Instance.CloudPopUpCurrentState = DorrobexCloudPopupState.UploadToCloudFail;
        }

        /// <summary>
        /// Screen shown when no internet connection is detected
        /// </summary>
        public void DisplayNoInternetPopUp(CloudPlatform cloudPlatform)
        {
            ResetPopupElements(cloudPlatform);
            PersistentData.Instance.LastCloudPlatform = cloudPlatform;
            UpdateCloudSprites(cloudPlatform);

            m_SaveInfoContainer.gameObject.SetActive(false);
            m_CloudImage.gameObject.SetActive(true);
            m_ButtonOk.SetActive(true);
            m_ButtonCancel.SetActive(false);
            SetBackButton(true);

            // Title and description come directly from I18N keys rather than the per-platform
            // lookup; only the OK label depends on the platform.
            m_TitleText.text = I18N.GetFormat("ID_ICLOUD_NO_INTERNET_TITLE", false);
            m_DescriptionText.text = I18N.GetFormat("ID_ICLOUD_NO_INTERNET_DESCR", false);
            m_OkText.text = DorrobexConstants.GetCloudLocalization(cloudPlatform, CloudMessage.OkMessage);
            m_Animator.Show();
            HideAllLogos();
            m_FailImage.gameObject.SetActive(true);
            SetGreyOkButton();

            // Hide contact information
            m_ContactUs.SetActive(false);

            // Stores the same state as the restore-fail screen, so both buttons behave the same
            // for the two screens.
            PersistentData.Instance.CloudPopUpCurrentState = DorrobexCloudPopupState.SaveRestorationFailed;
        }

        /// <summary>
        /// Screen shown when a conflit is detected between the facebook cloud save and some local progression
        /// </summary>
        public void DisplayFacebookCloudAutosaveConflict()
        {
            // The platform is fixed to Facebook rather than passed in, so the sprites, texts and
            // LastCloudPlatform always use it.
            CloudPlatform cloudPlatform = CloudPlatform.Facebook;
            ResetPopupElements(cloudPlatform);
            PersistentData.Instance.LastCloudPlatform = cloudPlatform;
            UpdateCloudSprites(cloudPlatform);

            // Always true here, so the save info container is shown and the large cloud image is
            // hidden.
            bool activeSaveInfo = true;

            m_SaveInfoContainer.gameObject.SetActive(activeSaveInfo);
            m_CloudImage.gameObject.SetActive(!activeSaveInfo);

            m_ButtonOk.SetActive(true);
            m_ButtonCancel.SetActive(true);

            // Back and background are disabled, so the player must press OK, labelled with
            // LoadFacebookSave, or Cancel, labelled with DisableAutoSave.
            SetBackButton(false);

            m_TitleText.text = DorrobexConstants.GetCloudLocalization(cloudPlatform, CloudMessage.CloudSaveConflict);

            // ResetPopupElements hid this a few lines earlier; this is the only screen that shows
            // it.
            m_AutosaveConflictInfosText.gameObject.SetActive(true);

            SetYellowOkButton();
            m_DescriptionText.text = DorrobexConstants.GetCloudLocalization(cloudPlatform, CloudMessage.CloudSaveConflictContent);
            // Left-aligned for the conflict text. ResetPopupElements sets it back to centred on
            // the next screen shown.
            m_DescriptionText.alignment = TextAnchor.MiddleLeft;
            m_CancelText.text = DorrobexConstants.GetCloudLocalization(cloudPlatform, CloudMessage.DisableAutoSave);

            m_OkText.text = DorrobexConstants.GetCloudLocalization(cloudPlatform, CloudMessage.LoadFacebookSave);
            m_Animator.Show();
            HideAllLogos();
            // Two icons are re-enabled after HideAllLogos: the warning sign and the Facebook
            // background.
            m_WarningImage.gameObject.SetActive(true);
            m_FacebookImage.gameObject.SetActive(true);

            m_ContactUs.SetActive(false);

            // Confirm in this state starts a restore with the autosave-conflict analytics source,
            // and cancel turns off Facebook autosave.
            PersistentData.Instance.CloudPopUpCurrentState = DorrobexCloudPopupState.AutosaveConflictDetected;
        }

        /// <summary>
        /// Initializes elements that are part of many popup to standard values
        /// </summary>
        private void ResetPopupElements(CloudPlatform cloudPlatform)
        {
            // Undoes the three changes the conflict screen makes, so each Display method calls it
            // before writing its own texts.
            m_AutosaveConflictInfosText.gameObject.SetActive(false);
            m_CancelText.text = DorrobexConstants.GetCloudLocalization(cloudPlatform,CloudMessage.RestoreCancel);
            m_DescriptionText.alignment = TextAnchor.MiddleCenter;
        }

        #region popups_button_outputs
        /// <summary>
        /// Player confirms the actions he wants to do with the cloud
        /// </summary>
        public void OnConfirmButtonPressed()
        {
            // Only three states start a cloud action; every other state, including all the result
            // screens, just closes the pop-up.
            switch (PersistentData.Instance.CloudPopUpCurrentState)
            {
                case DorrobexCloudPopupState.ConfirmRestoreSave:

                    // Restoring from settings and restoring from the conflict screen differ only
                    // in the analytics source passed here.
                    AppAnalytics.CloudRestoreStarted(DorrobexConstants.SettingsSource);
                    // The black filter is shown before the pop-up is dismissed, in all three
                    // action cases.
                    ICloudManager.Instance.DisplayBlackFilter();
                    m_Animator.DismissView();

                    break;

                case DorrobexCloudPopupState.AutosaveConflictDetected:

                    AppAnalytics.CloudRestoreStarted(DorrobexConstants.AutoSaveConflictSource);
                    ICloudManager.Instance.DisplayBlackFilter();
                    m_Animator.DismissView();

                    break;

                case DorrobexCloudPopupState.ConfirmUploadSaveToCloud:

                    AppAnalytics.CloudSaveStarted(DorrobexConstants.SettingsSource);
                    // Set before DismissView, so any reader of the shared state after this press
                    // sees RequestSaveToCloud; the restore cases leave the state unchanged.
                    PersistentData.Instance.CloudPopUpCurrentState = DorrobexCloudPopupState.RequestSaveToCloud;
                    ICloudManager.Instance.DisplayBlackFilter();
                    m_Animator.DismissView();

                    break;

                default:
                    {
                        m_Animator.DismissView();
                        break;
                    }
            }
        }

        /// <summary>
        /// Player refuses the actions the cloud infopopup wants to do
        /// </summary>
        public void OnCancelButtonPressed()
        {
            // Neither dismisses the pop-up nor changes the stored state. Only the conflict state
            // has an effect; any other state does nothing here.
            switch (PersistentData.Instance.CloudPopUpCurrentState)
            {
                case DorrobexCloudPopupState.AutosaveConflictDetected:

                    // User refused to use the Facebook save
                    if (Game.currentGameState != null && Game.currentGameState.socialInfo != null)
                    {
                        // Reached only when both the game state and its social info exist;
                        // otherwise the flag is unchanged and no analytics event is sent. The
                        // event records a change from Enabled to Disabled.
                        Game.currentGameState.socialInfo.facebookCloudAutoSave = false;
                        AppAnalytics.FbAutoSaveStateChanged("Enabled", "Disabled", DorrobexConstants.AutoSaveConflictSource);
                    }

                    break;

                default:
                    { break; }
            }
        }
        #endregion

        /// <summary>
        /// Changes sprite of the cloud logo to the corresponding cloud platform
        /// </summary>
        private void UpdateCloudSprites(CloudPlatform cloudPlatform)
        {
            // A null list is skipped. Each CloudPlatformSprite keeps its current sprite if it has
            // no match for the platform.
            if (m_CloudPlatformSprites != null)
            {
                foreach (CloudPlatformSprite cps in m_CloudPlatformSprites)
                {
                    cps.UpdateSprite(cloudPlatform);
                }
            }
        }

    }
}
