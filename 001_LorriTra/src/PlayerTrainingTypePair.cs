namespace LorriTra
{
    /// <summary>
    /// One entry of the training list: a player and a training type.
    /// </summary>
    public class PlayerTrainingTypePair
    {
        private readonly DataModel.PlayerProfile m_PlayerProfile;
        private readonly string m_TrainingTypeId;

        public PlayerTrainingTypePair(DataModel.PlayerProfile playerProfile, string trainingTypeId)
        {
            m_PlayerProfile = playerProfile;
            m_TrainingTypeId = trainingTypeId;
        }

        public DataModel.PlayerProfile playerProfile
        {
            get { return m_PlayerProfile; }
        }

        public string trainingTypeId
        {
            get { return m_TrainingTypeId; }
        }
    }
}
