/*
 * Plain data record pairing a cloud player profile with summary progress fields, last edit time
 * and cloud file URL.
 */
using LorriTra;
using LorriTra.DataModel;

namespace LorriTra
{
  public class CloudInfoBase
  {
    public PlayerProfile CloudPlayerProfile;

    public string FacebookId;
    public string Name;
    public int XpLevel;
    public int Rank;
    public float TennisLevel;
    public int Career;
    public int Season;
    public int Week;
    public long LastEditionDate;
    public string CloudFileUrl;
  }
}
