using System;

namespace LorriTra
{
	/// <summary>
	/// Asks the player to sign in to the platform's game services before they are opened; it uses
	/// the sign-in popup of the leaderboards, which signs in to the same platform account.
	/// </summary>
	public class GameCenterPopupManager
	{
		private static GameCenterPopupManager m_Instance = null;

		public static GameCenterPopupManager Instance
		{
			get
			{
				if (m_Instance == null)
				{
					m_Instance = new GameCenterPopupManager();
				}
				return m_Instance;
			}
		}

		/// <summary>
		/// Shows the sign-in popup; toDoAfterClosing runs when it closes. Without the popup in the
		/// scene, the action runs at once.
		/// </summary>
		public void OpenPopupSignInToGameCenter(Action toDoAfterClosing)
		{
			LeaderboardPopupManager popupManager = LeaderboardPopupManager.Instance;
			if (popupManager != null)
			{
				popupManager.OpenPopupSignIn(toDoAfterClosing);
			}
			else if (toDoAfterClosing != null)
			{
				toDoAfterClosing();
			}
		}
	}
}
