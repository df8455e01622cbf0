using UnityEngine;
using _Router = LorriTra._Router;
using System.Text.RegularExpressions;

namespace LorriTra
{
    /// <summary>
    /// Define an interface that describes a modular application flow rule that can be placed into a modular app flow. 
    /// It consists of a series of methods that can be used to update and change routes. 
    /// </summary>
    public interface IModularAppFlowRule
    {
        void InitialDismiss();
        void Dismiss();
        /// <summary>
        /// Takes the same arguments as Dispatch and is called before it, so a rule can get ready
        /// before being shown.
        /// </summary>
        void PrepareDispatch(string mainRoute, bool isURLMatching, Match match, object args, _Router.Request request);
        void Dispatch(string mainRoute, bool isURLMatching, Match match, object args, _Router.Request request);
        /// <summary>
        /// Returns whether this rule handles the route; data is what is passed on as args to
        /// dispatch.
        /// </summary>
        bool Match(string mainRoute, bool isURLMatching, Match match, _Router.Request request, out object data);
        /// <summary>
        /// Called when this rule stops being the one dispatched.
        /// </summary>
        void DispatchLost();
    }
}
