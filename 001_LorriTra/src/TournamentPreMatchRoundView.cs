/*
 * Forwards the bound Tournament unchanged to one nested view and an array of nested views, each
 * receiving the same value, null included, on every update.
 */
namespace LorriTra {
	using DataModel;
	using UnityEngine;
	
	public class TournamentPreMatchRoundView : UI.ValueViewBase<Tournament> {
        [Header("Bindings")]
        [SerializeField, RestrictWithComponent(typeof(UI.IValueView<Tournament>))]
        private Transform m_Tournament = null;
        [SerializeField, RestrictWithComponent(typeof(UI.IValueView<Tournament>))]
        private Transform[] m_Tournaments = null;

		public override void DoPerformUpdate() {
			UIHelpers.SetViewValue<Tournament>(m_Tournament, value);
			UIHelpers.SetViewValue<Tournament>(m_Tournaments, value);
		}
    }
}
