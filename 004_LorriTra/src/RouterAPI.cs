/*
 * Gives methods that take a URL string and dispatch a new Request for it through Router, passing
 * true or false as the second argument. They do nothing when Router is not available.
 */
using UnityEngine;

namespace LorriTra
{
    public class RouterAPI : MonoBehaviour
    {
        public void GoTo(string url)
        {
            if(Router.isAvailable)
            {
                Router.DispatchTo(new _Router.Request(url), true);
            }
        }

        public void GoToWithoutHistory(string url)
        {
            if(Router.isAvailable)
            {
                Router.DispatchTo(new _Router.Request(url), false);
            }
        }
    }
}
