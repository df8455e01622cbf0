using System.Collections.Generic;
using System.Linq;
using LorriTra._Router;
using UnityEngine;
using Xunit;

namespace LorriTra.Tests
{
    /// <summary>
    /// The Unity stand-in is global state, so every test class that drives it is in the "Engine"
    /// collection, whose tests never run in parallel.
    /// </summary>
    [Collection("Engine")]
    public class RouterTests
    {
        private class RecordingHandler : IRouteHandler
        {
            public readonly List<Request> requests = new List<Request>();

            public bool OnURL(Request request)
            {
                requests.Add(request);
                // Returning true marks every request as handled.
                return true;
            }
        }

        [Fact]
        public void RouteReachesTheHandlerParsedAndBackGoesBackInHistory()
        {
            Engine.Reset();
            new GameObject("Boot").AddComponent<UnityRouter>();
            RecordingHandler handler = new RecordingHandler();
            Router.Register(handler);
            // One frame is stepped before dispatching, so the router component has run.
            Engine.Step(0.1f);

            Router.DispatchTo(new Request("/home"));
            Router.DispatchTo(new Request("/home/settings#language").SetPost("from", "menu"));

            Request last = handler.requests.Last();
            Assert.Equal("/home/settings", last.baseURL);
            Assert.Equal("#language", last.hash);
            Assert.Equal("menu", last.GetPost<string>("from"));

            // #back(1) removes the last entry and dispatches the one before it again. The handler
            // gets a third request for /home, and the history holds only that.
            Router.DispatchTo(new Request("#back(1)"));

            Assert.Equal(3, handler.requests.Count);
            Assert.Equal("/home", handler.requests.Last().url);
            Assert.Equal(new[] { "/home" }, Router.history.Select(r => r.url));
        }
    }
}
