/*
 * Runs the settings screen. Dispatch links the view back to this flow, initializes it, sends
 * analytics and plays a sound. The view calls the toggle methods to mute audio, and Dismiss lets
 * the view clean up before the base teardown.
 */
using LorriTra;
using LorriTra.Tennis;

namespace LorriTra
{
	public class SettingsAppFlow : SimplePrefabAppFlow<bool, SettingsAppFlowView>
	{
		internal void ToggleSounds(bool value)
		{
			LorriTra.Audio.MuteSFX(value);
		}

		internal void ToggleMusic(bool value)
		{
			LorriTra.Audio.MuteMusic(value);

			// Ensure we are going to receive music sound event...
			EnsureInstanceIsLive(true);
		}

		internal override void Dispatch (_Router.Request request)
		{
            base.Dispatch(request);

            // Set before Initialize so the view can reach this flow during initialization.
            m_Instance.owner = this;
            m_Instance.Initialize ();

			AppAnalytics.SendShowScreenEvent(AppAnalytics.ScreenName.Settings);
			Audio.Play("ID_AUDIO_SFX_SETTINGS_APPEARS");
		}

		internal override void Dismiss()
		{
			Audio.Play("ID_AUDIO_SFX_SETTINGS_DISAPPEARS");
			m_Instance.OnDismiss();
			base.Dismiss();
		}
	}
}
