/*
 * Locks a drag to one axis. At drag start it compares horizontal and vertical travel from the
 * press point. It then disables the scrollers listed for the weaker axis and enables those listed
 * for the dominant one. Each listed object is handled as either a Pager or a ScrollRect.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using System.Collections.Generic;
using LorriTra.UI;

namespace LorriTra{
	public class HorizontalVerticalScrollRemove : MonoBehaviour 
	{
		[SerializeField]
		public List<GameObject > m_HorizontalScroll = new List<GameObject >();
		[SerializeField]
		public List<GameObject > m_VerticalScroll = new List<GameObject >();
		
		public void OnBeginDrag(PointerEventData eventData)
		{
			float dirX = Mathf.Abs(eventData.position.x - eventData.pressPosition.x);
			float dirY = Mathf.Abs(eventData.position.y - eventData.pressPosition.y);
			
			// Equal travel counts as vertical; for example, a drag of (5, 5) enables the vertical
			// list.
			if(dirX>dirY){
				EnableDisableScrolls(m_HorizontalScroll,m_VerticalScroll);
			}else{
				EnableDisableScrolls(m_VerticalScroll,m_HorizontalScroll);
			}		
			
		}
		
		
		/// <summary>
		/// Disabling runs before enabling. A Pager is checked before a ScrollRect. An object with
		/// neither component, or whose components are already in the wanted state, logs an error
		/// instead.
		/// </summary>
		void EnableDisableScrolls(List<GameObject> lisToEnable, List<GameObject> lisToDisable)
		{
			foreach(GameObject scroll in lisToDisable)
			{
				if(scroll.GetComponent<Pager>() != null && scroll.GetComponent<Pager>().enabled)
				{
					scroll.GetComponent<Pager>().enabled = false; 	
				}
				else if(scroll.GetComponent<ScrollRect>() != null && scroll.GetComponent<ScrollRect>().enabled)
				{
					scroll.GetComponent<ScrollRect>().enabled = false; 	
				} else {
					Debug.LogError("Unknown scroll " + scroll);
				}
			}
			
			foreach(GameObject scroll in lisToEnable)
			{
				if(scroll.GetComponent<Pager>() != null && !scroll.GetComponent<Pager>().enabled)
				{
					scroll.GetComponent<Pager>().enabled = true; 	
				}
				else if(scroll.GetComponent<ScrollRect>() != null && !scroll.GetComponent<ScrollRect>().enabled)
				{
					scroll.GetComponent<ScrollRect>().enabled = true; 	
				} else {
					Debug.LogError("Unknown scroll " + scroll);
				}
			}
		}
	}
}
