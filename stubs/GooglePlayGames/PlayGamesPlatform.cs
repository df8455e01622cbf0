// Stand-in for Google Play Games plugin's GooglePlayGames.PlayGamesPlatform: the Play Games service with a local player and saved games kept on this machine.
using UnityEngine;
using GooglePlayGames.BasicApi;
using GooglePlayGames.BasicApi.SavedGame;

namespace GooglePlayGames
{
    public class PlayGamesPlatform
    {
        static PlayGamesPlatform s_Instance;

        readonly PlayGamesClientConfiguration m_Configuration;
        readonly SavedGameClient m_SavedGameClient;

        PlayGamesPlatform(PlayGamesClientConfiguration configuration)
        {
            m_Configuration = configuration;
            localUser = new PlayGamesLocalUser();
            m_SavedGameClient = new SavedGameClient(localUser);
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

        /// <summary>The saved games client; null unless the configuration enabled saved games.</summary>
        public ISavedGameClient SavedGame
        {
            get { return m_Configuration.IsSavedGamesEnabled ? m_SavedGameClient : null; }
        }

        public static void InitializeInstance(PlayGamesClientConfiguration configuration)
        {
            s_Instance = new PlayGamesPlatform(configuration);
        }

        public static PlayGamesPlatform Activate()
        {
            return Instance;
        }

        public void SignOut()
        {
            localUser.authenticated = false;
        }

        /// <summary>No leaderboard screen is drawn here.</summary>
        public void ShowLeaderboardUI()
        {
            Debug.Log("PlayGames> leaderboard UI asked for: nothing is shown");
        }
    }
}
