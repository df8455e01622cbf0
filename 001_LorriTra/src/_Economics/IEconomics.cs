/*
 * Declares the economy rules. Match experience and soft currency rewards are both calculated and
 * logged. Level-up checks give the experience needed to level up or to reach the next step.
 * Context-typed conversions turn seconds into currency, a float into a float, and staff contract
 * weeks with an initial SC cost into a cost.
 */
using LorriTra.DataModel;

namespace LorriTra._Economics
{
    public interface IEconomics
    {
        PlayerProfile.PlayerEarning CalculateAndLogMatchExperience(PlayerProfile playerProfile, TournamentMatch match, Tournament tournament);
        bool CanLevelUp(PlayerProfile playerProfile);
        PlayerProfile.PlayerEarning LevelUp(PlayerProfile playerProfile);
        int GetRequiredExperienceToLevelUp(PlayerProfile playerProfile);
        int GetRequiredExperienceToNextLevelUpStep(PlayerProfile playerProfile);
        PlayerProfile.PlayerEarning CalculateAndLogMatchSoftCurrencyReward(RankingEntry playerRanking, Tournament tournament, TournamentMatch match);
        int CalculateTime2Currency(int seconds, Time2CurrencyConfigurationType context);
        float CalculateFloat2Float(float inputValue, Float2FloatConfigurationType context);
        int CalculateStaffContractCost(int totalWeeks, int remainingWeeks, int initialSCCost, StaffContractEconomicsType context);
    }
}
