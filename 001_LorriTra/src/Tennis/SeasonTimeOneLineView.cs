namespace LorriTra.Tennis
{
	using UnityEngine.EventSystems;

	using UnityEngine.UI;

	/// <summary>
	/// Displays the season and week on one line.
	/// </summary>
	[UnityEngine.RequireComponent(typeof(Text))]
	public class SeasonTimeOneLineView : UIBehaviour, global::LorriTra._Scheduler.IUpdatable, ISeasonTimeView
	{
		/// <summary>
		/// The one line to format, with the season as {0} and the week as {1}.
		/// </summary>
		[UnityEngine.SerializeField]
		private string			m_OneLineFormatID = "ID_SEASONTIME_ONELINE";

		private Text			m_OneLineText;
		private int				m_SeasonNumber;
		private int				m_WeekNumber;

		/// <summary>
		/// Sets or Gets the season number; the text follows on the next refresh.
		/// </summary>
		public int seasonNumber
		{
			get { return m_SeasonNumber; }
			set
			{
				m_SeasonNumber = value;
				Scheduler.Schedule(this);
			}
		}

		/// <summary>
		/// Sets or Gets the week number; the text follows on the next refresh.
		/// </summary>
		public int weekNumber
		{
			get { return m_WeekNumber; }
			set
			{
				m_WeekNumber = value;
				Scheduler.Schedule(this);
			}
		}

		public void PerformUpdate()
		{
			UpdateTextDisplay();
		}

		/// <summary>
		/// Writes the line at once, without waiting for the scheduler.
		/// </summary>
		public void UpdateTextDisplay()
		{
			if (m_OneLineText == null)
			{
				// Covers a refresh that runs before Awake has cached the Text.
				m_OneLineText = GetComponent<Text>();
			}

			if (m_OneLineText != null)
			{
				m_OneLineText.text = I18N.Format(m_OneLineFormatID, seasonNumber, weekNumber);
			}
		}

		protected override void		Awake()
		{
			base.Awake();
			m_OneLineText = GetComponent<Text>();
		}
	}
}
