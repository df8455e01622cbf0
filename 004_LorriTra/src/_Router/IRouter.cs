using System.Collections.Generic;

namespace LorriTra._Router
{
    /// <summary>
    /// The router service behind the Router facade: history, dispatch and handler registration.
    /// </summary>
    public interface IRouter
    {
        List<Request> history { get; }

        void DispatchTo(Request request, bool recordInHistory = true);

        void ForwardTo(Request request);

        void Register(IRouteHandler handler, bool callLastRoute);

        void Unregister(IRouteHandler handler);
    }
}
