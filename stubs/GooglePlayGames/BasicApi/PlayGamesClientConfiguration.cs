// Stand-in for Google Play Games plugin's GooglePlayGames.BasicApi.PlayGamesClientConfiguration: what the platform is set up with, made by its Builder.
namespace GooglePlayGames.BasicApi
{
    public struct PlayGamesClientConfiguration
    {
        internal static readonly PlayGamesClientConfiguration DefaultConfiguration = new Builder().Build();

        PlayGamesClientConfiguration(Builder builder)
        {
            IsSavedGamesEnabled = builder.m_EnableSavedGames;
        }

        internal bool IsSavedGamesEnabled { get; private set; }

        public class Builder
        {
            internal bool m_EnableSavedGames;

            public Builder EnableSavedGames()
            {
                m_EnableSavedGames = true;
                return this;
            }

            public PlayGamesClientConfiguration Build()
            {
                return new PlayGamesClientConfiguration(this);
            }
        }
    }
}
