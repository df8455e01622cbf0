/*
 * Shows the daily achievement card: SetAchievement hides the object when the data is missing or
 * the reward is already collected; otherwise it sets the logo and title and fills the progress bar
 * with a Completed or InProgress trigger. OnClick routes to the player profile with a request to
 * display achievements.
 */
using LorriTra;
using LorriTra.DataModelView;
using UnityEngine;
using UnityEngine.UI;

namespace LorriTra
{
    public class DailyAchievementDisplayer : MonoBehaviour
    {
        [SerializeField] private Text m_TitleAchievement;
        [SerializeField] private Image m_LogoAchievement;
        [SerializeField] private Image m_ProgressBarAchievement;

        public void SetAchievement(AchievementDataDefinitionContainer dataDefinition)
        {
            // Any missing part of the definition hides the card and stops before the fields are
            // touched.
            if (dataDefinition == null || dataDefinition.achievementData == null || dataDefinition.topSeedAchievementDefinition == null)
            {
                if (gameObject.activeSelf)
                {
                    gameObject.SetActive(false);
                }
                Debug.LogError("No daily achievement");
                return;
            }

            //Disabling if achievement collected
            if (dataDefinition.achievementData.achievementRewardCollected)
            {
                if (gameObject.activeSelf)
                {
                    gameObject.SetActive(false);
                }
                Debug.LogError("Daily achievement already collected");
                return;
            }

            m_LogoAchievement.sprite = Sprites.GetSprite(dataDefinition.topSeedAchievementDefinition.coverImage);
            m_TitleAchievement.text = I18N.GetFormat(dataDefinition.topSeedAchievementDefinition.titleLocaId);

            // A definition value of 0 or more wins; a negative one falls back to the daily value
            // saved with the achievement.
            int objectifCount = (dataDefinition.topSeedAchievementDefinition.validationArgInt >= 0) ? dataDefinition.topSeedAchievementDefinition.validationArgInt : dataDefinition.achievementData.dailyValidationArgInt;

            // Done, or a progress of exactly 1, shows a full bar regardless of the saved count.
            if (dataDefinition.achievementData.achievementDone || dataDefinition.achievementData.achievementProgress == 1)
            {
                GetComponent<LateUpdateAnimatorTrigger>().SetTrigger("Completed");
                m_ProgressBarAchievement.fillAmount = 1;
            }
            else
            {
                string description = I18N.GetFormat(dataDefinition.topSeedAchievementDefinition.descriptionLocaId);

                GetComponent<LateUpdateAnimatorTrigger>().SetTrigger("InProgress");
                // Fill is the saved count over the target, e.g. 3 of 5 gives 0.6.
                m_ProgressBarAchievement.fillAmount = (float) dataDefinition.achievementData.savedArgInt / (float) objectifCount;
            }
        }

        public void OnClick()
        {
            // The posted displayAchievements key has an empty value; its presence is what the
            // request carries.
            _Router.Request request = new _Router.Request("/home/playerprofile");
            request.SetPost("displayAchievements", string.Empty);
            Router.DispatchTo(request, true);
        }
    }
}
