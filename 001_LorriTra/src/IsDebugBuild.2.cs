/*
 * Deactivates its GameObject in non-debug builds during Awake; SkipDay sets the persistent
 * DebugForceTestDailyRewards flag.
 */
using UnityEngine;
using LorriTra;
using LorriTra.DataModel;

public class IsDebugBuild : MonoBehaviour
{
    void Start()
    {
    }

    void Awake()
    {
        if (!Debug.isDebugBuild)
        {
            this.gameObject.SetActive(false);
        }
    }

    public void SkipDay()
    {
        var dailyRewards = Game.currentGameState.dailyRewardsInfo;
        PersistentData.Instance.DebugForceTestDailyRewards = true;
    }
    

}
