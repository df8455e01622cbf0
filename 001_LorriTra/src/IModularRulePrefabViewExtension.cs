using UnityEngine;
using _Router = LorriTra._Router;
using System.Text.RegularExpressions;

namespace LorriTra
{
    /// <summary>
    /// Define an interface that should be placed on MonoBehavior that is links to a given component of the prefab view. 
    /// For example, is you define a ModularAppFlowRulePrefabView of type SomeView, you have to put a SomeViewExtension object on it 
    /// with this said interface in it. 
    /// </summary>
    public interface IModularRulePrefabViewExtension
    {
        /// <summary>
        /// Runs when the owning prefab view is dismissed.
        /// </summary>
        void OnDismiss();
        /// <summary>
        /// Gets the dispatch arguments together with the view instance it extends.
        /// </summary>
        void OnDispatch(string mainRoute, bool isURLMatching, Match match, object args, _Router.Request request, BaseAnimatorAppFlowView instance);
    }
}
