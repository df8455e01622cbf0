using UnityEngine;
using LorriTra.DataModel;
using LorriTra._MatchMentalSkill;

namespace LorriTra
{
	public class MatchMentalSkill
    {
        /// <summary>
        /// Holds the last registered implementation. It stays null until a UnityMatchMentalSkill
        /// enables.
        /// </summary>
        public static IMatchMentalSkill instance { get; private set; }
        
        ///<summary> Checks if the service is active </summary>
		public static bool isAvailable
        {
            get { return instance != null; }
        }
    

        ///<summary> Returns the skill currently active for the specific skill type and level requested. </summary>
        public static MatchMentalSkillLevel GetSkillLevel(SkillType skillType, float level)
        {
            if (instance != null)
            {
                return instance.GetSkillLevel(skillType, level);
            }
            else
            {
                Debug.LogWarning("Access to unavailable service: MatchMentalSkill");
                return null;
            }
        }
     
        static internal void Register ( IMatchMentalSkill value )
        {
            instance = value;
        }
        /// <summary>
        /// Clears the instance only when the value passed is the current service, so a later
        /// registration stays active.
        /// </summary>
        static internal void Unregister ( IMatchMentalSkill value )
        {
            if (instance == value)
            {
                instance  = null;
            }
        }

    }
}
