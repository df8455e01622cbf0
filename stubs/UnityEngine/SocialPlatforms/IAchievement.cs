// Stand-in for the Unity engine's UnityEngine.SocialPlatforms.IAchievement: an achievement's progress.
using System;

namespace UnityEngine.SocialPlatforms
{
    public interface IAchievement
    {
        string id { get; set; }

        double percentCompleted { get; set; }

        bool completed { get; }

        DateTime lastReportedDate { get; }
    }
}
