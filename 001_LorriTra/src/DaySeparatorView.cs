/*
 * Shows a tournament day label that is highlighted for the current day. SetTextAndCurrentDay only
 * stores the values and hands the view to Scheduler.Schedule as an IUpdatable; PerformUpdate
 * writes the text and picks the highlight colour or the colour saved at Start.
 */
using UnityEngine;
using UnityEngine.UI;
using LorriTra;
using LorriTra._Scheduler;

namespace LorriTra
{
    public class DaySeparatorView : MonoBehaviour, IUpdatable
    {
        [SerializeField] private Text m_TextField;
        [SerializeField] private Color m_CurrentDayTextColor;

        [SerializeField] private string m_DayTextId = "ID_TOURNAMENT_DAY_NUMBER";
        private int m_DayNumber;
        private bool m_IsCurrentDay;

        private Color savedColor;

        void Start()
        {
            savedColor = m_TextField.color;
        }

        public void SetTextAndCurrentDay(int dayNumber, bool isCurrentDay)
        {
            // Input is zero-based, so day 0 is shown as "1".
            m_DayNumber = dayNumber + 1;
            m_IsCurrentDay = isCurrentDay;

            Scheduler.Schedule(this);
        }

        public void PerformUpdate()
        {
            if(m_TextField == null)
            {
                Debug.LogError("DaySeparatorView: Text field was not linked properly");
                return;
            }

            string textValue = I18N.GetFormat(m_DayTextId) + " " + m_DayNumber;

            if(m_IsCurrentDay)
            {
                m_TextField.color = m_CurrentDayTextColor;
            }
            else
            {
                // Restores the colour captured in Start, so a day that stops being current loses
                // its highlight.
                m_TextField.color = savedColor;
            }
            m_TextField.text = textValue;
        }
    }
}
