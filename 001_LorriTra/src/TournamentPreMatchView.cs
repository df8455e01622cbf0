/*
 * Shows a Tournament by passing its definition to nested TournamentDefinition views, one single
 * and one array, and tells a bool view whether a tournament is bound.
 */
using System.Collections.Generic;
using UnityEngine;

namespace LorriTra {
	using DataModel;
	using UI;
	
	public class TournamentPreMatchView : ValueViewBase<Tournament> {
        [Header("Bindings")]
        [SerializeField, RestrictWithComponent(typeof(IValueView<bool>))]
		private Transform m_DataExistBoolView = null;
		[SerializeField, RestrictWithComponent(typeof(IValueView<TournamentDefinition>))]
		private Transform m_Tournament = null;
		[SerializeField, RestrictWithComponent(typeof(IValueView<TournamentDefinition>))]
		private Transform[] m_Tournaments = null;

		public override void DoPerformUpdate() {
			TournamentDefinition tournamentDefinition = null;

			bool dataExist = Comparer<Tournament>.Default.Compare(value, null) != 0;
			// With no tournament bound, the nested views receive null and the bool view false.
			if(dataExist) {
				tournamentDefinition = value.definition;
			}

			UIHelpers.SetViewValue<bool>(m_DataExistBoolView, dataExist);
			UIHelpers.SetViewValue<TournamentDefinition>(m_Tournament, tournamentDefinition);
			UIHelpers.SetViewValue<TournamentDefinition>(m_Tournaments, tournamentDefinition);
		}
    }
}
