namespace LorriTra.Tennis
{
	using UnityEngine.EventSystems;

	using UnityEngine.UI;

	/// <summary>
	/// Displays the career line when the career number is greater than one.
	/// </summary>
	[UnityEngine.RequireComponent(typeof(Text))]
	public class CareerOneLineView: UIBehaviour, global::LorriTra._Scheduler.IUpdatable
	{
		/// <summary>
		/// The one line to format.
		/// </summary>
		[UnityEngine.SerializeField]
		private string			m_OneLineFormatID = "ID_SEASONTIME_CAREER";
		
		private Text			m_OneLineText;
		private	int				m_CareerNumber;
		
		/// <summary>
		/// Sets or Gets the career number.
		/// </summary>
		/// <value>The career number</value>
		public int careerNumber
		{
			get { return m_CareerNumber;}
			set 
			{ 
				m_CareerNumber = value;
				// The text change is deferred to the scheduler, so repeated sets cause one
				// refresh.
				Scheduler.Schedule(this);
			}
		}
		
		public void	PerformUpdate()
		{
			if (m_OneLineText == null)
			{
				// Covers a refresh that runs before Awake has cached the Text.
				m_OneLineText = GetComponent<Text>();
			}
			
			if(m_OneLineText != null)
			{
				// A career number of 0 or 1 hides the line, so it only appears for a second or
				// later career.
				m_OneLineText.enabled = careerNumber > 1;
				if(careerNumber > 1)
				{
					m_OneLineText.text = I18N.Format(this.m_OneLineFormatID, careerNumber);
				}
			}
		}
			
		protected override void		Awake()
		{
			base.Awake();
			m_OneLineText = GetComponent<Text>();
		}
	}
}
