/*
 * Computes the min, max, average and median of a list of numbers, rounds each to two decimals and
 * writes them to four text fields.
 */
using System.Collections.Generic;
using System;
using UnityEngine.UI;
using UnityEngine;

namespace LorriTra
{
	public class StateDisplayToolTournamentSimulation : MonoBehaviour
	{	
		[SerializeField] Text m_MinText = null;
		[SerializeField] Text m_AvegrageText = null;
		[SerializeField] Text m_MaxText = null;
		[SerializeField] Text m_MedianText = null;

		public void SetText(float min, float max, float average, float median)
		{
			m_MinText.text 		= min.ToString();
			m_MaxText.text	 	= max.ToString();
			m_AvegrageText.text = average.ToString();
			m_MedianText.text 	= median.ToString();
		}

        public void SetValues(List<int> list)
        {
            // ConvertAll builds a new float list, so sorting it later leaves the caller's integer
            // list untouched.
            var result = list.ConvertAll<float>(x => x);
            SetValues(result);
        }

        public void SetValues(List<float> list)
		{
            if (list.Count == 0)
            {
                Debug.LogError("No values");
                return;
            }
			float min = Mathf.Infinity;
			float max = -Mathf.Infinity;
			float average = 0; 
			float median = 0;

			// Sorts the passed float list in place; min and max are then its first and last items.
			list.Sort();

			min = list[0];
			max = list[list.Count - 1];

			foreach(float value in list)
			{
				// Each value is divided by the count before it is added, so 1, 2 and 6 give 1/3 +
				// 2/3 + 6/3 = 3.
				average += value / list.Count;
			}

            if (list.Count == 1)
            {
                median = list[0];
            }
            else
            {
                // For 4 values middleIndex is 2, so the median is the mean of items 1 and 2; for 5
                // values it is item 2.
                int middleIndex = list.Count / 2;
                if (list.Count % 2 != 0)
                {
                    median = list[middleIndex];
                }
                else
                {
					median = (list[middleIndex - 1] + list[middleIndex]) / 2f;
				}

            }

			// Math.Round with two digits rounds a midpoint to the even neighbour by default.
			median  	= (float)Math.Round(median, 2);
			average 	= (float)Math.Round(average, 2);
			min 		= (float)Math.Round(min, 2);
			max		 	= (float)Math.Round(max, 2);
			SetText(min, max, average, median);
		}
	}
}
