/*
 * List item that shows one tactic card effect as a label and a signed, coloured value, with a
 * background that alternates by parity. Assigning data, changing isEven, or enabling the component
 * queues it on the Scheduler, which later calls PerformUpdate to redraw from the stored fields.
 * PerformUpdate picks the energy or tennis level layout from the effect type, and hides the texts
 * when the effect is missing or zero.
 */
using LorriTra.DataModelView;
using UnityEngine;
using UnityEngine.UI;
using LorriTra.UI;
using static LorriTra.DataModelView.TacticClass;

namespace LorriTra
{
	public class MatchTacticCardEffectView : MonoBehaviour, IListItem, LorriTra._Scheduler.IUpdatable
	{
		[Header("GUI")]
		[SerializeField] private Text m_TargetText;
		[SerializeField] private Text m_ValueText;
		[SerializeField] private Image m_Background;
		[SerializeField] private GameObject m_EnergyIcon;

		[Header("Target")]
		[SerializeField] private string m_EnergyI18NId = "ID_ENERGY_LABEL";
		[SerializeField] private string m_TennisLevelI18NId = "ID_TENNISLEVEL_LABEL";
		[SerializeField] private Color m_ValuePositiveColor = Color.green;
		[SerializeField] private Color m_ValueNegativeColor = Color.red;
        /// <summary>
        /// Custom numeric format with positive, negative and zero sections: 5 shows "+5", -3 shows
        /// "-3" and 0 shows "0". The ## placeholders allow no decimals, so fractional values are
        /// rounded to a whole number.
        /// </summary>
        [SerializeField] private string m_ValueOffsetFormat = "{0:+##;-##;0}";
        [SerializeField] private Color m_EvenBackgroundColor = Color.white;
        [SerializeField] private Color m_OddBackgroundColor = Color.grey;

        private Effect m_TacticCardEffect;
        private bool m_IsEven;

        public object data
        {
            get { return m_TacticCardEffect; }
            // Anything that is not an Effect is stored as null, which PerformUpdate shows as no
            // display. A redraw is queued on every assignment, even when the same object is
            // assigned again.
            set
            {
                Effect impact = value as Effect;
                m_TacticCardEffect = impact;
                LorriTra.Scheduler.Schedule(this);
            }
        }

        public bool isEven
        {
            get { return m_IsEven; }
            // Queues a redraw only when the parity actually changes.
            set {
                if(m_IsEven != value)
                {
                    m_IsEven = value;
                    LorriTra.Scheduler.Schedule(this);
                }
            }
        }

        private void OnEnable()
        {
            LorriTra.Scheduler.Schedule(this);
        }
		
        public void PerformUpdate()
        {
             if (m_Background)
            {
                m_Background.color = m_IsEven? m_EvenBackgroundColor:m_OddBackgroundColor;
            }

            if (m_TacticCardEffect != null)
            {
                // Effect types other than Energy and TennisLevel match no case, so the texts and
                // the icon keep whatever the previous redraw left.
                switch(m_TacticCardEffect.type)
                {
                    case EffectType.Energy:
					if (m_TacticCardEffect.energy == 0)
					{
						SetNoDisplay();
					}
					else
					{
						SetEnergyDisplay((int)m_TacticCardEffect.energy);
					}
					break;
					case EffectType.TennisLevel:
					if (m_TacticCardEffect.tennisLevelOffset == 0)
					{
						SetNoDisplay();
					}
					else
					{
						SetTennisLevelDisplay(m_TacticCardEffect.tennisLevelOffset);
					}
					break;
                }
            }
            else
            {
                SetNoDisplay();
            }
	    }

		private void SetNoDisplay()
		{
			if (m_EnergyIcon)
			{
				m_EnergyIcon.SetActive(false);
			}

			if (m_TargetText)
			{
				m_TargetText.enabled = false;
			}

			if (m_ValueText)
			{
				m_ValueText.enabled = false;
			}
        }

        private void SetEnergyDisplay(int usedEnergy)
        {
            if (m_EnergyIcon)
            {
                m_EnergyIcon.SetActive(true);
            }

            if (m_TargetText)
            {
                m_TargetText.enabled = true;
                m_TargetText.text = I18N.GetFormat(m_EnergyI18NId);
            }

            if (m_ValueText)
            {
                m_ValueText.enabled = true;
                m_ValueText.text = string.Format(m_ValueOffsetFormat, usedEnergy);
                // A zero value never reaches this line because PerformUpdate hides zero effects,
                // so any value that is not positive is shown in the negative colour.
                m_ValueText.color = (usedEnergy > 0) ? m_ValuePositiveColor : m_ValueNegativeColor;
            }
        }

        private void SetTennisLevelDisplay(float tennisLeveloffset)
        {
            if (m_EnergyIcon)
            {
                m_EnergyIcon.SetActive(false);
            }

            if (m_TargetText)
            {
                m_TargetText.enabled = true;
                m_TargetText.text = I18N.GetFormat(m_TennisLevelI18NId);
            }

            if (m_ValueText)
            {
                m_ValueText.enabled = true;
                m_ValueText.text = string.Format(m_ValueOffsetFormat, tennisLeveloffset);
                m_ValueText.color = (tennisLeveloffset > 0) ? m_ValuePositiveColor : m_ValueNegativeColor;
            }
        }


    }
}
