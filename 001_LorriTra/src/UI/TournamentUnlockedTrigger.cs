/*
 * Passes the end of an unlock animation on to the NewTournamentCategoryUnlockedAppFlowView given
 * through SetAppFlow. OnUnlockedAnimationEnded does nothing when no view has been set.
 */
using UnityEngine;
using LorriTra;

namespace LorriTra.UI
{
 public class TournamentUnlockedTrigger : MonoBehaviour
 {
  private NewTournamentCategoryUnlockedAppFlowView m_FlowNewCategory;

  public void SetAppFlow(NewTournamentCategoryUnlockedAppFlowView flowNewCategory)
  {
   m_FlowNewCategory = flowNewCategory;
  }

  public void OnUnlockedAnimationEnded()
  {
   if (m_FlowNewCategory != null)
   {
    m_FlowNewCategory.OnUnlockAnimationFinished();
   }
  }

 }
}
