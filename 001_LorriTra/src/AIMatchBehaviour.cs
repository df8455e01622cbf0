using UnityEngine;
using LorriTra.DataModel;
using LorriTra.Internal;
using System;
using LorriTra.DataModelView;
using LorriTra.Tennis;
using System.Collections.Generic;

namespace LorriTra { 
    /// <summary>
    /// Decides, once every buffer+1 simulated steps, whether the opponent plays a tactic card, and
    /// which one it picks by weight.
    /// </summary>
    public class AIMatchBehaviour : MonoBehaviour
    {
        [SerializeField]
        private string m_DefaultAIBehaviourID = "id_AgressiveBaseliner";

        [SerializeField]
        private MatchSimulationFlowView m_MatchSimulationFlowView;

        private int m_NumSimulationStepsWaited = 0;

        [SerializeField]
        private int m_NumSimulationStepsToWait = 5;

        [SerializeField]
        private MatchTacticCardsHandsGUI m_HandsGUI;


        /// <summary>
        /// The runner is found lazily by scene search and then cached.
        /// </summary>
        private SimulationRunner simulationRunner
        {
            get{return m_SimulationRunner ?? (m_SimulationRunner = FindObjectOfType<SimulationRunner>()); }
        }

        void OnEnable()
        {
            if (!simulationRunner) { return; }

            simulationRunner.onStepSimulated.AddListener(OnStepSimulated);

            if(m_HandsGUI){
                m_HandsGUI.onCooldownOver.AddListener(OnCooldownOver);
            }
        }

        /// <summary>
        /// Set by the hands GUI when the cooldown ends. No card is played until this is true, and
        /// it starts as false.
        /// </summary>
        void OnCooldownOver(){
            CoolDownOver = true;
        }

        void OnDisable()
        {
            if(m_HandsGUI){
                m_HandsGUI.onCooldownOver.RemoveListener(OnCooldownOver);
            }

            if (!simulationRunner) { return; }

            simulationRunner.onStepSimulated.RemoveListener(OnStepSimulated);
        }

        /// <summary>
        /// The behaviour is looked up again on every step, so the waiting buffer follows the
        /// current opponent's play style.
        /// </summary>
        void OnStepSimulated(MatchSimulator.StepLog mStepLog)
        {   
            int AIBehaviourIndex = this.AIBehaviourIndex();
            m_AIBehaviour = GameConfiguration.aiBehaviours[AIBehaviourIndex];
            m_NumSimulationStepsToWait = m_AIBehaviour.buffer;

            // Counts 0..buffer, so a decision is made only once every buffer+1 steps. For example,
            // with a buffer of 5 the sixth step decides.
            if (m_NumSimulationStepsWaited < m_NumSimulationStepsToWait)
            {
                m_NumSimulationStepsWaited++;
                return;
            }
            else
            {
                m_NumSimulationStepsWaited = 0;
            }

            //On each step simulated, we compute the likelihood of the npc playing a card, this can depend on a lot of stuff, so just
            //to keep the code less convoluted we will first compute the modified probability, and after that, decide wether or not the npc
            //will play a card.

            ComputeModifiedProbabilityToPlayCard(mStepLog);

            // The roll is 0..99 and the probability is on the same percent scale. For example, a
            // probability of 30 plays a card on rolls 0..29.
            System.Random rndNumberGenerator = new System.Random();
            var event_Rand = rndNumberGenerator.Next(0, 100);

            //Wether the AI will try to play a card
            if (event_Rand < m_ModifiedProbabilityToPlayCard && CoolDownOver)
            {
                //Simulate AI thinking
                StartCoroutine(ChooseAndPlayCardAfterDelay(0.0f));
                // Cleared straight away so no second card is queued before the cooldown event
                // arrives again.
                CoolDownOver = false;
            }
        }

        private SimulationRunner m_SimulationRunner;

        private float m_ModifiedProbabilityToPlayCard;

        private bool CoolDownOver = false;

        private AIBehaviour m_AIBehaviour;

        /// <summary>
        /// Returns false for a missing log or for a single set, so the modifier only applies from
        /// the second set on. Unfinished sets are not counted.
        /// </summary>
        private bool PlayerWonMoreSets(MatchLog matchLog)
        {
            if(matchLog == null){
                return false;
            }

            if(matchLog.setLogs == null || matchLog.setLogs.Count == 1){
                return false;
            }

            var setList = matchLog.setLogs;

            int setsWonByNPC = 0;
            int setsWonByPlayer = 0;

            var npcIndex = m_SimulationRunner.opponentIndex;

            for (int setNum = 0; setNum < setList.Count; setNum++)
            {
                if(setList[setNum].hasAWinner){
                    if(setList[setNum].winningPlayerIndex == npcIndex){
                        setsWonByNPC += 1;
                    }else{
                        setsWonByPlayer += 1;
                    }
                }
            }

            return setsWonByPlayer > setsWonByNPC;
        }

        /// <summary>
        /// Same rule at game level: with only one game logged, the set counts as not losing.
        /// </summary>
        private bool PlayerWonMoreGames(SetLog setLog)
        {
            if(setLog == null){
                return false;
            }

            if(setLog.gameLogs == null || setLog.gameLogs.Count == 1){
                return false;
            }

            var gameList = setLog.gameLogs;

            int gamesWonByNPC = 0;
            int gamesWonByPlayer = 0;

            var npcIndex = m_SimulationRunner.opponentIndex;


            for (int gameNum = 0; gameNum < gameList.Count; gameNum++)
            {
                if(gameList[gameNum].hasAWinner){
                    if(gameList[gameNum].winningPlayerIndex == npcIndex){
                        gamesWonByNPC += 1;
                    }else{
                        gamesWonByPlayer += 1;
                    }
                }
            }

            return gamesWonByPlayer > gamesWonByNPC;
        }

        /// <summary>
        /// AI will look if opponent NPC has a play-style assigned,
        /// And will fetch it's index
        /// </summary>
        /// <returns></returns>
        private int AIBehaviourIndex(){
            //We have to check against the whole list and find the behaviour Index
            var AIBehaviours = GameConfiguration.aiBehaviours;

            //get from NPCs the play style
            string playStyle = m_DefaultAIBehaviourID;

            if(m_SimulationRunner == null)
            {
                return 0;
            }

            var participants = m_SimulationRunner.GetParticipantProfiles();
            
            if(participants != null){
                if(participants[m_SimulationRunner.opponentIndex] != null){
                    playStyle = participants[m_SimulationRunner.opponentIndex].playStyle;
                }
            }


            if(playStyle == null){
                return 0;
            }

            for (int i = 0; i < AIBehaviours.Length; i++)
            {
                if(AIBehaviours[i].aiID == playStyle){
                    return i;
                }
            }

            return 0;
        }

        /// <summary>
        /// This method will compute what would be the likelyhood of the AI playing a card right now.
        /// Will evaluate how many cards are in it's hand, the tennis levels of both participants,
        /// and if the player is winning more sets or games.
        /// </summary>
        private void ComputeModifiedProbabilityToPlayCard(MatchSimulator.StepLog mStepLog)
        {
            //[First] Base Chance, or "all-tacts" chance
            m_ModifiedProbabilityToPlayCard = m_AIBehaviour.baseProbabilityOffset;

            if (m_HandsGUI == null)
            {
                return;
            }

            var cardsInHand = m_HandsGUI.cardsInHand;

            if(cardsInHand == null || cardsInHand.Count == 0)
            {
                return;
            }

            //[Second] Will the AI be able to play that card? Modifier for our current hand
            switch (cardsInHand.Count)
            {
                case 4:    m_ModifiedProbabilityToPlayCard +=  m_AIBehaviour.fourTactics; break;
                case 3:    m_ModifiedProbabilityToPlayCard +=  m_AIBehaviour.threeTactics; break;
                case 2:    m_ModifiedProbabilityToPlayCard +=  m_AIBehaviour.twoTactics; break;
                case 1:    m_ModifiedProbabilityToPlayCard +=  m_AIBehaviour.oneTactics; break;
            }

            //[Third] Tennis levels, how much does the level of the player compares to the AI -- and give a boost or discount, according if AI is better or not
            var tennisLevels = m_SimulationRunner.GetParticipantTennisLevel();

            if(tennisLevels == null){
                return;
            }

            var playerIndex = m_SimulationRunner.playerIndex;
            var npcIndex = m_SimulationRunner.opponentIndex;

            //Level of the player is higher than the npc
            if(tennisLevels[playerIndex] > tennisLevels[npcIndex]){
                m_ModifiedProbabilityToPlayCard += m_AIBehaviour.lessTennisLevel;
            }
            
            //[Fourth]
            //Will check how many sets players have won, versus how many sets npc won.
            if(PlayerWonMoreSets(mStepLog.matchLog))
            {
                m_ModifiedProbabilityToPlayCard += m_AIBehaviour.loosingMatch;
            }

            //[Fifth] Won more game inside the set
            if(PlayerWonMoreGames(mStepLog.setLog))
            {
                m_ModifiedProbabilityToPlayCard += m_AIBehaviour.loosingSet;
            }
        }

        private System.Collections.IEnumerator ChooseAndPlayCardAfterDelay(float delay)
        {
            yield return new WaitForSeconds(delay);
            ChooseAndPlayCard();
        }

        private int SumList( List<int> list, int maxIndex)
        {
            int listSum = 0;

            if( maxIndex >= list.Count)
            {
                maxIndex = list.Count - 1;
            }

            for (int i = 0; i <= maxIndex; i++)
            {
                listSum += list[i];
            }

            return listSum;
        }

        /// <summary>
        /// Weighted pick. Card i gets the interval [x, x+weight], and the next one starts at the
        /// previous top +1 after truncation. For example, weights 3 and 5 give [0,3] and [4,9]; the
        /// roll is drawn from 0..8.
        /// </summary>
        private MatchTacticCardGUIView ChooseCard(
            List<MatchTacticCardGUIView> cards
        )
        {
            if(cards == null || cards.Count == 0){
                return null;
            }

            //This card should really be set in case something goes wrong with the random numbers.
            //Really shouldn't happen, but if it does, let's at least not stop the game.
            MatchTacticCardGUIView defaultCard = cards[0];

            //Create a list of intervals, one per card, whose width is the weighted likelihood of that card to be drawn
            //The intervals are sorted from smaller to bigger, each one starting right after its left neighbour

            List<Vector2> probabilityList = ListPool<Vector2>.Get();
            probabilityList.Clear();
            
            for (int i = 0; i < cards.Count; i++)
            {
                MatchTacticCardGUIView card = cards[i];

                // A null card adds an empty interval that no roll can match, so list indices and
                // card indices stay aligned.
                if(card == null){
                    float prevTop = probabilityList.Count == 0 ? -1 : probabilityList[probabilityList.Count - 1].y;
                    probabilityList.Add(new Vector2(prevTop + 1, prevTop));
                    continue;
                }
                
                float cardWeight = GetTacticCardWeight(card);
                int supX;

                //Prepare the range that the weights should have
                if(i == 0) 
                {
                    supX = 0;
                }
                else
                {
                    //Get the sup X of the left neighbour
                    supX = (int) probabilityList[i - 1].y + 1;
                }

                float supFactor = supX + cardWeight;

                Vector2 probabilityFactors = new Vector2(supX, supFactor);

                probabilityList.Add(probabilityFactors);
            }

            //Roll a dice
            System.Random rndNumberGenerator = new System.Random();

            //Upper bound of the last interval inserted
            int maxEffectiveFactor = (int) probabilityList[probabilityList.Count - 1].y;

            //Get the value of the dice between the range defined above
            int diceRoll = rndNumberGenerator.Next(0, maxEffectiveFactor);
            int cardIndex = 0;

            //Search for the index of the card, on the probability list, it is inbetween the randomRoll number
            for (int i = 0; i < probabilityList.Count; i++)
            {
                var probabilityFactor = probabilityList[i];
                
                // No break here, so when intervals touch, the last match wins. If no interval
                // matches, index 0 is used.
                if(diceRoll <= probabilityFactor.y && diceRoll >= probabilityFactor.x)
                {
                    cardIndex = i;
                }
            }

            //Get the mighty card
            defaultCard = cards[cardIndex];

            //Release list
            ListPool<Vector2>.Release(probabilityList);
            return defaultCard;
        }

        /// <summary>
        /// Weight comes from the contextual behaviour's baseWeight. A card without one weighs 0.
        /// </summary>
        private float GetTacticCardWeight(MatchTacticCardGUIView mTacticCard)
        {
            if(mTacticCard == null || mTacticCard.value == null || mTacticCard.value.contextualBehaviourID == null)
            {
                return 0;
            }

            var contextualBehaviourID = mTacticCard.value.contextualBehaviourID;
            var contextualBehaviour = TacticClass.GetContextualBehaviourByID(contextualBehaviourID);

            if(contextualBehaviour == null){
                return 0; //@No effectiveness, matchTactic ContextualBehaviour not found
            }

            return (float)(contextualBehaviour.baseWeight);
        }


        private void ChooseAndPlayCard()
        {
            if (!simulationRunner) { return; }

            if(m_HandsGUI == null)
            {
                return;
            }
            
            // Test matches can forbid tactics for the AI.
            if(PersistentData.Instance.IsTestMatch && !PersistentData.Instance.CanUseTactics)
            {
                return;
            }

            if(simulationRunner.NpcFreezeEffectCount > 0 || simulationRunner.NpcDisabledTactics)
            {
                //dont make NPC think if he's frozen or anything
                CoolDownOver = true;
                return;
            }
            
            var cardsInHand = m_HandsGUI.cardsInHand;

            try
            {
                if(cardsInHand != null)
                {
                    if(cardsInHand.Count > 4){
                        Debug.LogError("ERROR : AI has more than 4 cards in hand");
                        cardsInHand.RemoveRange(4, cardsInHand.Count - 4);
                    }
                }
            }
            catch(Exception ex)
            {
                Debug.LogException(ex);
            }

            // When the player has no cards left, opponent-freezing cards are removed from the hand
            // before the pick.
            if(cardsInHand != null && cardsInHand.Count > 0 && m_MatchSimulationFlowView != null &&
            m_MatchSimulationFlowView.GetPlayerHandCardLeft() == 0)
            {
                //Player has no cards left - drop the cards that would freeze the player
                for (int i = cardsInHand.Count - 1; i >= 0; i--)
                {
                    if(cardsInHand[i].value != null && cardsInHand[i].value.HasFreezeEffectOnOpponent()){
                        cardsInHand.RemoveAt(i);                        
                    }
                }
            }

            //Get weighted random card
            MatchTacticCardGUIView card = ChooseCard(cardsInHand);

            //Play a card from the AI 
            if(card != null)
            {
                card.TriggerTacticCard(false);
            }
        }
    }
}
