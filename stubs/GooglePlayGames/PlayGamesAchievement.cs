// Stand-in for Google Play Games plugin's GooglePlayGames.PlayGamesAchievement: the progress of one achievement of the local player.
using System;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames
{
    public class PlayGamesAchievement : IAchievement
    {
        internal PlayGamesAchievement(string achievementId)
        {
            id = achievementId;
        }

        public string id { get; set; }

        public double percentCompleted { get; set; }

        public bool completed
        {
            get { return percentCompleted >= 100; }
        }

        public DateTime lastReportedDate { get; private set; }

        /// <summary>Keeps the higher of the known and the reported progress, and logs a rise, as the service's own banner would show it.</summary>
        internal void Report(double progress)
        {
            if (progress > percentCompleted)
            {
                UnityEngine.Debug.Log("PlayGames> achievement " + id + " at " + progress + " %");
            }
            percentCompleted = Math.Max(percentCompleted, progress);
            lastReportedDate = DateTime.Now;
        }
    }
}
