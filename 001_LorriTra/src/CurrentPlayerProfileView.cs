/*
 * On each scheduled update, pushes the first player's profile into two sets of views. One set gets
 * the view-model profile, and the other gets the data-model profile that it wraps.
 */
using LorriTra.DataModel;
using LorriTra.DataModelView;
using LorriTra.UI;
using UnityEngine;

namespace LorriTra
{
	public class CurrentPlayerProfileView : MonoBehaviour, _Scheduler.IUpdatable
	{
		[SerializeField, RestrictWithComponent(typeof(IValueView<DataModel.PlayerProfile>))]
		private Transform[] m_CurrentPlayerProfileCompatViews;
		[SerializeField, RestrictWithComponent(typeof(IValueView<DataModelView.PlayerProfile>))]
		private Transform[] m_CurrentPlayerProfileViews = new Transform[0];

		void OnEnable()
		{
			Scheduler.Schedule(this);
		}

		public void PerformUpdate()
		{
			UpdatePlayerProfile();
		}

		void UpdatePlayerProfile()
		{
			DataModelView.PlayerProfile currentPlayerProfile = null;
			DataModel.PlayerProfile currentPlayerProfile2 = null;
			// With no game state, or no first player, both sets of views receive null.
			if (Game.gameState != null)
			{
				currentPlayerProfile = Game.gameState.players.firstPlayer;
				if (currentPlayerProfile != null)
				{
					currentPlayerProfile2 = currentPlayerProfile._source;
				}
			}
			UIHelpers.SetViewValue(m_CurrentPlayerProfileViews, currentPlayerProfile);
			UIHelpers.SetViewValue(m_CurrentPlayerProfileCompatViews, currentPlayerProfile2);
		}
	}
}
