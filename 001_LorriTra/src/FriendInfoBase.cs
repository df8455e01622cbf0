/*
 * Holds a friend's social details and picks which tennis club action to offer them. The choice is
 * based on their XP level, the gift index stored for their FacebookId and the Collect cooldown.
 */
using LorriTra;

namespace LorriTra
{
  public class FriendInfoBase
  {
    public string FacebookId;
    public string Name;
    public float TennisLevel;
    public int XpLevel;
    public PersistentData.TennisClubAction ClubAction;
    public int Rank;
    public int GiftIndex;
    public int TierIndex;

    public void InitializeClubAction()
    {
      // Encourage action
      int encourageXpLevelLimit = PlayerHelpers.GetSocialConfigurationValueById(LorriTra.DataModel.SocialconfigurationID.ID_SOCIAL_TENNIS_CLUB_LEVEL_AVAILABLE);
      // Below the configured XP threshold, only Encourage is offered; e.g. limit 5 and XpLevel 3
      // gives Encourage.
      if (XpLevel < encourageXpLevelLimit)
      {
        ClubAction = PersistentData.TennisClubAction.Encourage;
      }
      else
      {
        // Collect action
        if (GiftIndex > PersistentData.Instance.TennisClubGiftIndexes[FacebookId])
        {
          // Chosen when GiftIndex is above the index stored for this FacebookId; e.g. 4 against a
          // stored 3.
          ClubAction = PersistentData.TennisClubAction.Collect;
        }
        else
        {
          TimeLimit unused = new TimeLimit();
          // Collect is also kept while its cooldown is still running; the time limit returned
          // through the ref argument is discarded.
          if (!PersistentData.Instance.IsTennisClubActionCooldownCompleted(FacebookId, PersistentData.TennisClubAction.Collect, ref unused))
          {
            ClubAction = PersistentData.TennisClubAction.Collect;
          }
          else
          {
            // Leave message by default otherwise
            ClubAction = PersistentData.TennisClubAction.LeaveMessage;
          }
  
        }
      }
    }
  }
}
