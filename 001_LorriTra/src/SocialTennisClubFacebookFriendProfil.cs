/*
 * Wraps the Image of one friend slot so that SocialTennisClubFacebookFriends can assign a friend's
 * picture sprite to it.
 */
using LorriTra.DataModel;
using LorriTra.DataModelView;
using UnityEngine;
using UnityEngine.UI;

namespace LorriTra
{
	public class SocialTennisClubFacebookFriendProfil : MonoBehaviour
	{
		[SerializeField]
		private Image	m_FriendPicture = null;

		public void		SetProfilPicture(Sprite profilPicture)
		{
			m_FriendPicture.sprite = profilPicture;
		}
	}
}
