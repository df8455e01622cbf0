/*
 * Pagination header with a year label: page index i is shown as year i + 1. The left arrow is
 * hidden on the first page, and the right arrow on the page whose index equals the current season.
 */
using LorriTra;
using LorriTra.UI;
using UnityEngine;
using UnityEngine.UI;

public class YearDisplayer : PaginationView
{
	#region attributs

	[SerializeField]
	private Text m_YearToDisplay;

	[SerializeField]
	private Image m_LeftArrow;

	[SerializeField]
	private Image m_RightArrow;

	#endregion

	public override void ShowPage(int i)
	{
		m_YearToDisplay.text = I18N.Format("ID_CALENDAR_MAIN_YEAR", i + 1);

		if (i + 1 == 1)
		{
			if (m_LeftArrow.enabled)
			{
				m_LeftArrow.enabled = false;
			}
		}
		else if (!m_LeftArrow.enabled)
		{
			m_LeftArrow.enabled = true;
		}
		
		// With currentSeason 3, the right arrow hides on page 3, which is labelled year 4.
		if (i + 1 == Game.currentGameState.currentSeason + 1)
		{
			if (m_RightArrow.enabled)
			{
				m_RightArrow.enabled = false;
			}
		}
		else if (!m_RightArrow.enabled)
		{
			m_RightArrow.enabled = true;
		}
	}
	
	public void OverrideYear(int i)
	{
		// Shows i as given, without the +1, and leaves both arrows as they are.
		m_YearToDisplay.text = I18N.Format("ID_CALENDAR_MAIN_YEAR", i);
	}

	public override void SetAndTrigger(int i)
	{}

}
