using LorriTra._GameConfiguration;
using LorriTra.DataModel;

namespace LorriTra._MatchMentalSkill
{
    /// <summary>
    /// Looks up mental skill levels from a float level; a level halfway between two defined levels
    /// rounds up, and no matching level gives null.
    /// </summary>
    public interface IMatchMentalSkill
    {
        /// <summary>
        /// Tries to find the skill level given the parameter.<br/>
        /// level will be roundup if exactly between two level.<br/>
        /// For instance, there is no mental skill level with 0.5 level, but we will find this one with level = 1.<br/>
        /// If there is no level corresponding at all, will return null.<br/>
        /// </summary>
        /// <param name="skillType">What type of mental skill we are looking for</param>
        /// <param name="level">the level we use to find the mental skill level</param>
        /// <returns></returns>
        MatchMentalSkillLevel GetSkillLevel(SkillType skillType, float level);
    }
}
