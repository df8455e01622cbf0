using System.Collections.Generic;
using LorriTra.DataModel;
using LorriTra.DataModelView;
using LorriTra.Tennis;
using UnityEngine;

namespace LorriTra
{
	/// <summary>
	/// Picks the card an AI plays: a card whose favourable context holds now, else a card with no
	/// context at play; a card whose context is unfavourable is kept for later. Ties are drawn at
	/// random.
	/// </summary>
	public class MatchTacticCardsAIRules : MonoBehaviour
	{
		/// <summary>
		/// Null when the hand holds no card worth playing now.
		/// </summary>
		public MatchTacticCardGUIView ChooseTacticCard(List<MatchTacticCardGUIView> cardsInHand, SimulationRunner simulationRunner, PlayerProfileId selfId, PlayerProfileId otherId)
		{
			if (cardsInHand == null || simulationRunner == null || selfId == null || otherId == null)
			{
				return null;
			}

			List<MatchTacticCardGUIView> favorable = new List<MatchTacticCardGUIView>();
			List<MatchTacticCardGUIView> neutral = new List<MatchTacticCardGUIView>();
			foreach (MatchTacticCardGUIView card in cardsInHand)
			{
				TacticClass tacticClass = (card != null && card.value != null) ? TacticClass.GetById(card.value.matchTacticCardClassId) : null;
				if (tacticClass == null)
				{
					continue;
				}

				switch (tacticClass.GetContextTriggered(selfId, otherId, simulationRunner, false))
				{
					case TacticClass.ContextTriggered.Favorable:
						favorable.Add(card);
						break;
					case TacticClass.ContextTriggered.Base:
						neutral.Add(card);
						break;
				}
			}

			List<MatchTacticCardGUIView> candidates = favorable.Count > 0 ? favorable : neutral;
			return candidates.Count > 0 ? candidates[Random.Range(0, candidates.Count)] : null;
		}
	}
}
