/*
 * Opens and closes the player portrait customization screen. It sends screen analytics when a game
 * state exists, shows the view, and plays the appear and disappear sounds.
 */
using UnityEngine;
using LorriTra.DataModel;
using LorriTra.UI;

namespace LorriTra {
	public class PlayerPortraitAppFlow : SimplePrefabAppFlow<bool,PlayerPortraitAppFlowView> {

		#region overriden methods
		internal override void Dispatch(_Router.Request request) {
			if(Game.gameState != null) {	
				AppAnalytics.SendShowScreenEvent(AppAnalytics.ScreenName.PlayerCustomization);
				AppAnalytics.PlayerPortraitScreenDisplayed(AppAnalytics.ScreenName.PlayerProfile.ToString());
			}
			// owner and Initialize use m_Instance, so they come after base.Dispatch.
			base.Dispatch(request);
			m_Instance.owner = this;
			m_Instance.Initialize();
			Audio.Play("ID_AUDIO_SFX_PLAYER_CUSTO_APPEARS");
		}

        internal override void Dismiss()
        {
			Audio.Play("ID_AUDIO_SFX_PLAYER_CUSTO_DISAPPEARS");
            base.Dismiss();
        }

        #endregion overrideen methods
    }
}
