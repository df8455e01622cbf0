/*
 * Shows data in a fixed number of item instances, with item i bound to data i and no scrolling.
 * Every change to the data or the capacity schedules PerformUpdate. That method reads the
 * content's children again, grows or shrinks them to m_ItemCapacity, and binds each one to its
 * data, or to null past the end of the data.
 */
using UnityEngine;
using System.Collections.Generic;
using LorriTra.Internal;

namespace LorriTra.UI
{
	public class UILimitedList : UIListBase, LorriTra._Scheduler.IUpdatable
	{
		[SerializeField] private Transform m_Content;
		[SerializeField] private Transform m_ItemTemplate;
		[SerializeField] private int m_EvenOffOffset;
		[SerializeField] private int m_ItemCapacity;
		[SerializeField] private bool m_DisableInactiveItems;
		[SerializeField, Tooltip("Force to reinstantiate the item instance during runtime")]
		private bool m_ReinstantiateOnFirstUpdate = true;
		
		private List<object> m_Data = new List<object>();
		private List<Transform> m_ItemInstances = new List<Transform>();
		private bool m_IsFirstUpdate = true;

		/// <summary>
		/// Setting the capacity schedules a rebuild to the new count.
		/// </summary>
		public int itemCapacity { get { return m_ItemCapacity; } set { m_ItemCapacity = value; LorriTra.Scheduler.Schedule(this); } }
		public override int dataCount { get { return m_Data.Count; } }

		internal override Transform GetInstanceAtDataIndex(int index)
		{
			// Data index and instance index are the same here.
			if (index < 0 || index >= m_ItemInstances.Count)
				return null;
			
			return m_ItemInstances[index];
		}

		public void SetDatas<TValue>(IList<TValue> datas)
		{
			m_Data.Clear();
			// A null list leaves the data empty.
			if (datas != null)
			{
				for (int i = 0; i < datas.Count; i++)
				{
					m_Data.Add(datas[i]);
				}
			}
			LorriTra.Scheduler.Schedule(this);
		}

		public override void Clear()
		{
			m_Data.Clear();
			LorriTra.Scheduler.Schedule(this);
		}

		public override bool TryRemoveAt(int index)
		{
			if (index >= 0 && index < m_Data.Count)
			{
				m_Data.RemoveAt(index);
				LorriTra.Scheduler.Schedule(this);
				return true;
			}

			return false;
		}

		public override bool TrySetDataAt(int index, object value)
		{
			if (index >= 0 && index < m_Data.Count)
			{
				m_Data[index] = value;
				LorriTra.Scheduler.Schedule(this);
				return true;
			}

			return false;
		}

		public override bool TryGetData(int index, out object data)
		{
			if (index >= 0 && index < m_Data.Count)
			{
				data = m_Data[index];
				return true;
			}
			data = null;
			return false;
		}

		public override bool TryInsertAt(int index, object value)
		{
			if (index >= 0 && index <= m_Data.Count)
			{
				m_Data.Insert(index, value);
				LorriTra.Scheduler.Schedule(this);
				return true;
			}

			return false;
		}

		public override bool IsActive()
		{
			return base.IsActive() && m_Content && m_ItemTemplate;
		}

		public void PerformUpdate()
		{
			if (!IsActive())
				return;

			CalculateEligibleChildren();

			// On the first update, children already placed under the content are destroyed and
			// created again from the template.
			if (m_IsFirstUpdate && m_ReinstantiateOnFirstUpdate)
			{
				for (int i = 0; i < m_ItemInstances.Count; i++)
				{
					Destroy(m_ItemInstances[i].gameObject);
				}
				m_ItemInstances.Clear();
			}
			
			m_IsFirstUpdate = false;
			CreateOrDestroyInstances();
			UpdateListItems();
		}

		public override void TeleportTo(int dataIndex, float anchor = 0)
		{
		}

		public override void ScrollTo(int dataIndex, float anchor = 0)
		{
		}

		protected override void OnEnable()
		{
			base.OnEnable();
			LorriTra.Scheduler.Schedule(this);
		}

		private void CreateOrDestroyInstances()
		{
			// Negative capacities count as zero. Together the loops leave exactly m_ItemCapacity
			// instances, destroying surplus instances from the front.
			m_ItemCapacity = Mathf.Max(0, m_ItemCapacity);
			for (int i = m_ItemInstances.Count - 1; i < m_ItemCapacity - 1; i++)
			{
				Transform item = Instantiate(m_ItemTemplate, m_Content, false);
				if (!item.gameObject.activeSelf)
					item.gameObject.SetActive(true);
				
				m_ItemInstances.Add(item);
			}

			for (int i = m_ItemInstances.Count - 1; i >= m_ItemCapacity; i--)
			{
				Transform item = m_ItemInstances[0];
				m_ItemInstances.RemoveAt(0);

				Destroy(item.gameObject);
			}
		}

		private void UpdateListItems()
		{
			var compontents = ListPool<IListItem>.Get();

			for (int i = 0; i < m_ItemInstances.Count; i++)
			{
				compontents.Clear();
				m_ItemInstances[i].name = "Item: " + i;
				m_ItemInstances[i].GetComponents(compontents);
				// Items past the end of the data get null. For example, a capacity of 5 with 3
				// data items leaves items 3 and 4 unbound.
				object data = i < m_Data.Count ? m_Data[i] : null;
				bool even = ((i + m_EvenOffOffset) & 1) == 0;
				for (int j = 0; j < compontents.Count; j++)
				{
					compontents[j].data = data;
					compontents[j].isEven = even;
				}

				// With m_DisableInactiveItems, items with null data are deactivated.
				m_ItemInstances[i].gameObject.SetActive(m_DisableInactiveItems ? data != null : true);
			}

			ListPool<IListItem>.Release(compontents);
		}

		protected override void Awake()
		{
			base.Awake();

			// The template is hidden, and clones are activated when they are created.
			if(m_ItemTemplate && m_ItemTemplate.gameObject.activeSelf)
			{
				m_ItemTemplate.gameObject.SetActive(false);
			}
		}

		private void CalculateEligibleChildren()
		{
			// Unlike the infinite list, this keeps inactive children, so items hidden by
			// m_DisableInactiveItems still count toward capacity and are not created again.
			m_ItemInstances.Clear();
			int childCount = m_Content.childCount;
			for (int i = 0; i < childCount; i++)
			{
				var child = m_Content.GetChild(i);

				if (child == m_ItemTemplate)
				{
					continue;
				}
				m_ItemInstances.Add(child);
			}
		}

		private void Destroy(GameObject instance)
		{
			Object.Destroy(instance);
		}
	}
}
