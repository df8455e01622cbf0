using System.Collections.Generic;
using LorriTra.UI;
using UnityEngine;

namespace LorriTra
{
	/// <summary>
	/// Feeds the tennis club list with one row per friend known to the server, in the given order.
	/// </summary>
	public class TennisClubDataProvider : MonoBehaviour, IDataListProvider
	{
		private List<FriendInfoBase> m_Friends = new List<FriendInfoBase>();

		/// <summary>
		/// Keeps the friends of the id list that the server knows, in list order, and returns
		/// their count.
		/// </summary>
		public int SetFriendsInfos(List<string> facebookIds, Dictionary<string, FriendInfoBase> friendsInfos, Dictionary<string, LorriTra.DataModel.PlayerProfile> friendsProfiles)
		{
			m_Friends.Clear();
			foreach (string facebookId in facebookIds)
			{
				FriendInfoBase friendInfo;
				if (friendsInfos.TryGetValue(facebookId, out friendInfo))
				{
					m_Friends.Add(friendInfo);
				}
			}
			return m_Friends.Count;
		}

		/// <summary>
		/// Debug: keeps every friend the server knows, the sample ones included, whether or not
		/// they are in the id list, and returns their count.
		/// </summary>
		public int SetDebugInfos(List<string> facebookIds, Dictionary<string, FriendInfoBase> friendsInfos, Dictionary<string, LorriTra.DataModel.PlayerProfile> friendsProfiles)
		{
			m_Friends.Clear();
			m_Friends.AddRange(friendsInfos.Values);
			return m_Friends.Count;
		}

		public int GetDataCount()
		{
			return m_Friends.Count;
		}

		public void ResetItem(GameObject item)
		{
		}

		/// <summary>
		/// Indices outside the list hide the item instead of showing stale data.
		/// </summary>
		public void UpdateItem(GameObject item, int dataIndex)
		{
			if (dataIndex < 0 || dataIndex >= m_Friends.Count)
			{
				item.SetActive(false);
				return;
			}

			if (item.activeSelf == false)
			{
				item.SetActive(true);
			}

			TennisClubGameDataPlayerView view = item.GetComponent<TennisClubGameDataPlayerView>();
			if (view != null)
			{
				view.value = m_Friends[dataIndex];
			}
		}
	}
}
