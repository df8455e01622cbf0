using UnityEngine;
using Xunit;

namespace LorriTra.Tests
{
    /// <summary>
    /// The end-of-week screen of an event tournament shows the event's particles; leaving it turns their camera off.
    /// </summary>
    [Collection("Engine")]
    public class EndOfWeekParticlesTests
    {
        [Fact]
        public void Leaving_the_end_of_week_hides_the_particles_it_showed()
        {
            Engine.Reset();
            Camera camera = new GameObject("Particles").AddComponent<Camera>();
            Engine.SetField(camera.gameObject.AddComponent<ParticleSystemManager>(), "m_SnowEffect", new GameObject("Snow"));
            EndOfWeekAppFlowView view = new GameObject("EndOfWeek").AddComponent<EndOfWeekAppFlowView>();
            // What the view's Show does for an event tournament.
            ParticleSystemManager.Instance.DisplayParticles("EndOfWeek");

            view.DismissView();

            Assert.False(camera.enabled);
        }
    }
}
