/*
 * Shows the first nbStarsToDisplay star images in a row centred on the container and hides the
 * others by disabling their Image components. Setting nbStarsToDisplay clamps it at zero and runs
 * PerformUpdate right away.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

namespace LorriTra
{
	public class StarsEnabler : MonoBehaviour, _Scheduler.IUpdatable
	{
		#region Fields

		[SerializeField] float m_ItemSpacing = 0;
		[SerializeField] int m_NbStarsToDisplay = 0;
		[SerializeField] List<RectTransform> m_Stars = new List<RectTransform>();
		#endregion

		#region Properties
		public int nbStarsToDisplay
		{
			get { return m_NbStarsToDisplay; }
			set
			{
				m_NbStarsToDisplay = Mathf.Max(0, value);
				PerformUpdate();
			}
		}
		#endregion

		#region Main
		public void PerformUpdate()
		{
			// The list is filled once from the child Image components, inactive ones included,
			// when it is empty; if the container's own RectTransform is collected too, an error is
			// logged.
			if(m_Stars.Count == 0)
			{
				Image[] newStars = GetComponentsInChildren<Image>(true);
				foreach(Image star in newStars)
				{
					m_Stars.Add(star.GetComponent<RectTransform>());
				}
				if(m_Stars.Contains(GetComponent<RectTransform>()))
				{
					Debug.LogError("Parent in stars childrens "); 
				}
			}

			// A count larger than the number of stars leaves every star as it was.
			if (nbStarsToDisplay > m_Stars.Count)
			{
				return;
			}

			for (int i = 0; i < nbStarsToDisplay; ++i)
			{
				if(m_Stars[i].GetComponent<Image>() == null)
				{
					Debug.LogError("Star disable " + m_Stars[i].gameObject +" ");
				}

				if (!m_Stars[i].GetComponent<Image>().enabled)
				{
					m_Stars[i].GetComponent<Image>().enabled = true;
				}
				// Centres the row. With 3 stars the offset is 1, so indices 0, 1 and 2 sit at -1,
				// 0 and +1 times (width + spacing). With 2 stars the offset is 0.5, giving -0.5
				// and +0.5.
				float offset = nbStarsToDisplay / 2f - 0.5f;

				m_Stars[i].anchoredPosition = new Vector2((i - offset) * (m_Stars[i].rect.width + m_ItemSpacing), m_Stars[i].anchoredPosition.y);
			}

			for (int i = nbStarsToDisplay; i < m_Stars.Count; ++i)
			{
				

				// A surplus star is hidden only if its GameObject is active; an inactive one is
				// just logged.
				if(m_Stars[i].gameObject.activeSelf)
				{
					if (m_Stars[i].GetComponent<Image>().enabled)
					{
						m_Stars[i].GetComponent<Image>().enabled = false;
					}
				}
				else
				{
					Debug.LogError("Star inactive " + m_Stars[i].gameObject + " ");
				}
					
			}
		}
		#endregion
	}
}
