using LorriTra._GameConfiguration;
using LorriTra.Tennis;
using UnityEngine;
using DataModel = LorriTra.DataModel;

namespace LorriTra._Players
{
    /// <summary>
    /// Computes a player's tennis level from trainings, optionally filtered by tags and raised by
    /// equipment held in the player context.
    /// </summary>
    public interface IPlayers
    {

        /// <summary>
        /// Calculates the tennis level for a training category, 
        /// given a context and trainings (optional)
        /// </summary>
        /// <param name="player">Player. Mandatory parameter</param>
        /// <param name="category">Training category. Mandatory parameter</param>
        /// <param name="playerContext">Includes "equipment" skill reference level. Optional. defaults to 0.
        ///                             Equipment is actually tactic card deck and mental skills</param>
        /// <param name="includedTags">Uses all trainings which tags are here.</param>
        /// <param name="excluded">Also excludes all trainings that have these tags.</param>
        /// <returns></returns>
        float CalculateTennisLevelForCategory(DataModel.PlayerProfile player,
            DataModel.TrainingCategory category,
            PlayerContext playerContext = null,
            string[] includedTags = null,
            string[] excluded = null);

        /// <summary>
        /// Calculates the global tennis level for a player, given a context and trainings (optional)
        /// </summary>
        /// <param name="player">Player. Mandatory parameter</param>
        /// <param name="playerContext">Includes "equipment" skill reference level. Optional. defaults to 0.
        ///                             Equipment is actually tactic card deck and mental skills</param>
        /// <param name="includedTags">Uses all trainings which tags are here.</param>
        /// <param name="excluded">Also excludes all trainings that have these tags.</param>
        /// <returns></returns>
        float CalculateTennisLevel(DataModel.PlayerProfile player, 
            PlayerContext playerContext = null,
            string[] includedTags = null, 
            string[] excluded = null);

    }
}
