// Stand-in for Google Play Games plugin's GooglePlayGames.BasicApi.SavedGame.SavedGameMetadataUpdate: the description and played time to store with a commit.
using System;

namespace GooglePlayGames.BasicApi.SavedGame
{
    public struct SavedGameMetadataUpdate
    {
        SavedGameMetadataUpdate(Builder builder)
        {
            UpdatedDescription = builder.m_NewDescription;
            UpdatedPlayedTime = builder.m_NewPlayedTime;
        }

        /// <summary>Null when the description is left as it was.</summary>
        internal string UpdatedDescription { get; private set; }

        /// <summary>Null when the played time is left as it was.</summary>
        internal TimeSpan? UpdatedPlayedTime { get; private set; }

        public struct Builder
        {
            internal string m_NewDescription;
            internal TimeSpan? m_NewPlayedTime;

            public Builder WithUpdatedDescription(string description)
            {
                m_NewDescription = description;
                return this;
            }

            public Builder WithUpdatedPlayedTime(TimeSpan newPlayedTime)
            {
                m_NewPlayedTime = newPlayedTime;
                return this;
            }

            public SavedGameMetadataUpdate Build()
            {
                return new SavedGameMetadataUpdate(this);
            }
        }
    }
}
