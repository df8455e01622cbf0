namespace LorriTra
{
	/// <summary>
	/// Represents the Grinding Feature Module, app flow, matching the host base url/questwizard/#grinding.
	/// </summary>
    public class GrindingAppFlow : LorriTra.SimplePrefabAppFlow<bool, LorriTra.GrindingAppFlowView>
    {
        #region App Flow Implementation

		/// <summary>
		/// The implementation of the chained transition.
		/// </summary>
		/// <param name="request">Input request.</param>
        internal override void Dispatch(_Router.Request request)
        {
            // base.Dispatch must run first so that m_Instance exists before owner and Initialize
            // are used.
            base.Dispatch(request);

            m_Instance.owner = this;
            m_Instance.Initialize();

            AppAnalytics.SendShowScreenEvent(AppAnalytics.ScreenName.Grinding);

            // tournamentClassId and profile are computed here but never used after the null
            // return.
            string tournamentClassId = "No Tournament";
            if (Game.gameState != null && Game.gameState.tournaments != null && Tournaments.GetActiveTournamentInstance() != null)
            {
                tournamentClassId = Tournaments.GetActiveTournamentInstance().tournamentClass.tournamentClassId;
            }

            var profile = PlayerHelpers.GetManagedPlayerProfile();
            if (profile == null)
                return;

        }
        #endregion
    }
}
