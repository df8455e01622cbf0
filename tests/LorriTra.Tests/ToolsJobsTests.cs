using System;
using System.IO;
using LorriTra._Audio;
using UnityEngine;
using Xunit;

namespace LorriTra.Tests
{
    /// <summary>Audio, analytics and the debug and dev tools, typed on the start's console.</summary>
    [Collection("Engine")]
    public class ToolsJobsTests
    {
        [Fact]
        public void A_button_sound_reaches_the_audio_source_with_its_configured_clip_and_volume()
        {
            BootTests.Boot(BootTests.NewFolder(), TextWriter.Null);

            // The profile creation's button plays its sound as it submits.
            BootTests.Enter("/createprofile#submit");

            AudioSource effects = Array.Find(UnityEngine.Object.FindObjectOfType<UnityAudio>().GetComponents<AudioSource>(), source => source.oneShotClip != null);
            Assert.Equal("sfx_create_player_created", effects.oneShotClip.name);
            Assert.Equal(0.8f, effects.oneShotVolume);
        }
    }
}
