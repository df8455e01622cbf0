namespace LorriTra
{
	/// <summary>
	/// Enumeration of all the game context the CommunityIconDialog could be show, with the possibility to adapt its gui
	/// </summary>
	[System.Serializable]
	public enum CommunityIconContext
	{
		/// <summary>
		/// if the CommunityIconDialog is the CommunityGiftPopup
		/// </summary>
		CommunityGiftPopup = 0,

		/// <summary>
		/// if the CommunityIconDialog is from the staff and training popup box
		/// </summary>
		StaffAndTraining = 1,

		/// <summary>
		/// if the CommunityIconDialog is from the Post Match screen
		/// </summary>
		PostMatch = 2
	}
}
