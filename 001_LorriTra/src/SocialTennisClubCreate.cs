/*
 * Creates the player's tennis club once Facebook is ready. It checks that the club does not exist
 * yet, charges the configured soft-currency cost, marks the club created, reports to analytics,
 * saves and plays a sound. Without Facebook it only opens the login popup. A caller reads
 * NotEnoughtMoney after LaunchTennisClubCreation to learn whether the charge failed for lack of
 * funds.
 */
using LorriTra.DataModel;
using LorriTra.DataModelView;
using UnityEngine;

namespace LorriTra
{
	public class SocialTennisClubCreate : MonoBehaviour
	{
		private bool				m_DisplayNotSCPopup = false;

		[Header("Audio")]
		private string				m_AudioSocialClubCreated = "ID_AUDIO_SOCIAL_CLUB_CREATED";

		public void					LaunchTennisClubCreation()
		{
			if (FacebookManager.Instance != null && FacebookManager.Instance.IsFacebookReady())
			{
				CreateTennisClub();
			}
			else
			{
				PlayerMustConnectWithFacebook();
			}
		}

		/// <summary>
		/// The flag is reset only inside CreateTennisClub. After a Facebook login prompt it still
		/// holds the result of the previous attempt.
		/// </summary>
		public bool					NotEnoughtMoney()
		{
			return m_DisplayNotSCPopup;
		}

		private void				CreateTennisClub()
		{
			m_DisplayNotSCPopup = false;

            if (Game.currentGameState != null && Game.currentGameState.socialInfo != null)
            {
                if (Game.currentGameState.socialInfo.tennisClubCreated == false)
                {
                    int cost = PlayerHelpers.GetSocialConfigurationValueById(SocialconfigurationID.ID_SOCIAL_CLUB_CREATION_COST);
                    if (Game.currentGameState.playerProfileDB.player.currency.softCurrency >= cost)
                    {
                        // The created flag and the debit both happen before SaveGameState, so the
                        // saved state holds both changes together.
                        Game.currentGameState.socialInfo.tennisClubCreated = true;
                        
						PlayerHelpers.GetManagedPlayerProfile().inventory.DebitSC(cost);

                        // The same friend count is passed as both of the first two analytics
                        // arguments.
                        int numberOfPictures = FacebookManager.Instance.AllFacebookFriendsIds.Count;

                        AppAnalytics.TennisClubCreated(numberOfPictures, numberOfPictures, "N/A");

                        Game.SaveGameState();

                        Audio.Play(m_AudioSocialClubCreated);
                    }
                    else
                    {
                        m_DisplayNotSCPopup = true;
                    }                    
                }
                else
                {
                    Debug.LogError("Tennis club already created. We should not be on this view.");
                }
            }
		}

		private void				PlayerMustConnectWithFacebook()
		{
			if (FacebookManager.Instance != null)
			{
				FacebookManager.Instance.DisplayLoginPopup();
			}
		}
	}
}
