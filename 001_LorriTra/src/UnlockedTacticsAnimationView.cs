using System.Collections.Generic;
using LorriTra;
using LorriTra.DataModelView;
using LorriTra.UI;
using UnityEngine;

/// <summary>
/// Plays the newly unlocked tactics one after another. The animation's events remove the tactic
/// shown, marking it seen, switch to the next one, and ask whether any is left.
/// </summary>
public class UnlockedTacticsAnimationView : ValueViewBase<List<TacticClass>>
{
	[SerializeField, RestrictWithComponent(typeof(IValueView<TacticClass>))]
	private Transform m_TacticClassView;

	public override void DoPerformUpdate()
	{
		SwitchValue();
	}

	/// <summary>
	/// True when every tactic has been shown; the view then hides until new tactics unlock.
	/// </summary>
	public bool CheckifDestroy()
	{
		bool isEmpty = value == null || value.Count == 0;
		if (isEmpty)
		{
			gameObject.SetActive(false);
		}
		return isEmpty;
	}

	/// <summary>
	/// Takes the tactic shown off the list and marks it seen, so it is not shown again.
	/// </summary>
	public void RemoveValueFromList()
	{
		if (value == null || value.Count == 0)
		{
			return;
		}

		TacticClass shownTactic = value[0];
		value.RemoveAt(0);

		if (Game.gameState != null && Game.gameState.players.firstPlayer != null)
		{
			Game.gameState.players.firstPlayer.inventory.SetSeenTactic(TacticClass.Seen.Seen, shownTactic.tacticClassId);
		}
	}

	/// <summary>
	/// Shows the first tactic left.
	/// </summary>
	public void SwitchValue()
	{
		if (value != null && value.Count > 0)
		{
			UIHelpers.SetViewValue(m_TacticClassView, value[0]);
		}
	}
}
