using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace LorriTra.UI
{
	/// <summary>
	/// A list where you need to provide a template; create the template as an item Prefab
	/// Item instances are created from the template under the content transform
	/// Editor usage is similar to UIList but you need an item instance 1st to populate
	/// </summary>
	public class UILimitedListNoData : UIListBase, LorriTra._Scheduler.IUpdatable
	{
		//Content is necessary to identify this is a scrollrect
		[SerializeField]
		private Transform				m_Content;

		/// <summary>
		/// The number of item instances in this list
		/// </summary>
		public int itemCapacity
		{
			get
			{
				return m_ItemCapacity;
			}
			set
			{
				m_ItemCapacity = value;
				LorriTra.Scheduler.Schedule(this);
			}
		}

		[SerializeField]
		private Transform				m_ItemTemplate;
		[SerializeField]
		private int						m_ItemCapacity; 

		[SerializeField]
		[Tooltip("Force to reinstantiate the item instance during runtime")]
		private bool					m_ReinstantiateOnFirstUpdate;
	
		[SerializeField]
		private MustBeAligned			m_MustBeAligned;
		[SerializeField]
		private bool					m_MustResize;
		[SerializeField]
		private float					m_Spacing;

		public override int								dataCount { get { return 0; } }
		
		private bool									m_IsFirstUpdate = true;
		public List<Transform> ItemInstances { 
			get { return m_ItemInstances; } 
			set { this.m_ItemInstances = value; } 
		}

		[SerializeField]
		private List<Transform>				m_ItemInstances = new List<Transform>();

		// Instantiate the item instance in the specified index number
		internal override Transform GetInstanceAtDataIndex(int index)
		{
			// Asking for the index one past the end appends a fresh instance instead of returning
			// null; any other out-of-range index returns null.
			if(index == ItemInstances.Count)
			{
				//Instantiate
				var instance = Transform.Instantiate(m_ItemTemplate);
				instance.SetParent(m_Content, false);
				if(!instance.gameObject.activeSelf)
					instance.gameObject.SetActive(true);
				//Another alignment condition
				if(ItemInstances.Count > 0)
				{
					switch (m_MustBeAligned)
					{
						case MustBeAligned.NONE:								
							break;
						case MustBeAligned.TOP_TO_BOT:
							// Each new item is placed one item height plus spacing below the
							// previous last item. For example, a previous y of -40, a height of 30
							// and a spacing of 10 give -80.
							instance.GetComponent<RectTransform>().anchoredPosition = new Vector2(
								instance.GetComponent<RectTransform> ().anchoredPosition.x,
								ItemInstances[ItemInstances.Count-1].GetComponent<RectTransform> ().anchoredPosition.y 
								- ItemInstances[ItemInstances.Count-1].GetComponent<RectTransform> ().rect.height 
								- m_Spacing);
							break;
						case MustBeAligned.BOT_TO_TOP:
							instance.GetComponent<RectTransform>().anchoredPosition = new Vector2(
								instance.GetComponent<RectTransform> ().anchoredPosition.x,
								ItemInstances[ItemInstances.Count-1].GetComponent<RectTransform> ().anchoredPosition.y 
								+ ItemInstances[ItemInstances.Count-1].GetComponent<RectTransform> ().rect.height 
								+ m_Spacing);
							break;
						case MustBeAligned.LEFT_TO_RIGHT:
							instance.GetComponent<RectTransform>().anchoredPosition = new Vector2(
								ItemInstances[ItemInstances.Count-1].GetComponent<RectTransform> ().anchoredPosition.x 
								+ ItemInstances[ItemInstances.Count-1].GetComponent<RectTransform> ().rect.width 
								+ m_Spacing,
								instance.GetComponent<RectTransform> ().anchoredPosition.y);
							break;
						case MustBeAligned.RIGHT_TO_LEFT:
							instance.GetComponent<RectTransform>().anchoredPosition = new Vector2(
								ItemInstances[ItemInstances.Count-1].GetComponent<RectTransform> ().anchoredPosition.x 
								- ItemInstances[ItemInstances.Count-1].GetComponent<RectTransform> ().rect.width 
								- m_Spacing,
								instance.GetComponent<RectTransform> ().anchoredPosition.y);							
							break;
						default:
							break;
					}								
				}
				// This goes through the property setter, so it also schedules an update for this
				// list.
				itemCapacity++;

				// The instance is added only after positioning, because the positioning reads the
				// previous last item at Count-1.
				ItemInstances.Add(instance);
				return instance;
			}
			if(index < 0 || index >= ItemInstances.Count)
				return null;
			return ItemInstances[index];
		}
		public void DeactivateAllInstances()
		{
			foreach(var instance in ItemInstances)
			{
				if(instance.gameObject.activeSelf)
					instance.gameObject.SetActive(false);
			}
		}
		public void DeactivateRangeInstances(int index, int count)
		{
			// An index equal to Count is accepted and deactivates nothing. An oversized count is
			// clipped to the end of the list.
			if(index < 0 || index > ItemInstances.Count || count < 0)
			{
				Debug.LogError("UILimitedListNoData: DeactivateRangeInstances: parameter out of range");
				return;
			}
			var endCount = (index + count) > ItemInstances.Count ? ItemInstances.Count : (index + count);
			for (var i = index; i < endCount; ++i)
			{
				if(ItemInstances[i].gameObject.activeSelf)
					ItemInstances[i].gameObject.SetActive(false);					
			}

		}
				
		public override void Clear()
		{
			// Clear does not remove anything itself; it only schedules an update that reconciles
			// the instances with itemCapacity.
			LorriTra.Scheduler.Schedule(this);
		}
		public override bool TryRemoveAt(int index)
		{
			// Not to be used, use UILimitedList
			return false;
		}
		public override bool TrySetDataAt(int index, object value)
		{
			// Not to be used, use UILimitedList
			return false;
		}
		public override bool TryGetData(int index, out object data)
		{
			data = null;
			return false;
		}
		public override bool TryInsertAt(int index, object value)
		{
			// Not to be used, use UILimitedList
			return false;
		}
		public override void TeleportTo(int dataIndex, float anchor = 0)
		{
			// Not to be used, use UILimitedList
		}
		public override void ScrollTo(int dataIndex, float anchor = 0)
		{
			// Not to be used, use UILimitedList
		}
		
		public override bool IsActive()
		{
			// The list counts as inactive without a content transform or a template, so
			// PerformUpdate does nothing until both are assigned.
			return ( base.IsActive() && m_Content && m_ItemTemplate);
		}

		public void PerformUpdate()
		{
			if(!IsActive())
				return;
			
			// Calculated Eligible Children Transforms
			this.CalculateEligibleChildren();
			
			//Additional for editor configurations
			if(m_IsFirstUpdate && m_ReinstantiateOnFirstUpdate)
			{
				//Destroy all children
				for(int i = 0; i < ItemInstances.Count; ++i)
					this.Destroy(ItemInstances[i].gameObject);
				//Clear the list
				ItemInstances.Clear();
			}
			m_IsFirstUpdate = false;
			
			// Create and destroy item instances as necessary
			this.CreateOrDestroyInstances();
			
			// Names the item instances by their index
			this.UpdateListItems();					
		}
		
		protected override void OnEnable()
		{
			base.OnEnable();
			
			LorriTra.Scheduler.Schedule(this);
		}
		
		private void CreateOrDestroyInstances()
		{
			//Recheck item capacity
			m_ItemCapacity = Mathf.Max(0, m_ItemCapacity);
			
			//Instantiate 
			for(int i = ItemInstances.Count - 1; i < m_ItemCapacity - 1; ++i)
			{	
				var instance = Transform.Instantiate(m_ItemTemplate, m_Content, false) as Transform;
				//Additional for Editor configuration. Templates are hidden but children created with this script are not
				if(!instance.gameObject.activeSelf)
					instance.gameObject.SetActive(true);

				//Alignment condition
				if(ItemInstances.Count > 0)
				{
					switch (m_MustBeAligned)
					{
						case MustBeAligned.NONE:								
							break;
						case MustBeAligned.TOP_TO_BOT:
							instance.GetComponent<RectTransform>().anchoredPosition = new Vector2(
												instance.GetComponent<RectTransform> ().anchoredPosition.x,
												ItemInstances[ItemInstances.Count-1].GetComponent<RectTransform> ().anchoredPosition.y 
												- ItemInstances[ItemInstances.Count-1].GetComponent<RectTransform> ().rect.height 
												- m_Spacing);
							break;
						case MustBeAligned.BOT_TO_TOP:
							instance.GetComponent<RectTransform>().anchoredPosition = new Vector2(
												instance.GetComponent<RectTransform> ().anchoredPosition.x,
												ItemInstances[ItemInstances.Count-1].GetComponent<RectTransform> ().anchoredPosition.y 
												+ ItemInstances[ItemInstances.Count-1].GetComponent<RectTransform> ().rect.height 
												+ m_Spacing);
							break;
						case MustBeAligned.LEFT_TO_RIGHT:
							instance.GetComponent<RectTransform>().anchoredPosition = new Vector2(
												ItemInstances[ItemInstances.Count-1].GetComponent<RectTransform> ().anchoredPosition.x 
												+ ItemInstances[ItemInstances.Count-1].GetComponent<RectTransform> ().rect.width 
												+ m_Spacing,
												instance.GetComponent<RectTransform> ().anchoredPosition.y);
							break;
						case MustBeAligned.RIGHT_TO_LEFT:
							instance.GetComponent<RectTransform>().anchoredPosition = new Vector2(
												ItemInstances[ItemInstances.Count-1].GetComponent<RectTransform> ().anchoredPosition.x 
												- ItemInstances[ItemInstances.Count-1].GetComponent<RectTransform> ().rect.width 
												- m_Spacing,
												instance.GetComponent<RectTransform> ().anchoredPosition.y);							
							break;
						default:
							break;
					}								
				}	
				ItemInstances.Add(instance);
			}

			//Destroy the first item to limit the choices.
			for (int i = ItemInstances.Count - 1; i >= m_ItemCapacity; --i)
			{
				var oldInstance = ItemInstances[0];
				//Rearrange the instances to give a realignment appearance as we remove logically
				for(int j = ItemInstances.Count-1; j > 0; --j)
				{
					ItemInstances[j].GetComponent<RectTransform>().anchoredPosition = new Vector2(
						ItemInstances[j-1].GetComponent<RectTransform> ().anchoredPosition.x,
						ItemInstances[j-1].GetComponent<RectTransform> ().anchoredPosition.y);							
				}

				ItemInstances.RemoveAt(0);
				// Object.Destroy is deferred to the end of the frame, so the object is removed
				// from the list first and is not touched again here.
				this.Destroy(oldInstance.gameObject);
			}

			Resize();
		}

		private void UpdateListItems()
		{		
			for(int i = 0; i < ItemInstances.Count; ++i)
			{
				// The names depend on list order, so they are refreshed after each removal shifts
				// the indices.
				ItemInstances[i].name = "Item: " + i;
			}
		}
		
		protected override void Awake()
		{
			base.Awake();
			
			//Additional in case not hidden, When for editor configuration purpose
			if(m_ItemTemplate)
				if(m_ItemTemplate.gameObject.activeSelf)
					m_ItemTemplate.gameObject.SetActive(false);
		}
		
		private void CalculateEligibleChildren()
		{
			// The list is rebuilt from the content's actual children on every update, so instances
			// added or removed outside this class are picked up. The template is skipped when it
			// sits under the content.
			ItemInstances.Clear();
			
			//Additional to store Item children only
			int contentCount = m_Content.childCount;
			for(int i = 0; i < contentCount; ++i)
			{
				var obj = m_Content.GetChild(i);
				
				if(obj == m_ItemTemplate)
					continue;
				
				ItemInstances.Add(obj);
			}
		}

		// Resize the content based on the number of children that are active and the spacing involved
		public void Resize(bool forceResize = false)
		{
			//additional for advanced list
			if(forceResize || m_MustResize)
			{
				//Assume at least 1 instance in item list
				if(ItemInstances.Count > 0)
				{
					//Count the number of active forms
					var numOfInstances = 0;
					for (int i = 0; i < ItemInstances.Count; i++)
					{
						if(ItemInstances[i].gameObject.activeSelf)
							++numOfInstances;
					}
					
					//Adjust the size of the content
					if(m_MustBeAligned == MustBeAligned.TOP_TO_BOT || m_MustBeAligned == MustBeAligned.BOT_TO_TOP)
					{
						//Set content's width same as item's width
						//Set content's height to digit number * height of item
						m_Content.GetComponent<RectTransform>().SetSizeWithCurrentAnchors(
							RectTransform.Axis.Horizontal, 
							ItemInstances[0].GetComponent<RectTransform> ().rect.width);
						// Only active items are counted, and every item is assumed to be the size
						// of the first one. For example, 3 items of height 30 with a spacing of 10
						// give 3*(30+10)-10 = 110.
						m_Content.GetComponent<RectTransform>().SetSizeWithCurrentAnchors(
							RectTransform.Axis.Vertical, 
							numOfInstances * (ItemInstances[0].GetComponent<RectTransform> ().rect.height + m_Spacing) - m_Spacing );
					}
					else if(m_MustBeAligned == MustBeAligned.LEFT_TO_RIGHT || m_MustBeAligned == MustBeAligned.RIGHT_TO_LEFT)
					{
						//Set content's height same as item's height
						//Set content's width to digit number * width of item
						m_Content.GetComponent<RectTransform>().SetSizeWithCurrentAnchors(
							RectTransform.Axis.Horizontal, 
							numOfInstances * (ItemInstances[0].GetComponent<RectTransform> ().rect.width + m_Spacing) - m_Spacing );
						m_Content.GetComponent<RectTransform>().SetSizeWithCurrentAnchors(
							RectTransform.Axis.Vertical, 
							ItemInstances[0].GetComponent<RectTransform> ().rect.height);
					}				
				}
			}
		}

		/*
		 * Helper function to destroy the list items
		 */		
		private void Destroy(UnityEngine.GameObject instance)
		{
			UnityEngine.Object.Destroy(instance);
		}
	}
}
