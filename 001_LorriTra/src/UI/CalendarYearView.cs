/*
 * YearInfos holds one year's tournament definitions, and CalendarYearView displays them. A
 * non-null value makes the view visible, passes the year to the item data provider and refreshes
 * each active pooled item. It also hooks drag callbacks so that a drag on this list is forwarded
 * to the other enabled pooling lists under the same parent. A null value only hides the view
 * through the animator.
 */
using System.Collections.Generic;
using UnityEngine;
using LorriTra;
using LorriTra.DataModel;
using LorriTra.UI;
using UnityEngine.EventSystems;

namespace LorriTra.UI
{
	public class YearInfos
	{
		public int yearNumber;
		public List<TournamentDefinition> tournamentsThisYear = new List<TournamentDefinition>();
    }

	public class CalendarYearView : ValueViewBase<YearInfos>
	{
		[SerializeField] public TournamentCalendarItemDataProvider m_TournamentDisplayContener;
		[SerializeField] public UIPoolingList m_TournamentPoolingList;

		public override void DoPerformUpdate()
		{
			if (value != null)
			{

                // The persistent forceActualTournamentEnded flag is cleared on every non-null
                // update.
                PersistentData.Instance.forceActualTournamentEnded = false;
				GetComponent<Animator>().SetBool("IsVisible", true);
				// Null tournament entries are only logged; processing continues with the list as
				// it is.
				if(value.tournamentsThisYear.Contains(null))
				{
					Debug.LogError("Problem value ");
				}

				if (m_TournamentDisplayContener  != null)
				{
					m_TournamentDisplayContener.SetYearInfos(value);
				}
				if (m_TournamentPoolingList != null)
				{
					// The callbacks are assigned rather than added, so repeated updates do not
					// stack handlers.
					m_TournamentPoolingList.m_ToDoAfterOnDrag = SetDrag;
					m_TournamentPoolingList.m_ToDoAfterOnBeginDrag = SetBeginDrag;
					m_TournamentPoolingList.m_ToDoAfterOnEndDrag = SetEndDrag;

					// Only active pooled instances are refreshed; inactive ones are left alone.
					foreach (GameObject instance in m_TournamentPoolingList.itemInstances)
					{
						if (instance.activeSelf && m_TournamentDisplayContener != null)
						{
							m_TournamentDisplayContener.UpdateItemsDatas(instance);
						}

					}
				}
			}
			else
			{
				GetComponent<Animator>().SetBool("IsVisible", false);
			}
		}

		public void SetDrag(PointerEventData data)
		{
			 // GetComponentsInChildren on the parent also finds this view's own list, so it is
			 // excluded to avoid handling the same drag twice; disabled lists are skipped.
			 foreach(UIPoolingList list in transform.parent.GetComponentsInChildren<UIPoolingList>())
			{
				if (list.enabled && list != m_TournamentPoolingList)
				{
					list.Drag(data);
				}
			}
		}

		public void SetBeginDrag(PointerEventData data)
		{
			 foreach(UIPoolingList list in transform.parent.GetComponentsInChildren<UIPoolingList>())
			{
				if (list.enabled && list != m_TournamentPoolingList)
				{
					list.BeginDrag(data);
				}
			}
		}

		public void SetEndDrag(PointerEventData data)
		{
			 foreach(UIPoolingList list in transform.parent.GetComponentsInChildren<UIPoolingList>())
			{
				if (list.enabled && list != m_TournamentPoolingList)
				{
					list.EndDrag(data);
				}
			}
		}

	}

}
