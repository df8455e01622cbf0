/*
 * Slides a RectTransform's anchored position toward the Vector3 value it is given; a zero vector
 * is ignored.
 */
using System.Collections;
using UnityEngine;

namespace LorriTra.UI
{
    public class LerpTo : ValueViewBase<Vector3>
   {
       private RectTransform m_RectTransform;
       [SerializeField]
       private float speed = 0.1f;

       protected override void Awake()
       {
           this.m_RectTransform = base.GetComponent<RectTransform>();
       }

       public override void DoPerformUpdate()
       {
           if (base.value == Vector3.zero)
           {
               return;
           }
           this.LerpToPos();
       }

       /// <summary>
       /// Each call starts a new coroutine.
       /// </summary>
       public void LerpToPos()
       {
           base.StartCoroutine(LerpToCorout(speed));
       }

       /// <summary>
       /// Each frame covers speed/100 of the remaining distance, so the default 0.1 moves 0.1% per
       /// frame. Within 1 unit of the target, the position snaps to it.
       /// </summary>
       private IEnumerator LerpToCorout(float speed)
       {
           while (Vector3.Distance(this.m_RectTransform.anchoredPosition, base.value) > 1f)
           {
               this.m_RectTransform.anchoredPosition = Vector3.Lerp(this.m_RectTransform.anchoredPosition, base.value, speed / 100f);

               yield return new WaitForEndOfFrame();
           }

           this.m_RectTransform.anchoredPosition = base.value;
       }
   }
}
