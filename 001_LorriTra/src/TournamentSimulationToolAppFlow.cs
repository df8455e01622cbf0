/*
 * Opens the simulation tool view when a request matches, then sets the instance's owner back to
 * this flow before calling Initialize.
 */
using LorriTra._Router;

namespace LorriTra{

    public class TournamentSimulationToolAppFlow : SimplePrefabAppFlow<bool,TournamentSimulationTooAppFlowView>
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
