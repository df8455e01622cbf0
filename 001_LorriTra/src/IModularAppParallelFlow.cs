using UnityEngine;
using _Router = LorriTra._Router;

namespace LorriTra
{
    /// <summary>
    /// Define an interface for an application parallel flow. 
    /// Place this interface onto a Modular Application Flow GameObject and add a flow to the list to the nested array.
    /// Application parallel flows describe a collection of rules that are executed in parallel and are dispatched simulatanously. 
    /// </summary>
    public interface IModularAppParallelFlow
    {
        /// <summary>
        /// Every rule in a parallel flow is dispatched together, so Match gates all of them.
        /// </summary>
        void Dispatch(_Router.Request request);
        bool Match(_Router.Request request);
        void Dismiss();
        void PrepareDispatch(_Router.Request request);
    }
}
