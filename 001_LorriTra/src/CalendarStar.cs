/*
 * Shows a star-count sprite: nbStars picks m_Stars[nbStars - 1], so 3 stars uses the third sprite,
 * and 0 hides the Image.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

namespace LorriTra
{
    public class CalendarStar : MonoBehaviour 
    {
        [SerializeField] List<Sprite> m_Stars = new List<Sprite>();

        public void SetStars(int nbStars)
        {
            // Negative counts, or counts above the sprite list size, fall through both branches
            // and leave the Image as it was.
            if (nbStars > 0 && nbStars -1 < m_Stars.Count)
            {
				gameObject.GetComponent<Image>().enabled = true;
                gameObject.GetComponent<Image>().sprite = m_Stars[nbStars - 1];
            }
            else if (nbStars == 0)
            {
                gameObject.GetComponent<Image>().enabled = false;
            }
        }
    }
}
