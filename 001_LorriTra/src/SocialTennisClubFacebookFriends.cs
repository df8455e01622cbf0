/*
 * Fills the child slots under m_ContentFriendPicture with pictures of Facebook friends.
 * SetFacebookFriend first hides every slot and the info text through ResetLayout. It then fills
 * slots in list order when there are no more friends than slots, or picks distinct random friends
 * otherwise. A slot is shown only when a picture is found for it, and the first slot shown also
 * reveals the info text.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace LorriTra
{
	public class SocialTennisClubFacebookFriends : MonoBehaviour
	{
		[SerializeField]
		private Text				m_InfoText = null;

		[SerializeField]
		private Transform			m_ContentFriendPicture = null;

		/// <summary>
		/// Indices into AllFacebookFriendsIds already used in the current random fill. The list is
		/// cleared at the start of each fill, so picks are distinct within one fill only.
		/// </summary>
		private List<int>			m_RandomFriendSelected;

		private void				Start()
		{
			m_RandomFriendSelected = new List<int>();
		}

		private void				SetFaceboobFriendProfil(int index, Sprite profilPicture)
		{
			// A missing picture leaves the slot as ResetLayout left it, hidden.
			if (index >= m_ContentFriendPicture.childCount || profilPicture == null)
			{
				return;
			}
			
			GameObject		faceboobFriendProfil = m_ContentFriendPicture.GetChild(index).gameObject;

			if (!faceboobFriendProfil.activeSelf)
			{
				faceboobFriendProfil.SetActive(true);

				if (m_InfoText != null && !m_InfoText.gameObject.activeSelf)
				{
					m_InfoText.gameObject.SetActive(true);
				}
			}

			SocialTennisClubFacebookFriendProfil socialTennisClubFacebookFriendProfil = faceboobFriendProfil.GetComponent<SocialTennisClubFacebookFriendProfil>();
			if (socialTennisClubFacebookFriendProfil != null)
			{
				socialTennisClubFacebookFriendProfil.SetProfilPicture(profilPicture);
			}
		}

		private bool				IsAlreadySelected(int random)
		{
			for (int i = 0; i < m_RandomFriendSelected.Count; i++)
			{
				if (random == m_RandomFriendSelected[i])
				{
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Draws up to 10 random indices and returns the first one not yet used. After 10 used
		/// draws it returns -1. With 9 friends and 8 slots, the later slots have few unused indices
		/// left, so they are the ones that may end up hidden.
		/// </summary>
		private int					GetRandomFacebookFriend()
		{
			int		random = 0;
			int		failCount = 0;

			do
			{
				if (failCount == 10)
				{
					return -1;
				}
				failCount++;
				random = Random.Range(0, FacebookManager.Instance.AllFacebookFriendsIds.Count);
			} while (IsAlreadySelected(random));

			m_RandomFriendSelected.Add(random);

			return random;
		}

		private void				SetFacebookFriendByRandom()
		{
			// Covers a call that arrives before Start has created the list.
			if (m_RandomFriendSelected == null)
			{
				m_RandomFriendSelected = new List<int>();
			}
			else
			{
				m_RandomFriendSelected.Clear();
			}

			int			randomFriend = 0;
			string		facebookID = string.Empty;
			Sprite		sprite = null;

			for (int i = 0; i < m_ContentFriendPicture.childCount; i++)
			{
				if (FacebookManager.Instance != null && FacebookManager.Instance.AllFacebookFriendsIds != null)
				{
					randomFriend = GetRandomFacebookFriend();
					// No unused friend was found within the draw limit, so this slot stays empty.
					if (randomFriend == -1)
					{
						m_ContentFriendPicture.GetChild(i).gameObject.SetActive(false);
						continue;
					}

					facebookID = FacebookManager.Instance.AllFacebookFriendsIds[randomFriend];
					if (FacebookManager.Instance.AllFacebookFriendsPictures.ContainsKey(facebookID))
					{
						sprite = FacebookManager.Instance.AllFacebookFriendsPictures[facebookID];
					}
					else
					{
						sprite = null;
					}

					SetFaceboobFriendProfil(i, sprite);
				}
				else
				{
					m_ContentFriendPicture.GetChild(i).gameObject.SetActive(false);
				}
			}
		}

		private void				SetFacebookFriendConstently()
		{
			string		facebookID = string.Empty;
			Sprite		sprite = null;

			for (int i = 0; i < m_ContentFriendPicture.childCount; i++)
			{
				if (FacebookManager.Instance != null && FacebookManager.Instance.AllFacebookFriendsIds != null && i < FacebookManager.Instance.AllFacebookFriendsIds.Count)
				{
					facebookID = FacebookManager.Instance.AllFacebookFriendsIds[i];
					// TryGetValue sets sprite to null when the ID has no picture, matching the
					// explicit null branch of the random path.
					FacebookManager.Instance.AllFacebookFriendsPictures.TryGetValue(facebookID, out sprite);
					SetFaceboobFriendProfil(i, sprite);
				}
				else
				{
					m_ContentFriendPicture.GetChild(i).gameObject.SetActive(false);
				}
			}
		}

		public void					ResetLayout()
		{
			if (m_InfoText != null && m_InfoText.gameObject.activeSelf)
			{
				m_InfoText.gameObject.SetActive(false);
			}

			for (int i = 0; i < m_ContentFriendPicture.childCount; i++)
			{
				if (m_ContentFriendPicture.GetChild(i).gameObject.activeSelf)
				{
					m_ContentFriendPicture.GetChild(i).gameObject.SetActive(false);
				}
			}
		}

		public void					SetFacebookFriend()
		{
			ResetLayout();

			if (!FacebookManager.Instance.IsFacebookReady())
			{
				return;
			}

			// Example: 12 friends and 8 slots take the random path. 5 friends take the ordered
			// path, which fills slots 0 to 4 and hides slots 5 to 7.
			if (FacebookManager.Instance != null && FacebookManager.Instance.AllFacebookFriendsIds != null && FacebookManager.Instance.AllFacebookFriendsIds.Count > m_ContentFriendPicture.childCount)
			{
				SetFacebookFriendByRandom();
			}
			else
			{
				SetFacebookFriendConstently();
			}
		}
	}
}
