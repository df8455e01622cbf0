/*
 * Dispatches the bound staff class to a configurable route under the "staffClass" post key; it has
 * no display to update.
 */
using UnityEngine.UI;
using UnityEngine;

namespace LorriTra
{
    public class StaffClassRouteView : LorriTra.UI.ValueViewBase<LorriTra.DataModel.StaffClass> {
        [SerializeField] string m_Route = "$#hire";
        [SerializeField] bool m_RecordInHistory = true;

        public void Dispatch()
        {
            // Nothing is dispatched while no staff class is bound.
            if (value)
            {
                Router.DispatchTo(new _Router.Request (m_Route).SetPost("staffClass", value), m_RecordInHistory);
            }
        }
        
        public override void DoPerformUpdate() {}

    }
}
