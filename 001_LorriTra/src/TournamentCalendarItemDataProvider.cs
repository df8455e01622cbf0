/*
 * Feeds a scrolling list with one item per calendar week of a year. SetYearInfos sets the item
 * count to the highest tournament week number. UpdateItem shows each item's week (index plus one)
 * and any tournament held that week. UpdateItemsDatas refreshes an item's tournament from the
 * view's own dataIndex and does not call SetTournamentWeek. SetYearInfos must run first, because
 * the count starts at -1 and UpdateItem hides every item until then.
 */
using UnityEngine;
using LorriTra;
using LorriTra.UI;
using LorriTra.DataModel;

namespace LorriTra
{
  public class TournamentCalendarItemDataProvider : MonoBehaviour, IDataListProvider
  {
    private YearInfos m_ThisYearInfos = null;
    /// <summary>
    /// Stays -1 until a year with tournaments is set. After that it holds the highest weekNumber,
    /// so tournaments in weeks 3, 10 and 52 give 52 items.
    /// </summary>
    private int m_NumberOfDatas = -1;

    public void SetYearInfos(YearInfos value)
    {
      m_ThisYearInfos = value;

      // The maximum is never reset, so a later call can only raise the count, and a year with no
      // tournaments leaves it unchanged.
      foreach (TournamentDefinition currentTournamentDef in m_ThisYearInfos.tournamentsThisYear)
      {
        if (m_NumberOfDatas < currentTournamentDef.weekNumber)
        {
          m_NumberOfDatas = currentTournamentDef.weekNumber;
        }
      }
    }

    public int GetDataCount()
    {
      return m_NumberOfDatas;
    }

    public void ResetItem(GameObject item)
    {
    }

    public void UpdateItemsDatas(GameObject item)
    {
      if (item.activeSelf == false)
      {
        item.SetActive(true);
      }

      TournamentSimpleView tournamentSimpleView = item.GetComponent<TournamentSimpleView>();
      if (tournamentSimpleView != null && m_ThisYearInfos != null)
      {
        tournamentSimpleView.Reset();
        foreach (TournamentDefinition currentTournamentDef in m_ThisYearInfos.tournamentsThisYear)
        {
          // Week numbers start at 1 and data indices at 0, so week 5 matches index 4. Each
          // matching tournament is passed to SetTournament in list order.
          if (tournamentSimpleView.dataIndex == currentTournamentDef.weekNumber - 1)
          {
            tournamentSimpleView.SetTournament(currentTournamentDef, false);
          }
        }
      }
    }

    public void UpdateItem(GameObject item, int dataIndex)
    {
      if (item == null)
      {
        Debug.LogError("No item to update");
        return;
      }

      // Any index outside 0 to count minus 1 hides the item, including every index while the count
      // is still -1.
      if (dataIndex < 0 || dataIndex >= GetDataCount())
      {
        item.SetActive(false);
        return;
      }

      if (item.activeSelf == false)
      {
        item.SetActive(true);
      }

      TournamentSimpleView tournamentSimpleView = item.GetComponent<TournamentSimpleView>();
      if (tournamentSimpleView != null)
      {
        // first we need to reset it to its original state
        tournamentSimpleView.Reset();
        tournamentSimpleView.SetTournamentWeek(dataIndex + 1);

        if (m_ThisYearInfos != null)
        {
          foreach (TournamentDefinition currentTournamentDef in m_ThisYearInfos.tournamentsThisYear)
          {
            if (dataIndex == currentTournamentDef.weekNumber - 1)
            {
              tournamentSimpleView.SetTournament(currentTournamentDef, false);
            }
          }
        }
      }
    }
  }
}
