using UnityEngine;
using UnityEngine.UI;
using LorriTra;
using LorriTra.UI;
using LorriTra.DataModel;

namespace LorriTra
{
    /// <summary>
    /// Appflow for the change language popup
    /// </summary>
    public class ChangeLanguageAppFlow : SimplePrefabAppFlow<bool, ChangeLanguageAppFlowView>
    {
        internal override void Dispatch(_Router.Request request)
        {
            // The language-popup analytics event needs the game state's screen name, so it is
            // skipped when there is no game state.
            if (Game.gameState != null)
            {
                // Send Game Analytics (Language Popup displayed)
                AppAnalytics.GameLanguagePopupDisplayed(Game.gameState.screenName.ToString(), I18N.GetCurrentLanguage());
            }

            // Send Shows Screen Analytics (necessary for count all views)
            AppAnalytics.SendShowScreenEvent(AppAnalytics.ScreenName.ChangeLanguage);

            // The base dispatch creates m_Instance, so owner and Initialize have to come after it.
            base.Dispatch(request);
            m_Instance.owner = this;
            m_Instance.Initialize();
        }

        internal override void Dismiss()
        {
            base.Dismiss();
            // Terminate routes back to settings once the popup is dismissed.
            m_Instance.Terminate();
        }

    }
}
