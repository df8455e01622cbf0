/*
 * Drives the language selection popup. Initialize fills a list whose first row is the device
 * language and whose following rows are the available languages, selects the row for the language
 * in use and scrolls to it; clicks move the selection through a dictionary from language id to
 * row. Saving switches the language through I18N with the localization bundle loaded, refreshes
 * fonts and starts an update animation, while quitting or an unchanged selection only routes back
 * to the settings screen.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using LorriTra;
using LorriTra.DataModel;
using LorriTra.UI;

namespace LorriTra
{
    /// <summary>
    /// App flow view for the change language popup
    /// </summary>
    public class ChangeLanguageAppFlowView : BaseAnimatorAppFlowView, ISimplePrefabAppFlowView
    {
        [SerializeField]
        private LanguageDisplayView m_DisplayCurrentLanguageTitle;
        [SerializeField]
        private string m_DisplayCurrentLanguageTitleI18N = "ID_CHOSE_LANGUAGE_CURRENT";
        [SerializeField]
        private UILimitedListNoData m_ListLanguagesAvailable;
        [SerializeField]
        private ScrollRect m_Scroll;

        /// <summary>
        /// The language chosen in the popup, which starts as the language in use and changes on
        /// each click on another row.
        /// </summary>
        private TranslateSystemObject m_ActuallySelectedLanguage;
        private TranslateSystemObject m_DeviceLanguage;
        private SelectableLanguage m_currentSelectedInstance;
        private string m_LastIDFilterAppeared = string.Empty;

        /// <summary>
        /// Maps each language id to its row; the device row is keyed by the device language id, so
        /// a language also listed as available is logged as a duplicate rather than added.
        /// </summary>
        Dictionary<string, SelectableLanguage> m_DictionnaryIDToSelectableLanguage = new Dictionary<string, SelectableLanguage>();

        internal void Initialize()
        {
            // Stays -1 when no row matches the language in use; it drives both the selection and
            // the scroll position.
            int CurrentSelectedIndex = -1;

            GetComponent<Animator>().SetTrigger("IdleUpdate");

            // clean the list
            m_ListLanguagesAvailable.DeactivateAllInstances();
            // The dictionary is rebuilt on each Initialize along with the rows.
            m_DictionnaryIDToSelectableLanguage.Clear();

            // config invalid ?
            if ((GameConfiguration.settingsConfigObject == null)
            || (GameConfiguration.settingsConfigObject.definitionsTranslate == null)
            || (GameConfiguration.settingsConfigObject.definitionsTranslate.Length == 0))
            {
                Debug.LogError("Error config settingsConfigObject");
                return;
            }
            
            // actually selected language
            m_ActuallySelectedLanguage = I18N.GetCurrentLanguageObject();

            // The title shows the current language's translated name through a formatted I18N
            // string, with the Arabic case passed to the formatter.
            m_DisplayCurrentLanguageTitle.SetFlagAndTraducedName(I18N.Format(m_DisplayCurrentLanguageTitleI18N, PlayerHelpers.GetFormattedTranslation(m_ActuallySelectedLanguage.Translation, m_ActuallySelectedLanguage.IDDorrobex == "ID_Arabic")), m_ActuallySelectedLanguage.IDFlag);

            // device language
            m_DeviceLanguage = I18N.instance.GetActualSystemLanguage();

            //first item is the device language
            SelectableLanguage firstInstance = m_ListLanguagesAvailable.GetInstanceAtDataIndex(0).GetComponent<SelectableLanguage>();
            firstInstance.gameObject.SetActive(true);
            firstInstance.SetThisLanguage(0, I18N.GetFormat("ID_SYSTEM_LANGUAGE_NAME"), m_DeviceLanguage.IDFlag, I18N.GetIDDeviceLanguage(), OnClickOnLanguage, m_DeviceLanguage);

            // When the language in use is the device language, row 0 is selected and the matching
            // available row is left unselected below.
            if (I18N.instance.GetCurrentLanguageDorrobexSystemID() == I18N.instance.GetIDDeviceLanguage())
            {
                CurrentSelectedIndex = 0;
                firstInstance.OnClick();
                m_currentSelectedInstance = firstInstance;
            }
            if (!m_DictionnaryIDToSelectableLanguage.ContainsKey(I18N.GetIDDeviceLanguage()))
                m_DictionnaryIDToSelectableLanguage.Add(I18N.GetIDDeviceLanguage(), firstInstance);
            else
                Debug.LogError("Problem dico " + m_DeviceLanguage.DorrobexIDSystem);
            // available languages
            TranslateSystemObject[] availableLanguages = I18N.instance.GetAvailableLanguages();
            // Rows 1 to N map to availableLanguages[0] to [N-1], hence the loop bound of Length +
            // 1 and the index - 1; rows the list cannot supply are skipped.
            for (int languageIndex = 1; languageIndex < availableLanguages.Length + 1; languageIndex++)
            {
                if (m_ListLanguagesAvailable.GetInstanceAtDataIndex(languageIndex) != null)
                {
                    SelectableLanguage thisInstance = m_ListLanguagesAvailable.GetInstanceAtDataIndex(languageIndex).GetComponent<SelectableLanguage>();
                    thisInstance.gameObject.SetActive(true);

                    thisInstance.SetThisLanguage(languageIndex, PlayerHelpers.GetFormattedTranslation(availableLanguages[languageIndex - 1].Translation, availableLanguages[languageIndex - 1].DorrobexIDSystem == "ID_Arabic"), availableLanguages[languageIndex - 1].IDFlag, availableLanguages[languageIndex - 1].DorrobexIDSystem, OnClickOnLanguage, availableLanguages[languageIndex - 1]);

                    // did user selected actually select this language?
                    if (m_ActuallySelectedLanguage.DorrobexIDSystem == availableLanguages[languageIndex - 1].DorrobexIDSystem)
                    {
                        // is this also the current device language? Then 1st item should already be selected to avoid triggering quest refresh
                        if (I18N.instance.GetCurrentLanguageDorrobexSystemID() != I18N.instance.GetIDDeviceLanguage())
                        {
                            CurrentSelectedIndex = languageIndex;
                            m_currentSelectedInstance = thisInstance;
                            thisInstance.OnClick();
                        }
                    }
                    if (!m_DictionnaryIDToSelectableLanguage.ContainsKey(availableLanguages[languageIndex - 1].DorrobexIDSystem))
                        m_DictionnaryIDToSelectableLanguage.Add(availableLanguages[languageIndex - 1].DorrobexIDSystem, thisInstance);
                    else
                        Debug.LogError("Problem dico " + availableLanguages[languageIndex - 1].DorrobexIDSystem);
                }
            }

            // resize the list of items
            m_ListLanguagesAvailable.Resize();


            // Set scroll content position to current item selected
            float contentRectY = 0;

            // The scroll target uses the height of row 0, so it assumes rows of equal height.
            float firstItemHeight = m_ListLanguagesAvailable.GetInstanceAtDataIndex(0).GetComponent<RectTransform>().rect.height;

            // this is an offset correction to help get the right index with the scrollview : not sure of the reason but seems necessary
            float offsetCorrectionWithScrollRect = ((1 - m_ListLanguagesAvailable.itemCapacity) / 2f) * firstItemHeight;

            // For itemCapacity 5, row height 100 and selected index 3: (1 - 5) / 2 * 100 = -200,
            // plus 300 gives a content y of 100.
            contentRectY = offsetCorrectionWithScrollRect + firstItemHeight * CurrentSelectedIndex;

            m_Scroll.content.localPosition = new Vector3(m_Scroll.content.localPosition.x, contentRectY, m_Scroll.content.localPosition.z);

        }

        /// <summary>
        /// Action when clicking on a language
        /// </summary>
        public void OnClickOnLanguage(string idLanguageClicked)
        {            
            // Clicks are only processed once a row has been selected; without one only an error is
            // logged.
            if(m_currentSelectedInstance != null)
            { 
                // A click on the row already selected changes nothing; otherwise the old row is
                // deselected and the clicked one becomes the selection.
                if (m_currentSelectedInstance.m_ThisLanguageDorrobexID != idLanguageClicked)
                {
                    // unlight the previous item
                    m_currentSelectedInstance.Deselect();

                    // update selection
                    m_ActuallySelectedLanguage = m_DictionnaryIDToSelectableLanguage[idLanguageClicked].thisLanguageTranslate;
                    m_currentSelectedInstance = m_DictionnaryIDToSelectableLanguage[idLanguageClicked];

                    // Any change of selection flags the world map for reload, even if the change
                    // is never saved.
                    PersistentData.Instance.worldMapNeedToBeReloaded = true;
                }
            }
            else
            {
                Debug.LogError("Problem current selected instance " + idLanguageClicked);
            }

        }

        internal void Terminate()
        {
            // Every exit path, including a save through OnFilterAppeared, ends by routing to the
            // settings screen.
            Router.DispatchTo(new _Router.Request("/home/settings"), true);
        }

        public void OnClickSaveChange()
        {
            // A save applies only when the selected row's id differs from the language in use;
            // otherwise the popup just closes.
            if ((m_ActuallySelectedLanguage != null)
            && (m_currentSelectedInstance != null)
            && (m_currentSelectedInstance.m_ThisLanguageDorrobexID != I18N.instance.GetCurrentLanguageDorrobexSystemID()))
            {
                String previousLanugage = I18N.GetCurrentLanguage();

                //load bundle and folder to switch the language correctly
                PersistentData.Instance.localizationBundle.LoadBundleFromSave();
                //switch language
                I18N.SetLanguage(m_ActuallySelectedLanguage, PersistentData.Instance.localizationBundle.AssetBundle, PersistentData.Instance.canLoadBundleConfiguration, m_currentSelectedInstance.m_ThisLanguageDorrobexID == I18N.GetIDDeviceLanguage());
                
                // The localization bundle is held only for the switch, being unloaded right after
                // SetLanguage; the last SetLanguage argument was true when the device row was
                // chosen.
                PersistentData.Instance.localizationBundle.UnloadBundle();

                TextFontOverride.RefreshCurrentFont();
                String currentLanguage = I18N.GetCurrentLanguage();

                // Send language updated GA event
                AppAnalytics.GameLanguageUpdated(previousLanugage, currentLanguage);

                // Both triggers are reset before UpdateInProgress is set so a pending trigger
                // cannot fire after it.
                GetComponent<Animator>().ResetTrigger("UpdateInProgress");
                GetComponent<Animator>().ResetTrigger("IdleUpdate");
                GetComponent<Animator>().SetTrigger("UpdateInProgress");
            }
            else
            {
                OnClickQuit();
            }
        }

        public void OnFilterAppeared()
        {
            // The language changed event is pushed only when the selected id differs from the one
            // last pushed, so repeating this for the same language does not push it twice.
            if (m_LastIDFilterAppeared != m_ActuallySelectedLanguage.DorrobexIDSystem)
            {
                m_LastIDFilterAppeared = m_ActuallySelectedLanguage.DorrobexIDSystem;

                GlobalEvents.PushEvent<string>(GlobalEventsIds.GEVENT_LANGUAGE_CHANGED, "useless");
            }

            Terminate();
        }

        public void OnClickQuit()
        {
            Terminate();
        }

    }
}
