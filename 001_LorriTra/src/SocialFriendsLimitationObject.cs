/*
 * Asset holding friends-limitation rows imported from CSV. Each row has an inclusive rank range,
 * and rows can be looked up either by position or by the range that contains a friend rank.
 */
using LorriTra.DataModel;
using System.Linq;
using UnityEngine;


namespace LorriTra {
  public class SocialFriendsLimitationObject : ScriptableObject {
    [CSVImporter("socialFriendsLimitation")]
    [SerializeField]
    SocialFriendsLimitation[] m_Definitions = new SocialFriendsLimitation[0];
    public SocialFriendsLimitation[] definitions { get { return m_Definitions; } }

    public SocialFriendsLimitation GetFriendsLimitationPerIndex(int tierIndex) {
      // Returns null when tierIndex is not below the number of rows, including when there are no
      // rows.
      if(m_Definitions.Length > tierIndex && m_Definitions.Length > 0) {
        return m_Definitions[tierIndex];
      }
      return null;
    }

    /// <summary>
    /// Gets the friends limitation block per rank.
    /// </summary>
    /// <param name="friendRank">Friend rank.</param>
    public SocialFriendsLimitation GetFriendsLimitationPerRank(int friendRank) {
      int defIndex = 0;
      FindDefinitionIndexPerFriendRank(friendRank, out defIndex);

      return m_Definitions[defIndex];
    }

    /// <summary>
    /// Stops at the first row whose inclusive min..max contains the rank. If no row matches, it
    /// uses the last row's index, or 0 when there are no rows. For example, with ranges 1-10 and
    /// 11-50, rank 30 gives 1 and rank 80 also gives 1.
    /// </summary>
    public void FindDefinitionIndexPerFriendRank(int friendRank, out int defIndex) {
      defIndex = 0;
      for(defIndex = 0; defIndex < m_Definitions.Length; defIndex++) {
        if(friendRank >= m_Definitions[defIndex].socialFriendsLimitationRankMin && friendRank <= m_Definitions[defIndex].socialFriendsLimitationRankMax) {
          break;
        }
      }

      if(defIndex >= m_Definitions.Length) {
        defIndex = Mathf.Max(m_Definitions.Length - 1, 0);
      }
    }
  }
}
