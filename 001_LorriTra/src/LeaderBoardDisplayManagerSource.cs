/*
 * Names the source a leaderboard display comes from; PlayerProfile is zero.
 */
using UnityEngine;
using LorriTra.DataModel;

namespace LorriTra
{
    public enum LeaderBoardDisplayManagerSource
    {
        PlayerProfile = 0,
        HallOfFame,
        Settings
    }
}
