/*
 * Drives an Animator from the grinding flag in PersistentData: each update fires the grinding
 * trigger when a grinding match has started and the no-grinding trigger otherwise, and does
 * nothing on an object without an Animator.
 */
using LorriTra.DataModel;
using LorriTra.UI;
using UnityEngine;

namespace LorriTra
{
   public class GrindingAnimationView : ValueViewBase<TournamentMatch>
    {
        [SerializeField]
        string m_GrindAnimatorBool = "Grinding";

        [SerializeField]
        string m_NoGrindAnimatorBool = "NoGrinding";

        public override void DoPerformUpdate()
        {
            Animator animator = GetComponent<Animator>();
            if (animator != null)
            {
                if (PersistentData.Instance.GrindingMatchStarted)
                {
                    animator.SetTrigger(m_GrindAnimatorBool);
                }
                else
                {
                    animator.SetTrigger(m_NoGrindAnimatorBool);
                }
            }
        }
    }
}
