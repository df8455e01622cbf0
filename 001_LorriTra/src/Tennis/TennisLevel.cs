/*
 * Estimates the tennis level a rank implies. Skills generated from the rank table, without offset
 * or auto-balancing, go into a throwaway profile for the profile configuration to rate. A null
 * table gives 0.
 */
namespace LorriTra.Tennis
{
    public static class TennisLevel
    {
        public static float CalculateFromRankSkillsInterpolation(DataModel.SkillInterpolationObject skillInterpolation, int rank, bool returnPercentage, bool isSpecialNPC)
        {
            if(skillInterpolation == null)
            {
                return 0;
            }
            DataModel.Skills skills = skillInterpolation.CreateSkillFor(rank, false, false, isSpecialNPC);
            DataModel.PlayerProfile player = new DataModel.PlayerProfile();
            player.skills = skills;

            return GameConfiguration.playerProfileConfiguration.CalculateTennisLevel(player, null, returnPercentage);
        }
    }
}
