using UnityEngine;
using UnityEngine.UI;

namespace LorriTra
{
    /// <summary>
    /// On/off option of the tournament simulation tool: shows whether it is chosen and whether it
    /// can be used.
    /// </summary>
    public class ButtonToolBool : MonoBehaviour
    {
        /// <summary>
        /// Shown while the option is chosen.
        /// </summary>
        [SerializeField]
        private GameObject m_ChosenMark = null;

        private TournamentSimulationTooAppFlowView m_Owner;

        public void Initialize(TournamentSimulationTooAppFlowView owner)
        {
            m_Owner = owner;
        }

        /// <summary>
        /// interactable applies to the button or slider on this object.
        /// </summary>
        public void SetChosen(bool chosen, bool interactable = true)
        {
            if (m_ChosenMark)
            {
                m_ChosenMark.SetActive(chosen);
            }

            Selectable selectable = GetComponent<Selectable>();
            if (selectable)
            {
                selectable.interactable = interactable;
            }
        }
    }
}
