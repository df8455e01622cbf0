using UnityEngine;
using LorriTra.DataModel;

namespace LorriTra._MatchMentalSkill
{
    public class MatchMentalSkillImpl: IMatchMentalSkill
    {

        ///<summary>
        /// Returns the skill currently active for the specific skill type and level requested.
        ///</summary>
        public MatchMentalSkillLevel GetSkillLevel(SkillType skillType, float level)
        {
            // skillsLevel is parametric, therefore this algorithm parses and searches for
            // the correct level definition
            if (!GameConfiguration.isAvailable || GameConfiguration.mentalSkillLevels == null) {return null;}
            // Level is rounded, a half up, e.g. 19.5 gives 20, before comparison with required values.
            int iValue = (int)Mathf.Floor(level + 0.5f);
            int currentIndex = -1;
            int currentLevel = 0;
            for (int i = 0; i < GameConfiguration.mentalSkillLevels.Length; i++)
            {
                if (GameConfiguration.mentalSkillLevels[i].skillType == skillType)
                    {
                    if (iValue >= GameConfiguration.mentalSkillLevels[i].requiredSkillValue
                        && (GameConfiguration.mentalSkillLevels[i].requiredSkillValue > currentLevel))
                    {
                        currentLevel = GameConfiguration.mentalSkillLevels[i].requiredSkillValue;
                        currentIndex = i;
                    }
                }
            }

            // Returns null when no entry of this skill type qualifies.
            if(currentIndex >= 0 && currentIndex < GameConfiguration.mentalSkillLevels.Length && GameConfiguration.mentalSkillLevels.Length > 0)
            {
                return GameConfiguration.mentalSkillLevels[currentIndex];
            }

            return null;
        }
    }

    /// <summary>
    /// The negative order enables it early, so the service is registered before most other scripts
    /// use it.
    /// </summary>
    [ScriptOrder (-50)]
	public class UnityMatchMentalSkill : MonoBehaviour
    {
        [SerializeField] MatchMentalSkillImpl m_Instance = new MatchMentalSkillImpl();
        MatchMentalSkillImpl service { get { return m_Instance; } }

	    void OnEnable () {
            MatchMentalSkill.Register(service);
		}
		void OnDisable () {
            MatchMentalSkill.Unregister(service);
		}
    }
}
