namespace LorriTra
{
    /// <summary>
    /// A player with whether they can start the training shown, for the views that need both.
    /// </summary>
    public class PlayerCanStartTrainingPair
    {
        private readonly DataModel.PlayerProfile m_PlayerProfile;
        private readonly DataModelView.CanStartTrainingResult m_CanStartTraining;

        public PlayerCanStartTrainingPair(DataModel.PlayerProfile playerProfile, DataModelView.CanStartTrainingResult canStartTraining)
        {
            m_PlayerProfile = playerProfile;
            m_CanStartTraining = canStartTraining;
        }
    }
}
