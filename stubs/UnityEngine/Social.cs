// Stand-in for the Unity engine's UnityEngine.Social: the platform's social service; until a platform is installed, none is signed in.
using System;
using UnityEngine.SocialPlatforms;

namespace UnityEngine
{
    public static class Social
    {
        /// <summary>The platform of a device without a social service: nobody signs in, nothing is kept.</summary>
        sealed class NoPlatform : ISocialPlatform, ILocalUser
        {
            public ILocalUser localUser
            {
                get { return this; }
            }

            public bool authenticated
            {
                get { return false; }
            }

            public string id
            {
                get { return string.Empty; }
            }

            /// <summary>
            /// Sign-in always fails here, while Unity's default local platform signs the user in.
            /// </summary>
            public void Authenticate(Action<bool> callback)
            {
                callback(false);
            }

            public void ReportProgress(string achievementID, double progress, Action<bool> callback)
            {
                callback(false);
            }

            public void LoadAchievements(Action<IAchievement[]> callback)
            {
                callback(new IAchievement[0]);
            }

            public void ShowAchievementsUI()
            {
            }

            public void ReportScore(long score, string board, Action<bool> callback)
            {
                callback(false);
            }

            public void LoadScores(string leaderboardID, Action<IScore[]> callback)
            {
                callback(new IScore[0]);
            }

            public void ShowLeaderboardUI()
            {
            }
        }

        /// <summary>The installed social platform, such as Google Play Games once activated.</summary>
        public static ISocialPlatform Active { get; set; } = new NoPlatform();

        public static ILocalUser localUser
        {
            get { return Active.localUser; }
        }

        public static void ReportProgress(string achievementID, double progress, Action<bool> callback)
        {
            Active.ReportProgress(achievementID, progress, callback);
        }

        public static void LoadAchievements(Action<IAchievement[]> callback)
        {
            Active.LoadAchievements(callback);
        }

        public static void ShowAchievementsUI()
        {
            Active.ShowAchievementsUI();
        }

        public static void ReportScore(long score, string board, Action<bool> callback)
        {
            Active.ReportScore(score, board, callback);
        }

        public static void LoadScores(string leaderboardID, Action<IScore[]> callback)
        {
            Active.LoadScores(leaderboardID, callback);
        }

        public static void ShowLeaderboardUI()
        {
            Active.ShowLeaderboardUI();
        }
    }
}
