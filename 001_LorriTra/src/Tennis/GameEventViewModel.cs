using UnityEngine;

namespace LorriTra.Tennis
{
	/// <summary>
	/// One line of the match feed: the event's text already formatted, its icon, the colour of
	/// the side that won the point, the score when the event shows it, and how long the feed waits
	/// before the next line.
	/// </summary>
	public class GameEventViewModel
	{
		private float m_Delay;
		private string m_Text;
		private Sprite m_Icon;
		private Color m_Color;
		private string m_Score;

		public float delay { get { return m_Delay; } }

		/// <summary>
		/// The text is formatted at once, because the caller reuses its format values. They are
		/// the game scores (0, 1), the set scores when the game is won (2, 3), then the set number
		/// and the player names; the score shows the set score once the game is won, the game
		/// score before.
		/// </summary>
		public static GameEventViewModel From(GameEventSimulator.Event gameEvent, float delay, bool wonByPlayer, Color playerColor, Color otherColor, bool gameWon, object[] formatValues)
		{
			GameEventViewModel view = new GameEventViewModel();
			view.m_Delay = delay;
			view.m_Text = I18N.Format(gameEvent.commentId, formatValues);
			view.m_Icon = gameEvent.icon;
			view.m_Color = wonByPlayer ? playerColor : otherColor;
			view.m_Score = string.Empty;
			if (gameEvent.scoreDisplayed)
			{
				view.m_Score = gameWon ? string.Format("{0}-{1}", formatValues[2], formatValues[3]) : string.Format("{0}-{1}", formatValues[0], formatValues[1]);
			}
			return view;
		}
	}
}
