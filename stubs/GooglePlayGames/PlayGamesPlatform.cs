// Stand-in for Google Play Games plugin's GooglePlayGames.PlayGamesPlatform: the Play Games service with a local player, and saved games and best scores kept on this machine.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using UnityEngine;
using UnityEngine.SocialPlatforms;
using GooglePlayGames.BasicApi;
using GooglePlayGames.BasicApi.SavedGame;

namespace GooglePlayGames
{
    /// <summary>
    /// Achievements are kept while the program runs, for the signed-in player only; best scores are kept for the player as the
    /// service keeps them, in this machine user's local application data (as the saved games are), one "board score" line a board.
    /// </summary>
    public class PlayGamesPlatform : ISocialPlatform
    {
        static PlayGamesPlatform s_Instance;

        readonly PlayGamesClientConfiguration m_Configuration;
        readonly SavedGameClient m_SavedGameClient;
        readonly Dictionary<string, PlayGamesAchievement> m_Achievements = new Dictionary<string, PlayGamesAchievement>();
        readonly Dictionary<string, long> m_BestScores = new Dictionary<string, long>();

        PlayGamesPlatform(PlayGamesClientConfiguration configuration)
        {
            m_Configuration = configuration;
            localUser = new PlayGamesLocalUser();
            m_SavedGameClient = new SavedGameClient(localUser);
            if (File.Exists(ScoresPath))
            {
                foreach (string line in File.ReadAllLines(ScoresPath))
                {
                    string[] board = line.Split(' ');
                    m_BestScores[board[0]] = long.Parse(board[1], CultureInfo.InvariantCulture);
                }
            }
        }

        static string ScoresPath
        {
            get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create), "PlayGamesLeaderboards.txt"); }
        }

        /// <summary>The platform made by InitializeInstance, or one with the default configuration.</summary>
        public static PlayGamesPlatform Instance
        {
            get
            {
                if (s_Instance == null)
                {
                    s_Instance = new PlayGamesPlatform(PlayGamesClientConfiguration.DefaultConfiguration);
                }
                return s_Instance;
            }
        }

        /// <summary>
        /// The local player, the one Unity's Social.localUser stands for once Activate has made this the active
        /// social platform.
        /// </summary>
        public PlayGamesLocalUser localUser { get; private set; }

        ILocalUser ISocialPlatform.localUser
        {
            get { return localUser; }
        }

        /// <summary>The saved games client; null unless the configuration enabled saved games.</summary>
        public ISavedGameClient SavedGame
        {
            get { return m_Configuration.IsSavedGamesEnabled ? m_SavedGameClient : null; }
        }

        public static void InitializeInstance(PlayGamesClientConfiguration configuration)
        {
            s_Instance = new PlayGamesPlatform(configuration);
        }

        /// <summary>Makes this the social platform behind Unity's Social.</summary>
        public static PlayGamesPlatform Activate()
        {
            Social.Active = Instance;
            return Instance;
        }

        public void SignOut()
        {
            localUser.authenticated = false;
        }

        /// <summary>The leaderboard screen is the log line of the local player's best score on each board.</summary>
        public void ShowLeaderboardUI()
        {
            List<string> boards = BoardLines();
            Debug.Log("PlayGames> leaderboards: " + (boards.Count > 0 ? string.Join(", ", boards) : "no score reported yet"));
        }

        /// <summary>No achievements screen is drawn here.</summary>
        public void ShowAchievementsUI()
        {
            Debug.Log("PlayGames> achievements UI asked for: nothing is shown");
        }

        /// <summary>progress is a percentage; an achievement keeps the highest reported.</summary>
        public void ReportProgress(string achievementID, double progress, Action<bool> callback)
        {
            if (localUser.authenticated)
            {
                PlayGamesAchievement achievement;
                if (!m_Achievements.TryGetValue(achievementID, out achievement))
                {
                    achievement = new PlayGamesAchievement(achievementID);
                    m_Achievements[achievementID] = achievement;
                }
                achievement.Report(progress);
            }
            Answer(callback, localUser.authenticated);
        }

        public void LoadAchievements(Action<IAchievement[]> callback)
        {
            callback(localUser.authenticated ? new List<IAchievement>(m_Achievements.Values).ToArray() : new IAchievement[0]);
        }

        /// <summary>A board keeps the best score reported to it.</summary>
        public void ReportScore(long score, string board, Action<bool> callback)
        {
            if (localUser.authenticated)
            {
                long best;
                m_BestScores[board] = m_BestScores.TryGetValue(board, out best) ? Math.Max(best, score) : score;
                File.WriteAllLines(ScoresPath, BoardLines());
            }
            Answer(callback, localUser.authenticated);
        }

        /// <summary>The local player is the only one on the boards here, so a score of his is first.</summary>
        public void LoadScores(string leaderboardID, Action<IScore[]> callback)
        {
            bool ranked = localUser.authenticated && m_BestScores.ContainsKey(leaderboardID);
            callback(ranked ? new IScore[] { new PlayGamesScore(localUser.id, 1) } : new IScore[0]);
        }

        /// <summary>Each board's best score, as "board score".</summary>
        List<string> BoardLines()
        {
            List<string> boards = new List<string>();
            foreach (KeyValuePair<string, long> board in m_BestScores)
            {
                boards.Add(board.Key + " " + board.Value.ToString(CultureInfo.InvariantCulture));
            }
            return boards;
        }

        static void Answer(Action<bool> callback, bool success)
        {
            if (callback != null)
            {
                callback(success);
            }
        }
    }
}
