/*
 * Opens the simulation results view when a request matches, then sets the instance's owner back to
 * this flow before calling Initialize.
 */
using LorriTra._Router;

namespace LorriTra{

    public class TournamentSimulationToolResultsAppFlow : SimplePrefabAppFlow<bool,TournamentSimulationToolResultsAppFlowView>
    {
        internal override void Dispatch(Request request)
        {
            if (Match(request))
            {
                base.Dispatch(request);
                m_Instance.owner = this;
                m_Instance.Initialize();
            }
        }
    }
}
