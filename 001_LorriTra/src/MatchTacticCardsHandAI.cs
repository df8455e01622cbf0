/*
 * Plays tactic cards for the AI side of a match. While enabled, it listens to the sibling hands
 * GUI's cooldown-over event, waits a random delay in a coroutine, then checks the simulation
 * state. If the AI is not frozen and its tactics are not disabled, it passes the hand and both
 * players' profile ids to the rules object. The card the rules object picks is triggered on the
 * GUI.
 */
using LorriTra.Tennis;
using UnityEngine;

namespace LorriTra
{
    [RequireComponent(typeof(MatchTacticCardsHandsGUI))]
    public class MatchTacticCardsHandAI : MonoBehaviour
    {
        [Header("Card choice rules")]
        [SerializeField] private MatchTacticCardsAIRules m_MatchTacticCardsAIRules;
        [SerializeField] private SimulationRunner m_SimulationRunner;
        private MatchTacticCardsHandsGUI m_HandsGUI;
        [SerializeField]
        private float m_MinDelayBeforePlaying = 0.5f;
        [SerializeField]
        private float m_MaxDelayBeforePlaying = 4f;

        /// <summary>
        /// Unity's overridden Equals treats a destroyed object as null, so a stale reference is
        /// dropped and searched for again. If no SimulationRunner exists, this stays null and the
        /// search repeats on every access.
        /// </summary>
        private SimulationRunner simulationRunner
        {
            get
            {
                if(m_SimulationRunner != null && !m_SimulationRunner.Equals(null))
                {
                    return m_SimulationRunner;
                }
                else
                {
                    return m_SimulationRunner = FindObjectOfType<SimulationRunner>();
                }
            }
        }

        

        /// <summary>
        /// Equal bounds make the delay fixed at this value.
        /// </summary>
        public void SetDelayBeforePlaying(float value)
        {
            m_MinDelayBeforePlaying = value;
            m_MaxDelayBeforePlaying = value;
        }

        /// <summary>
        /// Arguments may come in either order, and negatives are clamped to zero. For example, (3,
        /// -1) gives a minimum of 0 and a maximum of 3.
        /// </summary>
        public void SetDelayBeforePlaying(float value1, float value2)
        {
            m_MinDelayBeforePlaying = Mathf.Max(0, Mathf.Min(value1, value2));
            m_MaxDelayBeforePlaying = Mathf.Max(0, Mathf.Max(value1, value2));
        }

        void Awake()
        {

            // Awake runs before OnEnable, so the GUI reference is already set when the listener is
            // added.
            m_HandsGUI = GetComponent<MatchTacticCardsHandsGUI>();
        }

        private void OnEnable()
        {
            if (!!m_HandsGUI)
            {
                m_HandsGUI.onCooldownOver.AddListener(OnCooldownOver);
            }
        }

        /// <summary>
        /// Removing the listener here keeps a disabled AI from reacting to later cooldowns.
        /// </summary>
        private void OnDisable()
        {
            if (!!m_HandsGUI)
            {
                m_HandsGUI.onCooldownOver.RemoveListener(OnCooldownOver);
            }
        }

        private void OnCooldownOver()
        {
            ChooseAndPlayCardAfterRandomDelay();
        }

        private void ChooseAndPlayCardAfterRandomDelay()
        {
            if (!m_HandsGUI || m_MatchTacticCardsAIRules == null)
            {
                return;
            }

            // Waiting a bit before playing (to not seem like an instant calculator)
            float delay = Random.Range(m_MinDelayBeforePlaying, m_MaxDelayBeforePlaying);
            StartCoroutine(ChooseAndPlayCardAfterDelay(delay));
        }

        System.Collections.IEnumerator ChooseAndPlayCardAfterDelay(float delay)
        {
            // The freeze and disabled-tactics checks run after this wait, so they see the state at
            // play time rather than at cooldown end.
            yield return new WaitForSeconds(delay);

            ChooseAndPlayCard();

        }

        

        private void ChooseAndPlayCard()
        {
            Debug.LogWarning("MatchTacticCardsHandAI >>> ChoosAndPlayCard()");
            if (!simulationRunner)
                return;

            // We don't pick a card if we're paralyzed and can't play one
            if (simulationRunner.NpcFreezeEffectCount > 0 
                || simulationRunner.NpcDisabledTactics)
            {
                return;
            }

            // Get cards in hand (card displays)
            var cardsInHand = m_HandsGUI.GetCardsInHand();

            // Get player profiles 
            var firstPlayer = simulationRunner.GetFirstProfileOf(DataModel.ProfileType.PLAYABLE);
            // In a test match, the profile at index 1 replaces the first playable profile.
            if(PersistentData.Instance.IsTestMatch)
                 firstPlayer = simulationRunner.GetPlayerProfile(1);
            // A missing profile gives a null id, and that null is passed on to the rules object.
            var firstActorId = firstPlayer ? firstPlayer.id : null;
            var secondPlayer = simulationRunner.GetFirstOtherPlayerProfile(firstActorId);
            var secondActorId = secondPlayer ? secondPlayer.id : null;
           
            // Ask our AI rules object to choose a tactic card
            var chosenCard = m_MatchTacticCardsAIRules.ChooseTacticCard(cardsInHand, simulationRunner, firstActorId, secondActorId);

            // A null result means the rules chose no card, so nothing is played this cycle.
            if (chosenCard != null)
            {
                // Trigger the AI's card on our gui
                chosenCard.TriggerTacticCard(false);
            }

        }


    }
}
