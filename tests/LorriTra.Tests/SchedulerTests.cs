using System.Diagnostics;
using System.Threading;
using LorriTra._Scheduler;
using UnityEngine;
using Xunit;

namespace LorriTra.Tests
{
    [Collection("Engine")]
    public class SchedulerTests
    {
        private class CountingUpdatable : IUpdatable
        {
            public int count;

            public void PerformUpdate()
            {
                count++;
            }
        }

        [Fact]
        public void UpdatableAndDelayedActionRunOnTheFramesAndNotBefore()
        {
            Engine.Reset();
            GameObject boot = new GameObject("Boot");
            boot.AddComponent<UnityScheduler>();
            CountingUpdatable updatable = new CountingUpdatable();
            bool delayedRan = false;

            Stopwatch clock = Stopwatch.StartNew();
            Scheduler.Schedule(updatable);
            Scheduler.ScheduleAfter(boot, () => delayedRan = true, 1f);
            // Scheduling alone runs nothing.
            Assert.Equal(0, updatable.count);

            Engine.Step(0.05f);
            // One frame gives one update, and the one-second delay has not passed yet.
            Assert.Equal(1, updatable.count);
            Assert.False(delayedRan);

            // The delay counts whole seconds of the wall clock (Timestamp), not frames.
            while (!delayedRan && clock.Elapsed.TotalSeconds < 3)
            {
                Thread.Sleep(50);
                Engine.Step(0.05f);
            }

            Assert.True(delayedRan);
            Assert.True(clock.Elapsed.TotalSeconds >= 1);
            // The count stays at 1 through every later frame, so a scheduled updatable ran only on
            // the first frame.
            Assert.Equal(1, updatable.count);
        }
    }
}
