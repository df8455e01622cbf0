using UnityEngine;
using UnityEngine.UI;
using LorriTra.DataModel;

namespace LorriTra.UI
{
    /// <summary>
    /// One line about a player: flag, name, rank and tennis level. Each part is optional and left
    /// out when unassigned.
    /// </summary>
    public class PlayerLineView : ValueViewBase<PlayerProfile>
    {
        [SerializeField] private Image m_Flag = null;
        [SerializeField] private Text m_Name = null;
        [SerializeField] private Text m_Rank = null;
        [SerializeField] private Text m_TennisLevel = null;
        [SerializeField] private string m_TennisLevelFormat = "F1";

        [Header("Animator")]
        [SerializeField] private Animator m_TennisLevelAnimator = null;
        [SerializeField] private string m_AnimatorTriggerProperty_TennisLevelChanged = "TennisLevelChanged";

        public override void DoPerformUpdate()
        {
            // A destroyed or missing profile leaves the line as it was.
            if (!value)
            {
                return;
            }

            if (m_Flag)
            {
                m_Flag.sprite = Sprites.GetSprite(value.personal.countryCode);
            }
            if (m_Name)
            {
                m_Name.text = PlayerHelpers.GetFullName(value.personal, value.id.type == ProfileType.NONPLAYABLE);
            }
            if (m_Rank)
            {
                m_Rank.text = value.gameplay.rank.ToString();
            }
            UpdateTennisLevelDisplay(false);
        }

        /// <summary>
        /// Computes the tennis level again, so a bonus stored since the last draw shows. With
        /// animate, the animator plays the change.
        /// </summary>
        public void UpdateTennisLevelDisplay(bool animate)
        {
            if (!value || !m_TennisLevel)
            {
                return;
            }

            m_TennisLevel.text = PlayerHelpers.GetPlayersTennisLevel(value).ToString(m_TennisLevelFormat);

            if (animate && m_TennisLevelAnimator && m_TennisLevelAnimator.isActiveAndEnabled)
            {
                m_TennisLevelAnimator.SetTrigger(m_AnimatorTriggerProperty_TennisLevelChanged);
            }
        }
    }
}
